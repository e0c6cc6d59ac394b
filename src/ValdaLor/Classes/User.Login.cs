using System;
using System.Data.OleDb;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    public partial class User
    {
        /// <summary>
        /// True when a user that is not deleted has this user name and password; that user then
        /// becomes CurrentUser. On false CurrentUser is left as it was.
        /// </summary>
        public static bool Login(string userName, string password)
        {
            var opened = EasyGameClub.Data.DataAccess.OpenIfClosed();
            object id;
            try
            {
                var cmd = new OleDbCommand("SELECT ID FROM Users WHERE UserName = ? AND Password = ? AND Deleted = False", Utils.Connection);
                cmd.Parameters.AddWithValue("@UserName", userName);
                cmd.Parameters.AddWithValue("@Password", password);
                id = cmd.ExecuteScalar();
            }
            finally
            {
                EasyGameClub.Data.DataAccess.CloseIfOpened(opened);
            }
            if (id == null || id == DBNull.Value)
                return false;
            CurrentUser = Get((int)id);
            return true;
        }
    }
}
