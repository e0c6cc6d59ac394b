// A namespace that the bill print form imports and takes no type from.
namespace EasyGameClub.Management.Control { }

// A namespace that the bill list imports and takes no type from.
namespace ValdaLor.Setting { }
