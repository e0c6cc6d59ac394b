// Namespaces that the report forms import and take nothing from.
namespace ValdaLor.Classes.Doc { }
