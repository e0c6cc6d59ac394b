using System.Data;
using System.Data.OleDb;
using System.Threading;
using EasyGameClub.Data;

namespace ValdaLor.Code
{
    public partial class SystemHash
    {
        /// <summary>
        /// Fingerprints this machine and keeps the fingerprint in App.HS; a new fingerprint, or a
        /// machine not yet registered, is sent to the maker's registration service. It waits while
        /// the game panel fills itself over the shared connection. Runs on its own thread, so every
        /// failure (no WMI, no service) ends it quietly.
        /// </summary>
        private static void CheckHashTask()
        {
            try
            {
                while (RunningTask)
                    Thread.Sleep(500);
                string systemCode = Utils.GetSystemInfo();
                string hash = ComputeHash(systemCode);
                if (DataLayer.Instance.cn.State == ConnectionState.Open)
                    return;
                string hashes;
                bool registered;
                DataLayer.Instance.cn.Open();
                try
                {
                    OleDbDataReader reader = new OleDbCommand("SELECT HS, AppCode FROM App", DataLayer.Instance.cn).ExecuteReader();
                    reader.Read();
                    hashes = reader["HS"].ToString();
                    registered = reader["AppCode"] != System.DBNull.Value && reader["AppCode"].ToString() == DataLayer.AppCode;
                    reader.Close();
                }
                finally
                {
                    DataLayer.Instance.cn.Close();
                }
                SaveHash(systemCode, hash, hashes, registered);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// The data helper under the name SystemHash uses: the program's shared connection.
    /// </summary>
    public class DataLayer
    {
        public static readonly DataLayer Instance = new DataLayer();

        /// <summary>The product's code, under which the maker registers systems.</summary>
        public static string AppCode => Spec.ProductID ?? "";

        public OleDbConnection cn => DataAccess.Connection;

        /// <summary>Marks this database as registered under the code. The connection is open.</summary>
        public void RegisterApp(string appCode)
        {
            OleDbCommand command = new OleDbCommand("UPDATE App SET AppCode = ?", cn);
            command.Parameters.AddWithValue("AppCode", appCode);
            command.ExecuteNonQuery();
        }
    }

    public static class AppOptions
    {
        public static string AppName => Spec.SoftwareNameFa;
    }
}
