/*
 * Compacts the database through Utils.CompactAccessDB and shows the file's size before and after
 * in kilobytes, with a wait cursor while it runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyGameClub.Backup
{
    /// <summary>
    /// Compacts the database file (admin only, checked by the menu) and shows its size before and
    /// after.
    /// </summary>
    public partial class DatabaseOptimiseForm : ValdaLor.Forms.LocalForm
    {
        public DatabaseOptimiseForm()
        {
            InitializeComponent();
        }

        private void _optimiseButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var before = new FileInfo(Spec.DBName).Length;
                Utils.CompactAccessDB();
                var after = new FileInfo(Spec.DBName).Length;
                // Integer division drops the remainder, so a file of 1,536,000 bytes shows as 1500
                // KB.
                _resultLabel.Text = "حجم پایگاه داده از " + before / 1024 + " به " + after / 1024 + " کیلوبایت رسید";
                MessageBoxFa.Show("بهینه سازی پایگاه داده با موفقیت انجام شد", "بهینه سازی");
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("بهینه سازی انجام نشد" + "\r\n" + ex.Message, "بهینه سازی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            finally
            {
                // Runs whether the compaction succeeds or throws, so the wait cursor never stays.
                Cursor = Cursors.Default;
            }
        }
    }
}
