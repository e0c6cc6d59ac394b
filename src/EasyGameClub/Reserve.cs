/*
 * Reserve holds one booking of a game for a person at a date and time, and maps it to and from the
 * Reserves table. All GetList overloads funnel into the seven-argument one, which, like Get and
 * GetNearTimes, opens the shared Utils connection, turns each joined row into an object through
 * Read, then closes the reader and the connection. Writes build their column list with GetFields
 * and pass it to Utils.conn helpers. Delete asks CanDelete first unless told not to.
 */
using System;
using System.Collections.Generic;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace EasyGameClub
{
    public class Reserve : IEntity
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public Game GameInfo { get; set; }

        public Person PersonInfo { get; set; }

        public DateTime Date { get; set; }

        public int Time { get; set; }

        public string Desc { get; set; }

        public bool Status { get; set; }

        public DateTime RegTime { get; set; }

        public DateTime EditTime { get; set; }

        public User UserInfo { get; set; }

        public Reserve()
        {
        }

        public Reserve(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Only the ID is matched, as a substring, so "2" finds IDs 2, 12 and 120.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();

            return this.ID.ToString().ToLower().Contains(text);
        }

        #region CRUD

        /// <summary>
        /// This default passes status true, so only reservations with Status set are listed,
        /// whereas GetList(from, to) passes null and applies no status filter.
        /// </summary>
        public static List<Reserve> GetList()
        {
            return GetList("ID", true, null, null, true, null, null);
        }

        public static List<Reserve> GetList(bool? status)
        {
            return GetList("ID", true, null, null, status, null, null);
        }

        public static List<Reserve> GetList(bool? status, int? gameID, int? personID)
        {
            return GetList("ID", true, null, null, status, gameID, personID);
        }

        public static List<Reserve> GetList(DateTime? from, DateTime? to)
        {
            return GetList("ID", true, from, to, null, null, null);
        }

        /// <summary>
        /// The non-nullable arguments lift into the nullable five-argument overload, which adds no
        /// game or person filter.
        /// </summary>
        public static List<Reserve> GetList(DateTime from, DateTime to, bool status)
        {
            return GetList(from, to, status, null, null);
        }

        public static List<Reserve> GetList(DateTime? from, DateTime? to, bool? status, int? gameID, int? personID)
        {
            return GetList("ID", true, from, to, status, gameID, personID);
        }

        /// <summary>
        /// Each null filter adds no condition, and rows with a DelDate are always excluded. The
        /// sort key is appended after "r.", so it must name a Reserves column, as the SortItems
        /// keys do; asc false appends DESC. The date range goes to Utils.GetDateCmd together with
        /// the column name r.Date.
        /// </summary>
        public static List<Reserve> GetList(string sort, bool asc, DateTime? from, DateTime? to, bool? status, int? gameID, int? personID)
        {
            List<Reserve> list = new List<Reserve>();

            Utils.OpenConnection();

            // A bool? with a value formats as True or False, which becomes the literal in the SQL
            // text.
            var dr = Utils.GetDateCmd(
                "SELECT r.*,g.Name as GameName,p.Name as PersonName " +
                "FROM Reserves r,Games g,Persons p " +
                "WHERE r.GameID=g.ID AND r.PersonID=p.ID AND r.DelDate IS NULL" +
                    (status != null ? " And r.Status = " + status.ToString() : "") +
                    (gameID != null ? " And r.GameID = " + gameID.ToString() : "") +
                    (personID != null ? " And r.PersonID = " + personID.ToString() : "") +
                " ORDER BY r." + sort + (asc ? "" : " DESC"), "r.Date", from, to).
                ExecuteReader();

            while (dr.Read())
            {
                list.Add(Read(dr));
            }

            // The reader is closed before the shared connection, and both happen only after every
            // row has been read into the list.
            dr.Close();

            Utils.conn.Close();

            return list;
        }

        /// <summary>
        /// Unlike GetList, there is no DelDate condition here, so a row with a DelDate can still be
        /// returned; null means no row has this ID.
        /// </summary>
        public static Reserve Get(int id)
        {
            Reserve info = null;

            Utils.OpenConnection();

            var dr = new System.Data.OleDb.OleDbCommand(
                "SELECT r.*,g.Name as GameName,p.Name as PersonName " +
                "FROM Reserves r,Games g,Persons p " +
                "WHERE r.GameID=g.ID AND r.PersonID=p.ID AND r.ID=" + id.ToString(), Utils.conn).
                ExecuteReader();

            if (dr.Read())
            {
                info = Read(dr);
            }

            dr.Close();

            Utils.conn.Close();

            return info;
        }

        /// <summary>
        /// Returns the reservations of game id on the same day whose Time lies within 30 either
        /// side of time, with both ends included. The window is clamped to 0..1440: time 20 gives
        /// 0..50, and time 1420 gives 1390..1440.
        /// </summary>
        public static List<Reserve> GetNearTimes(int id, DateTime dt, int time)
        {
            List<Reserve> list = new List<Reserve>();

            Utils.OpenConnection();

            int fromTime = time < 30 ? 0 : time - 30;
            int toTime = time > 1410 ? 1440 : time + 30;

            // Passing dt.Date as both range ends limits the match to that single day.
            var dr = Utils.GetDateCmd(
                "SELECT r.*,g.Name as GameName,p.Name as PersonName " +
                "FROM Reserves r,Games g,Persons p " +
                "WHERE r.GameID=g.ID AND r.PersonID=p.ID AND r.DelDate IS NULL" +
                    " And r.GameID = " + id.ToString() +
                    " And r.Time >= " + fromTime.ToString() +
                    " And r.Time <= " + toTime.ToString() +
                " ORDER BY r.Time", "r.Date", dt.Date, dt.Date).
                ExecuteReader();

            while (dr.Read())
            {
                list.Add(Read(dr));
            }

            dr.Close();

            Utils.conn.Close();

            return list;
        }

        #region Write

        /// <summary>
        /// The formatted statement reads "Update Reserves SET Status=Not Status WHERE ID=5" for id
        /// 5, so each call flips the stored value.
        /// </summary>
        public static void ChangeStatus(int id)
        {
            Utils.OpenConnection();

            Utils.conn.Execute(string.Format(
                "Update {0} SET {1}=Not {1} WHERE {2}={3}",
                "Reserves", "Status", "ID", id));

            Utils.conn.Close();
        }

        /// <summary>
        /// The insert and update methods do not open or close Utils.conn themselves, unlike the
        /// read methods; each sends the field list from GetFields to a different Utils.conn helper.
        /// </summary>
        public static int Insert(Reserve item)
        {
            return Utils.conn.Set(GetFields(item, false), "Reserves");
        }

        public static void InsertPartial(Reserve item)
        {
            Utils.conn.Create(GetFields(item, false), "Reserves");
        }

        public static int Update(Reserve item)
        {
            return Utils.conn.Modify(GetFields(item, true), "Reserves");
        }

        public static void UpdatePartial(Reserve item)
        {
            Utils.conn.Edit(GetFields(item, true), "Reserves");
        }

        /// <summary>
        /// This overload always runs CanDelete before deleting.
        /// </summary>
        public static ReserveDeleteState Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        /// This removes the row outright rather than setting DelDate. CanDelete returns OK for
        /// every id, so the row is deleted whether check is true or false.
        /// </summary>
        public static ReserveDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();

            ReserveDeleteState state = ReserveDeleteState.OK;
            if (check) state = CanDelete(id);

            if (state == ReserveDeleteState.OK)
            {
                Utils.conn.Execute("DELETE FROM Reserves WHERE ID=" + id.ToString());
            }

            Utils.conn.Close();

            return state;
        }

        /// <summary>
        /// The UseTransaction value is saved before the statement and written back after it. The
        /// connection is not opened or closed here.
        /// </summary>
        public static void DeleteByPerson(int personID)
        {
            bool useTransaction = Utils.UseTransaction;

            Utils.conn.Execute("DELETE FROM Reserves WHERE PersonID=" + personID.ToString());

            Utils.UseTransaction = useTransaction;
        }

        /// <summary>
        /// This follows the same pattern as DeleteByPerson, deleting by GameID.
        /// </summary>
        public static void DeleteByGameTable(int gameID)
        {
            bool useTransaction = Utils.UseTransaction;

            Utils.conn.Execute("DELETE FROM Reserves WHERE GameID=" + gameID.ToString());

            Utils.UseTransaction = useTransaction;
        }

        #endregion

        /// <summary>
        /// This expects the columns of the joined queries, including the GameName and PersonName
        /// aliases. Name is left empty, so ToString returns "" for read rows. A direct cast of a
        /// DBNull column throws, so Date, Time, Status, RegDate and EditDate must hold values.
        /// </summary>
        public static Reserve Read(System.Data.OleDb.OleDbDataReader dr)
        {
            return new Reserve((int)dr["ID"], "")
            {
                GameInfo = new Game((int)dr["GameID"], dr["GameName"].ToString())
                {
                    GameName = dr["GameName"].ToString()
                },

                PersonInfo = new Person((int)dr["PersonID"], dr["PersonName"].ToString()),

                Date = (DateTime)dr["Date"],
                Time = (int)dr["Time"],
                Desc = dr["Desc"].ToString(),

                Status = (bool)dr["Status"],

                RegTime = (DateTime)dr["RegDate"],
                EditTime = (DateTime)dr["EditDate"],
                UserInfo = new User((int)dr["RegUser"], "")
            };
        }

        /// <summary>
        /// EditDate and EditUser are stamped with the current time and User.CurrentUser on every
        /// write. Status, RegDate and RegUser are not sent. GameInfo, PersonInfo and
        /// User.CurrentUser must be non-null, or building the list throws.
        /// </summary>
        private static System.Collections.Generic.List<DBQueryField> GetFields(Reserve item, bool isUpdate)
        {
            return new List<DBQueryField>() {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("GameID", item.GameInfo.ID, DBDataType.Integer),
                new DBQueryField("PersonID", item.PersonInfo.ID, DBDataType.Integer),
                new DBQueryField("Date", item.Date, DBDataType.Date),
                new DBQueryField("Time", item.Time, DBDataType.Integer),
                new DBQueryField("Desc", item.Desc, DBDataType.String),

                new DBQueryField("EditDate", DateTime.Now, DBDataType.DateTime),
                new DBQueryField("EditUser", User.CurrentUser.ID, DBDataType.Integer) };
        }

        #endregion

        /// <summary>
        /// Every id gets OK.
        /// </summary>
        public static ReserveDeleteState CanDelete(int id)
        {
            return ReserveDeleteState.OK;
        }

        /// <summary>
        /// Keys are passed into GetList's ORDER BY, which puts the r. prefix before them, so they
        /// don't clash with Games and Persons columns of the same name.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]
        {
            new SortItem("ID", "#", false),
            new SortItem("Date", "تاریخ", true),
            new SortItem("Time", "ساعت", true),
            new SortItem("RegDate", "ثبت", true),
            new SortItem("EditDate", "ویرایش", true)
        };
    }
}
