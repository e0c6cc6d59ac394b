/*
 * Holds string constants for table names, column names and SQL statement patterns. C# bakes const
 * values into every assembly that uses them, so a changed value takes effect only where that code
 * is rebuilt.
 */
namespace EasyGameClub
{
    /// <summary>
    /// Names of the tables and columns that the entity classes build their SQL from.
    /// </summary>
    public static class EntityTableNames
    {
        public const string PersonGroup = "tbl_PersonGroup";
    }

    public static class Field
    {
        public const string ID = "ID";
        public const string Name = "Name";
        public const string Title = "Title";
        public const string Status = "Status";
        public const string RegTime = "RegTime";
        public const string EditTime = "EditTime";
        public const string User = "UserID";
        /// <summary>
        /// The member name and the column name differ here, as they do for User above.
        /// </summary>
        public const string AnyID = "FootpathID";
        public const string AnyDebit = "Debit";
    }

    public static class SqlTablesNames
    {
        public const string ServiceGame = "ServiceGames";
        public const string FactorItemForService = "FactorService";
    }

    public static class SqlItemsNames
    {
        public static class ServiceGame
        {
            public const string ID = "ID";
            public const string Name = "Name";
            public const string Price = "Price";
            public const string Desc = "Desc";
            public const string Status = "Status";
            public const string Deleted = "Deleted";
            public const string RegTime = "RegTime";
            public const string EditTime = "EditTime";
            public const string UserInfo = "UserInfo";
        }

        public static class FactorItemForService
        {
            public const string ServiceID = "ServiceID";
        }
    }

    /// <summary>
    /// Statement patterns: {0} the table, then the columns and the key value.
    /// </summary>
    public static class Query
    {
        /// <summary>
        /// Filled by position: table, column, value. The value is inserted as raw text.
        /// </summary>
        public const string SelectAll = "SELECT * FROM {0} WHERE {1} = {2}";
        /// <summary>
        /// Has no placeholders; the table name and the rest of the statement must be appended.
        /// </summary>
        public const string Delete = "DELETE FROM";
        /// <summary>
        /// {1} appears twice, so the column is set to its own negation, which flips a boolean. For
        /// example, table ServiceGames, column Status, key ID and value 7 give "UPDATE ServiceGames
        /// SET Status = NOT Status WHERE ID = 7".
        /// </summary>
        public const string ChangeStatus = "UPDATE {0} SET {1} = NOT {1} WHERE {2} = {3}";
    }
}
