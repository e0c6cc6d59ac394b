/*
 * Lists receipts in a grid, filtered by the form's date range and by the person and bank picked in
 * two filter combos, and shows their count and total price in the status bar. FillFilters loads
 * the people and banks lists, whose positions turn combo indexes into IDs, and FillMethod queries
 * with those IDs and rebinds the grid. Add, edit, copy and group open the entry dialog and call
 * FillMethod again only when it returns OK. Excel import always reloads, and print and SMS never
 * do.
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
    /// فهرست دریافت ها
    /// </summary>
    public partial class ReceiveListForm : ListForm
    {
        private List<Receive> _list;
        private List<Person> _people;
        private List<Bank> _banks;

        public ReceiveListForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the columns and their aspect names already exist
            // when the getters are generated for Receive.
            new TypedObjectListView<Receive>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillFilters()
        {
            // The combo's index is an index into these lists; no selection means no filter.
            _people = Person.GetList();
            Utils.FillEasyCompletionComboBoxAll(_people, ref cbPerson);
            _banks = Bank.GetList();
            Utils.FillEasyCompletionComboBoxAll(_banks, ref cbBank);
        }

        protected override void FillMethod()
        {
            // A negative SelectedIndex sends a null ID, so that filter is dropped; index 2, for
            // example, sends _people[2].ID.
            _list = Receive.GetList(new SearchFilter
            {
                DateFrom = faDateFrom.Value,
                DateTo = faDateTo.Value,
                PersonID = cbPerson.SelectedIndex >= 0 ? _people[cbPerson.SelectedIndex].ID : (int?)null,
                BankID = cbBank.SelectedIndex >= 0 ? _banks[cbBank.SelectedIndex].ID : (int?)null
            });
            listView1.SetObjects(_list);
            // Count and sum come from the same _list that was just bound, so they match the rows
            // shown; an empty result shows zero for both.
            statusCount.Text = TextConverter.Convert(_list.Count.ToString());
            statusSum.Text = "مجموع " + Utils.ToNumberString(_list.Sum(x => x.Price), true) + " " + CurrencyLabel.Currency;
            // Each reload leaves nothing selected, so the actions that read SelectedObjects[0]
            // need a fresh selection.
            listView1.DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            // Each of these buttons acts on the selected receipt, so they switch together, while
            // add, group and Excel keep their state.
            tsbEdit.Enabled = tsbDelete.Enabled = tsbCopy.Enabled = tsbPrint.Enabled = tsbPrintRoll.Enabled = tsbSMS.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // The grid reloads only on OK, so cancelling keeps the current rows.
            if (tsbAdd.Enabled && new ReceiveAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        private void tsbGroup_Click(object sender, EventArgs e)
        {
            if (new ReceiveAddForm(0, true).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            // Only the first selected receipt's ID is passed; any other selected rows are ignored.
            if (tsbEdit.Enabled && new ReceiveAddForm(((Receive)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            // DeleteF gets the message builder and Receive.Delete, and the grid reloads only when
            // it returns true.
            if (tsbDelete.Enabled && DeleteF(listView1.SelectedObjects, GetDeleteMessage, Receive.Delete))
                FillMethod();
        }

        /// <summary>
        /// A receipt that a bill was settled with is kept: the bill points at it.
        /// </summary>
        private string GetDeleteMessage(int id)
        {
            // CanDelete returns flags; the AND tests only the Factor flag, whatever else is set,
            // and an empty string goes back when it is clear.
            return (Receive.CanDelete(id) & ReceiveDeleteState.Factor) != 0 ? "این دریافت در فاکتور ثبت شده است؛ آن را از فاکتور تغییر دهید" : "";
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            // Unlike edit, the whole selected Receive is handed to the dialog rather than its ID.
            if (tsbCopy.Enabled && new ReceiveAddForm((Receive)listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnPrint_Click(object sender, EventArgs e)
        {
            // A4 is used only when the stored paper size equals PaperSize.A4; any other value
            // prints A5.
            if (tsbPrint.Enabled)
                new FinancialPrintForm(((Receive)listView1.SelectedObjects[0]).ID, Utils.DisplayData.PaperSize == (int)PaperSize.A4 ? PrintTypes.A4 : PrintTypes.A5, FinanceTypes.Received).ShowDialog();
        }

        protected override void btnPrintRoll_Click(object sender, EventArgs e)
        {
            if (tsbPrintRoll.Enabled)
                new FinancialPrintForm(((Receive)listView1.SelectedObjects[0]).ID, PrintTypes.Thermal, FinanceTypes.Received).ShowDialog();
        }

        protected override void btnExcel_Click(object sender, EventArgs e)
        {
            // Nothing is returned here, so the list is reloaded whatever the import did.
            Receive.ImportExcel();
            FillMethod();
        }

        protected override void btnSMS_Click(object sender, EventArgs e)
        {
            if (tsbSMS.Enabled)
            {
                Receive item = (Receive)listView1.SelectedObjects[0];
                // The person is fetched again by ID, so the mobile number comes from Person.Get
                // and not from the row's PersonInfo.
                item.PersonInfo = Person.Get(item.PersonInfo.ID);
                Receive.SendSMS(item.PersonInfo.Mobile, Receive.CreateSMS(item), false);
            }
        }

        private void ReceiveListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }
    }
}
