/*
 * Lists payments as a ListForm, filtered by date range and by optional person and bank combos.
 * FillFilters loads the people and banks lists whose indexes the combos use, and FillMethod
 * queries with them, shows the rows and writes the count and the price total. The toolbar handlers
 * open PayAddForm in add, group, edit or copy mode and call FillMethod again only when the dialog
 * returns OK. The handlers that act on a selection check their button's Enabled first, which
 * ControlsEnable sets, so they do nothing when it is off.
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
    /// فهرست پرداخت ها
    /// </summary>
    public partial class PayListForm : ListForm
    {
        private List<Pay> _list;
        private List<Person> _people;
        private List<Bank> _banks;

        public PayListForm()
        {
            InitializeComponent();
            // Generates typed getters for the Pay columns' AspectName paths, such as
            // PersonInfo.Name.
            new TypedObjectListView<Pay>(listView1).GenerateAspectGetters();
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
            // A null PersonID or BankID leaves that field unfiltered. For example, person index 2
            // filters by _people[2].ID.
            _list = Pay.GetList(new SearchFilter
            {
                DateFrom = faDateFrom.Value,
                DateTo = faDateTo.Value,
                PersonID = cbPerson.SelectedIndex >= 0 ? _people[cbPerson.SelectedIndex].ID : (int?)null,
                BankID = cbBank.SelectedIndex >= 0 ? _banks[cbBank.SelectedIndex].ID : (int?)null
            });
            listView1.SetObjects(_list);
            statusCount.Text = TextConverter.Convert(_list.Count.ToString());
            // The sum covers only the rows the current filter returned.
            statusSum.Text = "مجموع " + Utils.ToNumberString(_list.Sum(x => x.Price), true) + " " + CurrencyLabel.Currency;
            listView1.DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            // Only the six buttons that need a selected row are toggled. Add, group and Excel
            // import stay as they are.
            tsbEdit.Enabled = tsbDelete.Enabled = tsbCopy.Enabled = tsbPrint.Enabled = tsbPrintRoll.Enabled = tsbSMS.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (tsbAdd.Enabled && new PayAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        private void tsbGroup_Click(object sender, EventArgs e)
        {
            if (new PayAddForm(0, true).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            // Passes only the ID of the first selected row, so the dialog reloads the payment
            // itself.
            if (tsbEdit.Enabled && new PayAddForm(((Pay)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (tsbDelete.Enabled && DeleteF(listView1.SelectedObjects, null, Pay.Delete))
                FillMethod();
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            // Passes the row's Pay object, so the dialog starts from its values and saves them as
            // a new payment.
            if (tsbCopy.Enabled && new PayAddForm((Pay)listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnPrint_Click(object sender, EventArgs e)
        {
            // An A4 paper setting prints A4, and any other setting prints A5.
            if (tsbPrint.Enabled)
                new FinancialPrintForm(((Pay)listView1.SelectedObjects[0]).ID, Utils.DisplayData.PaperSize == (int)PaperSize.A4 ? PrintTypes.A4 : PrintTypes.A5, FinanceTypes.Pay).ShowDialog();
        }

        protected override void btnPrintRoll_Click(object sender, EventArgs e)
        {
            if (tsbPrintRoll.Enabled)
                new FinancialPrintForm(((Pay)listView1.SelectedObjects[0]).ID, PrintTypes.Thermal, FinanceTypes.Pay).ShowDialog();
        }

        protected override void btnExcel_Click(object sender, EventArgs e)
        {
            // The list is refreshed after the import whatever it did.
            Pay.ImportExcel();
            FillMethod();
        }

        protected override void btnSMS_Click(object sender, EventArgs e)
        {
            if (tsbSMS.Enabled)
                Pay.SendSMS(((Pay)listView1.SelectedObjects[0]).ID, false);
        }

        private void PayListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }
    }
}
