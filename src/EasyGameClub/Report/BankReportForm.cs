/*
 * Lists the bank and cash accounts from Bank.GetList, ordered by the two chosen sort columns, with
 * each account's current balance taken from Bank.GetAmount. The opening amounts and the balances
 * are summed into a final totals row. There is no date range, and the report runs as soon as the
 * form loads.
 */
using System;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The bank and cash accounts with their opening amounts and their balances now.
    /// </summary>
    public partial class BankReportForm : ReportForm
    {
        // Bank.SortItems' columns, with captions; a row's cells follow this order.
        private static readonly SortItem[] Columns =
        {
            new SortItem("RegTime", "زمان ثبت", false),
            new SortItem("Name", "نام", true),
            new SortItem("FirstAmount", "موجودی اولیه", true),
            new SortItem("No", "شماره حساب", true),
            new SortItem("Cart", "شماره کارت", true),
            new SortItem("Shaba", "شماره شبا", true),
            new SortItem("Desc", "توضیحات", true),
            new SortItem("Amount", "موجودی", true),
        };

        public BankReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 1, true, 0);
            Init(this);
        }

        private void BankReportForm_Load(object sender, EventArgs e)
        {
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            // Sort1 and Sort2 are the DBName values of the chosen entries in Columns.
            var list = Bank.GetList(new SearchFilter { Sort1 = SelectedSort1.DBName, SortAsc1 = Asc1, Sort2 = SelectedSort2.DBName, SortAsc2 = Asc2 });
            double first = 0, amount = 0;
            int no = 0;
            foreach (var item in list)
            {
                // The balance is summed from the account's movements (Bank.GetAmount).
                double balance = Bank.GetAmount(item.ID);
                // Bank.GetAmount is called once per account, so the cost of the report grows with
                // the number of accounts.
                first += item.FirstAmount;
                amount += balance;
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.RegTime.ToCommonTime(), item.Name, item.FirstAmount.ToNumberString(true), item.No, item.Cart,
                    item.Shaba, item.Desc, balance.ToNumberString(true) }));
            }
            // Nine entries, aligned with a row's nine cells. Index 3 holds the opening amounts
            // under FirstAmount, and index 8 holds the balances under Amount.
            var totals = new[] { null, null, null, first.ToNumberString(true), null, null, null, null, amount.ToNumberString(true) };
            webBrowser1.DocumentText = ExcelTool.HTMLTable("حساب های بانکی و صندوق", HeadersExcel, DataExcel, ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
