using System;
using System.Data.OleDb;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    /// <summary>
    /// A user of the program, read from the Users table. CurrentUser is the one logged in.
    /// </summary>
    public partial class User : Entity
    {
        public static User CurrentUser;

        public string UserName;
        public string FirstName;
        public string LastName;
        public bool IsTakavoliUser;
        public bool CBTConverted;

        public User()
        {
        }

        public User(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// Reads one user, or returns null when no row has the id.
        /// </summary>
        public static User Get(int id)
        {
            var opened = EasyGameClub.Data.DataAccess.OpenIfClosed();
            try
            {
                var cmd = new OleDbCommand("SELECT * FROM Users WHERE ID = ?", Utils.Connection);
                cmd.Parameters.AddWithValue("@ID", id);
                using (var dr = cmd.ExecuteReader())
                {
                    if (!dr.Read())
                        return null;
                    return new User((int)dr["ID"], dr["Name"].ToString())
                    {
                        UserName = dr["UserName"].ToString(),
                        FirstName = dr["Name"].ToString(),
                        LastName = ""
                    };
                }
            }
            finally
            {
                EasyGameClub.Data.DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// True once after the program's version changes: the version this user last saw is kept
        /// in Software_Version and moved on to the running one. The caller has the connection open.
        /// </summary>
        public bool ShowSoftwareHistoryPriv()
        {
            var current = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var cmd = new OleDbCommand("SELECT Version FROM Software_Version WHERE ID = ?", Utils.Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            var seen = cmd.ExecuteScalar();
            if (seen != null && seen != DBNull.Value && seen.ToString() == current)
                return false;

            var save = new OleDbCommand(seen == null
                ? "INSERT INTO Software_Version (Version, ID) VALUES (?, ?)"
                : "UPDATE Software_Version SET Version = ? WHERE ID = ?", Utils.Connection);
            save.Parameters.AddWithValue("@Version", current);
            save.Parameters.AddWithValue("@ID", ID);
            save.ExecuteNonQuery();
            // A user who has never run the program has no history to catch up on.
            return seen != null;
        }
    }
}
