using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Imports rows from a workbook: shows the sample sheet the workbook should look like, reads
    /// the chosen workbook and checks each row, then hands the valid rows to the import and
    /// shows what became of every row. allowUpdate offers to update rows already in the
    /// database instead of leaving them.
    /// </summary>
    public partial class ExcelImportWizardForm : LocalForm
    {
        private readonly ExcelData _data;
        private List<ExcelRow> _rows;

        public ExcelImportWizardForm(ExcelData data, bool allowUpdate = true)
        {
            InitializeComponent();
            _data = data;
            chkUpdate.Visible = allowUpdate;
            foreach (ExcelField field in data.Fields)
                grid.Columns.Add(field.Name, field.Title);
            grid.Columns.Add("Result", "نتیجه");
            for (int r = 1; r < data.Sample.GetLength(0); r++)
                grid.Rows.Add(Enumerable.Range(0, Math.Min(data.Sample.GetLength(1), data.Fields.Count)).Select(c => (object)data.Sample[r, c]).ToArray());
            lblFile.Text = "نمونه: ستون های فایل اکسل به این ترتیب باشند و سطر اول عنوان ستون ها باشد";
        }

        /// <summary>
        /// Reads and checks the workbook's rows and shows them.
        /// </summary>
        public void OpenFile(string path)
        {
            _rows = _data.ReadRows(path);
            lblFile.Text = path;
            btnImport.Enabled = _rows.Any(r => r.IsValid);
            ShowRows();
        }

        private void ShowRows()
        {
            grid.Rows.Clear();
            foreach (ExcelRow row in _rows)
            {
                var cells = row.Values.Select(v => v is DateTime ? (object)((DateTime)v).ToPersianDate() : v).ToList();
                cells.Add(ResultText(row));
                grid.Rows[grid.Rows.Add(cells.ToArray())].DefaultCellStyle.BackColor = row.IsValid && row.AddResult != AddDBResult.Fail ? grid.DefaultCellStyle.BackColor : System.Drawing.Color.MistyRose;
            }
        }

        private static string ResultText(ExcelRow row)
        {
            string result = row.AddResult == AddDBResult.Insert ? "ثبت شد"
                : row.AddResult == AddDBResult.Update ? "به روز شد"
                : row.AddResult == AddDBResult.Ignored ? "تکراری، رد شد"
                : row.AddResult == AddDBResult.Fail ? "خطا" : "";
            return string.IsNullOrEmpty(row.Desc) ? result : result + ": " + row.Desc;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "فایل اکسل|*.xlsx;*.xls" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                try
                {
                    OpenFile(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBoxFa.Show("فایل خوانده نشد: " + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!btnImport.Enabled) return;
            _data.Import(_rows.Where(r => r.IsValid).ToList(), chkUpdate.Checked);
            btnImport.Enabled = false;
            ShowRows();
            MessageBoxFa.Show(string.Format("ثبت: {0}، به روز: {1}، رد یا خطا: {2}",
                _rows.Count(r => r.AddResult == AddDBResult.Insert),
                _rows.Count(r => r.AddResult == AddDBResult.Update),
                _rows.Count(r => r.AddResult == AddDBResult.Ignored || r.AddResult == AddDBResult.Fail)),
                "ورود از اکسل", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
