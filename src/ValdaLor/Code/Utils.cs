using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using EasyGameClub.Data;

namespace ValdaLor.Code
{
    /// <summary>
    /// Shared helpers of the framework. This part holds the connection and the data helpers; they
    /// all work on the one shared connection, DataAccess.Connection.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Rows of a stored list of values are joined with SepRows[0], the values of a row with
        /// SepCols[0].
        /// </summary>
        public static readonly string[] SepRows = { "\r\n" };
        public static readonly string[] SepCols = { " /-/ " };

        public static OleDbConnection Connection
        {
            get { return DataAccess.Connection; }
        }

        /// <summary>
        /// Opens the shared connection unless it is open already.
        /// </summary>
        public static void OpenConnection()
        {
            if (DataAccess.Connection.State != ConnectionState.Open)
                DataAccess.Connection.Open();
        }

        public static void CloseConnection()
        {
            DataAccess.Connection.Close();
        }

        /// <summary>
        /// Opens the connection to the local database, which server mode never redirects.
        /// </summary>
        public static void OpenConnectionLocal()
        {
            if (DataAccess.LocalConnection.State != ConnectionState.Open)
                DataAccess.LocalConnection.Open();
        }

        /// <summary>
        /// Inserts the row with a new ID (the column's maximum plus one) in fields[0] and returns
        /// that ID. Opens and closes the connection.
        /// </summary>
        public static int Insert(List<DBQueryField> fields, string table)
        {
            return DataAccess.InsertWithNewID(fields, table);
        }

        /// <summary>
        /// Inserts the row as given, on a connection the caller has opened.
        /// </summary>
        public static void InsertPartial(List<DBQueryField> fields, string table)
        {
            DataAccess.Insert(fields, table);
        }

        /// <summary>
        /// Updates the row whose key is fields[0]. Opens and closes the connection and returns the
        /// number of rows changed.
        /// </summary>
        public static int Update(List<DBQueryField> fields, string table)
        {
            return DataAccess.Update(fields, table);
        }

        /// <summary>
        /// Updates the row whose key is fields[0], on a connection the caller has opened.
        /// </summary>
        public static void UpdatePartial(List<DBQueryField> fields, string table)
        {
            DataAccess.UpdateOpen(fields, table);
        }

        /// <summary>
        /// Runs the statement on the shared connection, opening it if needed and then restoring
        /// its state.
        /// </summary>
        public static int ExecuteNonQuery(string sql)
        {
            var opened = DataAccess.OpenIfClosed();
            try
            {
                return DataAccess.ExecuteNonQuery(sql);
            }
            finally
            {
                DataAccess.CloseIfOpened(opened);
            }
        }

        public static object ExecuteScalar(string sql)
        {
            var opened = DataAccess.OpenIfClosed();
            try
            {
                return DataAccess.ExecuteScalar(sql);
            }
            finally
            {
                DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// Runs the statement and returns 0, or -1 when the database refuses it.
        /// </summary>
        public static int ExeCommand(string sql)
        {
            try
            {
                ExecuteNonQuery(sql);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// True when another row of the table (its idColumn not equal to id) has value in column.
        /// An empty column name checks nothing and gives false. idColumn may also be a condition that
        /// the id completes ("and Deleted=False and ID!=").
        /// </summary>
        public static bool CheckDuplicate(string table, string column, string value, string idColumn, int id)
        {
            if (string.IsNullOrEmpty(column))
                return false;
            var opened = DataAccess.OpenIfClosed();
            try
            {
                if (idColumn.TrimStart().StartsWith("and ", StringComparison.OrdinalIgnoreCase))
                {
                    var cmd = new OleDbCommand("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = ? " + idColumn + id, DataAccess.Connection);
                    cmd.Parameters.AddWithValue("@" + column, value);
                    return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
                return DataAccess.Exists(table, column, value, idColumn, id, true);
            }
            finally
            {
                DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// True when some row of the table has id in column, that is, the id is in use there.
        /// </summary>
        public static bool CheckDuplicate(string table, string column, int id)
        {
            var opened = DataAccess.OpenIfClosed();
            try
            {
                var cmd = new OleDbCommand("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = ?", DataAccess.Connection);
                cmd.Parameters.AddWithValue("@" + column, id);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
            finally
            {
                DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// Makes a command on the shared connection (the caller opens it) that keeps only the rows
        /// whose dateColumn lies from the day of 'from' to the end of the day of 'to'. A null bound
        /// is left out. The condition goes before the statement's GROUP BY or ORDER BY, after WHERE
        /// when the statement has one.
        /// </summary>
        public static OleDbCommand GetDateCmd(string sql, string dateColumn, DateTime? from, DateTime? to)
        {
            var cond = "";
            if (from.HasValue)
                cond = dateColumn + " >= ?";
            if (to.HasValue)
                cond += (cond == "" ? "" : " AND ") + dateColumn + " < ?";

            var text = sql;
            if (cond != "")
            {
                var at = TopLevelIndex(sql, "GROUP BY");
                if (at < 0)
                    at = TopLevelIndex(sql, "ORDER BY");
                if (at < 0)
                    at = sql.Length;
                var head = sql.Substring(0, at);
                var join = TopLevelIndex(head, "WHERE") < 0 ? " WHERE " : " AND ";
                text = head + join + cond + " " + sql.Substring(at);
            }

            var cmd = new OleDbCommand(text, DataAccess.Connection);
            if (from.HasValue)
                cmd.Parameters.AddWithValue("@DateFrom", from.Value.Date);
            if (to.HasValue)
                cmd.Parameters.AddWithValue("@DateTo", to.Value.Date.AddDays(1));
            return cmd;
        }

        /// <summary>
        /// Index of the first whole-word keyword outside brackets and quotes, or -1.
        /// </summary>
        static int TopLevelIndex(string sql, string keyword)
        {
            var depth = 0;
            var quoted = false;
            for (var i = 0; i < sql.Length; i++)
            {
                var c = sql[i];
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (depth == 0 && string.Compare(sql, i, keyword, 0, keyword.Length, StringComparison.OrdinalIgnoreCase) == 0
                         && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]))
                         && (i + keyword.Length == sql.Length || !char.IsLetterOrDigit(sql[i + keyword.Length])))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Sets the date range of a period: 1 all time (no bounds), 2 this month, 3 this week
        /// (from Saturday), 4 this year when wholeYear is true, else today, 7 from today on.
        /// Months and years are those of the Persian calendar.
        /// </summary>
        public static void SetDates(int period, ref DateTime? from, ref DateTime? to, bool wholeYear)
        {
            var pc = new System.Globalization.PersianCalendar();
            var today = DateTime.Today;
            from = null;
            to = null;
            switch (period)
            {
                case 2:
                    from = pc.ToDateTime(pc.GetYear(today), pc.GetMonth(today), 1, 0, 0, 0, 0);
                    to = pc.AddMonths(from.Value, 1).AddDays(-1);
                    break;
                case 3:
                    from = today.AddDays(-(((int)today.DayOfWeek + 1) % 7));
                    to = from.Value.AddDays(6);
                    break;
                case 4:
                    if (wholeYear)
                    {
                        from = pc.ToDateTime(pc.GetYear(today), 1, 1, 0, 0, 0, 0);
                        to = pc.AddYears(from.Value, 1).AddDays(-1);
                    }
                    else
                    {
                        from = today;
                        to = today;
                    }
                    break;
                case 7:
                    from = today;
                    break;
            }
        }

        /// <summary>
        /// Starts the program again.
        /// </summary>
        public static void RestartApp()
        {
            Application.Restart();
        }

        /// <summary>
        /// Looks for a newer version. The update part of Utils supplies the work through
        /// OnCheckUpdates; without it nothing is done.
        /// </summary>
        public static void CheckUpdatesNet()
        {
            OnCheckUpdates();
        }

        static partial void OnCheckUpdates();
    }
}
