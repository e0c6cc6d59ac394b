using System.Runtime.CompilerServices;

// The tests call the program's internal classes (DataAccess and the entities).
[assembly: InternalsVisibleTo("EasyGameClub.Tests")]
