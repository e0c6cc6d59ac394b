using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;
using ValdaLor.Code;

namespace ValdaLor.Forms
{
    public enum AddDBResult
    {
        None,
        Insert,
        Update,
        Ignored,
        Fail
    }

    /// <summary>
    /// A row of the sheet: its values in the order of the fields, whether they all could be read,
    /// and what saving it did.
    /// </summary>
    public class ExcelRow
    {
        public int Number;
        public object[] Values;
        public bool IsValid = true;
        public AddDBResult AddResult;
        public string Desc = "";
    }

    /// <summary>
    /// Imports the rows of a workbook's first sheet: its first row holds the headings, and its
    /// columns are read in the order of the fields. The rows are handed to the data's import code,
    /// and the result of each row is listed.
    /// </summary>
    public partial class ExcelImportWizardForm : LocalForm
    {
        private readonly ExcelData _data;

        public ExcelImportWizardForm(ExcelData data) : this(data, true)
        {
        }

        /// <param name="canUpdate">whether rows already in the database may be updated</param>
        public ExcelImportWizardForm(ExcelData data, bool canUpdate)
        {
            InitializeComponent();
            _data = data;
            chkUpdate.Visible = canUpdate;
            foreach (var field in data.Fields)
                lvSample.Columns.Add(field.Title, 110);
            for (var r = 0; r < data.Sample.GetLength(0); r++)
            {
                var item = new ListViewItem(data.Sample[r, 0]);
                for (var c = 1; c < data.Sample.GetLength(1); c++)
                    item.SubItems.Add(data.Sample[r, c]);
                lvSample.Items.Add(item);
            }
        }

        /// <summary>
        /// The rows of the workbook's first sheet after its heading row, each cell converted to
        /// its field's type; a row with a cell that can't be converted is invalid. Empty rows are
        /// left out.
        /// </summary>
        public static List<ExcelRow> ReadRows(string file, List<ExcelField> fields)
        {
            var rows = new List<ExcelRow>();
            using (var stream = File.Open(file, FileMode.Open, FileAccess.Read))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                var number = 0;
                while (reader.Read())
                {
                    if (number++ == 0)
                        continue;
                    var cells = new object[fields.Count];
                    for (var i = 0; i < cells.Length && i < reader.FieldCount; i++)
                        cells[i] = reader.GetValue(i);
                    if (cells.All(c => c == null || c.ToString().Trim() == ""))
                        continue;
                    var row = new ExcelRow { Number = number, Values = new object[fields.Count] };
                    for (var i = 0; i < fields.Count; i++)
                    {
                        try
                        {
                            row.Values[i] = fields[i].Convert(cells[i]);
                        }
                        catch (Exception)
                        {
                            row.IsValid = false;
                            row.AddResult = AddDBResult.Fail;
                            row.Desc = "مقدار نامعتبر در ستون " + fields[i].Title;
                            break;
                        }
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            List<ExcelRow> rows;
            try
            {
                rows = ReadRows(openFileDialog.FileName, _data.Fields);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "فایل خوانده نشد: " + ex.Message, Text);
                return;
            }
            _data.Import(rows, chkUpdate.Visible && chkUpdate.Checked);

            lvResult.Items.Clear();
            foreach (var row in rows)
            {
                var item = new ListViewItem(row.Number.ToString());
                item.SubItems.Add(ResultText(row.AddResult));
                item.SubItems.Add(row.Desc);
                item.SubItems.Add(string.Join(" | ", row.Values.Select(v => v is DateTime d ? d.ToShamsi() : Convert.ToString(v))));
                lvResult.Items.Add(item);
            }
            lblSummary.Text = string.Format("ثبت: {0}   ویرایش: {1}   بدون تغییر: {2}   ناموفق: {3}",
                rows.Count(r => r.AddResult == AddDBResult.Insert), rows.Count(r => r.AddResult == AddDBResult.Update),
                rows.Count(r => r.AddResult == AddDBResult.Ignored), rows.Count(r => r.AddResult == AddDBResult.Fail));
        }

        private static string ResultText(AddDBResult result)
        {
            switch (result)
            {
                case AddDBResult.Insert: return "ثبت شد";
                case AddDBResult.Update: return "ویرایش شد";
                case AddDBResult.Ignored: return "تکراری، بدون تغییر";
                case AddDBResult.Fail: return "ناموفق";
                default: return "";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
