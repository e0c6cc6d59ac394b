/*
 * Lists a period's money movements from Finance.GetList, for one bank or for all. When a bank is
 * chosen, a leading "مانده از قبل" row shows the amount brought forward, and that amount is also
 * added into the total. Unlike the other report forms, Load only sets the interval, so the report
 * is built only when the user asks for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The financial status: the money movements of a period (Finance.GetList over v_Finance_all),
    /// of one bank with its balance brought forward, or of all.
    /// </summary>
    public partial class FinanceReportForm : ReportForm
    {
        // The game club's columns of Finance.GetList, in its order.
        private static readonly SortItem[] Columns =
        {
            new SortItem("Name", "نام", true),
            new SortItem("Brief", "شرح", true),
            new SortItem("OperationType", "نوع عملیات", true),
            new SortItem("FullName", "نام کامل", true),
            new SortItem("Desc", "توضیحات", true),
            new SortItem("Total", "مبلغ", true),
            new SortItem("Date", "تاریخ", false),
        };

        /// <summary>
        /// Held in cmbBank's item order after "همه", so a combo index can be turned back into a
        /// Bank.
        /// </summary>
        private List<Bank> banks;

        public FinanceReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 6, false, 0);
            Init(this);
        }

        protected override void FillFilters()
        {
            banks = Bank.GetList(new SearchFilter());
            cmbBank.Items.Add("همه");
            cmbBank.Items.AddRange(banks.ToArray());
            cmbBank.SelectedIndex = 0;
        }

        private void FinanceReportForm_Load(object sender, EventArgs e)
        {
            // No report is built here.
            cmbInterval.SelectedIndex = 7;
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            var sf = new SearchFilter
            {
                Sort1 = SelectedSort1.DBName, SortAsc1 = Asc1, Sort2 = SelectedSort2.DBName, SortAsc2 = Asc2,
                DateFrom = faDateFrom.Value, DateTo = faDateTo.Value,
                BankID = cmbBank.SelectedIndex > 0 ? banks[cmbBank.SelectedIndex - 1].ID : (int?)null,
            };
            // Finance.GetList reads every one of its eleven columns, so all are asked for; the checked ones are shown.
            var fields = new CheckedListBox();
            // A throwaway CheckedListBox with eleven items, all checked, so CheckedIndices holds 0
            // through 10.
            for (int k = 0; k < 11; k++)
                fields.Items.Add(k, true);
            // Finance.GetList fills this through ref. It stays 0 unless GetList sets it, yet it is
            // still added into the total.
            double forward = 0;
            var list = Finance.GetList(sf, fields.CheckedIndices, sf.BankID.HasValue, ref forward);
            // Eight cells, with the caption in cell 1 and the amount in cell 6, so the amount
            // lines up with the other rows' price cell.
            if (sf.BankID.HasValue)
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] { "", "مانده از قبل", "", "", "", "", forward.ToNumberString(true), "" }));
            int no = 0;
            foreach (var item in list)
            {
                // Cell 4, under the FullName column, is always left empty.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Name, item.Brief, item.OperationType, "", item.Desc, item.Price.ToNumberString(true), item.Date.ToPersian() }));
            }
            // The total is the brought-forward amount plus the sum of prices. For example, forward
            // 1000 with prices 200 and −50 gives 1150.
            var totals = new[] { null, null, null, null, null, null, (forward + list.Sum(f => f.Price)).ToNumberString(true), null };
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("وضعیت مالی", faDateFrom.Value, faDateTo.Value, cmbBank), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
