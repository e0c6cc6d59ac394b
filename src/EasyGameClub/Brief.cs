/*
 * Loads price summaries from six database views, one view per tier or group, and holds each row as
 * a Brief with an ID, a name and a price. Each GetList method opens the shared Utils connection
 * and builds a SELECT over its view, ordered by the column that SafeSort allows and the asc flag.
 * It passes that query, a date column name and the from/to range to Utils.GetDateCmd, maps every
 * row through FillDataRecord, then closes the reader and the connection. Search filters rows that
 * are already loaded, and SortItems lists the sortable columns.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    public class Brief : IEntity
    {
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _title;
        public string Name
        {
            get { return _title; }
            set { _title = value; }
        }

        private double _price;
        public double SumPrice
        {
            get { return _price; }
            set { _price = value; }
        }

        public Brief() { }

        public Brief(int id, string title, double price)
        {
            this.ID = id;
            this.Name = title;
            this.SumPrice = price;
        }

        /// <summary>
        /// Matches a case-insensitive substring against the text forms of ID, Name and SumPrice, so
        /// "12" matches ID 120 as well as a price of 1250.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();

            return ID.ToString().ToLower().Contains(text) ||
                    Name.ToLower().Contains(text) ||
                    SumPrice.ToString().ToLower().Contains(text);
        }

        /// <summary>
        /// All six GetList methods follow the same steps and differ only in the view and the date
        /// column. asc true leaves the default ascending order, and false appends " Desc".
        /// </summary>
        public static List<Brief> GetListBronze(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Brief> list = new List<Brief>();

            Utils.OpenConnection();

            // The sort text is spliced into the SQL, so it goes through SafeSort first. A null or
            // rejected value becomes ORDER BY ID.
            OleDbDataReader reader = Utils.GetDateCmd("SELECT * FROM V_Bronze_Price Order By " + SafeSort(sort) + (asc ? "" : " Desc"), "ServiceDate", from, to).ExecuteReader();

            while (reader.Read())
                list.Add(FillDataRecord(reader));

            // The reader is closed before the shared connection it reads from. Every row has
            // already been copied into the list, so nothing is read after the close.
            reader.Close();
            Utils.Connection.Close();

            return list;
        }

        public static List<Brief> GetListSilver(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Brief> list = new List<Brief>();

            Utils.OpenConnection();

            OleDbDataReader reader = Utils.GetDateCmd("SELECT * FROM V_Silver_Price Order By " + SafeSort(sort) + (asc ? "" : " Desc"), "ServiceDate", from, to).ExecuteReader();

            while (reader.Read())
                list.Add(FillDataRecord(reader));

            reader.Close();
            Utils.Connection.Close();

            return list;
        }

        public static List<Brief> GetListGold(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Brief> list = new List<Brief>();

            Utils.OpenConnection();

            OleDbDataReader reader = Utils.GetDateCmd("SELECT * FROM V_Gold_Price Order By " + SafeSort(sort) + (asc ? "" : " Desc"), "ServiceDate", from, to).ExecuteReader();

            while (reader.Read())
                list.Add(FillDataRecord(reader));

            reader.Close();
            Utils.Connection.Close();

            return list;
        }

        public static List<Brief> GetListClub(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Brief> list = new List<Brief>();

            Utils.OpenConnection();

            OleDbDataReader reader = Utils.GetDateCmd("SELECT * FROM V_Club_Price Order By " + SafeSort(sort) + (asc ? "" : " Desc"), "ServiceDate", from, to).ExecuteReader();

            while (reader.Read())
                list.Add(FillDataRecord(reader));

            reader.Close();
            Utils.Connection.Close();

            return list;
        }

        public static List<Brief> GetListAcademy(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Brief> list = new List<Brief>();

            Utils.OpenConnection();

            // Unlike the other five methods, this view is filtered on a column named Date rather
            // than ServiceDate.
            OleDbDataReader reader = Utils.GetDateCmd("SELECT * FROM V_Academy_Price Order By " + SafeSort(sort) + (asc ? "" : " Desc"), "Date", from, to).ExecuteReader();

            while (reader.Read())
                list.Add(FillDataRecord(reader));

            reader.Close();
            Utils.Connection.Close();

            return list;
        }

        public static List<Brief> GetListGameClub(string sort, bool asc, DateTime? from, DateTime? to)
        {
            List<Brief> list = new List<Brief>();

            Utils.OpenConnection();

            OleDbDataReader reader = Utils.GetDateCmd("SELECT * FROM V_GameClub_Price Order By " + SafeSort(sort) + (asc ? "" : " Desc"), "ServiceDate", from, to).ExecuteReader();

            while (reader.Read())
                list.Add(FillDataRecord(reader));

            reader.Close();
            Utils.Connection.Close();

            return list;
        }

        /// <summary>
        /// The casts unbox the column values directly, so ID must come back as an Int32 and Price
        /// as a Double. Any other numeric type throws InvalidCastException.
        /// </summary>
        private static Brief FillDataRecord(OleDbDataReader reader)
        {
            return new Brief((int)reader["ID"], reader["Name"].ToString(), (double)reader["Price"]);
        }

        /// <summary>
        /// Accepts only a non-empty run of word characters and dots. "Price" and "V.Name" pass,
        /// while null, "" or "Name desc" (because of the space) fall back to "ID".
        /// </summary>
        private static string SafeSort(string sort)
        {
            if (sort == null || !Regex.IsMatch(sort, @"^[\w\.]+$"))
                return "ID";
            return sort;
        }

        /// <summary>
        /// These are the three sortable columns, each with a display label and a flag. Their field
        /// names contain only word characters, so SafeSort passes them through unchanged.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]
        {
                new SortItem("ID", "شماره", false), 
			    new SortItem("Name", "نام", true), 
			    new SortItem("Price", "مبلغ", true), 
		};
    }
}
