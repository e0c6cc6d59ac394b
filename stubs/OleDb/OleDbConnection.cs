// Stand-in for System.Data.OleDb.OleDbConnection (the Microsoft Access / ACE OLE DB engine, which
// does not exist on Linux or Mono). It opens the file named by "Data Source=" with SQLite through
// Mono.Data.Sqlite; a file that does not exist yet is created from the schema script
// (EasyGameClub.Data.Schema.sql, embedded in this assembly). The Access password is not used.
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;
        private readonly string file;

        public OleDbConnection(string connectionString)
        {
            foreach (var part in connectionString.Split(';'))
            {
                var eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    file = part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        public ConnectionState State => Inner == null ? ConnectionState.Closed : ConnectionState.Open;

        public void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            // The new file is built whole under another name and moved into place, one connection
            // at a time, so that no command runs on a file whose schema is not all there.
            lock (Creating)
                if (!File.Exists(file))
                {
                    var part = file + ".part";
                    File.Delete(part);
                    string script;
                    using (var s = typeof(OleDbConnection).Assembly.GetManifestResourceStream("EasyGameClub.Data.Schema.sql"))
                    using (var r = new StreamReader(s))
                        script = r.ReadToEnd();
                    using (var n = new SqliteConnection("Data Source=" + part + ";Version=3;"))
                    {
                        n.Open();
                        using (var t = n.BeginTransaction())
                        using (var cmd = new SqliteCommand(script, n, t))
                        {
                            cmd.ExecuteNonQuery();
                            t.Commit();
                        }
                    }
                    File.Move(part, file);
                }
            var c = new SqliteConnection("Data Source=" + file + ";Version=3;");
            c.Open();
            Inner = c;
        }

        private static readonly object Creating = new object();

        /// <summary>Closing a closed connection does nothing, as with OLE DB.</summary>
        public void Close()
        {
            Inner?.Dispose();
            Inner = null;
        }

        public void Dispose() => Close();

        /// <summary>Only the "Tables" collection: TABLE_NAME is column 2; restriction 3 is the table type.</summary>
        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            var type = restrictionValues != null && restrictionValues.Length > 3 && restrictionValues[3] == "VIEW" ? "view" : "table";
            var dt = new DataTable(collectionName);
            foreach (var col in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" }) dt.Columns.Add(col);
            using (var cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = '" + type + "' AND name NOT LIKE 'sqlite%' ORDER BY name", Inner))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) dt.Rows.Add(null, null, r.GetString(0), type.ToUpperInvariant());
            return dt;
        }
    }
}
