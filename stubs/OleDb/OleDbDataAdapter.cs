// Stand-in for System.Data.OleDb.OleDbDataAdapter and OleDbCommandBuilder (see
// OleDbConnection.cs), as the restore copy uses them: Fill a DataSet from the select command,
// then Update a table, which inserts its Added rows into the select's table (the builder's
// insert command). Every row the restore hands over is Added, so no other row state is handled.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand select;
        internal OleDbCommandBuilder Builder;

        public OleDbDataAdapter(OleDbCommand selectCommand) { select = selectCommand; }

        public OleDbCommand UpdateCommand { get; set; }

        internal OleDbConnection SelectConnection => select.Connection;

        internal string TableName => Regex.Match(select.CommandText, @"\bFROM\s+([\[\]\w`]+)", RegexOptions.IgnoreCase).Groups[1].Value;

        public int Fill(DataSet dataSet)
        {
            var r = select.ExecuteReader();
            var t = dataSet.Tables.Add();
            // Every column is typed object here, whereas the real adapter gives each column the
            // type of its data.
            foreach (var n in r.Names) t.Columns.Add(n, typeof(object));
            foreach (var row in r.Rows) t.Rows.Add(row);
            t.AcceptChanges();
            return r.Rows.Count;
        }

        public int Update(DataTable dataTable)
        {
            var done = 0;
            foreach (DataRow row in dataTable.Rows)
            {
                OleDbCommand cmd;
                if (row.RowState == DataRowState.Added)
                {
                    if (Builder == null) throw new InvalidOperationException("Update requires a valid InsertCommand when passed DataRow collection with new rows.");
                    var cols = new List<string>();
                    foreach (DataColumn c in dataTable.Columns) cols.Add("[" + c.ColumnName + "]");
                    cmd = new OleDbCommand("INSERT INTO " + TableName + " (" + string.Join(", ", cols) + ") VALUES (" +
                        string.Join(", ", cols.ConvertAll(c => "?")) + ")", select.Connection);
                    foreach (DataColumn c in dataTable.Columns) cmd.Parameters.AddWithValue(c.ColumnName, row[c]);
                }
                else continue;
                done += cmd.ExecuteNonQuery();
                row.AcceptChanges();
            }
            return done;
        }

        public void Dispose() { }
    }

    public sealed class OleDbCommandBuilder
    {
        private readonly OleDbDataAdapter adapter;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            this.adapter = adapter;
            adapter.Builder = this;
        }

        /// <summary>UPDATE of every column keyed on the table's primary key; throws when it has none.</summary>
        public OleDbCommand GetUpdateCommand(bool useColumnsForParameterNames)
        {
            var table = adapter.TableName.Trim('[', ']', '`');
            var cmd = new OleDbCommand("PRAGMA table_info([" + table + "])", adapter.SelectConnection);
            var info = cmd.ExecuteReader();
            string key = null;
            var sets = new List<string>();
            while (info.Read())
            {
                sets.Add("[" + info["name"] + "] = ?");
                if (Convert.ToInt32(info["pk"]) == 1) key = (string)info["name"];
            }
            if (key == null)
                throw new InvalidOperationException("Dynamic SQL generation for the UpdateCommand is not supported against a SelectCommand that does not return any key column information.");
            // The WHERE tests only the key, whereas the real builder by default also compares each
            // column's original value.
            return new OleDbCommand("UPDATE [" + table + "] SET " + string.Join(", ", sets) + " WHERE [" + key + "] = ?", cmd.Connection);
        }
    }
}
