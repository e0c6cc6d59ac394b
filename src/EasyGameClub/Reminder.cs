/*
 * Reads, writes and checks reminder rows in the Reminders table over DataAccess.Connection. Get
 * and HasReminder build their own parameterised OleDb commands. Insert and Update hand DataAccess
 * the same six-field list from GetFields. GetBirthDate is plain date arithmetic and touches no
 * database. Get opens the connection through Utils.OpenConnection and closes DataAccess.Connection
 * itself, while HasReminder passes the result of DataAccess.OpenIfClosed back to CloseIfOpened.
 */
using System;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    using EasyGameClub.Data;

    /// <summary>
    /// A date on which the program reminds the user of something about a person (table Reminders).
    /// </summary>
    public class Reminder : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int PersonID { get; set; }
        public DateTime Date { get; set; }
        public string Desc { get; set; }
        public bool Status { get; set; }

        /// <summary>
        /// The reminder of one person with the given title, or null.
        /// </summary>
        public static Reminder Get(int personId, string name)
        {
            Reminder item = null;
            Utils.OpenConnection();
            // OleDb fills ? placeholders by position, not by name, so PersonID must be added
            // before Name to match the order in the SQL.
            var cmd = new OleDbCommand("SELECT * FROM Reminders WHERE PersonID = ? AND Name = ?", DataAccess.Connection);
            cmd.Parameters.AddWithValue("@PersonID", personId);
            cmd.Parameters.AddWithValue("@Name", name);
            var dr = cmd.ExecuteReader();
            // Only the first matching row is read. If several reminders share a person and title,
            // the query has no ORDER BY, so the one returned is whichever comes first.
            if (dr.Read())
            {
                item = new Reminder
                {
                    ID = (int)dr["ID"],
                    Name = dr["Name"].ToString(),
                    PersonID = (int)dr["PersonID"],
                    Date = (DateTime)dr["Date"],
                    Desc = dr["Desc"].ToString(),
                    Status = (bool)dr["Status"]
                };
            }
            // The connection is closed here whatever its state was before the call, so a caller
            // must not expect it to stay open.
            dr.Close();
            DataAccess.Connection.Close();
            return item;
        }

        /// <summary>
        /// The next birthday (today or later) of someone born on the given date.
        /// </summary>
        public static DateTime GetBirthDate(DateTime birthday)
        {
            var today = DateTime.Today;
            // The day is clamped to the length of the month. A birthday on day 29 of February
            // becomes day 28 in a year whose February has 28 days; without Math.Min the DateTime
            // constructor would throw.
            var day = Math.Min(birthday.Day, DateTime.DaysInMonth(today.Year, birthday.Month));
            var next = new DateTime(today.Year, birthday.Month, day);
            // A birthday earlier than today moves to next year and is clamped again for that
            // year's month length. A birthday falling on today is not earlier, so today itself is
            // returned.
            if (next < today)
            {
                day = Math.Min(birthday.Day, DateTime.DaysInMonth(today.Year + 1, birthday.Month));
                next = new DateTime(today.Year + 1, birthday.Month, day);
            }
            return next;
        }

        public static int Insert(Reminder item)
        {
            return DataAccess.InsertWithNewID(GetFields(item), "Reminders");
        }

        public static int Update(Reminder item)
        {
            return DataAccess.Update(GetFields(item), "Reminders");
        }

        /// <summary>
        /// Whether an active reminder falls due today or has fallen due.
        /// </summary>
        public static bool HasReminder()
        {
            var open = DataAccess.OpenIfClosed();
            var cmd = new OleDbCommand("SELECT COUNT(*) FROM Reminders WHERE Status = True AND [Date] <= ?", DataAccess.Connection);
            // The bound is one second before tomorrow's midnight, the end of today, so reminders
            // dated at any hour today are counted along with overdue ones.
            cmd.Parameters.AddWithValue("@Date", DateTime.Today.AddDays(1).AddSeconds(-1));
            var count = (int)cmd.ExecuteScalar();
            DataAccess.CloseIfOpened(open);
            return count > 0;
        }

        /// <summary>
        /// Date and Desc are bracketed because DESC and DATE are reserved words in Access SQL. A
        /// null Name or Desc is written as an empty string.
        /// </summary>
        private static System.Collections.Generic.List<DBQueryField> GetFields(Reminder item)
        {
            return new System.Collections.Generic.List<DBQueryField>()
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Name", item.Name ?? "", DBDataType.String),
                new DBQueryField("PersonID", item.PersonID, DBDataType.Integer),
                new DBQueryField("[Date]", item.Date, DBDataType.DateTime),
                new DBQueryField("[Desc]", item.Desc ?? "", DBDataType.String),
                new DBQueryField("Status", item.Status, DBDataType.Boolean)
            };
        }
    }
}
