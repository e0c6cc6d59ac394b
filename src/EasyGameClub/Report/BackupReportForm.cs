/*
 * Builds the backup report from the tab-separated log file rather than the database. Each line is
 * split into time, kind, file and description and kept if it falls in the chosen date range. The
 * rows are ordered by ReportRows.Sort on the Entry properties that the selected SortItems name,
 * then rendered as an HTML table in the browser control. The Types map turns a stored kind name
 * into its Persian caption.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The copies of the database taken in a period, as the backup log keeps them
    /// (Utils.BackupLogFile: time, kind, copied file and description, one line each).
    /// </summary>
    public partial class BackupReportForm : ReportForm
    {
        // The columns, in the order of a row's cells; DBName is the Entry property a sort orders by.
        private static readonly SortItem[] Columns =
        {
            new SortItem("Time", "تاریخ", false),
            new SortItem("Time", "ساعت", false),
            new SortItem("Type", "نوع", true),
            new SortItem("File", "مسیر", true),
            new SortItem("Desc", "توضیحات", true),
        };

        /// <summary>
        /// Keys are the CopyDBTypes names as ToString writes them. A kind missing from the map is
        /// shown exactly as stored.
        /// </summary>
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            { Utils.CopyDBTypes.Alter.ToString(), "پیش از به روز رسانی" },
            { Utils.CopyDBTypes.Auto.ToString(), "خودکار" },
            { Utils.CopyDBTypes.GroupDelete.ToString(), "پیش از حذف گروهی" },
            { Utils.CopyDBTypes.GroupEdit.ToString(), "پیش از ویرایش گروهی" },
            { Utils.CopyDBTypes.Restore.ToString(), "پیش از بازیابی" },
            { Utils.CopyDBTypes.Manual.ToString(), "دستی" },
        };

        private class Entry
        {
            public DateTime Time { get; set; }
            public string Type { get; set; }
            public string File { get; set; }
            public string Desc { get; set; }
        }

        public BackupReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 0, false, 2);
            Init(this);
        }

        private void BackupReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 7;
            // The report is built as soon as the form loads, over the interval just selected.
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            // A missing log file gives no rows. Lines with fewer than four tab fields are dropped,
            // and fields after the fourth are ignored. ParseExact throws on a time not written
            // exactly as yyyy-MM-dd HH:mm:ss. The start date counts from its midnight. The end
            // date covers its whole day: with end day D, a time at 23:59:59 on D is kept because
            // it is before midnight of D plus one day.
            var entries = (File.Exists(Utils.BackupLogFile) ? File.ReadAllLines(Utils.BackupLogFile) : new string[0])
                .Select(line => line.Split('\t')).Where(f => f.Length >= 4)
                .Select(f => new Entry { Time = DateTime.ParseExact(f[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Type = f[1], File = f[2], Desc = f[3] })
                .Where(x => (!faDateFrom.Value.HasValue || x.Time >= faDateFrom.Value.Value.Date) && (!faDateTo.Value.HasValue || x.Time < faDateTo.Value.Value.Date.AddDays(1)));
            // The number is assigned after sorting, so numbering follows the displayed order.
            int no = 0;
            foreach (var item in ReportRows.Sort(entries, SelectedSort1, Asc1, SelectedSort2, Asc2))
            {
                // Six cells: the row number, then the five Columns in order. The time fills two
                // cells, once as a Persian date and once as a clock time.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Time.ToPersian(), item.Time.ToString("HH:mm:ss"), Types.TryGetValue(item.Type, out string type) ? type : item.Type, item.File, item.Desc }));
            }
            // The table is given no totals row.
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("پشتیبان گیری ها", faDateFrom.Value, faDateTo.Value), HeadersExcel, DataExcel, null, A4);
        }
    }
}
