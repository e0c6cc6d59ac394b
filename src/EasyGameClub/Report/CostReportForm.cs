/*
 * Lists a period's costs from Cost.GetList, optionally narrowed to one cost type and one bank.
 * FillFilters puts an "all" entry first in each combo box and then the loaded lists, so combo
 * index i above 0 maps to list index i − 1. btnReport_Click relies on that mapping when it builds
 * the SearchFilter. The report runs on load and ends with the sum of the prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The costs (expenses) of a period, of one cost type and one bank or of all.
    /// </summary>
    public partial class CostReportForm : ReportForm
    {
        // The columns, in the order of a row's cells; DBName is the column of Cost.GetList's query a sort orders by.
        private static readonly SortItem[] Columns =
        {
            new SortItem("C.Date", "تاریخ", false),
            new SortItem("CostTypeName", "نوع هزینه", true),
            new SortItem("BankName", "بانک", true),
            new SortItem("C.desc", "شرح", true),
            new SortItem("C.RegTime", "زمان ثبت", false),
            new SortItem("C.Price", "مبلغ", true),
        };

        /// <summary>
        /// Held in the same order as cmbType's items after "همه", so a combo index can be turned
        /// back into a CostType.
        /// </summary>
        private List<CostType> types;
        private List<Bank> banks;

        public CostReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 0, false, 4, false);
            Init(this);
        }

        protected override void FillFilters()
        {
            types = CostType.GetList();
            banks = Bank.GetList();
            cmbType.Items.Add("همه");
            cmbType.Items.AddRange(types.ToArray());
            cmbBank.Items.Add("همه");
            cmbBank.Items.AddRange(banks.ToArray());
            // Both filters start on "all".
            cmbType.SelectedIndex = cmbBank.SelectedIndex = 0;
        }

        private void CostReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 7;
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            var list = Cost.GetList(new SearchFilter
            {
                Sort1 = SelectedSort1.DBName, SortAsc1 = Asc1, Sort2 = SelectedSort2.DBName, SortAsc2 = Asc2,
                DateFrom = faDateFrom.Value, DateTo = faDateTo.Value,
                CostTypeID = cmbType.SelectedIndex > 0 ? types[cmbType.SelectedIndex - 1].ID : (int?)null,
                BankID = cmbBank.SelectedIndex > 0 ? banks[cmbBank.SelectedIndex - 1].ID : (int?)null,
            });
            int no = 0;
            foreach (var item in list)
            {
                // Seven cells: the row number, then the six Columns in order.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Date.ToPersian(), item.CostTypeInfo.Name, item.BankInfo.Name, item.Desc, item.RegTime.ToCommonTime(),
                    item.Price.ToNumberString(true) }));
            }
            // Seven entries, with the price sum at index 6, under the price cell.
            var totals = new[] { null, null, null, null, null, null, list.Sum(c => c.Price).ToNumberString(true) };
            // The two combo boxes are passed to ReportRows.Title together with the dates.
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("هزینه ها", faDateFrom.Value, faDateTo.Value, cmbType, cmbBank), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
