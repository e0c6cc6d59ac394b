// Namespaces that the game-floor files import and take nothing from.
namespace EasyGameClub.Framework.Utils { }
namespace ValdaLor.Data { }
namespace ValdaLor.Utility { }
namespace ValdaLor.Windows.Forms { }
