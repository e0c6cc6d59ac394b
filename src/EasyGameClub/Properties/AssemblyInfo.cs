using System.Reflection;
using System.Runtime.CompilerServices;

// The version the guide's title names (MainForm.2.cs): About and the update check read it.
[assembly: AssemblyVersion("2.4.0.0")]

// The tests call the program's internal classes (DataAccess and the entities).
[assembly: InternalsVisibleTo("EasyGameClub.Tests")]
