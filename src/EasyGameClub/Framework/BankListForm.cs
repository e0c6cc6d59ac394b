/*
 * Shows the bank list, using the base list form for loading, selection and deletion. FillMethod
 * reloads all banks with their balances, binds them to the list and refreshes the count and
 * total-balance labels; every action that changes data calls it again. The toolbar buttons and
 * Ctrl shortcuts act on the first selected bank, and ControlsEnable switches all six
 * selection-dependent buttons together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using EasyGameClub.Framework;

namespace EasyGameClub.Framework
{
    public partial class BankListForm : ValdaLor.Forms.ListForm
    {
        private List<Bank> banks;
        public BankListForm()
        {
            InitializeComponent();

            // Aspect getters must be generated before Init so the base form works with typed Bank
            // getters.
            new TypedObjectListView<Bank>(listView1).GenerateAspectGetters();

            Init(this);

            // The star becomes image index 0; the getter returns 0 (star) when Default equals 0
            // and -1 (no image) otherwise, including for non-Bank models.
            imageList.Images.Add("1", Properties.Resources.Star_16);
            imgStatus.ImageGetter = model => (model as Bank)?.Default == 0 ? 0 : -1;
        }

        protected override void FillFilters() { }

        protected override void FillMethod()
        {
            // The field is replaced on each reload; the total is summed from this fresh list, so
            // an empty list shows 0.
            banks = Bank.GetListWithAmount();
            listView1.SetObjects(banks);
            statusCount.Text = "تعداد: " + banks.Count;
            double sum = banks.Sum(x => x.Amount);
            statusSum.Text = string.Format("مجموع موجودی: {0} {1}", sum.ToNumberString(true), CurrencyLabel.Currency);

            // Clearing the selection after a reload leaves the buttons disabled until a row is
            // picked.
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            btnDelete.Enabled = btnEdit.Enabled = btnCopy.Enabled = btnReport.Enabled = btnSetDefault.Enabled = btnStatus.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // The Enabled check makes the handler do nothing while the button is disabled, even
            // when it is called directly.
            if (!btnAdd.Enabled) return;

            // -1 opens the add form for a new bank; edit passes an ID and copy passes a Bank
            // object.
            if (new BankAddForm(-1).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;

            if (new BankAddForm(((Bank)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        string GetDeleteMessage(int id)
        {
            // An empty string means deletion is allowed; any other text is the reason it is
            // refused.
            BankDeleteState state = Bank.CanDelete(id);
            if (state == BankDeleteState.CanDelete) return "";
            string message;
            // ChildExists takes precedence: when it is set, the usage flags are not reported.
            if ((state & BankDeleteState.ChildExists) > 0)
                message = "زیر بانک دارد";
            else
            {
                message = "این بانک در ";
                // Each usage flag that is set appends its own phrase, in this order, so a bank
                // used in several places lists all of them.
                message += (state & BankDeleteState.InBanks) > 0 ? "چک بانکی '<اعتبار بانک>'. " : "";
                message += (state & BankDeleteState.InBankPayment) > 0 ? "پرداخت بانکی '<اعتبار بانک>'. " : "";
                message += (state & BankDeleteState.InBankReceive) > 0 ? "دریافت بانکی '<اعتبار بانک>'. " : "";
                message += (state & BankDeleteState.InPayment) > 0 ? "فاکتور خرید '<پرداخت هزینه>'. " : "";
                message += (state & BankDeleteState.InTransfer) > 0 ? "حواله '<طرف حساب>'. " : "";
                message += (state & BankDeleteState.InReceive) > 0 ? "فاکتور فروش '<دریافت وجه>'. " : "";
                message = message.Substring(0, message.Length - 3);
                message += " استفاده شده است";
            }
            return message;
        }
        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            // DeleteF gets this form's message builder and Bank.Delete as callbacks; the list
            // reloads only when it returns true.
            if (DeleteF(listView1.SelectedObjects, GetDeleteMessage, Bank.Delete))
                FillMethod();
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            if (!btnCopy.Enabled) return;

            if (new BankAddForm((Bank)listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        void btnStatus_Click(object sender, EventArgs e)
        {
            Bank.ChangeStatus(((Bank)listView1.SelectedObjects[0]).ID);
            FillMethod();
        }

        void btnSetDefault_Click(object sender, EventArgs e)
        {
            Bank.SetDefault(((Bank)listView1.SelectedObjects[0]).ID);
            FillMethod();
        }

        void btnReport_Click(object sender, EventArgs e)
        {
            Bank model = (Bank)listView1.SelectedObjects[0];
            // Inactive banks are refused before the report opens.
            if (!model.Status)
            {
                MessageBoxFa.Show("بانک غیر فعال است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            new Report.MoeenHesabReportForm(model.ID) { MdiParent = MainForm.Instance }.Show();
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared keys go to the base handler first; Ctrl+M, Ctrl+F and Ctrl+R then run their
            // actions only when the button is enabled.
            CheckKeyDown(e);
            if (!e.Control) return;
            switch (e.KeyCode)
            {
                case Keys.M: if (btnSetDefault.Enabled) btnSetDefault_Click(this, e); break;
                case Keys.F: if (btnStatus.Enabled) btnStatus_Click(this, e); break;
                case Keys.R: if (btnReport.Enabled) btnReport_Click(this, e); break;
            }
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;

            // Active rows alternate colours by even and odd row index; inactive rows always get
            // the disabled colour.
            e.Item.BackColor = ((Bank)e.Model).Status
                ? (e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor)
                : listView1.DisabledRowBackColor;
        }
    }
}
