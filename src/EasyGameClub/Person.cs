/*
 * Maps rows of the Persons table to Person objects and back. Reads open the shared
 * DataAccess.Connection through Utils.OpenConnection, run one parameterised OleDb command, turn
 * each row into a Person with FillData, and close the connection before returning. Writes hand the
 * column list built by GetFields to DataAccess helpers. Deletion only sets the Deleted flag, after
 * CanDelete has counted the rows in five other tables that refer to the person. A few static
 * helpers build SQL fragments for the sex title and the person-type filter.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    using EasyGameClub.Data;

    /// <summary>
    /// A customer or member of the club (table Persons).
    /// </summary>
    public partial class Person : IEntity
    {
        public Person() { }

        public Person(int id, string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// Chains to the (id, name) constructor first. FullName is not set here; only FillData
        /// derives it.
        /// </summary>
        public Person(int id, string code, string name, string firstName, string lastName, string mobile)
            : this(id, name)
        {
            Code = code;
            FirstName = firstName;
            LastName = lastName;
            Mobile = mobile;
        }

        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Not among the columns GetFields writes. It is filled only when a row is read, from
        /// FirstName and LastName.
        /// </summary>
        public string FullName { get; set; }
        public string Sex { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public DateTime? Birthday { get; set; }
        public string PersonType { get; set; }
        public PersonGroup GroupInfo { get; set; }

        /// <summary>
        /// The balance the person had before the program kept his accounts.
        /// </summary>
        public double PreDebt { get; set; }
        public string Desc { get; set; }
        /// <summary>
        /// ChangeStatus flips this column in the database without loading the person first.
        /// </summary>
        public bool Status { get; set; }
        public DateTime RegTime { get; set; }
        public DateTime EditTime { get; set; }
        public User UserInfo { get; set; }

        public override string ToString()
        {
            return this.Name;
        }

        public static List<Person> GetList()
        {
            return GetList(null, "");
        }

        /// <summary>
        /// The people that are not deleted, of one group or (groupId null) of all groups.
        /// </summary>
        public static List<Person> GetList(int? groupId, string groupName)
        {
            var list = new List<Person>();
            Utils.OpenConnection();
            // The positional ? is added to the SQL only when groupId has a value, and the
            // parameter is added only under the same test, so the two stay in step. The LEFT JOIN
            // keeps people with no group, and their GroupName comes back null.
            var cmd = new OleDbCommand("SELECT p.*, g.Name AS GroupName FROM Persons p LEFT JOIN tbl_PersonGroup g ON p.PersonGroupID = g.ID WHERE p.Deleted = False" +
                (groupId.HasValue ? " AND p.PersonGroupID = ?" : "") + " ORDER BY p.Name", DataAccess.Connection);
            if (groupId.HasValue) cmd.Parameters.AddWithValue("@PersonGroupID", groupId.Value);
            var dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                list.Add(FillData(dr));
            }
            dr.Close();
            // The reader is closed before the shared connection, so every call leaves the
            // connection closed.
            DataAccess.Connection.Close();
            return list;
        }

        public static Person Get(int id)
        {
            return GetOne("SELECT p.*, g.Name AS GroupName FROM Persons p LEFT JOIN tbl_PersonGroup g ON p.PersonGroupID = g.ID WHERE p.ID = ?", id);
        }

        /// <summary>
        /// The person registered last (the highest number that is not deleted).
        /// </summary>
        public static Person GetLast()
        {
            // Passing 0 for the placeholder gives p.ID > 0. TOP 1 with descending ID returns the
            // highest ID, or null through GetOne when no row matches.
            return GetOne("SELECT TOP 1 p.*, g.Name AS GroupName FROM Persons p LEFT JOIN tbl_PersonGroup g ON p.PersonGroupID = g.ID WHERE p.Deleted = False AND p.ID > ? ORDER BY p.ID DESC", 0);
        }

        /// <summary>
        /// sql must contain exactly one ? placeholder, and it is bound to id. Only the first row is
        /// read. With no row the result is null.
        /// </summary>
        private static Person GetOne(string sql, int id)
        {
            Person item = null;
            Utils.OpenConnection();
            var cmd = new OleDbCommand(sql, DataAccess.Connection);
            cmd.Parameters.AddWithValue("@ID", id);
            var dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                item = FillData(dr);
            }
            dr.Close();
            DataAccess.Connection.Close();
            return item;
        }

        public static int Insert(Person item)
        {
            return DataAccess.InsertWithNewID(GetFields(item), "Persons");
        }

        public static int Update(Person item)
        {
            return DataAccess.Update(GetFields(item), "Persons");
        }

        public static PersonDeleteState Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        /// Marks the person deleted when nothing refers to him (or check is false).
        /// </summary>
        public static PersonDeleteState Delete(int id, bool check)
        {
            // With check false, CanDelete is skipped and the row is always marked. Any set flag
            // leaves the row untouched. For example, a person with a sale and a reminder gets
            // HasSale | ReminderError, and nothing is updated.
            var state = check ? CanDelete(id) : PersonDeleteState.OK;
            if (state == PersonDeleteState.OK)
            {
                Utils.OpenConnection();
                var cmd = new OleDbCommand("UPDATE Persons SET Deleted = True WHERE ID = ?", DataAccess.Connection);
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.ExecuteNonQuery();
                DataAccess.Connection.Close();
            }
            return state;
        }

        public static void ChangeStatus(int id)
        {
            Utils.OpenConnection();
            var cmd = new OleDbCommand("UPDATE Persons SET Status = NOT Status WHERE ID = ?", DataAccess.Connection);
            cmd.Parameters.AddWithValue("@ID", id);
            cmd.ExecuteNonQuery();
            DataAccess.Connection.Close();
        }

        /// <summary>
        /// Each set bit names one kind of record that still refers to the person.
        /// </summary>
        public static PersonDeleteState CanDelete(int id)
        {
            // The flags are combined with |, where 0 adds nothing. Five separate COUNT queries
            // run, one per referring table.
            var state = PersonDeleteState.OK;
            state |= Used("Tb_Factor", "Person", id) ? PersonDeleteState.HasSale : 0;
            state |= Used("Pay", "Per_ID", id) ? PersonDeleteState.PayError : 0;
            state |= Used("Receive", "PersonInfoId", id) ? PersonDeleteState.ReceiveError : 0;
            state |= Used("Reserves", "PersonID", id) ? PersonDeleteState.QueueError : 0;
            state |= Used("Reminders", "PersonID", id) ? PersonDeleteState.ReminderError : 0;
            return state;
        }

        private static bool Used(string table, string column, int id)
        {
            // The value returned by OpenIfClosed is handed back to CloseIfOpened after the count.
            // The table and column names are pasted into the SQL text, so only the fixed names
            // CanDelete passes reach it. The id goes in as a parameter.
            var open = DataAccess.OpenIfClosed();
            var cmd = new OleDbCommand("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = ?", DataAccess.Connection);
            cmd.Parameters.AddWithValue("@" + column, id);
            var count = (int)cmd.ExecuteScalar();
            DataAccess.CloseIfOpened(open);
            return count > 0;
        }

        public static bool CheckDuplicate(int id, string code)
        {
            // code is trimmed before the check, so it must not be null.
            return DataAccess.Exists("Persons", "Code", code.Trim(), "ID", id);
        }

        /// <summary>
        /// The title put before a person's name in a message, by his sex.
        /// </summary>
        public static string GetSexTitle(string sex)
        {
            // Any sex value other than the two constants, including null, yields an empty title.
            return sex == SexTypes.Male ? "جناب آقای" : sex == SexTypes.Female ? "سرکار خانم" : "";
        }

        /// <summary>
        /// The same title as GetSexTitle, as an SQL expression on the Sex column.
        /// </summary>
        public static string GetSexTitleDB()
        {
            // Builds nested IIFs whose branches are the strings GetSexTitle returns, embedded as
            // quoted literals. A Sex value matching neither constant gives ''.
            return "IIF(Sex = '" + SexTypes.Male + "', '" + GetSexTitle(SexTypes.Male) + "', IIF(Sex = '" + SexTypes.Female + "', '" + GetSexTitle(SexTypes.Female) + "', ''))";
        }

        /// <summary>
        /// An SQL condition on [p].[PersonType] for one of the PersonTypes.
        /// </summary>
        public static string GetPersonTypeQueryFilter(string type)
        {
            // WithoutCoach and ResidentOrOwner are composite choices and map to <> and IN
            // conditions. Any other type is compared for equality after single quotes are doubled,
            // with null treated as "". For example, O'Neil becomes 'O''Neil'.
            switch (type)
            {
                case PersonTypes.WithoutCoach:
                    return "[p].[PersonType] <> '" + PersonTypes.Coach + "'";
                case PersonTypes.ResidentOrOwner:
                    return "[p].[PersonType] IN ('" + PersonTypes.Resident + "', '" + PersonTypes.Owner + "', '" + PersonTypes.ResidentOwner + "')";
                default:
                    return "[p].[PersonType] = '" + (type ?? "").Replace("'", "''") + "'";
            }
        }

        private static Person FillData(OleDbDataReader dr)
        {
            // String columns use ToString, so a DBNull becomes "". Birthday, PreDebt and
            // PersonGroupID are checked for DBNull. ID, Status, RegTime, EditTime and UserID are
            // cast directly and must not be null. FullName joins the names and trims, so FirstName
            // "Ali" with an empty LastName gives "Ali". UserInfo carries only the ID and an empty
            // name.
            return new Person((int)dr["ID"], dr["Code"].ToString(), dr["Name"].ToString(), dr["FirstName"].ToString(), dr["LastName"].ToString(), dr["Mobile"].ToString())
            {
                FullName = (dr["FirstName"] + " " + dr["LastName"]).Trim(),
                Sex = dr["Sex"].ToString(),
                Tel = dr["Tel"].ToString(),
                Address = dr["Address"].ToString(),
                Birthday = dr["Birthday"] == DBNull.Value ? (DateTime?)null : (DateTime)dr["Birthday"],
                PersonType = dr["PersonType"].ToString(),
                GroupInfo = dr["PersonGroupID"] == DBNull.Value ? null : new PersonGroup((int)dr["PersonGroupID"], dr["GroupName"].ToString()),
                PreDebt = dr["PreDebt"] == DBNull.Value ? 0 : (double)dr["PreDebt"],
                Desc = dr["Desc"].ToString(),
                Status = (bool)dr["Status"],
                RegTime = (DateTime)dr["RegTime"],
                EditTime = (DateTime)dr["EditTime"],
                UserInfo = new User((int)dr["UserID"], "")
            };
        }

        /// <summary>
        /// Name is trimmed here and must not be null. Other null strings become "". A missing
        /// GroupInfo is written as group 1. EditTime is stamped with the current time on every
        /// save, and UserID comes from User.CurrentUser, which must be set. RegTime and Status are
        /// not written. Desc is bracketed because DESC is an SQL keyword.
        /// </summary>
        private static List<DBQueryField> GetFields(Person item)
        {
            return new List<DBQueryField>()
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Code", item.Code ?? "", DBDataType.StringTrim),
                new DBQueryField("Name", item.Name.Trim(), DBDataType.String),
                new DBQueryField("FirstName", item.FirstName ?? "", DBDataType.StringTrim),
                new DBQueryField("LastName", item.LastName ?? "", DBDataType.StringTrim),
                new DBQueryField("Sex", item.Sex ?? "", DBDataType.String),
                new DBQueryField("Tel", item.Tel ?? "", DBDataType.StringTrim),
                new DBQueryField("Mobile", item.Mobile ?? "", DBDataType.StringTrim),
                new DBQueryField("Address", item.Address ?? "", DBDataType.String),
                new DBQueryField("Birthday", item.Birthday.HasValue ? (object)item.Birthday.Value : DBNull.Value, DBDataType.DateTime),
                new DBQueryField("PersonType", item.PersonType ?? "", DBDataType.String),
                new DBQueryField("PersonGroupID", item.GroupInfo == null ? 1 : item.GroupInfo.ID, DBDataType.Integer),
                new DBQueryField("PreDebt", item.PreDebt, DBDataType.Double),
                new DBQueryField("[Desc]", item.Desc ?? "", DBDataType.String),
                new DBQueryField("EditTime", DateTime.Now, DBDataType.DateTime),
                new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer)
            };
        }
    }
}
