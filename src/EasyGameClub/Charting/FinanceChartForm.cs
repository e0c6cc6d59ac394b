using System;
using System.Collections.Generic;
using System.Linq;
using EasyGameClub.Printing;
using ValdaLor.Classes;
using ValdaLor.Classes.Chart;
using ValdaLor.Code;
using ValdaLor.Forms;
using EasyGameClub.Report;

namespace EasyGameClub.Charting
{
    /// <summary>
    /// The chart of the money movements of a period (FinanceChart.GetList): their count or amount
    /// by day, month, season or year, of one bank or of all, as the report builder's chart page
    /// (the points' table under the chart object).
    /// </summary>
    public partial class FinanceChartForm : ReportForm
    {
        private static readonly SortItem[] Columns =
        {
            new SortItem("Date", "تاریخ", true),
            new SortItem("Amount", "مقدار", true),
        };

        private List<Bank> banks;

        public FinanceChartForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 0, true, 1);
            Init(this);
        }

        protected override void FillFilters()
        {
            // In the order of FinanceChart.GetList's finType and dateType.
            cmbFinType.Items.AddRange(new object[] { "تعداد", "مبلغ", "جمع مبلغ (زمان ثبت)", "جمع مبلغ (تاریخ)", "جمع مبلغ (تاریخ سند)" });
            cmbDateType.Items.AddRange(new object[] { "روزانه", "ماهانه", "فصلی", "سالیانه" });
            banks = Bank.GetList(new SearchFilter());
            cmbBank.Items.Add("همه");
            cmbBank.Items.AddRange(banks.ToArray());
            cmbFinType.SelectedIndex = 3;
            cmbDateType.SelectedIndex = 1;
            cmbBank.SelectedIndex = 0;
        }

        private void FinanceChartForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 6;
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            var data = FinanceChart.GetList(faDateFrom.Value, faDateTo.Value, cmbFinType.SelectedIndex, cmbDateType.SelectedIndex,
                cmbBank.SelectedIndex > 0 ? banks[cmbBank.SelectedIndex - 1].ID : (int?)null, null, null, null);
            int no = 0;
            foreach (var point in data)
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] { (++no).ToString(), point.text, point.amount.ToNumberString(true) }));
            // The chart's table is headed by the second and third headings (the chart is left out when they are not
            // shown); period 5 labels the points by their text.
            webBrowser1.DocumentText = HtmlPageBuilder.BuildTableReport(ReportRows.Title("نمودار مالی" + SepratorTitle + cmbFinType.Text + SepratorTitle + cmbDateType.Text,
                faDateFrom.Value, faDateTo.Value, cmbBank), HeadersExcel, DataExcel, null, A4, HeadersExcel.Count > 2 ? data : new List<ChartData>(), ChartModel.Pie, 5);
        }
    }
}
