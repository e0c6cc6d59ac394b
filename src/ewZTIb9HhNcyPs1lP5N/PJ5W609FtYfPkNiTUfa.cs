using EasyGameClub.Data;
using ValdaLor.Code;

namespace ewZTIb9HhNcyPs1lP5N
{
    /// <summary>
    /// The start step between the data gate and the licence check.
    /// </summary>
    static class PJ5W609FtYfPkNiTUfa
    {
        /// <summary>
        /// Stamps the program's version into a database that is older; errors are ignored there.
        /// </summary>
        public static void vBD9TfOkSJ()
        {
            Utils.OpenConnection();
            DataAccess.UpgradeDbVersion();
            DataAccess.Connection.Close();
        }
    }
}
