using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using EasyGameClub.Data;

namespace ValdaLor.Code
{
    /// <summary>
    /// The names under which the entity classes call the shared data helper. Each is another name of
    /// a member of EasyGameClub.Data.DataAccess: the one shared connection, insert with a new ID
    /// (Max+1), insert on an open connection, update (the first field is the key), execute, scalar,
    /// and the duplicate and "is the id used" checks.
    /// </summary>
    public static partial class Utils
    {
        #region The shared connection
        public static OleDbConnection Cnn => DataAccess.Connection;
        public static OleDbConnection Conn => DataAccess.Connection;
        public static OleDbConnection conn => DataAccess.Connection;
        public static OleDbConnection con => DataAccess.Connection;
        public static OleDbConnection cn => DataAccess.Connection;
        public static OleDbConnection DB => DataAccess.Connection;
        public static OleDbConnection DBCN => DataAccess.Connection;
        public static OleDbConnection DBConnection => DataAccess.Connection;
        public static OleDbConnection ConnectionDB => DataAccess.Connection;
        public static OleDbConnection OleDbConn => DataAccess.Connection;
        public static OleDbConnection CurrentConnection => DataAccess.Connection;
        public static OleDbConnection SqlConnection => DataAccess.Connection;

        /// <summary>
        /// Whether the connection was closed and is opened now; give it back to CloseConnection.
        /// </summary>
        public static bool IsConnOpen => DataAccess.OpenIfClosed();
        public static bool OpenedConnection() => DataAccess.OpenIfClosed();
        public static bool NeedOpen() => DataAccess.OpenIfClosed();
        public static bool OpenIfClosed() => DataAccess.OpenIfClosed();
        public static bool BeginTransaction() => DataAccess.OpenIfClosed();
        public static void RestoreConnection(bool opened) => DataAccess.CloseIfOpened(opened);
        public static void OpenClose(bool opened) => DataAccess.CloseIfOpened(opened);
        public static void CloseIfOpened(bool opened) => DataAccess.CloseIfOpened(opened);
        public static void CloseConnection(bool opened) => DataAccess.CloseIfOpened(opened);
        public static void EndTransaction(bool opened) => DataAccess.CloseIfOpened(opened);
        public static bool CompactTransaction() => DataAccess.OpenIfClosed();
        public static void DecompactTransaction(bool opened) => DataAccess.CloseIfOpened(opened);
        public static bool GetThreadCN() => DataAccess.OpenIfClosed();
        public static void FreeCN(bool opened) => DataAccess.CloseIfOpened(opened);
        public static bool HasRight() => DataAccess.OpenIfClosed();
        public static void CheckAuthorized(bool opened) => DataAccess.CloseIfOpened(opened);
        public static bool IsNotAuthenticatedPayment() => DataAccess.OpenIfClosed();
        public static void ReleaseLock(bool opened) => DataAccess.CloseIfOpened(opened);

        /// <summary>
        /// Whether the scalar helpers close the connection after them; they keep it as they found it.
        /// </summary>
        public static bool AutoCloseConnection { get; set; }

        /// <summary>
        /// Whether deletes in a row share one opened connection; they keep it as they found it.
        /// </summary>
        public static bool UseTransaction { get; set; }
        #endregion

        #region Insert, update, execute
        // Insert with a new ID (Max+1), returning it.
        public static int ExecuteInsert(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static int GetIntegerScalarValue(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static int ExecInsert(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static int ExecCmdGetID(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static int InsertDB(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static int InsertRow(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static int InsertCmd(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static int InsertItem(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static int InsertID(List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);

        // Insert on the open connection (in loops).
        public static void ExecInsertQuick(List<DBQueryField> fields, string table) => DataAccess.Insert(fields, table);
        public static void ExecCmd(List<DBQueryField> fields, string table) => DataAccess.Insert(fields, table);
        public static void InsertDBPartial(List<DBQueryField> fields, string table) => DataAccess.Insert(fields, table);
        public static void InsertRowPartial(List<DBQueryField> fields, string table) => DataAccess.Insert(fields, table);
        public static void InsertCmdNoId(List<DBQueryField> fields, string table) => DataAccess.Insert(fields, table);
        public static void InsertItemPartial(List<DBQueryField> fields, string table) => DataAccess.Insert(fields, table);

        // Update by the first field; opens and closes, returns the rows changed.
        public static int ExecuteUpdate(List<DBQueryField> fields, string table) => DataAccess.Update(fields, table);
        public static int ExecUpdate(List<DBQueryField> fields, string table) => DataAccess.Update(fields, table);
        public static int ExecCmdUpdate(List<DBQueryField> fields, string table) => DataAccess.Update(fields, table);
        public static int UpdateDB(List<DBQueryField> fields, string table) => DataAccess.Update(fields, table);
        public static int UpdateRow(List<DBQueryField> fields, string table) => DataAccess.Update(fields, table);
        public static int UpdateCmd(List<DBQueryField> fields, string table) => DataAccess.Update(fields, table);
        public static int UpdateItem(List<DBQueryField> fields, string table) => DataAccess.Update(fields, table);

        // Update on the open connection.
        public static int ExecUpdateQuick(List<DBQueryField> fields, string table) => DataAccess.UpdateOpen(fields, table);
        public static int ExecuteSql(List<DBQueryField> fields, string table) => DataAccess.UpdateOpen(fields, table);
        public static int UpdateDBPartial(List<DBQueryField> fields, string table) => DataAccess.UpdateOpen(fields, table);
        public static int UpdateCmdNoId(List<DBQueryField> fields, string table) => DataAccess.UpdateOpen(fields, table);
        public static int UpdateItemPartial(List<DBQueryField> fields, string table) => DataAccess.UpdateOpen(fields, table);

        /// <summary>
        /// Saves the row: updates it when its key (the first field) is in the table, else inserts it
        /// with a new key and returns that key.
        /// </summary>
        public static int ExecuteNonQuery(List<DBQueryField> fields, string table)
        {
            return KeyExists(fields, table) ? DataAccess.Update(fields, table) : DataAccess.InsertWithNewID(fields, table);
        }

        /// <summary>
        /// ExecuteNonQuery on the open connection.
        /// </summary>
        public static void ExecutePartialQuery(List<DBQueryField> fields, string table)
        {
            if (KeyExists(fields, table)) DataAccess.UpdateOpen(fields, table);
            else DataAccess.Insert(fields, table);
        }

        private static bool KeyExists(List<DBQueryField> fields, string table)
        {
            var opened = DataAccess.OpenIfClosed();
            var cmd = new OleDbCommand("SELECT COUNT(*) FROM " + table + " WHERE " + fields[0].Name + " = ?", DataAccess.Connection);
            cmd.Parameters.AddWithValue("@" + fields[0].Name, fields[0].Value);
            var found = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            DataAccess.CloseIfOpened(opened);
            return found;
        }

        // Run one statement on the shared connection (opened when it is closed), returning the rows changed.
        public static int Execute(string sql) => Run(sql);
        public static int ExecuteCmd(string sql) => Run(sql);
        public static int ExecCmd(string sql) => Run(sql);
        public static int ExecNoQuery(string sql) => Run(sql);
        public static int ExecDelete(string sql) => Run(sql);
        public static int DoCommand(string sql) => Run(sql);
        public static int DBExecute(string sql) => Run(sql);
        public static int UpdateDB(string sql) => Run(sql);
        public static int Delete(string sql) => Run(sql.TrimStart().StartsWith("DELETE", StringComparison.OrdinalIgnoreCase) ? sql : "DELETE FROM " + TableOf(sql) + " WHERE " + sql);

        /// <summary>
        /// "DELETE FROM" + the given text ("table where ...").
        /// </summary>
        public static int DeleteCmd(string tableAndWhere) => Run("DELETE FROM " + tableAndWhere);

        private static int Run(string sql)
        {
            var opened = DataAccess.OpenIfClosed();
            var count = new OleDbCommand(sql, DataAccess.Connection).ExecuteNonQuery();
            DataAccess.CloseIfOpened(opened);
            return count;
        }

        /// <summary>
        /// The table of a condition written as "[table].[column]=value".
        /// </summary>
        private static string TableOf(string where)
        {
            var dot = where.IndexOf('.');
            return where.Substring(0, dot);
        }

        public static object ExecuteScalarValue(string sql) => Scalar(sql);
        public static object GetScalarValue(string sql) => Scalar(sql);

        /// <summary>
        /// "SELECT MAX(" + the given text ("column from table"); 0 when the table is empty.
        /// </summary>
        public static int MaxFieldCmd(string columnFromTable)
        {
            var value = Scalar("SELECT MAX(" + columnFromTable.Replace(" from ", ") FROM ").Replace(" FROM ", ") FROM ").Replace(")) FROM ", ") FROM "));
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        // The first value of a query, on the shared connection.
        public static object GetScalarCmd(string sql) => Scalar(sql);
        public static object DLookUp(string sql) => Scalar(sql);
        public static object GetConnectionCmd(string sql) => Scalar(sql);

        private static object Scalar(string sql)
        {
            var opened = DataAccess.OpenIfClosed();
            var value = new OleDbCommand(sql, DataAccess.Connection).ExecuteScalar();
            DataAccess.CloseIfOpened(opened);
            return value;
        }
        #endregion

        #region Duplicate and use checks
        // Whether another row of the table has the value in the column (the row with key id left out).
        public static bool DupCheck(string table, string col, string value, string idCol, int id) => CheckDuplicate(table, col, value, idCol, id);
        public static bool Duplicate(string table, string col, string value, string idCol, int id) => CheckDuplicate(table, col, value, idCol, id);
        public static bool Exist(string table, string col, string value, string idCol, int id) => CheckDuplicate(table, col, value, idCol, id);
        public static bool IsDuplicatedRow(string table, string col, string value, string idCol, int id) => CheckDuplicate(table, col, value, idCol, id);
        public static bool CheckDuplicationString(string table, string col, string value, string idCol, int id) => CheckDuplicate(table, col, value, idCol, id);

        // Whether a row of the table has the id in the column (the column may follow a condition, such as
        // "Pay > 0 AND BankID").
        public static bool IsIdUsed(string table, string col, int id) => CheckDuplicate(table, col, id);
        public static bool ExistsValue(string table, string col, int id) => CheckDuplicate(table, col, id);
        public static bool Exist(string table, string col, int id) => CheckDuplicate(table, col, id);
        public static bool RecordExist(string table, string col, int id) => CheckDuplicate(table, col, id);
        public static bool IsExistRow(string table, string col, int id) => CheckDuplicate(table, col, id);
        public static bool HasRecord(string table, string col, int id) => CheckDuplicate(table, col, id);

        /// <summary>
        /// Whether the query (a format: {0} the table, {1} the id) gives a row.
        /// </summary>
        public static bool Any(string sqlFormat, string table, int id)
        {
            var opened = DataAccess.OpenIfClosed();
            var dr = new OleDbCommand(string.Format(sqlFormat, table, id), DataAccess.Connection).ExecuteReader();
            var found = dr.Read();
            dr.Close();
            DataAccess.CloseIfOpened(opened);
            return found;
        }
        #endregion

        #region Sort order from a SearchFilter
        /// <summary>
        /// " ORDER BY " with the filter's sort fields (Sort1, Sort2), or the default field and
        /// direction when the filter names none. A default that is an ORDER BY clause of its own is
        /// used as it is.
        /// </summary>
        private static string OrderBy(string defaultSort, bool asc, EasyGameClub.SearchFilter sf)
        {
            if (sf == null || string.IsNullOrEmpty(sf.Sort1))
                return defaultSort.TrimStart().StartsWith("order by", StringComparison.OrdinalIgnoreCase)
                    ? defaultSort : " ORDER BY " + defaultSort + (asc ? " ASC" : " DESC");
            var sql = " ORDER BY " + sf.Sort1 + (sf.SortAsc1 ? " ASC" : " DESC");
            if (!string.IsNullOrEmpty(sf.Sort2) && sf.Sort2 != sf.Sort1)
                sql += ", " + sf.Sort2 + (sf.SortAsc2 ? " ASC" : " DESC");
            return sql;
        }

        public static string MakeOrder(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string GetOrderBy(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string GetSort(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string GetQueryOrder(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string BuildOrderClause(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string GetFilterString(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string GetWhere(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string GenerateFilterCmdPart(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string GetStringFilterExpress(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);
        public static string GetMabnaWhereClause(string defaultSort, bool asc, EasyGameClub.SearchFilter sf) => OrderBy(defaultSort, asc, sf);

        /// <summary>
        /// A query's date condition: with use false it is left out (GetDateCmd binds the date
        /// range itself); with use true the format's {0} and {1} become the two parameters.
        /// </summary>
        public static string GetCondition(string format, bool use, EasyGameClub.SearchFilter sf)
        {
            return EasyGameClub.Reports.Utils.GetCondition(format, use, sf);
        }

        /// <summary>
        /// The body of an ORDER BY: the sort fields that name one of the list's sort items, each in
        /// its direction, or else the first sort item in its own direction. With bracket the
        /// column names are bracketed (Desc and the like are keywords).
        /// </summary>
        public static string ConvertSortItems(SortItem[] items, List<KeyValuePair<string, bool>> sorts, bool bracket)
        {
            var parts = new List<string>();
            foreach (var sort in sorts)
                if (Array.Exists(items, i => i.DBName == sort.Key))
                    parts.Add((bracket ? "[" + sort.Key + "]" : sort.Key) + (sort.Value ? " ASC" : " DESC"));
            if (parts.Count == 0)
                parts.Add((bracket ? "[" + items[0].DBName + "]" : items[0].DBName) + (items[0].Asc ? " ASC" : " DESC"));
            return string.Join(", ", parts);
        }

        /// <summary>
        /// The condition that opens a WHERE on the given reg-time column: every row that has one,
        /// then the order (the filter's sort fields, or that column). GetDateCmd adds the date
        /// range before the ORDER BY.
        /// </summary>
        public static string GetBetweenForRegTimeAndDate(string regTimeColumn, bool asc, EasyGameClub.SearchFilter sf)
        {
            return " " + regTimeColumn + " IS NOT NULL" + OrderBy(regTimeColumn, asc, sf);
        }

        /// <summary>
        /// The name of a payment's type: 1 cash, 2 through a bank.
        /// </summary>
        public static string GetPayType(int type)
        {
            switch (type)
            {
                case 1: return "نقدی";
                case 2: return "بانکی";
                default: return "";
            }
        }
        #endregion

        #region Extension names on the connection (Utils.conn.X)
        public static int Set(this OleDbConnection connection, List<DBQueryField> fields, string table) => DataAccess.InsertWithNewID(fields, table);
        public static void Create(this OleDbConnection connection, List<DBQueryField> fields, string table) => DataAccess.Insert(fields, table);
        public static int Modify(this OleDbConnection connection, List<DBQueryField> fields, string table) => DataAccess.Update(fields, table);
        public static void Edit(this OleDbConnection connection, List<DBQueryField> fields, string table) => DataAccess.UpdateOpen(fields, table);
        public static int Execute(this OleDbConnection connection, string sql) => Run(sql);
        #endregion
    }
}
