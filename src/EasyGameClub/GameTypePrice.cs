/*
 * Holds one price entry of a game type, the price for a given person count, and maps it to the
 * gameTypePrice table through OleDb. Reads join gameType and [user], and every row is turned into
 * an object by GetFromRecord. Writes send the column list built by GetFieldInfo to the DBBase
 * helpers. The read methods, bulk Insert and Delete open DBBase.Connection through
 * Utils.OpenConnection and close it before returning, so each call stands on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EasyGameClub.Code;
using System.Data.OleDb;
using ValdaLor.Code;

namespace EasyGameClub
{
    /// <summary>
    /// Plain data holder whose static members do the table access.
    /// </summary>
    public class GameTypePrice : ValdaLor.Classes.IEntity
    {
        #region Properties

        private int _id;
        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private GameType _gameTypeInfo;
        public GameType GameTypeInfo
        {
            get
            {
                return _gameTypeInfo;
            }
            set
            {
                _gameTypeInfo = value;
            }
        }


        private int _personCount;
        public int PersonCount
        {
            get
            {
                return _personCount;
            }
            set
            {
                _personCount = value;
            }
        }

        private double _price;
        public double Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }

        private string _desc;
        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                _desc = value;
            }
        }

        private DateTime _regTime;
        public DateTime RegTime
        {
            get
            {
                return _regTime;
            }
            set
            {
                _regTime = value;
            }
        }

        private DateTime _editTime;
        public DateTime EditTime
        {
            get
            {
                return _editTime;
            }
            set
            {
                _editTime = value;
            }
        }

        private ValdaLor.Classes.User _userInfo;
        public ValdaLor.Classes.User UserInfo
        {
            get
            {
                return _userInfo;
            }
            set
            {
                _userInfo = value;
            }
        }

        #endregion

        public GameTypePrice()
        {
            
        }

        /// <summary>
        /// Only ID and Name are set here, so GameTypeInfo stays null; set it before Insert or
        /// Update, since GetFieldInfo reads GameTypeInfo.ID.
        /// </summary>
        public GameTypePrice(int id, string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// Objects built from database rows carry an empty Name, because GetFromRecord reads no
        /// name column, so they print as an empty string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Lower-cases both sides and matches substrings, so "1" matches IDs 1, 12 or 31; text and
        /// Name must not be null, or the ToLower calls throw.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();
            return ID.ToString().ToLower().Contains(text) || Name.ToLower().Contains(text);
        }

        #region Static

        public static List<GameTypePrice> GetList()
        {
            return GetList("price.id", true, null);
        }

        public static List<GameTypePrice> GetList(int? gameTypeID)
        {
            return GetList("price.id", true, gameTypeID);
        }

        /// <summary>
        /// A null gameTypeID returns the prices of every game type; asc false appends DESC to the
        /// ORDER BY.
        /// </summary>
        public static List<GameTypePrice> GetList(string sort, bool asc, int? gameTypeID)
        {
            List<GameTypePrice> list = new List<GameTypePrice>();

            // Sort is pasted straight into SQL, so only letters, digits, underscores, dots and
            // brackets are let through; anything else, or null, falls back to "price.id".
            if (sort == null || !Regex.IsMatch(sort, @"^[\w\.\[\]]+$"))
            {
                sort = "price.id";
            }

            Utils.OpenConnection();
            // The gameTypeID filter is added only when it has a value, and the ORDER BY always
            // comes last.
            OleDbDataReader dr = new OleDbCommand("SELECT * FROM gameTypePrice as price LEFT JOIN gameType ON gameType.id = price.gameTypeID LEFT JOIN [user] ON [user].id = price.userID" + (gameTypeID != null ? " WHERE price.gameTypeID = " + gameTypeID : "") + " ORDER BY " + sort + (asc ? "" : " DESC"), DBBase.Connection).ExecuteReader();
            while (dr.Read())
            {
                list.Add(GetFromRecord(dr));
            }
            dr.Close();
            DBBase.Connection.Close();
            return list;
        }

        /// <summary>
        /// Returns null when no row has this id; if several rows match, only the first is read.
        /// </summary>
        public static GameTypePrice Get(int id)
        {
            GameTypePrice item = null;
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT * FROM gameTypePrice as price LEFT JOIN gameType ON gameType.id = price.gameTypeID LEFT JOIN [user] ON [user].id = price.userID WHERE price.id = " + id, DBBase.Connection).ExecuteReader();
            if (dr.Read())
            {
                item = GetFromRecord(dr);
            }
            dr.Close();
            DBBase.Connection.Close();
            return item;
        }

        public static int Insert(GameTypePrice item)
        {
            return DBBase.Insert(GetFieldInfo(item,false), "gameTypePrice");
        }

        public static void InsertPartial(GameTypePrice item)
        {
            DBBase.InsertPartial(GetFieldInfo(item,false), "gameTypePrice");
        }

        /// <summary>
        /// Gives the new rows consecutive ids after the current highest one and copies only
        /// PersonCount and Price from each item. With a maximum of 7 and three items, the ids are
        /// 8, 9 and 10, and 10 is returned. With an empty list, the maximum itself is returned.
        /// </summary>
        public static int Insert(List<GameTypePrice> items, int gameTypeID)
        {
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand("SELECT MAX(id) FROM gameTypePrice", DBBase.Connection);
            int id = 0;
            try
            {
                // On an empty table MAX returns DBNull and the cast throws; the empty catch keeps
                // id at 0, so the first row gets id 1.
                id = (int)cmd.ExecuteScalar();
            }
            catch { }
            foreach (var item in items)
            {
                id++;
                InsertPartial(new GameTypePrice(id, "") { GameTypeInfo = new GameType(gameTypeID,""), PersonCount = item.PersonCount, Price = item.Price });
            }
            DBBase.Connection.Close();
            return id;
        }

        public static int Update(GameTypePrice item)
        {
            return DBBase.Update(GetFieldInfo(item, true), "gameTypePrice");
        }

        public static void UpdatePartial(GameTypePrice item)
        {
            DBBase.UpdatePartial(GetFieldInfo(item,true), "gameTypePrice");
        }

        public static GameTypePriceDeleteState Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        /// With check false, the CanDelete test is skipped and the row is deleted directly.
        /// </summary>
        public static GameTypePriceDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();

            GameTypePriceDeleteState state = GameTypePriceDeleteState.OK;
            if (check)
            {
                state = CanDelete(id);
            }

            if (state == GameTypePriceDeleteState.OK)
            {
                DBBase.Delete("DELETE FROM gameTypePrice WHERE id = " + id);
            }
            // The connection is closed whether or not the delete ran.
            DBBase.Connection.Close();

            return state;
        }

        /// <summary>
        /// The opened flag from BeginTransaction is passed back to EndTransaction, so a transaction
        /// started here is ended here.
        /// </summary>
        public static void DeleteByGameType(int gameTypeID)
        {
            bool opened = ValdaLor.Code.DBBase.BeginTransaction();
            DBBase.Delete("DELETE FROM gameTypePrice WHERE gameTypeID = " + gameTypeID);
            ValdaLor.Code.DBBase.EndTransaction(opened);
        }

        /// <summary>
        /// The name is trimmed before comparing; a null name throws.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DBBase.CheckDuplicate("gameTypePrice", "", name.Trim(), "name", id);
        }

        /// <summary>
        /// Columns that also exist in the joined tables, such as id, desc, regTime, editTime and
        /// userID, are read with the "price." prefix. Columns unique to this table are read by
        /// their plain names. The user gets only its ID and the game type its ID and name.
        /// </summary>
        private static GameTypePrice GetFromRecord(OleDbDataReader dr)
        {
            return new GameTypePrice((int)dr["price.id"], "") { GameTypeInfo = new GameType((int)dr["gameTypeID"],dr["gameType.name"].ToString()), PersonCount = (int)dr["personCount"], Price = (double)dr["price"], Desc = dr["price.desc"].ToString(), RegTime = (DateTime)dr["price.regTime"], EditTime = (DateTime)dr["price.editTime"], UserInfo = new ValdaLor.Classes.User((int)dr["price.userID"],"") };
        }

        /// <summary>
        /// editTime is always set to the current time and userID to the current user, for inserts
        /// and updates alike.
        /// </summary>
        private static List<DBQueryField> GetFieldInfo(GameTypePrice item, bool update)
        {
            // Every field list carries the id, so the id set on the item goes to both inserts and
            // updates.
            return new List<DBQueryField>() {
                new DBQueryField("id", item.ID, ValdaLor.Code.DBDataType.Integer)
                , new DBQueryField("gameTypeID", item.GameTypeInfo.ID, ValdaLor.Code.DBDataType.Integer)
                , new DBQueryField("personCount", item.PersonCount, ValdaLor.Code.DBDataType.Integer)
                , new DBQueryField("price", item.Price, ValdaLor.Code.DBDataType.Double)
                , new DBQueryField("desc", item.Desc, ValdaLor.Code.DBDataType.String)
                , new DBQueryField("editTime", DateTime.Now, ValdaLor.Code.DBDataType.DateTime)
                , new DBQueryField("userID", ValdaLor.Classes.User.CurrentUser.ID, ValdaLor.Code.DBDataType.Integer)
            };
        }

        #endregion


        /// <summary>
        /// Always returns OK, so Delete(id) goes ahead for any id.
        /// </summary>
        public static GameTypePriceDeleteState CanDelete(int id)
        {
            return GameTypePriceDeleteState.OK;
        }
    }
}
