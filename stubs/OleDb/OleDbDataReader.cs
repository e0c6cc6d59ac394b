// Stand-in for System.Data.OleDb.OleDbDataReader (see OleDbConnection.cs). The rows are read in
// full when the command runs, so the connection can be closed or used again at once. Values come
// back as Access gives them: Int32 for whole numbers, Double for money, Boolean for yes/no,
// DateTime, DBNull for NULL; a column name that two tables share is named "Table.Column" (by the
// alias the SQL gives the table, if any). Names are looked up without regard to case.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly string[] names;
        private readonly List<object[]> rows = new List<object[]>();
        private int current = -1;

        internal OleDbDataReader(SqliteDataReader r, string sql)
        {
            names = new string[r.FieldCount];
            var schema = names.Length > 0 ? r.GetSchemaTable() : null;
            // SQLite marks a name that a joined view repeats with ":1", ":2"...; Access does not.
            for (var i = 0; i < names.Length; i++) names[i] = Regex.Replace(r.GetName(i), @":\d+$", "");
            var bare = (string[])names.Clone();
            for (var i = 0; i < names.Length; i++)
            {
                if (Array.FindAll(bare, n => string.Equals(n, bare[i], StringComparison.OrdinalIgnoreCase)).Length < 2) continue;
                var table = schema.Rows[i]["BaseTableName"] as string;
                if (string.IsNullOrEmpty(table)) continue;
                var alias = Regex.Match(sql, @"\[?\b" + Regex.Escape(table) + @"\]?\s+(?:AS\s+)?\[?(\w+)\]?", RegexOptions.IgnoreCase);
                var prefix = alias.Success && !Regex.IsMatch(alias.Groups[1].Value, "^(ON|WHERE|INNER|LEFT|RIGHT|JOIN|ORDER|GROUP|SET)$", RegexOptions.IgnoreCase)
                    ? alias.Groups[1].Value : table;
                names[i] = prefix + "." + bare[i];
            }
            while (r.Read())
            {
                var row = new object[names.Length];
                for (var i = 0; i < row.Length; i++) row[i] = Narrow(r.GetValue(i));
                rows.Add(row);
            }
        }

        internal static object Narrow(object v)
        {
            switch (v)
            {
                case long l when l >= int.MinValue && l <= int.MaxValue: return (int)l;
                case float f: return (double)f;
                case decimal m: return (double)m;
                default: return v;
            }
        }

        internal string[] Names => names;
        internal List<object[]> Rows => rows;

        public bool HasRows => rows.Count > 0;

        public bool Read() => ++current < rows.Count;

        public void Close() { }

        public void Dispose() { }

        public object this[int i] => rows[current][i];

        public object this[string name]
        {
            get
            {
                for (var i = 0; i < names.Length; i++)
                    if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                        return rows[current][i];
                throw new IndexOutOfRangeException(name);
            }
        }
    }
}
