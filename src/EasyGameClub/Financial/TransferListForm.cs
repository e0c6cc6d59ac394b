/*
 * Lists transfers between accounts, filtered by a date range and an optional bank, and shows their
 * count and total amount in the status bar. FillFilters loads the bank list into the combo, and
 * FillMethod reads the combo's index back into that same list to build the search. Add, edit and
 * copy open TransferAddForm, and delete goes through DeleteF. Each of these reloads the list
 * through FillMethod only when the dialog or delete reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// فهرست انتقال وجه بین حساب ها
    /// </summary>
    public partial class TransferListForm : ListForm
    {
        private List<Transfer> _list;
        private List<Bank> _banks;

        public TransferListForm()
        {
            InitializeComponent();
            new TypedObjectListView<Transfer>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillFilters()
        {
            // The combo's index is an index into the list; no selection means every account.
            _banks = Bank.GetList();
            Utils.FillEasyCompletionComboBoxAll(_banks, ref cbBank);
        }

        protected override void FillMethod()
        {
            // The index lookup depends on _banks having been filled by FillFilters in the same
            // order as the combo items.
            int? bankId = cbBank.SelectedIndex >= 0 ? _banks[cbBank.SelectedIndex].ID : (int?)null;
            _list = Transfer.GetList(new SearchFilter { DateFrom = faDateFrom.Value, DateTo = faDateTo.Value, BankID = bankId });
            listView1.SetObjects(_list);
            statusCount.Text = TextConverter.Convert(_list.Count.ToString());
            // The total sums Amount over the loaded list. For example, transfers of 100 and 250
            // show 350, formatted by Utils.ToNumberString and followed by the currency label.
            statusSum.Text = "مجموع " + Utils.ToNumberString(_list.Sum(x => x.Amount), true) + " " + CurrencyLabel.Currency;
            // Clears any selection left over from the previous contents.
            listView1.DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            tsbEdit.Enabled = tsbDelete.Enabled = tsbCopy.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // The Enabled check makes the handler do nothing while its toolbar button is disabled.
            // Passing null opens the dialog without a transfer.
            if (tsbAdd.Enabled && new TransferAddForm(null, false).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            // Only the first selected transfer is edited when several are selected.
            if (tsbEdit.Enabled && new TransferAddForm((Transfer)listView1.SelectedObjects[0], true).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            // The list is reloaded only when DeleteF reports true.
            if (tsbDelete.Enabled && DeleteF(listView1.SelectedObjects, null, Transfer.Delete))
                FillMethod();
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            // Copy passes the selected transfer like edit, but with false as the second argument,
            // the same flag add uses.
            if (tsbCopy.Enabled && new TransferAddForm((Transfer)listView1.SelectedObjects[0], false).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        private void TransferListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }
    }
}
