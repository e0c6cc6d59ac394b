/*
 * Lists the transfers between accounts for a date range, optionally narrowed to one bank, as an
 * HTML table in the form's browser. FillFilters fills banks and the bank combo. The Load handler
 * picks an interval and runs the report once. btnReport_Click reads the transfers, sorts them in
 * memory, keeps only the checked columns and adds a totals row with the sum of the amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The transfers between accounts of a period, of one bank (from it or to it) or of all.
    /// </summary>
    public partial class TransferReportForm : ReportForm
    {
        // The columns, in the order of a row's cells; DBName is the Transfer property a sort orders by.
        private static readonly SortItem[] Columns =
        {
            new SortItem("Date", "تاریخ", false),
            new SortItem("Name", "شماره", true),
            new SortItem("SourceBankName", "از حساب", true),
            new SortItem("DestinationBankName", "به حساب", true),
            new SortItem("Desc", "شرح", true),
            new SortItem("RegTime", "زمان ثبت", false),
            new SortItem("Amount", "مبلغ", true),
        };

        private List<Bank> banks;

        public TransferReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 0, false, 5, false);
            Init(this);
        }

        protected override void FillFilters()
        {
            banks = Bank.GetList();
            // The "all" entry sits at index 0, so combo index k picks banks[k - 1]. That is how
            // btnReport_Click turns the choice into a BankID; with "all" selected, BankID stays
            // null and no bank condition applies.
            cmbBank.Items.Add("همه");
            cmbBank.Items.AddRange(banks.ToArray());
            cmbBank.SelectedIndex = 0;
        }

        private void TransferReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 7;
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            var list = ReportRows.Sort(Transfer.GetList(new SearchFilter
            {
                DateFrom = faDateFrom.Value, DateTo = faDateTo.Value,
                BankID = cmbBank.SelectedIndex > 0 ? banks[cmbBank.SelectedIndex - 1].ID : (int?)null,
            }), SelectedSort1, Asc1, SelectedSort2, Asc2);
            int no = 0;
            foreach (var item in list)
            {
                // Each row starts with its 1-based number, then one cell per column in Columns'
                // order. Its eight cells line up with the checklist before Checked drops the
                // unchecked ones.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Date.ToPersian(), item.Name, item.SourceBank.Name, item.DestinationBank.Name, item.Desc,
                    item.RegTime.ToCommonTime(), item.Amount.ToNumberString(true) }));
            }
            // Only the last cell, the amount, has a total. With every column checked, the totals
            // row is the label followed by the sum. With Amount unchecked, no cell is non-null, so
            // Totals returns null and no totals row is shown.
            var totals = new[] { null, null, null, null, null, null, null, list.Sum(t => t.Amount).ToNumberString(true) };
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("انتقال بین حساب ها", faDateFrom.Value, faDateTo.Value, cmbBank), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
