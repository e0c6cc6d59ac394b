// Namespaces that entity files import and take nothing from.
namespace ITI.Util { }
namespace ValdaLor.Model { }
namespace EasyGameClub.Code { }
