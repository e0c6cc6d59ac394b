// Namespaces that first-commit files of the data side import but take no type from.
namespace ValdaLor.Language { }
