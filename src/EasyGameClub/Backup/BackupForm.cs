/*
 * Lets the user choose a folder and take a Manual copy of the database there. The constructor
 * fills the box from the saved ManualBackupPath, or from Utils.BackupFolder when that is empty.
 * The backup handler checks the path, saves it as the next default, calls CopyDB and reports the
 * folder of the file it returns.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyGameClub.Backup
{
    /// <summary>
    /// The backup the user asks for: a copy of the database in a new dated folder under the
    /// folder chosen here, which is kept as the next default (ManualBackupPath).
    /// </summary>
    public partial class BackupForm : ValdaLor.Forms.LocalForm
    {
        public BackupForm()
        {
            InitializeComponent();
            _pathTextBox.Text = Utils.DisplayData.ManualBackupPath != "" ? Utils.DisplayData.ManualBackupPath : Utils.BackupFolder;
        }

        private void _browseButton_Click(object sender, EventArgs e)
        {
            _folderBrowserDialog.SelectedPath = _pathTextBox.Text;
            if (_folderBrowserDialog.ShowDialog() == DialogResult.OK)
                _pathTextBox.Text = _folderBrowserDialog.SelectedPath;
        }

        private void _backupButton_Click(object sender, EventArgs e)
        {
            var path = _pathTextBox.Text.Trim();
            // An empty or relative path fails here, so "Backup" is refused while "D:\Backup"
            // passes.
            if (!System.IO.Path.IsPathRooted(path))
            {
                MessageBoxFa.Show("مسیر پوشه پشتیبان را انتخاب کنید", "پشتیبان گیری", MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return;
            }
            try
            {
                // The path is saved before the copy is taken, so it stays the default even if
                // CopyDB throws.
                Utils.SetDisplayField("ManualBackupPath", "Field2", path);
                Utils.DisplayData.ManualBackupPath = path;
                var file = Utils.CopyDB(Utils.CopyDBTypes.Manual);
                // Shows the folder that holds the returned file, not the file itself.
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
