/*
 * Totals prices per game, per product and per service for a SearchFilter and returns each total as
 * a Performance row. Each Get…Performance method builds one grouped query that SUMs a price column
 * over the joined rows. It can narrow the query to a single ID from the filter, appends the
 * filter's own clause, and orders by the field SafeSort allows. The query goes with a date column
 * and the filter's date range to Utils.GetDateCmd on the shared connection. The matching Fill…
 * method turns each row into a Performance that carries only one of GameInfo, ProductInfo or
 * ServiceInfo, together with SumPrice. The three SortItem arrays list what each report can be
 * sorted by.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    public class Performance : IEntity
    {
        #region Properties

        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private Game _game;
        public Game GameInfo
        {
            get { return _game; }
            set { _game = value; }
        }

        private Product _product;
        public Product ProductInfo
        {
            get { return _product; }
            set { _product = value; }
        }

        private ServiceGame _service;
        public ServiceGame ServiceInfo
        {
            get { return _service; }
            set { _service = value; }
        }

        private double _price;
        public double SumPrice
        {
            get { return _price; }
            set { _price = value; }
        }

        #endregion

        #region Constructors

        public Performance() { }

        /// <summary>
        /// The Fill… methods below use the parameterless constructor, so report rows leave ID and
        /// Name unset. ToString therefore returns Name only for objects built here or set by a
        /// caller.
        /// </summary>
        public Performance(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            return Name;
        }

        #endregion

		#region Utility Methods

        /// <summary>
        /// Field names carry their table prefix because the joined query returns several ID and
        /// Name columns. SumPrice is the alias of the summed total, which is also SafeSort's
        /// default.
        /// </summary>
        public static SortItem[] GameSortItems = new SortItem[]
            {
                new SortItem("GameTypes.ID", "شماره نوع بازی", true),
                new SortItem("GameTypes.Name", "عنوان نوع بازی", true),
                new SortItem("Games.ID", "شماره بازی", true),
                new SortItem("Games.Name", "عنوان بازی", false),
                new SortItem("SumPrice", "مبلغ کل", true)
            };

        /// <summary>
        /// These sort fields belong to the product report, whose query joins Products to Units.
        /// </summary>
        public static SortItem[] ProductSortItems = new SortItem[]
            {
                new SortItem("Products.ID", "شماره کالا", true),
                new SortItem("Products.Name", "عنوان کالا", true),
                new SortItem("Units.Name", "عنوان واحد", false),
                new SortItem("SumPrice", "مبلغ کل", true)
            };

        /// <summary>
        /// These sort fields belong to the service report, which groups detailTemp rows by
        /// ServiceGames.
        /// </summary>
        public static SortItem[] ServiceSortItems = new SortItem[]
            {
                new SortItem("ServiceGames.ID", "شماره خدمت", true), 
			    new SortItem("ServiceGames.Name", "عنوان خدمت", false), 
			    new SortItem("SumPrice", "مبلغ کل", true), 
		    };

        #endregion

        /// <summary>
        /// Because the query uses SUM, the GROUP BY repeats every Games column selected through
        /// Games.* and the GameTypes columns. Adding a column to Games would mean listing it there
        /// too. When sf.GameID has a value, " WHERE Games.ID=n" is inserted. The text from
        /// sf.GetWhere() is appended with its first three characters removed.
        /// </summary>
        public static List<Performance> GetGamesPerformance(SearchFilter sf)
        {
            List<Performance> list = new List<Performance>();

            Utils.OpenConnection();

            // The club's game sessions are its bills' FactorGame rows, each with its own price.
            OleDbDataReader reader = Utils.GetDateCmd(
                                     "SELECT Games.*, GameTypes.Name AS GameTypeName, SUM(FactorGame.Price) AS SumPrice FROM ((GameTypes INNER JOIN Games ON GameTypes.ID=Games.GameTypeID) INNER JOIN " +
                                     "FactorGame ON Games.ID=FactorGame.GameID)" +
                                     (!sf.GameID.HasValue ? "" : string.Format(" WHERE Games.ID={0}", sf.GameID)) + sf.GetWhere().Substring(3) + " GROUP BY GameTypes.ID, GameTypes.Name, GameTypes.Active, " +
                                     "Games.ID, Games.Name, Games.ReserveTime, Games.Price, Games.Time, Games.BoardNumber, Games.Type, Games.Description, Games.GameTypeID, Games.TypeBazi, Games.MemberPrice, Games.MemberHours, Games.Visiable, Games.ColorStr, Games.RowHeight Order By " +
                                     SafeSort(sf.SortField) + (sf.ASC ? "" : " Desc"),
                                     "StartDate", sf.DateFrom, sf.DateTo).ExecuteReader();

            while (reader.Read())
                list.Add(FillGameDataRecord(reader));

            reader.Close();
            Utils.Connection.Close();

            return list;
        }
        /// <summary>
        /// Builds a Game from ID and Name and attaches a GameType from GameTypeID and the
        /// GameTypeName alias. SumPrice must arrive as a Double for the unboxing cast to succeed.
        /// </summary>
        private static Performance FillGameDataRecord(OleDbDataReader reader)
        {
            Performance performance = new Performance();

            Game game = new Game((int)reader["ID"], reader["Name"].ToString());
            game.GameTypeInfo = new GameType((int)reader["GameTypeID"], reader["GameTypeName"].ToString());
            game.GameName = reader["GameName"].ToString();
            game.Desc = reader["Description"].ToString();

            performance.GameInfo = game;
            performance.SumPrice = (double)reader["SumPrice"];

            return performance;
        }

        /// <summary>
        /// Sums BuyDetails.DetailPrice (aliased B1) for each product. GetDateCmd receives DateIn as
        /// the date column. Every selected Products column and both Units columns appear in the
        /// GROUP BY.
        /// </summary>
        public static List<Performance> GetProductsPerformance(SearchFilter sf)
        {
            List<Performance> list = new List<Performance>();

            Utils.OpenConnection();

            OleDbDataReader reader = Utils.GetDateCmd(
                                     "SELECT Products.*, SUM(B1.DetailPrice) AS SumPrice FROM (Products INNER JOIN Units ON Products.UnitID=Units.ID) INNER JOIN " +
                                     "BuyDetails AS B1 ON Products.ID=B1.ProductID" +
                                     (!sf.ProductID.HasValue ? "" : string.Format(" WHERE Products.ID={0}", sf.ProductID)) + sf.GetWhere().Substring(3) + " GROUP BY Products.ID, Products.Name, Products.ItemNumber, Products.Price, Products.UpdatePrice, Products.ColorStr, Products.Active, Products.UnitID, Products.Display, Products.VisiablePricechr, Units.ID, " +
                                     "Units.Name Order By " +
                                     SafeSort(sf.SortField) + (sf.ASC ? "" : " Desc"),
                                     "DateIn", sf.DateFrom, sf.DateTo).ExecuteReader();

            while (reader.Read())
                list.Add(FillProductDataRecord(reader));

            reader.Close();
            Utils.Connection.Close();

            return list;
        }
        /// <summary>
        /// Returns a Performance whose ProductInfo holds the ID, the name, a Unit built from UnitID
        /// and UnitName, and the description.
        /// </summary>
        private static Performance FillProductDataRecord(OleDbDataReader reader)
        {
            return new Performance()
            {
                ProductInfo = new Product((int)reader["ID"], reader["Name"].ToString())
                {
                    UnitInfo = new Unit((int)reader["UnitID"], reader["UnitName"].ToString()),
                    Desc = reader["Description"].ToString()
                },
                SumPrice = (double)reader["SumPrice"]
            };
        }

        /// <summary>
        /// Sums detailTemp.ServicePrice for each service. TarikhKharid is passed as the date
        /// column, and sf.ServiceID, when set, limits the result to one ServiceGames row.
        /// </summary>
        public static List<Performance> GetServicePerformance(SearchFilter sf)
        {
            List<Performance> list = new List<Performance>();

            Utils.OpenConnection();

            OleDbDataReader reader = Utils.GetDateCmd(
                                     "SELECT ServiceGames.*, SUM(detailTemp.ServicePrice) AS SumPrice FROM (detailTemp INNER JOIN ServiceGames ON detailTemp.ServiceID=ServiceGames.ID)" +
                                     (!sf.ServiceID.HasValue ? "" : string.Format(" WHERE ServiceGames.ID={0}", sf.ServiceID)) + sf.GetWhere().Substring(3) + " GROUP BY ServiceGames.ID, ServiceGames.Name, GameType Order By " +
                                     SafeSort(sf.SortField) + (sf.ASC ? "" : " Desc"),
                                     "TarikhKharid", sf.DateFrom, sf.DateTo).ExecuteReader();

            while (reader.Read())
                list.Add(FillServiceDataRecord(reader));

            reader.Close();
            Utils.Connection.Close();

            return list;
        }
        /// <summary>
        /// Returns a Performance whose ServiceInfo holds the service ID, name and description,
        /// together with the summed price.
        /// </summary>
        private static Performance FillServiceDataRecord(OleDbDataReader reader)
        {
            return new Performance()
            {
                ServiceInfo = new ServiceGame((int)reader["ID"], reader["Name"].ToString()) { Desc = reader["Description"].ToString() },
                SumPrice = (double)reader["SumPrice"]
            };
        }

        /// <summary>
        /// Uses the same character rule as Brief.SafeSort, but the fallback is "SumPrice". A null
        /// or rejected field therefore orders the report by total.
        /// </summary>
        private static string SafeSort(string sort)
        {
            if (sort == null || !Regex.IsMatch(sort, @"^[\w\.]+$"))
                return "SumPrice";
            return sort;
        }
    }
}
