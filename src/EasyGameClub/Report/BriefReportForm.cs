/*
 * Shows a period's revenue per item from Brief.GetListGameClub, ordered by the first chosen sort
 * column, with a grand total of SumPrice. The report runs when the form loads.
 */
using System;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The game club's revenue of a period: the game sessions, products and services sold on its
    /// bills (Brief.GetListGameClub), with their sum.
    /// </summary>
    public partial class BriefReportForm : ReportForm
    {
        public BriefReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Brief.SortItems, 0, true, 1);
            Init(this);
        }

        private void BriefReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 7;
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            // Only the first sort column and its direction are passed, so the second sort choice
            // has no effect on this report.
            var list = Brief.GetListGameClub(SelectedSort1.DBName, Asc1, faDateFrom.Value, faDateTo.Value);
            int no = 0;
            foreach (var item in list)
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] { (++no).ToString(), item.ID.ToString(), item.Name, item.SumPrice.ToNumberString(true) }));
            // Four entries, matching the number, ID, name and sum cells. Only the sum cell is
            // filled.
            var totals = new[] { null, null, null, list.Sum(b => b.SumPrice).ToNumberString(true) };
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("خلاصه درآمد", faDateFrom.Value, faDateTo.Value), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
