/*
 * Reads FactorGame rows from the VW_FactorGame view and writes rows back to the FactorGame table;
 * each row links one factor, person and game with start/end times and price totals. Every read
 * goes through readItem, which builds nested Factor, Person, Game and GameType objects from the
 * view's joined columns. Writes go through fillFields, except StartGame, which builds its own
 * field list with pricing zeroed and end fields empty. StartGame and Insert then call
 * Game.SetPlaying with true, and EndGame calls it with false. The readers, UpdateCondition and
 * Delete call Utils.OpenConnection before their command and close DBUtil.Connection afterwards.
 */
using System;
using System.Collections.Generic;
using ITI.Util;
using ValdaLor.Classes;
using ValdaLor.Code;
using DBUtil = ValdaLor.Code.Utils;
using SqlUtil = ValdaLor.Code.Utils;



namespace EasyGameClub
{
    /// <summary>
    /// One stored game session on a factor, with copies of the related factor, person, game and
    /// user.
    /// </summary>
    public class FactorGame : IEntity
    {

        public int ID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public Factor FactorInfo
        {
            get;
            set;
        }

        public Person PersonInfo
        {
            get;
            set;
        }
        public Game GameInfo
        {
            get;
            set;
        }
        public bool IsHollyday
        {
            get;
            set;
        }

        public int PlayerCount
        {
            get;
            set;
        }
        public DateTime StartDate
        {
            get;
            set;
        }

        public int StartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Stays null until the session is ended: StartGame writes DBNull here and to EndTime, and
        /// readItem turns DBNull back into null.
        /// </summary>
        public DateTime? EndDate
        {
            get;
            set;
        }

        public int? EndTime
        {
            get;
            set;
        }

        public string EndCondition
        {
            get;
            set;
        }

        /// <summary>
        /// Time, Count, BasePrice, GamePrice, IncreasePrice and Price are stored exactly as set on
        /// the object; StartGame writes 0 for all of them, and fillFields writes whatever the
        /// caller assigned.
        /// </summary>
        public double Time
        {
            get;
            set;
        }
        public double Count
        {
            get;
            set;
        }
        public double BasePrice
        {
            get;
            set;
        }
        public double GamePrice
        {
            get;
            set;
        }
        public double IncreasePrice
        {
            get;
            set;
        }
        public double Price
        {
            get;
            set;
        }
        public bool IsFinished
        {
            get;
            set;
        }
        public DateTime RegTime
        {
            get;
            set;
        }

        public DateTime EditTime
        {
            get;
            set;
        }
        public User UserInfo
        {
            get;
            set;
        }
        /// <summary>
        /// GetList and GetByGame skip rows where this is set, but Get does not filter on it and can
        /// return such a row.
        /// </summary>
        public bool Deleted
        { get; set; }


        public FactorGame()
        {
        }

        /// <summary>
        /// Leaves Name empty, which is also what readItem uses, so ToString on a loaded item gives
        /// an empty string.
        /// </summary>
        public FactorGame(int id) : this(id, "") { }

        public FactorGame(int id, string name)
        {
            ID = id;
            Name = name;
        }


        public override string ToString()
        {
            return Name;
        }

        public static List<FactorGame> GetList(int factorID)
        {
            return GetList(new SearchFilter() { FactorID = factorID });
        }

        /// <summary>
        /// Each filter is added only when it is set: null IDs are left out, and FactorType is used
        /// only when it equals "BarNoTax" or "BarWithTax". Any other value is ignored.
        /// </summary>
        public static List<FactorGame> GetList(SearchFilter sf)
        {
            List<FactorGame> list = new List<FactorGame>();

            Utils.OpenConnection();
            // Example: FactorID=5, PersonID and GameID null, FactorType "BarNoTax" gives "select *
            // from VW_FactorGame where Deleted=0 and FactorID=5 and TypeUse='BarNoTax'".
            // GetMabnaWhereClause output is appended to that text, and the result goes to
            // GetDateCmd along with the StartDate column and sf.DateFrom/sf.DateTo.
            var rd = Utils.GetDateCmd(@"select * from VW_FactorGame where Deleted=0" +
                           (sf.FactorID == null ? "" : string.Format(" and FactorID={0}", sf.FactorID))
                           + (sf.FactorType == "BarNoTax" || sf.FactorType == "BarWithTax" ? " and TypeUse='" + sf.FactorType + "'" : "") +
                           (sf.PersonID == null ? "" : string.Format(" and PersonID={0}", sf.PersonID)) +
                           (sf.GameID == null ? "" : string.Format(" and GameID={0}", sf.GameID)) +
                           SqlUtil.GetMabnaWhereClause(@"ID", false, sf), "StartDate", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (rd.Read())
            {
                list.Add(readItem(rd));
            }
            // The reader is closed before the shared connection, so no open reader is left on it.
            rd.Close();

            DBUtil.Connection.Close();
            return list;
        }
        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public static FactorGame Get(int id)
        {
            FactorGame item = null;

            Utils.OpenConnection();
            var rd = new
            System.Data.OleDb.OleDbCommand(string.Format(@"select * from {0} where {1}={2}", "VW_FactorGame", "ID", id), DBUtil.Connection).ExecuteReader();

            if (rd.Read())
            {
                item = readItem(rd);
            }
            rd.Close();

            DBUtil.Connection.Close();
            return item;
        }
        /// <summary>
        /// Returns only the newest matching session, because rows are sorted by StartDate
        /// descending and only the first is read. Returns null when nothing matches.
        /// </summary>
        public static FactorGame GetByGame(int gameID, int? factorID, bool? isFinished)
        {
            FactorGame item = null;

            Utils.OpenConnection();
            // A bool formats as "True" or "False". So gameID 3, factorID null and isFinished false
            // give "... where Deleted=0 and GameID=3 and IsFinished=False Order by StartDate
            // Desc".
            var rd = new
                System.Data.OleDb.OleDbCommand(string.Format(@"select * from {0} where Deleted=0 and GameID={1}", "VW_FactorGame", gameID) +
                    (factorID == null ? "" : string.Format(" and FactorID={0}", factorID)) +
                    (isFinished == null ? "" : string.Format(" and IsFinished={0}", isFinished)) +
                    " Order by StartDate Desc"
                , DBUtil.Connection).ExecuteReader();

            if (rd.Read())
            {
                item = readItem(rd);
            }
            rd.Close();

            DBUtil.Connection.Close();
            return item;
        }

        /// <summary>
        /// Needs FactorInfo, GameInfo, GameInfo.GameTypeInfo and User.CurrentUser to be non-null.
        /// The C_ compute type, minimum player count and minimum time are copied from the game type
        /// at start. EndCondition, IsFinished and EditTime are not in this field list. Returns the
        /// value from ExecInsert.
        /// </summary>
        public static int StartGame(FactorGame item)
        {
            int id = DBUtil.ExecInsert(new List<DBQueryField>{
             new DBQueryField("ID", item.ID, DBDataType.Integer),
            new DBQueryField("FactorID", item.FactorInfo.ID, DBDataType.Integer),
             new DBQueryField("GameID", item.GameInfo.ID, DBDataType.Integer),
               new DBQueryField("C_ComputeType", item.GameInfo.GameTypeInfo.ComputeType, DBDataType.String),
               new DBQueryField("C_MinPlayerCount", item.GameInfo.GameTypeInfo.MinPlayerCount, DBDataType.Integer),
               new DBQueryField("C_MinTime", item.GameInfo.GameTypeInfo.MinTime, DBDataType.Integer),
               new DBQueryField("IsHollyday", item.IsHollyday, DBDataType.Boolean),
               new DBQueryField("StartDate", item.StartDate, DBDataType.Date),
               new DBQueryField("StartTime", item.StartTime, DBDataType.Integer),
               new DBQueryField("EndDate", DBNull.Value, DBDataType.Date),
               new DBQueryField("EndTime", DBNull.Value, DBDataType.Integer),
               new DBQueryField("PlayerCount", item.PlayerCount, DBDataType.Integer),
               new DBQueryField("RegTime", DateTime.Now, DBDataType.Now),
               new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer),
             new DBQueryField("C_IncreasePercent", 0d, DBDataType.Double),
             new DBQueryField("C_BasePrice", 0d, DBDataType.Double),
            new DBQueryField("Time", 0d, DBDataType.Double),
            new DBQueryField("Count", 0d, DBDataType.Double),
            new DBQueryField("GamePrice", 0d, DBDataType.Double),
            new DBQueryField("IncreasePrice", 0d, DBDataType.Double),
            new DBQueryField("Price", 0d, DBDataType.Double),
            }, "FactorGame");

            // Runs only after the insert returns, so an insert that throws leaves the game's
            // playing flag unchanged.
            Game.SetPlaying(item.GameInfo.ID, true);

            return id;
        }

        /// <summary>
        /// Writes every field from fillFields, so the caller must set the end date/time and prices
        /// first. Then it clears the game's playing flag.
        /// </summary>
        public static int EndGame(FactorGame item)
        {
            int id = DBUtil.ExecUpdate(fillFields(item, true), "FactorGame");

            Game.SetPlaying(item.GameInfo.ID, false);


            return id;
        }

        /// <summary>
        /// Unlike StartGame, writes the caller's end fields and prices as they are, and also copies
        /// C_IncreasePercent and C_BasePrice.
        /// </summary>
        public static int Insert(FactorGame item)
        {
            int id = DBUtil.ExecInsert(fillFields(item, false), "FactorGame");
            Game.SetPlaying(item.GameInfo.ID, true);
            return id;
        }

        /// <summary>
        /// Same fields as Insert, but through ExecInsertQuick. It does not call Game.SetPlaying and
        /// returns nothing.
        /// </summary>
        public static void InsertPartial(FactorGame item)
        {
            DBUtil.ExecInsertQuick(fillFields(item, false), "FactorGame");
        }

        public static int Update(FactorGame item)
        {
            return DBUtil.ExecUpdate(fillFields(item, true), "FactorGame");
        }

        /// <summary>
        /// Same fields as Update, sent through ExecUpdateQuick, with no return value.
        /// </summary>
        public static void UpdatePartial(FactorGame item)
        {
            DBUtil.ExecUpdateQuick(fillFields(item, true), "FactorGame");
        }


        /// <summary>
        /// Changes only EndCondition; EditTime and UserID stay as they were.
        /// </summary>
        public static void UpdateCondition(int id, string condition)
        {
            Utils.OpenConnection();

            var cmd = new
                System.Data.OleDb.OleDbCommand(string.Format("Update FactorGame Set EndCondition=? where ID={0}", id), DBUtil.Connection);
            // OleDb binds "?" placeholders by position, so the "@EndCondition" name has no effect;
            // the order of added parameters is what counts.
            cmd.Parameters.AddWithValue("@EndCondition", condition);
            cmd.ExecuteNonQuery();

            DBUtil.Connection.Close();
        }



        public static DeleteStates Delete(int id)
        {
            return Delete(id, null, true);
        }

        public static DeleteStates Delete(int id, int gameID)
        {
            return Delete(id, gameID, true);
        }



        /// <summary>
        /// With check false, CanDelete is skipped. Because CanDelete returns OK, the delete runs in
        /// both cases.
        /// </summary>
        public static DeleteStates Delete(int id, int? gameID, bool check)
        {
            if (gameID == null)
            {
                // Runs before OpenConnection because Get opens and closes DBUtil.Connection
                // itself. If no row has this ID, Get returns null and this line throws
                // NullReferenceException.
                gameID = Get(id).GameInfo.ID;
            }

            Utils.OpenConnection();

            DeleteStates state = DeleteStates.OK;
            if (check)
            {
                state = CanDelete(id);
            }
            if (state == DeleteStates.OK)
            {
                // The row is removed from FactorGame outright; the Deleted flag is not used.
                DBUtil.ExecDelete(string.Format("Delete from FactorGame where ID={0}", id));
                // ExecDelete here carries an UPDATE statement that sets DeActive to False on the
                // linked Game row.
                DBUtil.ExecDelete(string.Format("Update [Game] set DeActive=False where ID={0}", gameID));
            }
            DBUtil.Connection.Close();
            return state;
        }


        /// <summary>
        /// The name is trimmed before the comparison, so a null name throws.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DBUtil.CheckDuplicate("FactorGame", "", name.Trim(), "ID", id);
        }

        /// <summary>
        /// Casts assume that ID, FactorID, GameID, the prices, times and flags are never DBNull;
        /// only columns tested against DBNull may be null.
        /// </summary>
        private static FactorGame readItem(System.Data.OleDb.OleDbDataReader rd)
        {
            // The factor's name is the text form of G_FactorDate. PersonInfo is built twice from
            // the same F_ columns, once on the factor and once on the item, as two separate
            // objects.
            FactorGame item = new FactorGame((int)rd["ID"], "")
            {
                FactorInfo = new Factor((int)rd["FactorID"], rd["G_FactorDate"].ToString())
                {
                    Date = (DateTime)rd["G_FactorDate"],
                    PersonInfo = rd["F_PersonID"] == DBNull.Value ? new Person(0, "") :
                    new Person((int)rd["F_PersonID"], rd["F_PersonName"].ToString()),
                },

                PersonInfo = rd["F_PersonID"] == DBNull.Value ? new Person(0, "") :
                new Person((int)rd["F_PersonID"], rd["F_PersonName"].ToString()),

                GameInfo = new Game((int)rd["GameID"], rd["GameName"].ToString())
                { GameName = rd["GameNameForeign"].ToString(),
                    IsPlaying = (bool)rd["IsPlaying"],

                    GameTypeInfo = new GameType((int)rd["G_GameID"], rd["GT_GameName"].ToString())
                    {
                        ComputeType = rd["GT_ComputeType"].ToString(),
                        ComputeByPlayer = (bool)rd["GT_ComputeByPlayer"],
                        BasePrice = (double)rd["GT_BasePrice"],
                        MinTime = (int)rd["GT_MinTime"],

                        MinPlayerCount = (int)rd["GT_MinPlayerCount"],
                        IncreasePercent = (double)rd["GT_IncreasePercent"],
                        HaveSpec = !(rd["GT_SpecPrice"] == DBNull.Value),
                        SpecPrice = rd["GT_SpecPrice"] != DBNull.Value ? (double)rd["GT_SpecPrice"] : -1,
                        SpecFrom = rd["GT_SpecFrom"] != DBNull.Value ? (int)rd["GT_SpecFrom"] : -1,
                        SpecTo = rd["GT_SpecTo"] != DBNull.Value ? (int)rd["GT_SpecTo"] : -1,
                        HaveHoliday = !(rd["GT_HolidayPrice"] == DBNull.Value),
                        HolidayPrice = rd["GT_HolidayPrice"] != DBNull.Value ? (double)rd["GT_HolidayPrice"] : -1,
                         HaveHolidaySpec= !(rd["GT_HolidaySpecPrice"] == DBNull.Value),
                        HolidaySpecPrice= rd["GT_HolidaySpecPrice"] != DBNull.Value ? (double)rd["GT_HolidaySpecPrice"] : -1,
                        HolidaySpecFrom = rd["GT_HolidaySpecFrom"] != DBNull.Value ? (int)rd["GT_HolidaySpecFrom"] : -1,
                        HolidaySpecTo = rd["GT_HolidaySpecTo"] != DBNull.Value ? (int)rd["GT_HolidaySpecTo"] : -1,

                        Desc = rd["GT_Desc"].ToString()
                    }
                    , MaxPlayerCount = (int)rd["MaxPlayerCount"], PlayerCount = (int)rd["PlayerCount"],
                    UseType = rd["TypeUse"].ToString(),
                }
            };
            // PlayerCount is read twice: once into GameInfo above, and once here into the item.
            item.IsHollyday = (bool)rd["IsHollyday"];
            item.BasePrice = (double)rd["C_BasePrice"];
            item.PlayerCount = (int)rd["PlayerCount"];
            item.StartDate = (DateTime)rd["StartDate"];
            item.StartTime = (int)rd["StartTime"];
            item.EndDate = rd["EndDate"] != DBNull.Value ? (DateTime?)rd["EndDate"] : null;
            item.EndTime = rd["EndTime"] != DBNull.Value ? (int?)rd["EndTime"] : null;

            // A null EndCondition becomes "" so callers never see null here.
            item.EndCondition = rd["EndCondition"] == DBNull.Value ? "" : rd["EndCondition"].ToString();

            item.Time = (double)rd["Time"];
            item.Count = (double)rd["Count"];
            item.GamePrice = (double)rd["GamePrice"];
            item.IncreasePrice = (double)rd["IncreasePrice"];
            item.Price = (double)rd["Price"];
            item.IsFinished = (bool)rd["IsFinished"];
            item.Deleted = (bool)rd["Deleted"];
            item.RegTime = (DateTime)rd["RegTime"];
            item.EditTime = (DateTime)rd["EditTime"];
            // Only the user ID is filled; the name is left empty.
            item.UserInfo = new User((int)rd["UserID"],"");
             
            return item;
        }

        /// <summary>
        /// Returns the same field list for inserts and updates. The C_ minimum and percent values
        /// are copied from the current GameTypeInfo, while C_BasePrice comes from item.BasePrice.
        /// EditTime is set to now and UserID to the current user.
        /// </summary>
        private static List<DBQueryField> fillFields(FactorGame item, bool isEdit)
        {
            return new List<DBQueryField>{
               new DBQueryField("ID", item.ID, DBDataType.Integer),
               new DBQueryField("FactorID", item.FactorInfo.ID, DBDataType.Integer),
               new DBQueryField("GameID", item.GameInfo.ID, DBDataType.Integer),
               new DBQueryField("C_ComputeType", item.GameInfo.GameTypeInfo.ComputeType, DBDataType.String),
               new DBQueryField("C_MinPlayerCount", item.GameInfo.GameTypeInfo.MinPlayerCount, DBDataType.Integer),
               new DBQueryField("C_MinTime", item.GameInfo.GameTypeInfo.MinTime, DBDataType.Integer),
               new DBQueryField("C_IncreasePercent", item.GameInfo.GameTypeInfo.IncreasePercent, DBDataType.Double),
               new DBQueryField("IsHollyday", item.IsHollyday, DBDataType.Boolean),
               new DBQueryField("C_BasePrice", item.BasePrice, DBDataType.Double),
               new DBQueryField("StartDate", item.StartDate, DBDataType.Date),
               new DBQueryField("StartTime", item.StartTime, DBDataType.Integer),
               new DBQueryField("EndDate", item.EndDate, DBDataType.Date), new DBQueryField("EndTime", item.EndTime, DBDataType.Integer),
               new DBQueryField("EndCondition", item.EndCondition, DBDataType.String),
               new DBQueryField("Time", item.Time, DBDataType.Double), new DBQueryField("Count", item.Count, DBDataType.Double),
               new DBQueryField("GamePrice", item.GamePrice, DBDataType.Double),
               new DBQueryField("IncreasePrice", item.IncreasePrice, DBDataType.Double),
               new DBQueryField("Price", item.Price, DBDataType.Double),
               new DBQueryField("PlayerCount", item.PlayerCount, DBDataType.Integer),
               new DBQueryField("IsFinished", item.IsFinished, DBDataType.Boolean),
               new DBQueryField("EditTime", DateTime.Now, DBDataType.Now),
               new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer)
            };
        }

        /// <summary>
        /// Returns OK for any ID, so Delete never refuses.
        /// </summary>
        public static DeleteStates CanDelete(int id)
        {
            return DeleteStates.OK;
        }

        /// <summary>
        /// Fifteen sort options, each using a view column name as both arguments. RegTime,
        /// StartDate and EndDate pass false as the third argument; the others pass true.
        /// </summary>
        public static SortItem[] SortItems =
                                    new SortItem[]
        {
                new SortItem("RegTime", "RegTime" , false ),
                new SortItem("FactorID", "FactorID" , true ),
                new SortItem("GameID", "GameID" , true ),
                new SortItem("F_PersonID", "F_PersonID" , true ),
                new SortItem("G_FactorDate", "G_FactorDate" , true ),
                 new SortItem("GameNameForeign", "GameNameForeign" , true ),
                    new SortItem("GameName", "GameName" , true ),
                   new SortItem("PlayerCount", "PlayerCount" , true ),
                  new SortItem("StartDate", "StartDate" , false ),
                         new SortItem("GamePrice", "GamePrice" , true ),
                 new SortItem("EndDate", "EndDate" , false ),
                          new SortItem("IncreasePrice", "IncreasePrice" , true ),
                        new SortItem("Time", "Time" , true ),
                        new SortItem("Count", "Count" , true ),
                           new SortItem("Price", "Price" , true ), 
            };


    }


}
