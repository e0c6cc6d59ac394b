/*
 * Builds profit reports by summing Debit from tbl_BookKeeper per footpath, one row per footpath ID
 * and title. The six GetList methods differ only in their WHERE conditions on Title and Note, and
 * all exclude the same two titles. Each one appends an ORDER BY from the caller's sort column,
 * hands the text with Field.RegTime and the from/to dates to Utils.GetDateCmd, reads rows through
 * GetFromDataReader and closes the shared Utils connection. The categories overlap: a record
 * matching the GetListAcademy pattern is also counted by GetListGold. Search then filters loaded
 * items by text.
 */
namespace EasyGameClub
{
    using System;
    using System.Collections.Generic;

    using ValdaLor.Code;
    using ValdaLor.Classes;

    using System.Data.OleDb;
    using System.Data.SqlClient;

    /// <summary>
    /// این کلاس گزارش سود را نشان می دهد و توسط آن می توان بازی ها و کسانیکه پول خرج می کنند را مشخص نمود
    /// </summary>
    public class Profit : IEntity
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Name;
        /// <summary>
        /// نام
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Holds the summed Debit of one footpath over the records the report query kept.
        /// </summary>
        private double _SumPrice;
        /// <summary>
        /// میزان دفترچه
        /// </summary>
        public double SumPrice
        {
            get { return _SumPrice; }
            set { _SumPrice = value; }
        }

        public Profit()
        {
        }

        /// <summary>
        /// title is stored in Name; the reports pass the Title column here.
        /// </summary>
        public Profit(int id, string title, double price)
        {
            this.ID = id;
            this.Name = title;
            this.SumPrice = price;
        }

        /// <summary>
        /// Matches when the lowered text is a substring of the ID, the name or the sum as strings,
        /// so "12" matches ID 112 or a sum of 1200; SumPrice is formatted with the current culture,
        /// and a null text or Name throws.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();

            return
                ID.ToString().ToLower().Contains(text)
                || Name.ToLower().Contains(text)
                || SumPrice.ToString().ToLower().Contains(text)
                ;
        }

        #region Function

        /// <summary>
        /// دریافت لیست بازی های بزرگ
        /// </summary>
        public static List<Profit> GetListBronze(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Profit> itemList = new List<Profit>();

            Utils.OpenConnection();
            // Keeps records whose note matches any of three patterns and whose title is neither of
            // two further excluded titles. The sort name is wrapped in brackets with any ]
            // doubled, so it is read as one identifier, and because ORDER BY follows GROUP BY it
            // has to name a column of the grouped result such as Title or Debit.
            OleDbDataReader dr = Utils.GetDateCmd(@"
                                    Select tbl_BookKeeper.FootpathID,tbl_Footpath.Title, SUM(tbl_BookKeeper.Debit) AS Debit                                
                                        FROM tbl_BookKeeper INNER JOIN
                                        tbl_Footpath ON tbl_BookKeeper.FootpathID = tbl_Footpath.ID Where Title<>'دفترچه جاری' And Title<>'دفترچه مایع'
                                        AND ( Note like '%تولد%' OR Note like '%مخصوص%' OR Note like '%دسته جمعی%') And Title <>N'بازی رایگان'
                                        AND Title <> N'شارژ مجدد'
                                        Group By tbl_BookKeeper.FootpathID,tbl_Footpath.Title
                                        "
                + " Order By [" + (sort ?? "").Replace("]", "]]") + "]"
                + (asc ? "" : " DESC")
                    , Field.RegTime, from, to).ExecuteReader();

            while (dr.Read())
            {
                itemList.Add(GetFromDataReader(dr));
            }
            // The reader is closed before the shared connection, since both are used by this one
            // command.
            dr.Close();
            Utils.DBConnection.Close();

            return itemList;
        }

        /// <summary>
        /// دریافت لیست بازی های بزرگ
        /// </summary>
        public static List<Profit> GetListSilver(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Profit> itemList = new List<Profit>();

            Utils.OpenConnection();
            // Uses the same three note patterns as GetListBronze but requires the title to equal
            // one of the two titles Bronze excludes, so the two reports never count the same
            // record.
            OleDbDataReader dr = Utils.GetDateCmd(@"Select tbl_BookKeeper.FootpathID,tbl_Footpath.Title, SUM(tbl_BookKeeper.Debit) AS Debit                                
                                        FROM tbl_BookKeeper INNER JOIN
                                        tbl_Footpath ON tbl_BookKeeper.FootpathID = tbl_Footpath.ID Where Title<>'دفترچه جاری' And Title<>'دفترچه مایع'
                                        AND ( Note like '%تولد%' OR Note like '%مخصوص%' OR Note like '%دسته جمعی%') And Title =N'بازی رایگان'  Group By tbl_BookKeeper.FootpathID,tbl_Footpath.Title
                                        "
                + " Order By [" + (sort ?? "").Replace("]", "]]") + "]"
                + (asc ? "" : " DESC")
                    , Field.RegTime, from, to).ExecuteReader();

            while (dr.Read())
            {
                itemList.Add(GetFromDataReader(dr));
            }
            dr.Close();
            Utils.DBConnection.Close();

            return itemList;
        }

        /// <summary>
        /// دریافت لیست بازی های بزرگ
        /// </summary>
        public static List<Profit> GetListGold(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Profit> itemList = new List<Profit>();

            Utils.OpenConnection();
            // Adds a fourth note pattern, the one GetListAcademy uses, to Bronze's three and drops
            // Bronze's extra title exclusions, so its sums include every record counted by Bronze
            // and Silver.
            OleDbDataReader dr = Utils.GetDateCmd(@"
                                    Select tbl_BookKeeper.FootpathID,tbl_Footpath.Title, SUM(tbl_BookKeeper.Debit) AS Debit                                
                                        FROM tbl_BookKeeper INNER JOIN
                                        tbl_Footpath ON tbl_BookKeeper.FootpathID = tbl_Footpath.ID Where Title <> N'دفترچه جاری' And Title <> N'دفترچه مایع'
                                        AND ( Note like '%تولد%' OR Note like '%دسته جمعی%' OR Note like '%مخصوص%' OR Note like '%آکادمی%') Group By tbl_BookKeeper.FootpathID,tbl_Footpath.Title
                                        "
                + " Order By [" + (sort ?? "").Replace("]", "]]") + "]"
                + (asc ? "" : " DESC")
                    , Field.RegTime, from, to).ExecuteReader();

            while (dr.Read())
            {
                itemList.Add(GetFromDataReader(dr));
            }
            dr.Close();
            Utils.DBConnection.Close();

            return itemList;
        }

        /// <summary>
        /// دریافت لیست باشگاه
        /// </summary>
        public static List<Profit> GetListClub(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Profit> itemList = new List<Profit>();

            Utils.OpenConnection();
            // Turns Bronze's three patterns into NOT LIKE, so a note must match none of them; a
            // record with a NULL note fails NOT LIKE and is left out, and the title Silver
            // requires is excluded.
            OleDbDataReader dr = Utils.GetDateCmd(@"Select tbl_BookKeeper.FootpathID,tbl_Footpath.Title, SUM(tbl_BookKeeper.Debit) AS Debit                                
                                        FROM tbl_BookKeeper INNER JOIN
                                        tbl_Footpath ON tbl_BookKeeper.FootpathID = tbl_Footpath.ID Where Title<>'دفترچه جاری' And Title<>'دفترچه مایع'
                                        AND Note not like '%تولد%' AND Note not like '%مخصوص%' AND Note not like '%دسته جمعی%'
                                        AND Title <> N'بازی رایگان'
                                        Group By tbl_BookKeeper.FootpathID,tbl_Footpath.Title
                                        "
                + " Order By [" + (sort ?? "").Replace("]", "]]") + "]"
                + (asc ? "" : " DESC")
                    , Field.RegTime, from, to).ExecuteReader();

            while (dr.Read())
            {
                itemList.Add(GetFromDataReader(dr));
            }
            dr.Close();
            Utils.DBConnection.Close();

            return itemList;
        }

        /// <summary>
        /// دریافت لیست آکادمی
        /// </summary>
        public static List<Profit> GetListAcademy(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Profit> itemList = new List<Profit>();

            Utils.OpenConnection();
            // Keeps only records whose note matches the single pattern Gold adds to Bronze's
            // three.
            OleDbDataReader dr = Utils.GetDateCmd(@"
                                    Select tbl_BookKeeper.FootpathID,tbl_Footpath.Title, SUM(tbl_BookKeeper.Debit) AS Debit
                                        FROM tbl_BookKeeper INNER JOIN
                                        tbl_Footpath ON tbl_BookKeeper.FootpathID = tbl_Footpath.ID Where Title<>'دفترچه جاری' And Title<>'دفترچه مایع'
                                        AND  Note like '%آکادمی%'
                                        Group By tbl_BookKeeper.FootpathID,tbl_Footpath.Title"
                + " Order By [" + (sort ?? "").Replace("]", "]]") + "]"
                + (asc ? "" : " DESC")
                    , Field.RegTime, from, to).ExecuteReader();

            while (dr.Read())
            {
                itemList.Add(GetFromDataReader(dr));
            }
            dr.Close();
            Utils.DBConnection.Close();

            return itemList;
        }

        /// <summary>
        /// دریافت لیست گیم کلاب
        /// </summary>
        public static List<Profit> GetListGameClub(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Profit> itemList = new List<Profit>();

            Utils.OpenConnection();
            // Uses its own four note patterns instead of the ones the other reports share, so it
            // can still count records those reports count when one note matches patterns of both.
            OleDbDataReader dr = Utils.GetDateCmd(@"
                                    Select tbl_BookKeeper.FootpathID,tbl_Footpath.Title, SUM(tbl_BookKeeper.Debit) AS Debit                                
                                        FROM tbl_BookKeeper INNER JOIN
                                        tbl_Footpath ON tbl_BookKeeper.FootpathID = tbl_Footpath.ID Where Title<>'دفترچه جاری' And Title<>'دفترچه مایع'
                                        AND ( Note like '%بازی%' OR Note like '%بانک%' OR Note like '%کافی نت%' OR Note like N'%شارژ مجدد%')
                                        Group By tbl_BookKeeper.FootpathID,tbl_Footpath.Title
                                        "
                + " Order By [" + (sort ?? "").Replace("]", "]]") + "]"
                + (asc ? "" : " DESC")
                    , Field.RegTime, from, to).ExecuteReader();

            while (dr.Read())
            {
                itemList.Add(GetFromDataReader(dr));
            }
            dr.Close();
            Utils.DBConnection.Close();

            return itemList;
        }

        /// <summary>
        /// The key and sum are read through Field.AnyID and Field.AnyDebit and the title by its
        /// literal column name; the (double) cast throws if the provider returns the sum as another
        /// numeric type.
        /// </summary>
        private static Profit GetFromDataReader(OleDbDataReader dr)
        {
            Profit item = new Profit(
                    (int)dr[Field.AnyID],
                    dr["Title"].ToString(),
                    (double)dr[Field.AnyDebit]
                );

            return item;
        }

        #endregion

        #region Fields
        /// <summary>
        /// Sort choices for these reports; each column name is what the GetList methods put into
        /// ORDER BY, so it has to exist in their grouped result.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]{
            new SortItem("Title","نام ",true)
            ,new SortItem(Field.AnyDebit,"میزان فروش",true)
        };
        #endregion
    }
}
