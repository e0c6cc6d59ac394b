// Namespaces that the master-data forms import and take nothing from.
namespace ValdaLor.Screens { }
