using System;
using System.Data.OleDb;
using EasyGameClub.Data;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace o4r2XbLgovwvTrKaZ6m
{
    /// <summary>
    /// The data gate of the start: opens the database and holds the shared connections. The
    /// connections are DataAccess's own, so every helper works on the same objects.
    /// </summary>
    public class y41GkWL6CHjbhkNsAEO
    {
        /// <summary>
        /// The working connection. It moves to the shared database when server mode is on.
        /// </summary>
        public static OleDbConnection TMg9xwH0Fu => DataAccess.Connection;

        /// <summary>
        /// The local database, which holds the licence whatever the server mode.
        /// </summary>
        public static OleDbConnection KBS92lvdcK => DataAccess.LocalConnection;

        public static bool waw9pnrkgZ => DataAccess.ServerMode;

        /// <summary>
        /// Points the working connection at the server when server mode is set, then opens it
        /// once. False stops the start.
        /// </summary>
        public static bool hqm9N2CObS()
        {
            if (!DataAccess.ConnectToServer())
                return false;
            try
            {
                Utils.OpenConnection();
                TMg9xwH0Fu.Close();
                return true;
            }
            catch (Exception ex)
            {
                TMg9xwH0Fu.Close();
                MessageBoxFa.Show("بانک اطلاعاتی باز نشد" + Environment.NewLine + ex.Message, "خطای اجرا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
        }

        public static bool RIJ93O9Muy() => DataAccess.CheckSoftwareVersion();

        public static bool yLY9Id9yxc() => DataAccess.CheckDbFileExists();

        public static bool OYu9RRNmlj() => DataAccess.CheckVersion();

        /// <summary>
        /// Called on every failed start check: leaves no connection open.
        /// </summary>
        public static void Rhm9Pfdkef()
        {
            TMg9xwH0Fu.Close();
            KBS92lvdcK.Close();
        }

        protected static string GetDbVersion() => DataAccess.GetDbVersion();

        /// <summary>
        /// True when the database version a is older than b.
        /// </summary>
        protected static bool IsOlderVersion(string a, string b) => DataAccess.IsOlderVersion(a, b);

        protected static int ExecuteNonQuery(string sql) => DataAccess.ExecuteNonQuery(sql);

        protected static object ExecuteScalar(string sql) => DataAccess.ExecuteScalar(sql);

        protected static void ReadDisplayData() => Utils.DisplayData.Read();
    }
}
