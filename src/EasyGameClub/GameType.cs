/*
 * Loads and saves game-type pricing records in the GameType table through OleDb, and seeds and
 * deletes them. DBHelper, FilterHelper and Authorization are all aliases for ValdaLor.Code.Utils,
 * so every database call goes through that one class. Each static query method opens the
 * connection with Utils.OpenConnection, reads or writes, and closes DBHelper.DBConnection before
 * returning. Read converts rows to objects, and GetDBQueryFields builds the column list that
 * Insert and Update pass to Utils. The optional special and holiday pricing columns are null in
 * the table and -1 in memory, and those two methods translate between the two forms.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.Serialization;

using ValdaLor.Classes;
using ValdaLor.Code;
using DBHelper = ValdaLor.Code.Utils;
using FilterHelper = ValdaLor.Code.Utils;
using Authorization = ValdaLor.Code.Utils;

#endregion

namespace EasyGameClub
{
    /// <summary>
    /// Holds one game type's billing settings. The special and holiday price and range fields use
    /// -1 to mean "not set", and that value is written as a database null, so -1 can never be
    /// stored as a real price or bound.
    /// </summary>
    public class GameType : IEntity
	{
		#region Private Filed

        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _ComputeType;

        public string ComputeType
        {
            get { return _ComputeType; }
            set { _ComputeType = value; }
        }
        private double _BasePrice;

        public double BasePrice
        {
            get { return _BasePrice; }
            set { _BasePrice = value; }
        }
        private double _IncreasePrice;

        public double IncreasePrice
        {
            get { return _IncreasePrice; }
            set { _IncreasePrice = value; }
        }
        private int _MinTime;

        public int MinTime
        {
            get { return _MinTime; }
            set { _MinTime = value; }
        }
        private int _MinPlayerCount;

        public int MinPlayerCount
        {
            get { return _MinPlayerCount; }
            set { _MinPlayerCount = value; }
        }
        private double _IncreasePercent;

        public double IncreasePercent
        {
            get { return _IncreasePercent; }
            set { _IncreasePercent = value; }
        }
        /// <summary>
        /// Together with SpecTo and SpecPrice this is -1 when the SpecPrice, SpecFrom or SpecTo
        /// column is null. GetDBQueryFields tests each of these fields against -1 on its own.
        /// </summary>
        private int _SpecFrom;

        public int SpecFrom
        {
            get { return _SpecFrom; }
            set { _SpecFrom = value; }
        }
        private int _SpecTo;

        public int SpecTo
        {
            get { return _SpecTo; }
            set { _SpecTo = value; }
        }
        private double _SpecPrice;

        public double SpecPrice
        {
            get { return _SpecPrice; }
            set { _SpecPrice = value; }
        }
        /// <summary>
        /// -1 when unset. Read sets HaveHoliday from whether this column is null.
        /// </summary>
        private double _HolidayPrice;

        public double HolidayPrice
        {
            get { return _HolidayPrice; }
            set { _HolidayPrice = value; }
        }
        private int _HolidaySpecFrom;

        public int HolidaySpecFrom
        {
            get { return _HolidaySpecFrom; }
            set { _HolidaySpecFrom = value; }
        }
        private int _HolidaySpecTo;

        public int HolidaySpecTo
        {
            get { return _HolidaySpecTo; }
            set { _HolidaySpecTo = value; }
        }
        private double _HolidaySpecPrice;

        public double HolidaySpecPrice
        {
            get { return _HolidaySpecPrice; }
            set { _HolidaySpecPrice = value; }
        }
        private string _Desc;

        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        private bool _ComputeByPlayer;

        public bool ComputeByPlayer
        {
            get { return _ComputeByPlayer; }
            set { _ComputeByPlayer = value; }
        }
        /// <summary>
        /// Status and RegTime are filled by Read but are not in the field list that
        /// GetDBQueryFields builds, so Insert and Update do not write them from this object.
        /// </summary>
        private bool _Status;

        public bool Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private DateTime _RegTime;

        public DateTime RegTime
        {
            get { return _RegTime; }
            set { _RegTime = value; }
        }
        private DateTime _EditTime;

        public DateTime EditTime
        {
            get { return _EditTime; }
            set { _EditTime = value; }
        }
        /// <summary>
        /// Read fills this with only the UserID and an empty name. Writes ignore it and record
        /// User.CurrentUser.ID instead.
        /// </summary>
        private User _UserInfo;

        public User UserInfo
        {
            get { return _UserInfo; }
            set { _UserInfo = value; }
        }

        /// <summary>
        /// Read sets this from whether SpecPrice is null. GetDBQueryFields does not read these Have
        /// flags; it decides what to write from the -1 values alone.
        /// </summary>
        private bool _HaveSpec;

        public bool HaveSpec
        {
            get { return _HaveSpec; }
            set { _HaveSpec = value; }
        }

        private bool _HaveHoliday;

        public bool HaveHoliday
        {
            get { return _HaveHoliday; }
            set { _HaveHoliday = value; }
        }

        private bool _HaveHolidaySpec;

        public bool HaveHolidaySpec
        {
            get { return _HaveHolidaySpec; }
            set { _HaveHolidaySpec = value; }
        }

        #endregion

        #region Constructions

        public GameType() { }

        /// <summary>
        /// Sets only ID and Name. Every other number starts at 0, so a caller must set the optional
        /// pricing fields to -1 explicitly for them to be saved as null.
        /// </summary>
        public GameType(int id, string name)
        {
            ID = id;
            Name = name;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Anything that shows the object through ToString displays its Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion

        #region Static Methods

        #region GetList

        public static List<GameType> GetList()
        {
            // Delegates to the filtered overload with a newly constructed SearchFilter.
            return GetList(new SearchFilter() );
        }

        public static List<GameType> GetList(SearchFilter sf)
        {
            List<GameType> list = new List<GameType>();

            Utils.OpenConnection();

            // The text from GetFilterString is appended directly after the base select. Every row
            // is turned into an object by Read, so any column that is null or of an unexpected
            // type makes the whole call throw.
            OleDbDataReader dr = new OleDbCommand(@"Select * From [GameType]" + FilterHelper.GetFilterString("ID", true, sf), DBHelper.DBConnection).ExecuteReader();

            while (dr.Read())
            {
                list.Add(Read(dr));
            }

            dr.Close();

            DBHelper.DBConnection.Close();

            return list;
        }
        #endregion

        #region Get
        /// <summary>
        /// Returns null when no row has this id. The id is formatted into the SQL as an integer;
        /// for example, 5 gives "Select * From [GameType] where [ID]=5".
        /// </summary>
        public static GameType Get(int id)
        {
            GameType item = null;

            Utils.OpenConnection();

            OleDbDataReader dr = new OleDbCommand(string.Format("{0} where [{1}]={2}",
                "Select * From [GameType]", "ID", id), DBHelper.DBConnection).ExecuteReader();

            // Only the first matching row is read.
            if (dr.Read())
            {
                item = Read(dr);
            }

            dr.Close();

            DBHelper.DBConnection.Close();

            return item;

        }
        #endregion

        #region GetMaxID
        /// <summary>
        /// Returns the next free ID, starting from 1
        /// </summary>
        /// <returns></returns>
        public static int GetMaxID()
        {
            Utils.OpenConnection();

            OleDbCommand cmd = new OleDbCommand("select max([ID]) as MaxID from [GameType]", DBHelper.DBConnection);

            // Stays 1 when the table is empty: MAX then returns DBNull, the cast to int throws,
            // and the empty catch swallows the exception.
            int ret = 1;

            try
            {
                // For example, a highest existing ID of 12 yields 13.
                ret = ((int)cmd.ExecuteScalar()) + 1;
            }
            catch
            {
            }

            DBHelper.DBConnection.Close();

            return ret;

        }
        #endregion

        #region Insert
        public static int Insert(GameType item)
        {
            // Passes the full field list, including ID, so the caller must choose the ID
            // beforehand, for example with GetMaxID.
            return DBHelper.Insert(GetDBQueryFields(item, false), "GameType");
        }

        /// <summary>
        /// Returns nothing. InsertGameTypeData calls this while it holds the connection open
        /// itself.
        /// </summary>
        public static void InsertPartial(GameType item)
        {
            DBHelper.InsertPartial(GetDBQueryFields(item, false), "GameType");
 
        }
        #endregion

        #region InsertGameTypeData

        /// <summary>
        /// Seeds twelve rows with the fixed IDs 1 to 12 inside one open or close pair. "cup"
        /// entries get MinTime 1 and "time" entries get 15. MinPlayerCount is 2 for IDs 1 to 7 and
        /// 1 for IDs 8 to 12. BasePrice and IncreasePercent stay 0. Because the IDs are fixed,
        /// running this against a table that already holds them inserts duplicate IDs.
        /// </summary>
        public static void InsertGameTypeData()
        {
            Utils.OpenConnection();

            // Setting each optional field to -1 makes GetDBQueryFields write null, so Read later
            // reports HaveSpec, HaveHoliday and HaveHolidaySpec as false.
            InsertPartial(new GameType(1, "经典麻将") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 2 ,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});

            InsertPartial(new GameType(2, "经典跑胡") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 2,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});

            InsertPartial(new GameType(3, "广东麻将") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 2,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});

            InsertPartial(new GameType(4, "跑胡字牌") { ComputeType = "cup", 
                MinTime = 1, MinPlayerCount = 2,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});

            InsertPartial(new GameType(5, "经典台球") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 2,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});

            InsertPartial(new GameType(6, "小米斯诺克") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 2,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});

            InsertPartial(new GameType(7, "撞球") { ComputeType = "cup", 
                MinTime = 1, MinPlayerCount = 2,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});
            
            InsertPartial(new GameType(8, "QQ电子棋牌") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 1,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});
            
            InsertPartial(new GameType(9, "微信电子棋牌") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 1,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});
            
            InsertPartial(new GameType(10, "街机游戏") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 1,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});
            
            InsertPartial(new GameType(11, "广东麻将") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 1,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});
            
            InsertPartial(new GameType(12, "台球") { ComputeType = "time", 
                MinTime = 15, MinPlayerCount = 1,
                SpecPrice=-1,SpecFrom=-1,SpecTo=-1,
                HolidayPrice=-1,
                HolidaySpecPrice=-1,HolidaySpecFrom=-1,HolidaySpecTo=-1});

            DBHelper.DBConnection.Close();

        }
        #endregion

        #region Update
        public static int Update(GameType item)
        {
            // Uses the same field list as Insert, with isUpdate set to true. EditTime and UserID
            // are restamped on every update.
            return DBHelper.Update(GetDBQueryFields(item, true), "GameType");
        }

        public static void UpdatePartial(GameType item)
        {
            DBHelper.UpdatePartial(GetDBQueryFields(item, true), "GameType");
        }
        #endregion

        #region Delete
        /// <summary>
        /// Skips the usage check, so the row is removed even while GameAccount rows still reference
        /// it.
        /// </summary>
        public static void Delete(int id)
        {
            Delete(id, false);
        }

        /// <summary>
        /// Deletes only when the state is OK. Without check the state stays OK, so deletion always
        /// happens. With check, CanDelete runs while this method's connection is already open.
        /// </summary>
        public static GameTypeDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();

            GameTypeDeleteState state = GameTypeDeleteState.OK;

            if (check)
            {
                state = CanDelete(id);
            }

            if (state == GameTypeDeleteState.OK)
            {
                // Price rows for this game type are removed before the game type row itself.
                GameTypePrice.DeleteByGameType(id);

                DBHelper.ExecNoQuery(string.Format("delete from [{0}] where [{1}]={2}", "GameType", "ID", id));

                // Removes the type's picture file, for example
                // "<CurrentDirectory>\Pic\GameType\4.tmp" for id 4. File.Delete does not throw
                // when the file is absent.
                System.IO.File.Delete(string.Format(@"{0}\Pic\GameType\{1}.tmp", Spec.CurrentDirectory, id));
            }

            DBHelper.DBConnection.Close();

            return state;
        }

        #endregion

        #region CheckDuplicate

        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed before the lookup, so " Pool " and "Pool" are checked as the
            // same value. The id is passed along with the "ID" column name.
            return DBHelper.Exist("GameType", "Name", name.Trim(), "ID", id);
        }
        #endregion

        #region Read

        /// <summary>
        /// Expects the reader to be positioned on a row. Required columns are cast directly, so a
        /// null or a differently typed value in any of them, such as a decimal BasePrice, throws
        /// InvalidCastException. For each optional column, null becomes -1 in the field, and the
        /// matching Have flag comes from the price column alone. For example, a null SpecPrice
        /// gives HaveSpec false and SpecPrice -1 even when SpecFrom holds a value.
        /// </summary>
        public static GameType Read(OleDbDataReader dr)
        {
            return new GameType((int)dr["ID"], dr["Name"].ToString())
            {
                ComputeType = dr["ComputeType"].ToString(),
                ComputeByPlayer = (bool)dr["ComputeByPlayer"],
                BasePrice = (double)dr["BasePrice"],
                MinTime = (int)dr["MinTime"],
                MinPlayerCount = (int)dr["MinPlayerCount"],
                IncreasePercent = (double)dr["IncreasePercent"],
                HaveSpec = !(dr["SpecPrice"] == DBNull.Value),
                SpecPrice = dr["SpecPrice"] != DBNull.Value ? (double)dr["SpecPrice"]:-1,
                SpecFrom = dr["SpecFrom"] != DBNull.Value ? (int)dr["SpecFrom"]:-1,
                SpecTo = dr["SpecTo"] != DBNull.Value ? (int)dr["SpecTo"]:-1,
                HaveHoliday = !(dr["HolidayPrice"] == DBNull.Value),
                HolidayPrice = dr["HolidayPrice"] != DBNull.Value ? (double)dr["HolidayPrice"]:-1,
                HaveHolidaySpec = !(dr["HolidaySpecPrice"] == DBNull.Value),
                HolidaySpecPrice = dr["HolidaySpecPrice"] != DBNull.Value ? (double)dr["HolidaySpecPrice"]:-1,
                HolidaySpecFrom = dr["HolidaySpecFrom"] != DBNull.Value ? (int)dr["HolidaySpecFrom"]:-1,
                HolidaySpecTo = dr["HolidaySpecTo"] != DBNull.Value ? (int)dr["HolidaySpecTo"]:-1,
                Desc = dr["Desc"].ToString(),
                Status = (bool)dr["Status"],
                RegTime = (DateTime)dr["RegTime"],
                EditTime = (DateTime)dr["EditTime"],
                UserInfo = new User((int)dr["UserID"],"")
            };				
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the column list for both insert and update. ID is always included, and each -1
        /// sentinel is mapped back to DBNull.Value.
        /// </summary>
        private static List<DBQueryField> GetDBQueryFields(GameType item, bool isUpdate)
        {
            List<DBQueryField> dbParams = new List<DBQueryField>();
           
            #region add sql parameters

            dbParams.Add( new DBQueryField("ID", item.ID, DBDataType.Integer));
            dbParams.Add( new DBQueryField("Name", item.Name, DBDataType.String));
            dbParams.Add( new DBQueryField("ComputeType", item.ComputeType, DBDataType.String));
            dbParams.Add( new DBQueryField("ComputeByPlayer", item.ComputeByPlayer, DBDataType.Boolean));
            dbParams.Add( new DBQueryField("BasePrice", item.BasePrice, DBDataType.Double));
            dbParams.Add( new DBQueryField("MinTime", item.MinTime, DBDataType.Integer));
            dbParams.Add( new DBQueryField("MinPlayerCount", item.MinPlayerCount, DBDataType.Integer));
            dbParams.Add( new DBQueryField("IncreasePercent", item.IncreasePercent, DBDataType.Double));
            // The cast to object is needed so both branches of the conditional share one type with
            // DBNull.Value.
            dbParams.Add( new DBQueryField("SpecPrice", item.SpecPrice != -1 ? (object)item.SpecPrice : DBNull.Value, DBDataType.Double));
            dbParams.Add( new DBQueryField("SpecFrom", item.SpecFrom != -1 ? (object)item.SpecFrom : DBNull.Value, DBDataType.Integer));
            dbParams.Add( new DBQueryField("SpecTo", item.SpecTo != -1 ? (object)item.SpecTo : DBNull.Value, DBDataType.Integer));
            dbParams.Add( new DBQueryField("HolidayPrice", item.HolidayPrice != -1 ? (object)item.HolidayPrice : DBNull.Value, DBDataType.Double));
            dbParams.Add( new DBQueryField("HolidaySpecPrice", item.HolidaySpecPrice != -1 ? (object)item.HolidaySpecPrice : DBNull.Value, DBDataType.Double));
            dbParams.Add( new DBQueryField("HolidaySpecFrom", item.HolidaySpecFrom != -1 ? (object)item.HolidaySpecFrom : DBNull.Value, DBDataType.Integer));
            dbParams.Add( new DBQueryField("HolidaySpecTo", item.HolidaySpecTo != -1 ? (object)item.HolidaySpecTo : DBNull.Value, DBDataType.Integer));
            dbParams.Add( new DBQueryField("Desc", item.Desc, DBDataType.String));
            // EditTime is always the current time, whatever the item holds.
            dbParams.Add( new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            // The editing user comes from User.CurrentUser, so a current user must be set before
            // any insert or update.
            dbParams.Add( new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer));

            #endregion

            return dbParams;

        }

        #endregion

		#region Delete Check

        /// <summary>
        /// Returns state 2 when any GameAccount row references the id, and 0 otherwise, cast to
        /// GameTypeDeleteState. Delete compares this result with GameTypeDeleteState.OK.
        /// </summary>
        public static GameTypeDeleteState CanDelete(int id)
        {
            // HasRight opens the connection if it is closed, and CheckAuthorized closes it again
            // after the usage check only when HasRight opened it.
            bool opened = Authorization.HasRight();
            // HasGame runs between HasRight and CheckAuthorized, so it uses the connection that
            // HasRight ensured is open.
            int state=(HasGame(id) ? 2 : 0);
            Authorization.CheckAuthorized(opened);
            return (GameTypeDeleteState)state;

        }

        public static bool HasGame(int id)
        {
            // True when any GameAccount row has GameTypeID equal to id.
            return DBHelper.Exist("GameAccount", "GameTypeID", id);
        }

		#endregion

        #region SortItems

        /// <summary>
        /// Each entry gives a database column, a display label and a flag. MinTime appears twice
        /// under different labels, so both of those entries sort on the same column.
        /// </summary>
        public static SortItem[] SortItems = 
        {
            new SortItem("RegTime", "登记时间", false),
            new SortItem("ID", "ID", false),
            new SortItem("Name", "名称", true),
            new SortItem("ComputeType", "计费方式", true),
            new SortItem("BasePrice", "单价", true),
            new SortItem("MinTime", "最低费用第一台", false),
            new SortItem("MinTime", "最低费用第二台", false),
            new SortItem("MinPlayerCount", "最低人数", false),
            new SortItem("IncreasePercent", "每次增加比例", true),
            new SortItem("SpecPrice", "特殊价格", true),
            new SortItem("Desc", "备注", true)
        };		
        #endregion
    }
}
