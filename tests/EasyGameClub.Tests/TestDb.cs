using System;
using System.IO;
using Xunit;

// The program keeps one shared connection in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyGameClub.Tests
{
    /// <summary>
    /// Gives a test its own database: a new file name in a new temp folder. The file does not
    /// exist yet, so the first Open creates it from the program's schema script.
    /// </summary>
    internal static class TestDb
    {
        public static string Fresh()
        {
            var dir = Path.Combine(Path.GetTempPath(), "egc-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, "EasyGameClub.accdb");
            var cs = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file + ";Jet OLEDB:Database Password=";
            Data.DataAccess.Connection?.Close();
            Data.DataAccess.Connection = New(Data.DataAccess.Connection, cs);
            Data.DataAccess.LocalConnection = New(Data.DataAccess.LocalConnection, cs);
            return file;
        }

        // The connection type is named through the field: System.Data has one of the same name.
        private static T New<T>(T like, string connectionString) => (T)Activator.CreateInstance(typeof(T), connectionString);
    }
}
