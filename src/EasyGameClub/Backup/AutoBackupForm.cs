using System;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyGameClub.Backup
{
    /// <summary>
    /// Settings of the automatic backup (Display row "Backup": auto#days#path). When it is on, a
    /// copy is taken at start-up and on exit once the last backup is the given number of days old;
    /// an empty folder means the program's Backup folder.
    /// </summary>
    public partial class AutoBackupForm : ValdaLor.Forms.LocalForm
    {
        public AutoBackupForm()
        {
            InitializeComponent();
            _autoCheckBox.Checked = Utils.DisplayData.BackupAuto;
            _daysTextBox.Text = Utils.DisplayData.BackupDays.ToString();
            _pathTextBox.Text = Path.IsPathRooted(Utils.DisplayData.BackupPath) ? Utils.DisplayData.BackupPath : "";
        }

        private void _browseButton_Click(object sender, EventArgs e)
        {
            if (_folderBrowserDialog.ShowDialog() == DialogResult.OK)
                _pathTextBox.Text = _folderBrowserDialog.SelectedPath;
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            var path = _pathTextBox.Text.Trim();
            int days;
            if (!int.TryParse(_daysTextBox.Text, out days) || days < 1)
            {
                MessageBoxFa.Show("تعداد روزها را وارد کنید", "پشتیبان گیری خودکار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return;
            }
            if ((path != "" && !Path.IsPathRooted(path)) || path.Contains("#"))
            {
                MessageBoxFa.Show("مسیر پوشه پشتیبان درست نیست", "پشتیبان گیری خودکار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return;
            }
            Utils.SetDisplayField("Backup", "Field2", _autoCheckBox.Checked + "#" + days + "#" + path);
            Utils.DisplayData.BackupAuto = _autoCheckBox.Checked;
            Utils.DisplayData.BackupDays = days;
            Utils.DisplayData.BackupPath = path;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
