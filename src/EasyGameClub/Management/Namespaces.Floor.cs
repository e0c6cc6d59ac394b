// Namespaces that the game-floor files import and take nothing from.
namespace ValdaLor.Data { }
namespace ValdaLor.Windows.Forms { }
