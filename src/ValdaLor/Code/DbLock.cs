using EasyGameClub.Data;

namespace ValdaLor.Code
{
    /// <summary>
    /// Opens the shared connection for a group of queries when it is closed. The value returned
    /// by the opening call is handed to the closing one, so a connection the caller had open
    /// stays open.
    /// </summary>
    public static class DbLock
    {
        public static bool NoParaLock()
        {
            return DataAccess.OpenIfClosed();
        }

        public static void Release(bool opened)
        {
            DataAccess.CloseIfOpened(opened);
        }
    }

    /// <summary>
    /// The same pairing as DbLock, for queries that check a right.
    /// </summary>
    public static class Authorization
    {
        public static bool HasRight()
        {
            return DataAccess.OpenIfClosed();
        }

        public static void CheckAuthorized(bool opened)
        {
            DataAccess.CloseIfOpened(opened);
        }
    }

    /// <summary>
    /// Data helpers under the name some entities use; each one is the Utils helper of the same
    /// meaning.
    /// </summary>
    public static class DBBase
    {
        public static System.Data.OleDb.OleDbConnection Connection
        {
            get { return DataAccess.Connection; }
        }

        public static bool BeginTransaction()
        {
            return DataAccess.OpenIfClosed();
        }

        public static void EndTransaction(bool opened)
        {
            DataAccess.CloseIfOpened(opened);
        }

        public static int Insert(System.Collections.Generic.List<DBQueryField> fields, string table)
        {
            return Utils.Insert(fields, table);
        }

        public static void InsertPartial(System.Collections.Generic.List<DBQueryField> fields, string table)
        {
            Utils.InsertPartial(fields, table);
        }

        public static int Update(System.Collections.Generic.List<DBQueryField> fields, string table)
        {
            return Utils.Update(fields, table);
        }

        public static void UpdatePartial(System.Collections.Generic.List<DBQueryField> fields, string table)
        {
            Utils.UpdatePartial(fields, table);
        }

        /// <summary>
        /// Runs a whole DELETE statement.
        /// </summary>
        public static void Delete(string sql)
        {
            Utils.ExecuteNonQuery(sql);
        }

        public static bool CheckDuplicate(string table, string column, string value, string idColumn, int id)
        {
            return Utils.CheckDuplicate(table, column, value, idColumn, id);
        }
    }
}
