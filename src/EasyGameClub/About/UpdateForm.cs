using System;
using System.Windows.Forms;
using EasyGameClub.Data;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.About
{
    /// <summary>
    /// This version against the newest one the maker's update service offers, with the address to
    /// download it when it is newer.
    /// </summary>
    public partial class UpdateForm : LocalForm
    {
        private readonly bool auto;
        private string downloadUrl = "";

        /// <param name="auto">true at start-up: the caller checks first (CheckNow) and shows the window
        /// only for a newer version; false from the menu: the window checks when it opens.</param>
        public UpdateForm(bool auto)
        {
            InitializeComponent();
            this.auto = auto;
            lblCurrentVersion.Text = Utils.CurrentVersion;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!auto)
                CheckNow();
        }

        /// <summary>
        /// Asks the update service; true when it offers a version newer than this one.
        /// </summary>
        public bool CheckNow()
        {
            bool newer = false;
            try
            {
                string[] last = Utils.GetLastVersion();
                lblLastVersion.Text = last[0];
                downloadUrl = last.Length > 1 ? last[1] : "";
                newer = DataAccess.IsOlderVersion(Utils.CurrentVersion, last[0]);
                lblStatus.Text = newer ? "نسخه جدید نرم افزار آماده دریافت است" : "نرم افزار شما به روز است";
            }
            catch
            {
                lblLastVersion.Text = "";
                lblStatus.Text = "ارتباط با سرور بروزرسانی برقرار نشد";
            }
            lnkDownload.Visible = newer;
            return newer;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            CheckNow();
        }

        private void lnkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(downloadUrl);
            }
            catch
            {
            }
        }
    }
}
