// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameter and OleDbParameterCollection over
// Mono.Data.Sqlite (see OleDbConnection.cs). The text is translated by AccessSql; parameters bind
// by position whatever their names; a command on a closed connection throws, as with OLE DB.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var p = new OleDbParameter { ParameterName = parameterName, Value = value };
            Items.Add(p);
            return p;
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal SqliteCommand Build()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("The command needs an open and available connection. The connection's current state is closed.");
            var sql = AccessSql.Translate(CommandText, out var marks);
            // Too few values throw InvalidOperationException here, whereas OLE DB reports that
            // engine error as an OleDbException.
            if (marks > Parameters.Items.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            var cmd = new SqliteCommand(sql, Connection.Inner);
            for (var i = 0; i < marks; i++)
                cmd.Parameters.Add(new SqliteParameter { Value = ToSqlite(Parameters.Items[i].Value) });
            return cmd;
        }

        /// <summary>Stores values the way the schema reads them back: dates as text, yes/no as 1/0.</summary>
        private static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss");
                case bool b: return b ? 1L : 0L;
                case Enum e: return Convert.ToInt32(e);
                case decimal m: return (double)m;
                default: return v;
            }
        }

        /// <summary>
        /// Every row is read before this returns, unlike OLE DB, whose reader fetches each row as
        /// Read advances.
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            using (var cmd = Build())
            using (var r = cmd.ExecuteReader())
                return new OleDbDataReader(r, cmd.CommandText);
        }

        public object ExecuteScalar()
        {
            using (var cmd = Build())
            using (var r = cmd.ExecuteReader())
                return r.Read() ? OleDbDataReader.Narrow(r.GetValue(0)) : null;
        }

        public int ExecuteNonQuery()
        {
            using (var cmd = Build())
                return cmd.ExecuteNonQuery();
        }

        public void Dispose() { }
    }
}
