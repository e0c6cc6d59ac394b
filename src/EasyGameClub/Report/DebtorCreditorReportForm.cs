/*
 * Lists each person's account totals from DebtorCreditor.GetList, optionally narrowed to one
 * person group and one debt state, with no date range. FillFilters loads the groups after an "all"
 * entry, so group combo index i above 0 maps to groups[i − 1]. The state combo's index is passed
 * through unchanged, so the order of its captions carries meaning. The money columns are summed
 * into a totals row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The persons' accounts: what each owes (a remainder above zero), is owed (below zero) or has
    /// settled, of one group and one state or of all.
    /// </summary>
    public partial class DebtorCreditorReportForm : ReportForm
    {
        /// <summary>
        /// Held in cmbGroup's item order after "همه", so a combo index can be turned back into a
        /// PersonGroup.
        /// </summary>
        private List<PersonGroup> groups;

        public DebtorCreditorReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, DebtorCreditor.SortItems, 0, true, 3, false);
            Init(this);
        }

        protected override void FillFilters()
        {
            groups = PersonGroup.GetList();
            cmbGroup.Items.Add("همه");
            cmbGroup.Items.AddRange(groups.ToArray());
            cmbGroup.SelectedIndex = 0;
            // In the order of SearchFilter.DebtorCreditorState.
            cmbState.Items.AddRange(new object[] { "همه", "بدهکاران", "تسویه شده ها", "بستانکاران" });
            // Index 0 is "all".
            cmbState.SelectedIndex = 0;
        }

        private void DebtorCreditorReportForm_Load(object sender, EventArgs e)
        {
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            var list = DebtorCreditor.GetList(new SearchFilter
            {
                Sort1 = SelectedSort1.DBName, SortAsc1 = Asc1, Sort2 = SelectedSort2.DBName, SortAsc2 = Asc2,
                PersonGroupID = cmbGroup.SelectedIndex > 0 ? groups[cmbGroup.SelectedIndex - 1].ID : (int?)null,
                DebtorCreditorState = cmbState.SelectedIndex,
            });
            int no = 0;
            foreach (var item in list)
            {
                // Eighteen cells: the row number, then seventeen person fields and amounts.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Name, item.FirstName, item.LastName, item.SumAll.ToNumberString(true), item.Sex,
                    item.PreDebt.ToNumberString(true), item.SumDebtor.ToNumberString(true), item.SumCreditor.ToNumberString(true),
                    item.SumPay.ToNumberString(true), item.SumReceive.ToNumberString(true), item.SumCharge.ToNumberString(true),
                    item.PersonCode, item.Tel, item.Mobile, item.Fax, item.Email, item.Address }));
            }
            // A helper that sums one numeric property over the same list and formats it, so each
            // totals cell matches the rows shown.
            Func<Func<DebtorCreditor, double>, string> sum = f => list.Sum(f).ToNumberString(true);
            // Eighteen entries, aligned with a row's cells. Indexes 4 and 6 to 11 hold money sums;
            // the text columns are null.
            var totals = new[] { null, null, null, null, sum(d => d.SumAll), null, sum(d => d.PreDebt), sum(d => d.SumDebtor), sum(d => d.SumCreditor),
                sum(d => d.SumPay), sum(d => d.SumReceive), sum(d => d.SumCharge), null, null, null, null, null, null };
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("بدهکاران و بستانکاران", null, null, cmbGroup, cmbState), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
