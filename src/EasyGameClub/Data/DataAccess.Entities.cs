using System.Collections.Generic;
using ValdaLor.Code;
using static ValdaLor.Classes.Constants;

namespace EasyGameClub.Data
{
    /// <summary>
    /// The names under which the invoice entity calls the data helpers.
    /// </summary>
    internal partial class DataAccess
    {
        /// <summary>
        /// The next invoice number of the pattern: table, the condition the counted rows meet, the
        /// date column and the column that holds the number text.
        /// </summary>
        public static string GetFactorNumber(string table, string condition, string dateColumn, string numberColumn, FactorPatterns pattern)
        {
            return GetNewFactorNumber(condition, table, dateColumn, numberColumn, pattern);
        }

        public static int ExecuteInsert(List<DBQueryField> fields, string table) => InsertWithNewID(fields, table);

        public static int ExecuteUpdate(List<DBQueryField> fields, string table) => Update(fields, table);

        public static bool CheckDuplicate(string table, string column, string value, string idColumn, int id) => Utils.CheckDuplicate(table, column, value, idColumn, id);
    }
}
