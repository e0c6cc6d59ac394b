namespace ValdaLor.Code
{
    public partial class Spec
    {
        /// <summary>
        /// The ORDER BY of a list from the filter's sort fields (Sort1, Sort2), or nothing when the
        /// filter names none. The alias names the list's main table, whose columns the sort fields
        /// name; in the outer query of a nested list they are named plainly.
        /// </summary>
        public static string GetAutomatedQuery(string alias, bool asc, EasyGameClub.SearchFilter sf)
        {
            if (sf == null || string.IsNullOrEmpty(sf.Sort1))
                return "";
            return Utils.GetOrderBy(sf.Sort1, asc, sf);
        }
    }
}
