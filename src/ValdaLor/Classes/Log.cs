/*
 * Keeps one log entry and reads and writes it in the Log table through OleDb and the Utils
 * helpers. Both constructors stamp the current user's ID, and rows read back overwrite it with the
 * stored UserID. GetList and Get open the shared Utils connection, join Log to User to get the
 * user name, turn each row into a Log with ReadDR, then close the reader and the connection.
 * Insert and Update build their field lists with QueryFields and hand them to Utils.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using System.Data.OleDb;
using System.Data.Common;

namespace ValdaLor.Classes
{
    public class Log : IEntity
    {
        /// <summary>
        /// The sort name is pasted straight into the SQL text, so GetList only accepts these names
        /// and falls back to DateAndTime for anything else.
        /// </summary>
        static readonly string[] SortableColumns = { "ID", "Name", "Type", "DateAndTime", "Desc", "UserID" };

        int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        int _type;
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        DateTime _dateAndTime;
        public DateTime DateAndTime
        {
            get { return _dateAndTime; }
            set { _dateAndTime = value; }
        }
        string _desc;
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        int _userID;
        public int UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        string _userName;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// Reads User.CurrentUser.ID, so a current user must exist before any Log is built,
        /// including the ones ReadDR builds.
        /// </summary>
        public Log()
        {
            UserID = User.CurrentUser.ID;
        }

        public Log(int id, string name)
        {
            ID = id;
            Name = name;
            UserID = User.CurrentUser.ID;
        }

        public override string ToString()
        {
            return Name;
        }

        public bool Search(string text)
        {
            // Both sides are lower-cased so case is ignored, and a null text throws. For example,
            // text "12" matches ID 312 through its digits.
            text = text.ToLower();
            return ID.ToString().ToLower().Contains(text) || Name.ToLower().Contains(text);
        }

        public static List<Log> GetList()
        {
            // By default the list is newest first, with no date range and no user filter.
            return GetList("DateAndTime", false, null, null, null);
        }

        public static List<Log> GetList(string sort, bool asc, DateTime? from, DateTime? to, int? userID)
        {
            if (!SortableColumns.Contains(sort))
                sort = "DateAndTime";

            List<Log> list = new List<Log>();
            Utils.OpenConnection();
            // The join sits in the WHERE clause, so a log whose UserID has no User row is left
            // out. For example, sort "Name", asc false and userID 5 end the SQL with "AND
            // [Log].UserID = 5 ORDER BY [Log].Name DESC".
            OleDbDataReader dr = Utils.GetDateCmd("SELECT [Log].*, [User].UserName FROM [Log], [User] WHERE [Log].UserID = [User].ID" +
                    (userID == null ? "" : string.Format(" AND [Log].UserID = {0}", userID)) +
                    " ORDER BY [Log]." + sort + (asc ? "" : " DESC"), "[Log].DateAndTime", from, to).ExecuteReader();

            while (dr.Read())
            {
                list.Add(ReadDR(dr));
            }
            dr.Close();

            // Each call opens and closes the shared connection itself, after the reader is closed.
            Utils.Connection.Close();

            return list;
        }

        public static Log Get(int id)
        {
            // This stays null when no Log row with this ID joins to a User row, so the caller gets
            // null.
            Log item = null;
            Utils.OpenConnection();

            OleDbDataReader dr = new OleDbCommand(string.Format("SELECT [Log].*, [User].UserName FROM [Log], [User] WHERE [Log].UserID = [User].ID AND [Log].ID = {2}", "[Log]", "[User]", id), Utils.Connection).ExecuteReader();

            if (dr.Read())
            {
                item = ReadDR(dr);
            }
            dr.Close();
            Utils.Connection.Close();
            return item;
        }

        public static int Insert(Log item)
        {
            return Utils.Insert(QueryFields(item, false), "Log");
        }

        public static int Update(Log item)
        {
            // The update field list carries no DateAndTime, so the time stored at insert is not
            // sent again.
            return Utils.Update(QueryFields(item, true), "Log");
        }

        /// <summary>
        /// The casts expect ID, Type and UserID to be integers and DateAndTime a date. A DBNull in
        /// any of these throws InvalidCastException.
        /// </summary>
        static Log ReadDR(OleDbDataReader dr)
        {
            return new Log((int)dr["ID"], dr["Name"].ToString())
            {
                Type = (int)dr["Type"],
                DateAndTime = (DateTime)dr["DateAndTime"],
                Desc = dr["Desc"].ToString(),
                UserID = (int)dr["UserID"],
                UserName = dr["UserName"].ToString()
            };
        }

        static List<DBQueryField> QueryFields(Log item, bool edit)
        {
            List<DBQueryField> qfs = new List<DBQueryField>(){ 
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Name", item.Name.Trim(), DBDataType.String), 
                new DBQueryField("Type", item.Type, DBDataType.Integer),
                new DBQueryField("Desc", item.Desc, DBDataType.String),
                new DBQueryField("UserID", item.UserID, DBDataType.Integer)
            };

            // Only new entries get a DateAndTime field, set to the current time.
            if (!edit)
                qfs.Add(new DBQueryField("DateAndTime", DateTime.Now, DBDataType.Now));
            return qfs;
        }

        /// <summary>
        /// Desc and UserID are accepted by GetList but are not offered here.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[] {
                    new SortItem("ID", "ID",true),
                    new SortItem("Name", "Name",true), 
                    new SortItem("Type", "Type",true),
                    new SortItem("DateAndTime", "DateAndTime",true)
                };
    }
}
