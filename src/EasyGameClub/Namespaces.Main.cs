// A namespace that the main window imports and takes no type from.
namespace EasyGameClub.Evidence { }
