using System;
using System.Data.OleDb;
using System.IO;
using System.Net;
using EasyGameClub.About;
using EasyGameClub.Data;

namespace ValdaLor.Code
{
    /// <summary>
    /// The update check against the maker's update service.
    /// </summary>
    public static partial class Utils
    {
        public static string CurrentVersion => System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// At start-up, once a day when the settings ask for it (AutoUpdate 2): the update window
        /// opens only when a newer version is offered. The caller has the connection open.
        /// </summary>
        public static void CheckUpdates()
        {
            if (DisplayData.AutoUpdate != 2 || DisplayData.LastCheckUpdate >= DateTime.Today)
                return;
            bool opened = DataAccess.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("UPDATE Display SET Field2 = ? WHERE Field1 = 'LastCheckUpdate'", DataAccess.Connection);
            command.Parameters.AddWithValue("Field2", DateTime.Today.ToPersian());
            command.ExecuteNonQuery();
            DataAccess.CloseIfOpened(opened);
            DisplayData.LastCheckUpdate = DateTime.Today;
            UpdateForm form = new UpdateForm(true);
            if (form.CheckNow())
                form.ShowDialog();
            else
                form.Dispose();
        }

        static partial void OnCheckUpdates()
        {
            new UpdateForm(false).ShowDialog();
        }

        /// <summary>
        /// Asks the update service for the newest version of this program: its version, then the
        /// address to download it from, a line each.
        /// </summary>
        public static string[] GetLastVersion()
        {
            WebRequest request = WebRequest.Create(EasyWS.ServiceSettings.Url + "update?product=" + Uri.EscapeDataString(Spec.SoftwareName ?? "") + "&version=" + CurrentVersion);
            request.Timeout = 10000;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
        }
    }
}
