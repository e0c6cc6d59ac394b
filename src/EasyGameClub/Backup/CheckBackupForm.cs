using System;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyGameClub.Backup
{
    /// <summary>
    /// Asked at start-up when the last backup is older than the set number of days and backups
    /// are not automatic: back up now (a Manual copy, in the last chosen folder) or later.
    /// </summary>
    public partial class CheckBackupForm : ValdaLor.Forms.LocalForm
    {
        public CheckBackupForm()
        {
            InitializeComponent();
            var last = Utils.DisplayData.LastBackup;
            _messageLabel.Text = "آخرین نسخه پشتیبان در تاریخ " + Utils.MiladiToShamsi(last) + " (" + (DateTime.Today - last.Date).Days
                + " روز پیش) تهیه شده است." + "\r\n" + "آیا اکنون از اطلاعات نسخه پشتیبان تهیه شود؟";
        }

        private void _backupButton_Click(object sender, EventArgs e)
        {
            try
            {
                var file = Utils.CopyDB(Utils.CopyDBTypes.Manual);
                MessageBoxFa.Show("پشتیبان گیری با موفقیت انجام شد" + "\r\n" + System.IO.Path.GetDirectoryName(file), "پشتیبان گیری");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پشتیبان گیری انجام نشد" + "\r\n" + ex.Message, "پشتیبان گیری", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }
    }
}
