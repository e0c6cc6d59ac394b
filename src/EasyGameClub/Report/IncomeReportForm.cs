/*
 * Lists the other incomes between the two dates, narrowed by the income type and the bank picked
 * in the toolbar. FillFilters puts "همه" at index 0 of both boxes, ahead of the loaded types and
 * banks, so a box's index minus one is its item's place in the list. btnReport_Click runs once on
 * load and again on request. It queries Income.GetList with the sort keys, dates and chosen IDs,
 * numbers the rows, sums the prices and shows the HTML table in webBrowser1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The other incomes of a period, of one income type and one bank or of all.
    /// </summary>
    public partial class IncomeReportForm : ReportForm
    {
        // The columns, in the order of a row's cells; DBName is the column of Income.GetList's query a sort orders by.
        private static readonly SortItem[] Columns =
        {
            new SortItem("Date", "تاریخ", false),
            new SortItem("Title", "نوع درآمد", true),
            new SortItem("BankTitle", "بانک", true),
            new SortItem("IncomeDesc", "شرح", true),
            new SortItem("RegTime", "زمان ثبت", false),
            new SortItem("Price", "مبلغ", true),
        };

        /// <summary>
        /// Kept in the order they were added to cmbType, so types[i] is combo entry i + 1.
        /// </summary>
        private List<IncomeType> types;
        private List<Bank> banks;

        /// <summary>
        /// InitializeComponent comes first because it sets Text, the title passed to
        /// FillCheckedList.
        /// </summary>
        public IncomeReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 0, false, 4, false);
            Init(this);
        }

        protected override void FillFilters()
        {
            types = IncomeType.GetList();
            banks = Bank.GetList();
            cmbType.Items.Add("همه");
            cmbType.Items.AddRange(types.ToArray());
            cmbBank.Items.Add("همه");
            cmbBank.Items.AddRange(banks.ToArray());
            // Both boxes start on "همه", so the report run on load sends no type or bank ID.
            cmbType.SelectedIndex = cmbBank.SelectedIndex = 0;
        }

        private void IncomeReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 7;
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            // Index 0 ("همه") gives a null ID; index 3, for example, maps to types[2].ID.
            var list = Income.GetList(new SearchFilter
            {
                Sort1 = SelectedSort1.DBName, SortAsc1 = Asc1, Sort2 = SelectedSort2.DBName, SortAsc2 = Asc2,
                DateFrom = faDateFrom.Value, DateTo = faDateTo.Value,
                IncomeTypeID = cmbType.SelectedIndex > 0 ? types[cmbType.SelectedIndex - 1].ID : (int?)null,
                BankID = cmbBank.SelectedIndex > 0 ? banks[cmbBank.SelectedIndex - 1].ID : (int?)null,
            });
            int no = 0;
            foreach (var item in list)
            {
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Date.ToPersian(), item.IncomeTypeInfo.Name, item.BankInfo.Name, item.Desc, item.RegTime.ToCommonTime(),
                    item.Price.ToNumberString(true) }));
            }
            // Seven slots: one for the row number and one per column. Only the last, under Price,
            // holds a value: the sum of every listed price.
            var totals = new[] { null, null, null, null, null, null, list.Sum(i => i.Price).ToNumberString(true) };
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("درآمدها", faDateFrom.Value, faDateTo.Value, cmbType, cmbBank), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
