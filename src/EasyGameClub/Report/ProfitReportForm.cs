/*
 * Lists, for the period between the two dates, each book's name and summed takings from
 * Profit.GetListGameClub, numbered from 1. The totals row sums all the takings. The sort choices
 * come from Profit.SortItems, and only the first sort key and its direction reach the query.
 */
using System;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The sales of a period by book (Profit.GetListGameClub): what each book took for games,
    /// the bank, the coffee net and recharges, with their sum.
    /// </summary>
    public partial class ProfitReportForm : ReportForm
    {
        public ProfitReportForm()
        {
            // InitializeComponent sets Text before FillCheckedList receives it as the title.
            InitializeComponent();
            FillCheckedList(Text, Profit.SortItems, 0, true, 1);
            Init(this);
        }

        private void ProfitReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 7;
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            var list = Profit.GetListGameClub(SelectedSort1.DBName, Asc1, faDateFrom.Value, faDateTo.Value);
            int no = 0;
            foreach (var item in list)
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] { (++no).ToString(), item.Name, item.SumPrice.ToNumberString(true) }));
            // Three slots matching the three row cells (number, name and SumPrice); only the last
            // holds the total.
            var totals = new[] { null, null, list.Sum(p => p.SumPrice).ToNumberString(true) };
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("سود", faDateFrom.Value, faDateTo.Value), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
