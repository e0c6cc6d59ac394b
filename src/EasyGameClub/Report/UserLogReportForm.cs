/*
 * Shows the user log for a date range as an HTML table with no totals row. The Load handler picks
 * an interval and runs the report once. btnReport_Click asks Log.GetList for the entries already
 * ordered by the first chosen sort column and its direction, then builds one numbered row per
 * entry from the checked columns only.
 */
using System;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The users' actions of a period, as the log keeps them (Log.GetList).
    /// </summary>
    public partial class UserLogReportForm : ReportForm
    {
        // The columns, in the order of a row's cells; DBName is the log's column a sort orders by.
        private static readonly SortItem[] Columns =
        {
            new SortItem("DateAndTime", "زمان", false),
            new SortItem("UserID", "کاربر", true),
            new SortItem("Name", "عملیات", true),
            new SortItem("Type", "نوع", true),
            new SortItem("Desc", "توضیحات", true),
            new SortItem("ID", "شماره", true),
        };

        public UserLogReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 0, false, 5);
            Init(this);
        }

        private void UserLogReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 1;
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            int no = 0;
            // Only the first sort is passed to the log. Sorting by the user column orders by
            // UserID, while its cell shows the user's name.
            foreach (var item in Log.GetList(SelectedSort1.DBName, Asc1, faDateFrom.Value, faDateTo.Value, null))
            {
                // The time cell joins the Persian date with a 24-hour clock time such as 14:05:09.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.DateAndTime.ToPersian() + " " + item.DateAndTime.ToString("HH:mm:ss"), item.UserName, item.Name, item.Type.ToString(),
                    item.Desc, item.ID.ToString() }));
            }
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("عملکرد کاربران", faDateFrom.Value, faDateTo.Value), HeadersExcel, DataExcel, null, A4);
        }
    }
}
