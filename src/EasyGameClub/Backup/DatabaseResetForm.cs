using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using EasyGameClub.Data;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyGameClub.Backup
{
    /// <summary>
    /// Empties the user's data (admin only, checked by the menu) after a GroupDelete copy. What a
    /// new database holds stays: the rows the schema seeds (the first user, the settings, the
    /// default bank, group and income type) keep their present values; every other row goes.
    /// </summary>
    public partial class DatabaseResetForm : ValdaLor.Forms.LocalForm
    {
        public DatabaseResetForm()
        {
            InitializeComponent();
        }

        private void _resetButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("همه اطلاعات وارد شده حذف می شود. آیا مطمئن هستید؟", "بازسازی پایگاه داده", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Warning) != MBFDialogResult.Yes)
                return;
            try
            {
                var copy = Utils.CopyDB(Utils.CopyDBTypes.GroupDelete, "بازسازی پایگاه داده");
                ResetDatabase();
                MessageBoxFa.Show("بازسازی پایگاه داده انجام شد" + "\r\n" + "نسخه پشتیبان پیش از بازسازی: " + Path.GetDirectoryName(copy), "بازسازی پایگاه داده");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("بازسازی انجام نشد" + "\r\n" + ex.Message, "بازسازی پایگاه داده", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }

        /// <summary>
        /// A new database made from the schema tells what to keep: a table it leaves empty is
        /// emptied, a seeded table with an ID column keeps only the seeded IDs, any other seeded
        /// table is kept whole.
        /// </summary>
        private static void ResetDatabase()
        {
            var seedFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mdb");
            var seeds = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + seedFile + ";Jet OLEDB:Database Password=");
            DataAccess.Connection.Close();
            try
            {
                var tables = Utils.GetSavedTables(DataAccess.Connection);
                seeds.Open();
                Utils.OpenConnection();
                foreach (var table in tables)
                {
                    var seeded = new DataSet();
                    try
                    {
                        new OleDbDataAdapter(new OleDbCommand("Select * From " + table, seeds)).Fill(seeded);
                    }
                    catch
                    {
                        seeded.Tables.Add();
                    }
                    var rows = seeded.Tables[0].Rows;
                    if (rows.Count == 0)
                    {
                        Utils.DeleteAllFromATable("Delete * From " + table);
                    }
                    else if (seeded.Tables[0].Columns.Contains("ID"))
                    {
                        var marks = new List<string>();
                        var cmd = new OleDbCommand("", DataAccess.Connection);
                        foreach (DataRow row in rows)
                        {
                            marks.Add("?");
                            cmd.Parameters.AddWithValue("@ID", row["ID"]);
                        }
                        cmd.CommandText = "Delete From " + table + " Where ID Not In (" + string.Join(", ", marks) + ")";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                DataAccess.Connection.Close();
                seeds.Close();
                File.Delete(seedFile);
            }
        }
    }
}
