/*
 * Shows an account ledger between the two dates. When one account is picked, the first row is the
 * balance brought forward. Each entry from MoeenHesab.GetList follows with its debit, credit,
 * state and remaining balance. A totals row holds the debit and credit sums and the closing state
 * and balance. The constructor's bankID preselects that account, and the report runs on load only
 * for a bankID of 0 or more.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The ledger of a bank or cash account (MoeenHesab.GetList) over a period: the balance
    /// brought forward, each entry with the remainder after it, and the sums.
    /// </summary>
    public partial class MoeenHesabReportForm : ReportForm
    {
        private static readonly SortItem[] Columns =
        {
            new SortItem("Name", "حساب", true),
            new SortItem("Date", "تاریخ", true),
            new SortItem("DocNo", "شماره سند", true),
            new SortItem("Desc", "شرح", true),
            new SortItem("Debtor", "بدهکار", true),
            new SortItem("Creditor", "بستانکار", true),
            new SortItem("State", "وضعیت", true),
            new SortItem("Remain", "مانده", true),
        };

        /// <summary>
        /// Keyed by the enum names, so every State must be one of these three strings or the lookup
        /// throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, string> States = new Dictionary<string, string>
        {
            { Applicant_Ghabz.El_CreditorDebtor.Balance.ToString(), "بی حساب" },
            { Applicant_Ghabz.El_CreditorDebtor.Debtor.ToString(), "بدهکار" },
            { Applicant_Ghabz.El_CreditorDebtor.Creditor.ToString(), "بستانکار" },
        };

        private readonly int bankID;
        private List<Bank> banks;

        /// <summary>
        /// bankID: the account to show at once, or -1 for the choice of the user (all accounts).
        /// </summary>
        public MoeenHesabReportForm(int bankID)
        {
            InitializeComponent();
            this.bankID = bankID;
            FillCheckedList(Text, Columns, 1, true, 2);
            Init(this);
        }

        protected override void FillFilters()
        {
            banks = Bank.GetList(new SearchFilter());
            cmbBank.Items.Add("همه");
            cmbBank.Items.AddRange(banks.ToArray());
            // FindIndex gives -1 when no bank has bankID, so -1 + 1 = 0 selects "همه"; a bank at
            // list index 2 selects entry 3.
            cmbBank.SelectedIndex = banks.FindIndex(b => b.ID == bankID) + 1;
        }

        private void MoeenHesabReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 7;
            // With bankID -1 nothing is built until the user asks for the report.
            if (bankID >= 0)
                btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            int? id = cmbBank.SelectedIndex > 0 ? banks[cmbBank.SelectedIndex - 1].ID : (int?)null;
            // Passed by ref, so MoeenHesab.GetList may replace it. Its Balance state keeps the
            // States lookup valid if it is left unchanged.
            var forward = new MoeenHesab(0, "مانده از قبل") { State = Applicant_Ghabz.El_CreditorDebtor.Balance.ToString() };
            var list = MoeenHesab.GetList(id, id.HasValue, ref forward, faDateFrom.Value, faDateTo.Value);
            // The brought-forward row is added only for a single account. Its name sits under the
            // account column, and its state and balance sit in the last two cells. Its other cells
            // stay empty, giving 9 cells like every entry row.
            if (id.HasValue)
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] { "", forward.Name, "", "", "", "", "", States[forward.State], Math.Abs(forward.Remain).ToNumberString(true) }));
            int no = 0;
            foreach (var item in list)
            {
                // ExtraDesc is appended after a space only when present. Math.Abs drops Remain's
                // sign, so the State label beside it gives the side.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Name, item.Date.ToPersian(), item.DocNo, item.Desc + (string.IsNullOrEmpty(item.ExtraDesc) ? "" : " " + item.ExtraDesc),
                    item.Debtor.ToNumberString(true), item.Creditor.ToNumberString(true), States[item.State], Math.Abs(item.Remain).ToNumberString(true) }));
            }
            // The closing state and balance come from the last entry, or from the brought-forward
            // row when the period has no entries.
            MoeenHesab last = list.Count > 0 ? list[list.Count - 1] : forward;
            var totals = new[] { null, null, null, null, null, list.Sum(m => m.Debtor).ToNumberString(true), list.Sum(m => m.Creditor).ToNumberString(true),
                States[last.State], Math.Abs(last.Remain).ToNumberString(true) };
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("معین حساب", faDateFrom.Value, faDateTo.Value, cmbBank), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
