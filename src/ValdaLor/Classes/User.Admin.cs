using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    /// <summary>
    /// The users list, passwords and the menu items blocked for a user (table Hoquq_Masdud, read
    /// by MainForm.ApplyPermissions).
    /// </summary>
    public partial class User
    {
        /// <summary>
        /// The users that are not deleted, by number.
        /// </summary>
        public static List<User> GetList()
        {
            var list = new List<User>();
            var opened = EasyGameClub.Data.DataAccess.OpenIfClosed();
            try
            {
                using (var dr = new OleDbCommand("SELECT ID FROM Users WHERE Deleted = False ORDER BY ID", Utils.Connection).ExecuteReader())
                {
                    var ids = new List<int>();
                    while (dr.Read())
                        ids.Add((int)dr["ID"]);
                    dr.Close();
                    foreach (var id in ids)
                        list.Add(Get(id));
                }
            }
            finally
            {
                EasyGameClub.Data.DataAccess.CloseIfOpened(opened);
            }
            return list;
        }

        /// <summary>
        /// Writes a new user (ID 0 gets the next number) or the changes of one; a null password
        /// leaves the stored one as it is. Returns the user's ID.
        /// </summary>
        public static int Save(User user, string password)
        {
            var opened = EasyGameClub.Data.DataAccess.OpenIfClosed();
            try
            {
                OleDbCommand cmd;
                if (user.ID == 0)
                {
                    var max = new OleDbCommand("SELECT MAX(ID) FROM Users", Utils.Connection).ExecuteScalar();
                    user.ID = max == null || max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1;
                    cmd = new OleDbCommand("INSERT INTO Users (UserName, Name, Password, Deleted, ID) VALUES (?, ?, ?, False, ?)", Utils.Connection);
                }
                else if (password != null)
                    cmd = new OleDbCommand("UPDATE Users SET UserName = ?, Name = ?, Password = ? WHERE ID = ?", Utils.Connection);
                else
                    cmd = new OleDbCommand("UPDATE Users SET UserName = ?, Name = ? WHERE ID = ?", Utils.Connection);
                cmd.Parameters.AddWithValue("@UserName", user.UserName);
                cmd.Parameters.AddWithValue("@Name", user.FirstName ?? "");
                if (password != null)
                    cmd.Parameters.AddWithValue("@Password", password);
                cmd.Parameters.AddWithValue("@ID", user.ID);
                cmd.ExecuteNonQuery();
                return user.ID;
            }
            finally
            {
                EasyGameClub.Data.DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// Marks the user deleted: he can no longer log in.
        /// </summary>
        public static void Delete(int id)
        {
            Execute("UPDATE Users SET Deleted = True WHERE ID = ?", id);
        }

        /// <summary>
        /// True when another user that is not deleted has this user name.
        /// </summary>
        public static bool IsDuplicate(int id, string userName)
        {
            var opened = EasyGameClub.Data.DataAccess.OpenIfClosed();
            try
            {
                var cmd = new OleDbCommand("SELECT COUNT(*) FROM Users WHERE UserName = ? AND ID <> ? AND Deleted = False", Utils.Connection);
                cmd.Parameters.AddWithValue("@UserName", userName);
                cmd.Parameters.AddWithValue("@ID", id);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
            finally
            {
                EasyGameClub.Data.DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// True when the password is the user's stored password.
        /// </summary>
        public static bool CheckPassword(int id, string password)
        {
            var opened = EasyGameClub.Data.DataAccess.OpenIfClosed();
            try
            {
                var cmd = new OleDbCommand("SELECT COUNT(*) FROM Users WHERE ID = ? AND Password = ?", Utils.Connection);
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@Password", password);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
            finally
            {
                EasyGameClub.Data.DataAccess.CloseIfOpened(opened);
            }
        }

        public static void SetPassword(int id, string password)
        {
            Execute("UPDATE Users SET Password = ? WHERE ID = ?", password, id);
        }

        /// <summary>
        /// The permission keys ("menu item") blocked for the user.
        /// </summary>
        public static List<string> GetBlocked(int id)
        {
            var list = new List<string>();
            var opened = EasyGameClub.Data.DataAccess.OpenIfClosed();
            try
            {
                var cmd = new OleDbCommand("SELECT ArzeshID FROM Hoquq_Masdud WHERE Active = True AND KarbarID = ?", Utils.Connection);
                cmd.Parameters.AddWithValue("@KarbarID", id);
                using (var dr = cmd.ExecuteReader())
                    while (dr.Read())
                        list.Add(dr["ArzeshID"].ToString());
            }
            finally
            {
                EasyGameClub.Data.DataAccess.CloseIfOpened(opened);
            }
            return list;
        }

        /// <summary>
        /// Replaces the user's blocked keys with the given ones.
        /// </summary>
        public static void SaveBlocked(int id, IEnumerable<string> keys)
        {
            Execute("DELETE FROM Hoquq_Masdud WHERE KarbarID = ?", id);
            foreach (var key in keys)
                Execute("INSERT INTO Hoquq_Masdud (ArzeshID, Active, KarbarID) VALUES (?, True, ?)", key, id);
        }

        /// <summary>
        /// The permission key of every item of the main menu, as MainForm.ApplyPermissions gives
        /// them: "menu item", both counted from 1, over all top menus but the last six, skipping
        /// the "-" entries.
        /// </summary>
        public static List<KeyValuePair<string, ToolStripMenuItem>> PermissionKeys(MenuStrip menu)
        {
            var list = new List<KeyValuePair<string, ToolStripMenuItem>>();
            for (int i = 0; i < menu.Items.Count - 6; i++)
            {
                var top = (ToolStripMenuItem)menu.Items[i];
                for (int j = 0; j < top.DropDownItems.Count; j++)
                {
                    var item = top.DropDownItems[j] as ToolStripMenuItem;
                    if (item != null && item.Text != "-")
                        list.Add(new KeyValuePair<string, ToolStripMenuItem>((i + 1) + " " + (j + 1), item));
                }
            }
            return list;
        }

        private static void Execute(string sql, params object[] values)
        {
            var opened = EasyGameClub.Data.DataAccess.OpenIfClosed();
            try
            {
                var cmd = new OleDbCommand(sql, Utils.Connection);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                EasyGameClub.Data.DataAccess.CloseIfOpened(opened);
            }
        }
    }
}
