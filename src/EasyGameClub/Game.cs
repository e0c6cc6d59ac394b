/*
 * Maps rows of the games table, joined with their game type and registering user, to Game objects,
 * and writes them back through the shared OleDb connection. Each static query calls
 * Utils.OpenConnection, runs its SQL on DBHelper.Conn, and closes that connection before
 * returning. Every read goes through Read, which needs the joined game_types columns under the
 * aliases ID0, Name0 and Desc0. Inserts and updates pass the list built by MakeFields to Utils.
 * Deletion only sets the Deleted flag and removes the game's reservations, and the select queries
 * skip rows with that flag set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor;
using ValdaLor.Code;
using ValdaLor.Classes;
using System.Data.OleDb;
using DBHelper = ValdaLor.Code.Utils;
using SortHelper = ValdaLor.Code.Utils;

namespace EasyGameClub
{
    /// <summary>
    /// A game entry of the club, tied to one game type, with its playing state, player counts and
    /// edit history.
    /// </summary>
    public class Game : IEntity
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Read fills this from the joined game_types row, and MakeFields writes back only its ID,
        /// as GameTypeID.
        /// </summary>
        public GameType GameTypeInfo { get; set; }

        public string GameName { get; set; }

        /// <summary>
        /// The availability filters treat false as free and true as in use, and SetPlaying and
        /// GameIsPlaying write and read this column directly.
        /// </summary>
        public bool IsPlaying { get; set; }

        public int MaxPlayerCount { get; set; }

        public int PlayerCount { get; set; }

        public string UseType { get; set; }

        public int Order { get; set; }

        public string Desc { get; set; }

        /// <summary>
        /// Enabled flag, flipped in the database by ChangeStatus. GetList, GetAvailableGames and
        /// GetNotAvailableGames return only rows where it is true.
        /// </summary>
        public bool Status { get; set; }

        public DateTime RegTime { get; set; }

        public DateTime EditTime { get; set; }

        /// <summary>
        /// Read sets only the ID here, with an empty name. MakeFields ignores it and stores the
        /// current user's ID instead.
        /// </summary>
        public User UserInfo { get; set; }

        /// <summary>
        /// Soft-delete flag. The Delete overload that takes a check argument sets it, and the
        /// select queries leave flagged rows out.
        /// </summary>
        public bool Deleted { get; set; }

        #endregion

        #region Constructors

        public Game() { }

        public Game(int id, string name) {
            ID = id;
            Name = name;
        }

        #endregion

        /// <summary>
        /// Returns Name, so the object shows its name wherever it is converted to text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region Static Functions

        /// <summary>
        /// 获取所有游戏
        /// </summary>
        /// <returns></returns>
        public static List<Game> GetList() {
            // A null GameAvailable adds no IsPlaying condition, so this returns enabled games
            // whether or not they are in use.
            return GetList(new SearchFilter { GameAvailable = null, Status = true });
        }

        /// <summary>
        /// 获取所有可游戏
        /// </summary>
        /// <returns></returns>
        public static List<Game> GetAvailableGames() {
            return GetList(new SearchFilter { GameAvailable = true, Status = true });
        }

        /// <summary>
        /// 获取所有不可游戏
        /// </summary>
        /// <returns></returns>
        public static List<Game> GetNotAvailableGames() {
            return GetList(new SearchFilter { GameAvailable = false, Status = true });
        }

        /// <summary>
        /// Passing null for status lists both enabled and disabled games.
        /// </summary>
        public static List<Game> GetList(bool? status) {
            return GetList(new SearchFilter { GameAvailable = null, Status = status });
        }

        public static List<Game> GetList(SearchFilter sf) {
            List<Game> list = new List<Game>();
            Utils.OpenConnection();
            // The type columns get aliases because games and game_types both have ID, Name and
            // Desc columns, and Read looks the type values up under ID0, Name0 and Desc0.
            string cmdText = "select g.*,gt.ID as ID0,gt.Name as Name0,gt.ComputeType,gt.ComputeByPlayer,gt.ComputeByPerson,gt.BasePrice,gt.MinTime,gt.MinPlayerCount,gt.IncreasePercent,gt.SpecPrice,gt.SpecFrom,gt.SpecTo,gt.HaveSpec,gt.HaveHoliday,gt.HolidayPrice,gt.HaveHolidaySpec,gt.HolidaySpecPrice,gt.HolidaySpecFrom,gt.HolidaySpecTo,gt.[Desc] as Desc0,u.[UserName] as UserName0";
            // The inner join drops games whose type row is missing, while the left join keeps
            // games with no matching user.
            cmdText += " from game_types gt inner join games g on gt.ID=g.GameTypeID left join users u on u.ID=g.UserID left join factor_games fg on fg.ID=g.FactorID";
            // The where clause is always started here, so every later condition is appended with
            // "and".
            cmdText += " where g.Deleted=false";
            // Available means not playing. For example, GameAvailable true appends " and
            // IsPlaying=false", false appends " and IsPlaying=true", and null appends nothing.
            if (sf.GameAvailable != null && (bool)sf.GameAvailable) {
                cmdText += " and IsPlaying=false";
            } else if (sf.GameAvailable != null && !(bool)sf.GameAvailable) {
                cmdText += " and IsPlaying=true";
            }
            if (sf.Status != null) {
                // cmdText already holds the where clause at this point, so this step appends "
                // and".
                cmdText += cmdText == "" ? " where" : " and";
                // The nullable bool is formatted as True or False, giving for example "
                // g.Status=True".
                cmdText += string.Format(" g.Status={0}", sf.Status);
            }
            // The default ordering text and the filter are handed to MakeOrder, and its result
            // ends the query.
            cmdText += SortHelper.MakeOrder(" order by g.Deleted,g.Status,g.[order],g.ID", true, sf);
            OleDbDataReader dr = new OleDbCommand(cmdText, DBHelper.Conn).ExecuteReader();
            while (dr.Read()) {
                list.Add(Read(dr));
            }
            // The reader is closed before the shared connection it runs on.
            dr.Close();
            DBHelper.Conn.Close();
            return list;
        }

        /// <summary>
        /// 获取指定游戏
        /// </summary>
        /// <param name="id"></param>
        public static Game Get(int id) {
            // Stays null when no row matches, including when the game exists but has Deleted set.
            Game item = null;
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand(string.Format("select g.*,gt.[ID] as ID0,gt.[Name] as Name0,gt.[ComputeType],gt.ComputeByPlayer,gt.ComputeByPerson,gt.[BasePrice],gt.[MinTime],gt.MinPlayerCount,gt.[IncreasePercent],gt.[SpecPrice],gt.[SpecFrom],gt.[SpecTo],gt.[HaveSpec],gt.[HaveHoliday],gt.[HolidayPrice],gt.[HaveHolidaySpec],gt.[HolidaySpecPrice],gt.[HolidaySpecFrom],gt.[HolidaySpecTo],gt.[Desc] as Desc0,u.[UserName] as UserName0 from game_types gt inner join games g on gt.ID=g.GameTypeID left join users u on u.ID=g.UserID where g.Deleted=false and g.ID={0}", id), DBHelper.Conn).ExecuteReader();
            if (dr.Read()) {
                item = Read(dr);
            }
            dr.Close();
            DBHelper.Conn.Close();
            return item;
        }

        /// <summary>
        /// 获取数据表Order字段最大值
        /// </summary>
        /// <returns></returns>
        public static int GetMaxOrder() {
            // Default for when the scalar cannot be cast. On an empty table max() yields DBNull,
            // unboxing it to int throws, and the catch leaves this value at 1.
            int maxOrder = 1;
            Utils.OpenConnection();
            try {
                maxOrder = (int)DBHelper.ExecuteScalar("select max([order]) from games");
            } catch { }
            DBHelper.Conn.Close();
            return maxOrder;
        }

        /// <summary>
        /// 根据计费系统对应项目ID获取项目信息
        /// </summary>
        /// <param name="factorGameID"></param>
        /// <returns></returns>
        public static Game GetGameFromFactorGame(int factorGameID) {
            Game item = null;
            Utils.OpenConnection();
            // The session's table, read with its game type as Read expects.
            OleDbCommand cmd = new OleDbCommand("select g.*,gt.ID as ID0,gt.Name as Name0,gt.ComputeType,gt.ComputeByPlayer,gt.BasePrice,gt.MinTime,gt.MinPlayerCount,gt.IncreasePercent,gt.SpecPrice,gt.SpecFrom,gt.SpecTo,gt.HolidayPrice,gt.HolidaySpecPrice,gt.HolidaySpecFrom,gt.HolidaySpecTo,gt.[Desc] as Desc0 from game_types gt inner join games g on gt.ID=g.GameTypeID where g.Deleted=false and g.ID=(select GameID from FactorGame where ID=?)", DBHelper.Conn);
            // OleDb binds parameters by position to the "?" marker, so the name given here does
            // not affect which value is used.
            cmd.Parameters.AddWithValue("@ID", factorGameID);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read()) {
                item = Read(dr);
            }
            dr.Close();
            DBHelper.Conn.Close();
            return item;
        }

        #region Action Functions

        /// <summary>
        /// 获取游戏是否被使用
        /// </summary>
        /// <param name="gid">游戏ID</param>
        /// <returns></returns>
        public static bool GameIsPlaying(int gid) {
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(string.Format("select IsPlaying from games where ID={0}", gid), DBHelper.Conn);
            bool isplaying = false;
            try {
                // A missing ID makes ExecuteScalar return null, the cast throws, and the swallowed
                // exception leaves the result false.
                isplaying = (bool)cmd.ExecuteScalar();
            } catch { }
            DBHelper.Conn.Close();
            return isplaying;
        }

        /// <summary>
        /// 设置游戏状态
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="playing"></param>
        public static void SetPlaying(int gid, bool playing) {
            Utils.OpenConnection();
            // The bool is formatted as True or False inside the SQL, for example "update games set
            // IsPlaying=True where ID=5".
            DBHelper.ExecuteNonQuery(string.Format("update games set IsPlaying={0} where ID={1}", playing, gid));
            DBHelper.Conn.Close();
        }

        /// <summary>
        /// 改变游戏状态
        /// </summary>
        /// <param name="id"></param>
        public static void ChangeStatus(int id) {
            Utils.OpenConnection();
            // iif flips the flag inside the database, so a single statement toggles it without
            // reading it first.
            DBHelper.ExecuteNonQuery(string.Format("update games set Status = iif(Status=true,false,true) where ID={0}", id));
            DBHelper.Conn.Close();
        }

        /// <summary>
        /// 在数据表Games中新增一条信息
        /// </summary>
        /// <param name="item">要添加的对象</param>
        /// <returns>被影响的行数</returns>
        public static int Insert(Game item) {
            // Returns the result of Utils.Insert for the field list built with modify set to
            // false.
            return DBHelper.Insert(MakeFields(item, false), "games");
        }

        /// <summary>
        /// 在数据表Games中根据ID修改一条信息
        /// </summary>
        /// <param name="item">要修改的对象</param>
        /// <returns>被影响的行数</returns>
        public static int Update(Game item) {
            // Uses the same field list as Insert, including ID and the current time as EditTime.
            return DBHelper.Update(MakeFields(item, true), "games");
        }

        public static void UpdatePartial(Game item) {
            DBHelper.UpdatePartial(MakeFields(item, true), "games");
        }

        /// <summary>
        /// 在数据表Games中根据ID删除一条信息
        /// </summary>
        /// <param name="id">要删除对象的ID</param>
        public static void Delete(int id) {
            // Skips the CanDelete check and ignores the resulting state.
            Delete(id, false);
        }

        public static GameDeleteState Delete(int id, bool check) {
            // Opened before CanDelete runs, and closed at the end whether or not the row was
            // flagged.
            Utils.OpenConnection();
            GameDeleteState result = GameDeleteState.OK;
            if (check) {
                result = CanDelete(id);
            }
            // The deleted flag is set and the reservations removed only when the check was skipped
            // or returned OK.
            if (result == GameDeleteState.OK) {
                DBHelper.ExecuteNonQuery(string.Format("update Games set Deleted=true where ID={0}", id));
                Reserve.DeleteByGameTable(id);
            }
            DBHelper.Conn.Close();
            return result;
        }

        /// <summary>
        /// 检查指定的值是否在数据库Games表中已经存在
        /// </summary>
        /// <param name="id">当前修改ID，若为新建则不能使用此功能</param>
        /// <param name="name">表Games中的字段Name</param>
        public static bool CheckDuplicate(int id, string name) {
            // The name is trimmed before the comparison. The condition fragment and id let the
            // current record be told apart from others, and rows with Deleted set are not counted.
            return DBHelper.CheckDuplicate("games", "Name", name.Trim(), "Deleted=False and ID", id);
        }

        /// <summary>
        /// 根据一个数据库OleDbDataReader读取当前对象的信息
        /// </summary>
        /// <param name="dr">一个已经定位到索引的OleDbDataReader对象</param>
        /// <returns>提取出来的对象</returns>
        public static Game Read(OleDbDataReader dr) {
            // Columns are read by name and cast directly, so a NULL in any column other than the
            // special and holiday prices throws. Each Have flag comes from whether its price
            // column is NULL, not from a stored flag. For example, a NULL SpecPrice gives HaveSpec
            // false and SpecPrice, SpecFrom and SpecTo of -1 when those are NULL too.
            Game item = new Game((int)dr["ID"], dr["Name"].ToString())
            {
                GameTypeInfo = new GameType((int)dr["ID0"], dr["Name0"].ToString())
                {
                    ComputeType = dr["ComputeType"].ToString(),
                    ComputeByPlayer = (bool)dr["ComputeByPlayer"],
                    BasePrice = (double)dr["BasePrice"],
                    MinTime = (int)dr["MinTime"],
                    MinPlayerCount = (int)dr["MinPlayerCount"],
                    IncreasePercent = (double)dr["IncreasePercent"],
                    HaveSpec = !(dr["SpecPrice"] is DBNull),
                    SpecPrice = dr["SpecPrice"] is DBNull ? -1 : (double)dr["SpecPrice"],
                    SpecFrom = dr["SpecFrom"] is DBNull ? -1 : (int)dr["SpecFrom"],
                    SpecTo = dr["SpecTo"] is DBNull ? -1 : (int)dr["SpecTo"],
                    HaveHoliday = !(dr["HolidayPrice"] is DBNull),
                    HolidayPrice = dr["HolidayPrice"] is DBNull ? -1 : (double)dr["HolidayPrice"],
                    HaveHolidaySpec = !(dr["HolidaySpecPrice"] is DBNull),
                    HolidaySpecPrice = dr["HolidaySpecPrice"] is DBNull ? -1 : (double)dr["HolidaySpecPrice"],
                    HolidaySpecFrom = dr["HolidaySpecFrom"] is DBNull ? -1 : (int)dr["HolidaySpecFrom"],
                    HolidaySpecTo = dr["HolidaySpecTo"] is DBNull ? -1 : (int)dr["HolidaySpecTo"],
                    Desc = dr["Desc0"].ToString()
                },
                GameName = dr["GameName"].ToString(),
                IsPlaying = (bool)dr["IsPlaying"],
                MaxPlayerCount = (int)dr["MaxPlayerCount"],
                PlayerCount = (int)dr["PlayerCount"],
                UseType = dr["UseType"].ToString(),
                Order = (int)dr["order"],
                Desc = dr["Desc"].ToString(),
                Status = (bool)dr["Status"],
                Deleted = (bool)dr["Deleted"],
                RegTime = (DateTime)dr["RegTime"],
                EditTime = (DateTime)dr["EditTime"],
                UserInfo = new User((int)dr["UserID"], "")
            };
            return item;
        }

        /// <summary>
        /// 根据对象生成需要执行的DBQueryFields字段
        /// </summary>
        /// <param name="item">需要处理的对象</param>
        /// <param name="modify">是更新还是新建</param>
        /// <returns>生成的DBQueryFields对象</returns>
        private static List<DBQueryField> MakeFields(Game item, bool modify) {
            // Always includes ID, sets EditTime to the current time, and takes UserID from
            // User.CurrentUser, not from item.UserInfo. RegTime, Status, IsPlaying and Deleted are
            // not in the list.
            return new List<DBQueryField>
			{
				new DBQueryField("ID", item.ID, DBDataType.Integer),
				new DBQueryField("Name", item.Name, DBDataType.String),
				new DBQueryField("GameTypeID", item.GameTypeInfo.ID, DBDataType.Integer),
				new DBQueryField("GameName", item.GameName, DBDataType.String),
				new DBQueryField("MaxPlayerCount", item.MaxPlayerCount, DBDataType.Integer),
				new DBQueryField("PlayerCount", item.PlayerCount, DBDataType.Integer),
				new DBQueryField("UseType", item.UseType, DBDataType.String),
				new DBQueryField("order", item.Order, DBDataType.Integer),
				new DBQueryField("Desc", item.Desc, DBDataType.String),
                new DBQueryField("EditTime", DateTime.Now,DBDataType.Now),
				new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer)
			};
        }

        /// <summary>
        /// Builds a bit mask of reasons that block deletion, and adds 2 when factor records
        /// reference the game. With none the mask is 0, and Delete proceeds only when the result
        /// equals GameDeleteState.OK.
        /// </summary>
        public static GameDeleteState CanDelete(int id) {
            int state = 0;
            if (HasFactor(id)) {
                state |= 2;
            }
            return (GameDeleteState)state;
        }

        public static bool HasFactor(int id) {
            // Looks for the game's ID in the GID column of factor_games.
            return DBHelper.ExistsValue("factor_games", "GID", id);
        }

        #endregion

        #endregion

        #region Sorting Settings

        /// <summary>
        /// The sort expressions use the g and gt aliases from GetList's query, so they are valid
        /// only when appended to that query.
        /// </summary>
        public static SortItem[] SortItems =
		{
			new SortItem("g.[order]", "按记录顺序", false),
			new SortItem("gt.Name", "按游戏类别名称", false),
			new SortItem("g.GameName", "按游戏名称", true),
			new SortItem("g.MaxPlayerCount", "按人数上限", true),
			new SortItem("g.Status", "按状态", true),
            new SortItem("g.ID", "按登记顺序", true)
		};

        #endregion

    }
}
