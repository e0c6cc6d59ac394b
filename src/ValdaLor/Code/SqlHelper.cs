namespace ValdaLor.Code
{
    /// <summary>
    /// SQL pieces built from a search filter.
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// " ORDER BY " with the filter's sort fields, or the default field and direction.
        /// </summary>
        public static string SortExpression(string defaultSort, bool asc, EasyGameClub.SearchFilter sf)
        {
            return Utils.GetOrderBy(defaultSort, asc, sf);
        }
    }
}
