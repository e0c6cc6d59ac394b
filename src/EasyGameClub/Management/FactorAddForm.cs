/*
 * Shows and edits one factor made of game, product and service lines, keeps its running total, and
 * saves it with an optional receipt. On load it fills the person, bank and POS lists. It then
 * either inserts a temporary factor row to get an ID (new factor) or reads the stored factor and
 * its lines. Child dialogs write lines straight to storage under that ID; after each one, the
 * matching Load method re-reads the lines, rebuilds its list and subtotal, and UpdateTotal
 * refreshes the total. Saving validates, derives Type from unfinished games, and inserts, updates
 * or deletes the receipt before updating the factor. Closing an open factor that has no lines
 * deletes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyGameClub.Framework;

namespace EasyGameClub.Management
{
    public class FactorAddForm : LocalForm
    {
        // variable

        private int _ID;
        /// <summary>
        /// Parallel to the rows of cmbPerson: every lookup indexes this list with
        /// cmbPerson.SelectedIndex, so the list and the combo must stay in the same order.
        /// </summary>
        private List<Person> _People;
        /// <summary>
        /// Parallel to the items of cmbBank; SaveFactor reads the chosen bank by
        /// cmbBank.SelectedIndex.
        /// </summary>
        private List<Bank> _Banks;
        /// <summary>
        /// Only entries 0 and 1 are used, by btnPos1 and btnPos2; Load hides each button that has
        /// no matching entry.
        /// </summary>
        private List<Pos> _Pos;

        /// <summary>
        /// Type string written on save. CanClose deletes the factor only while Type equals this
        /// initial value, and Load sets it to null so that nothing is deleted.
        /// </summary>
        private string Type = "سفارش فروش";
        /// <summary>
        /// Receipt linked to the factor. Type -1 marks that none exists, so SaveFactor inserts a
        /// new receipt instead of updating or deleting one.
        /// </summary>
        private Receive _Receive = new Receive(0, "") { Type = -1 };
        private List<FactorGame> _FactorGame = new List<FactorGame>();
        private List<FactorProduct> _FactorProducts = new List<FactorProduct>();
        private List<FactorService> _FactorServices = new List<FactorService>();

        /// <summary>
        /// Subtotals for each section, rebuilt from zero by the matching Load method.
        /// _sumTotalPrice is the gross sum of the three after UpdateTotal, but SaveFactor
        /// overwrites it with the net amount.
        /// </summary>
        private double _sumGame;
        private double _sumProduct;
        private double _sumService;
        private double _sumTotalPrice;


        // form

        public FactorAddForm(int id)
        {
            // Must run first, because the lines below change controls it creates.
            InitializeComponent();
            // With English dates the date picker leaves the Persian calendar format.
            if (Utils.DisplayData.DateLanguage == DateLanguages.English)
                this.dtpDate.UsePersianFormat = false;
            _ID = id;

            // A negative FormatMoney setting lets the total box show decimals.
            if (Utils.DisplayData.FormatMoney < 0)
                this.txtTotal.HasDecimal = true;

            Utils.EditListViewCurrency(ref lvGames);
            Utils.EditListViewCurrency(ref lvProducts);
            Utils.EditListViewCurrency(ref lvServices);

            // The tax label takes its text from the settings, followed by "(%)".
            this.lblTax.Text = Utils.DisplayData.TaxText + "(%)";
        }
        private void FactorAddForm_Load(object sender, EventArgs e)
        {
            // Setting index 0 (the first pay type) raises cmbPayType_SelectedIndexChanged, which
            // disables the bank and receipt-description controls.
            this.dtpDate.Value = DateTime.Today;
            this.cmbPayType.SelectedIndex = 0;
            // A FactorPrint setting of 2 ticks the print box, so a save also opens the print
            // preview.
            if (Utils.DisplayData.FactorPrint == 2)
                this.chkPrint.Checked = true;

            // A factor needs an accounting person, so the form closes at once if none exist. Load
            // returns before LoadFactor, so no temporary factor is created, and Type is cleared so
            // that CanClose leaves an existing factor as it is.
            _People = Person.GetList();
            if (_People == null || _People.Count == 0)
            {
                MessageBoxFa.Show("لطفا ابتدا مسئول حسابداری خود را در صفحه تنظیمات برنامه وارد نمایید.", "ورود اطلاعات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Type = null;
                this.Close();
                return;
            }
            ControlUtils.FillPersonCombo(ref this.cmbPerson, _People);

            _Banks = Bank.GetList();
            ControlUtils.FillComboBox<Bank>(_Banks, ref this.cmbBank);
            if (this.cmbBank.Items.Count > 0)
                this.cmbBank.SelectedIndex = 0;

            _Pos = Pos.GetList(true, true);
            // With 0 devices both POS buttons are hidden, with 1 device only the first is shown,
            // and with 2 or more both are shown.
            switch (_Pos.Count)
            {
                case 0:
                    this.btnPos1.Visible = this.btnPos2.Visible = false;
                    break;
                case 1:
                    this.btnPos2.Visible = false;
                    break;
            }

            // Runs last because it indexes _People and _Banks, which are filled above.
            LoadFactor();
        }


        /// <summary>
        /// Gross is the sum of the subtotals, and the box shows gross minus discount plus tax.
        /// Example: games 50000, products 20000, services 0, discount 5000 and tax 6500 give
        /// _sumTotalPrice 70000 and a displayed total of 71500.
        /// </summary>
        private void UpdateTotal()
        {
            _sumTotalPrice = _sumGame + _sumProduct + _sumService;
            txtTotal.Text = Utils.ToNumberString(_sumTotalPrice - txtDiscount.GetValue() + txtTax.GetValue(), true);
        }
        private void LoadFactor()
        {
            // A new factor is inserted at once as a temporary row, so that the game, product and
            // service dialogs have a factor ID to attach lines to.
            if (_ID == 0)
            {
                Type = "سفارش فروش";
                txtNumber.Text = Factor.GetFactorNumber();
                Factor factor = new Factor(0, txtNumber.Text) { Type = Type, Date = DateTime.Today };
                factor.ID = Factor.InsertTemp(factor);
                _ID = factor.ID;
            }
            else
            {
                // Editing an existing factor: the person and bank are selected by matching stored
                // IDs against the parallel lists.
                Factor factor = Factor.Get(_ID);
                this.cmbPerson.SelectedIndex = ControlUtils.IndexOfID(factor.PersonInfo.ID, _People.ToArray());
                this.Type = factor.Type;
                this.txtNumber.Text = factor.Number;
                this.dtpDate.Value = factor.Date;
                // Setting the discount and tax text raises their TextChanged handlers, which call
                // UpdateTotal.
                this.txtDiscount.Text = factor.Discount.ToString();
                this.txtTax.Text = factor.Tax.ToString();
                this.txtDesc.Text = factor.Desc;
                // Any nonzero PayType (1 or 2 from SaveFactor) is shown as the second pay type.
                // Changing the index enables the bank controls through
                // cmbPayType_SelectedIndexChanged.
                if (factor.PayType != 0)
                {
                    this.cmbPayType.SelectedIndex = 1;
                    this.cmbBank.SelectedIndex = ControlUtils.IndexOfID(factor.BankInfo.ID, _Banks.ToArray());
                }
                
                this._Receive = Receive.Get(factor.ReceiveID);
                // A missing receipt gets the same -1 placeholder as a new form, so the next save
                // inserts one.
                if (_Receive == null)
                    _Receive = new Receive(0, "") { Type = -1 };
                this.txtReceiveDesc.Text = _Receive.Desc;

                LoadFactorGame();
                LoadFactorProduct();
                LoadFactorService();
            }
        }

        private void LoadFactorGame()
        {
            // Re-reads the lines from storage instead of patching the list, so the rows, the Tag
            // IDs and _sumGame always match what the dialogs saved.
            _FactorGame = FactorGame.GetList(_ID);

            this.lvGames.Items.Clear();
            _sumGame = 0;
            foreach (FactorGame item in _FactorGame)
            {
                // For games priced by time (every kind but "Number") the length column shows
                // item.Time as a time value; the count kind shows the count. An open game with no
                // EndTime shows an empty end cell.
                ListViewItem lvi = new ListViewItem(new string[] {item.GameInfo.Name, item.GameInfo.GameName, item.GameInfo.GameTypeInfo.ComputeType, 
                    item.PlayerCount.ToString(), Zaman.GetTime(item.StartTime), item.EndTime == null ? "" : Zaman.GetTime(item.EndTime.Value),
                    item.GameInfo.GameTypeInfo.ComputeType!="Number"?Zaman.GetTime((int)item.Time):item.Count.ToString(),Utils.ToNumberStringList(item.Price,true)
                }) { Tag = item.ID };
                this.lvGames.Items.Add(lvi);

                // A game adds its stored Price directly; products and services below add unit
                // price times count.
                _sumGame += item.Price;
            }
            // Called after each section reload so the total includes the new subtotal.
            UpdateTotal();
        }
        private void LoadFactorProduct()
        {
            _FactorProducts = FactorProduct.GetList(_ID);

            this.lvProducts.Items.Clear();
            _sumProduct = 0;
            foreach (FactorProduct item in _FactorProducts)
            {
                // Line amount is UnitPrice times Count. Example: 3 at 15000 shows 45000 and adds
                // 45000 to _sumProduct.
                ListViewItem lvi = new ListViewItem(new string[] {item.ProductInfo.Name, item.Count.ToString(), 
                    Utils.ToNumberStringList(item.UnitPrice, true), Utils.ToNumberStringList(item.UnitPrice*item.Count, true)
                }) { Tag = item.ID };
                this.lvProducts.Items.Add(lvi);

                _sumProduct += (item.UnitPrice * item.Count);
            }
            UpdateTotal();
        }
        private void LoadFactorService()
        {
            // Same rebuild as products: the row Tag keeps the line ID that the edit and delete
            // handlers use.
            _FactorServices = FactorService.GetList(_ID);

            this.lvServices.Items.Clear();
            _sumService = 0;
            foreach (FactorService item in _FactorServices)
            {
                ListViewItem lvi = new ListViewItem(new string[] {item.ServiceInfo.Name, item.Count.ToString(), 
                    Utils.ToNumberStringList(item.UnitPrice, true), Utils.ToNumberStringList(item.UnitPrice*item.Count, true)
                }) { Tag = item.ID };

                this.lvServices.Items.Add(lvi);
                _sumService += item.UnitPrice * item.Count;
            }
            UpdateTotal();
        }


        // control

        private bool SaveFactor(bool IsDefault)
        {
            // Failed validation returns false with nothing stored. It runs before _sumTotalPrice
            // is overwritten below, so the discount check compares against the gross sum.
            if (!this.validator.Validate())
                return false;
            // Starts from the finished-factor type, and the loop switches back to the initial type
            // at the first game with IsFinished false. With no games the type stays finished, so
            // CanClose later leaves the saved row in place.
            Type = "فاکتور فروش";

            foreach (FactorGame item in _FactorGame.Where(w => w.IsFinished == false))
            {
                Type = "سفارش فروش";
                break;
            }

            // Net amount. Example: 70000 - 5000 + 6500 = 71500; this is the receipt price and the
            // factor price.
            _sumTotalPrice = _sumGame + _sumProduct + _sumService - txtDiscount.GetValue() + txtTax.GetValue();
            // A net of zero or less forces the first pay type, so no receipt is written unless the
            // default-pay button was used.
            if (_sumTotalPrice <= 0)
                this.cmbPayType.SelectedIndex = 0;

            // recType 0 means no receipt. 1 is used for a bank whose ID is 0 and 2 for any other
            // bank; the same value is stored as the factor's PayType.
            int bankid = -1;
            string bankname = "";
            int recType = 0;
            // The default-pay path ignores the pay-type combo and uses Bank.GetDefault.
            if (IsDefault)
            {
                Bank bank = Bank.GetDefault();
                bankid = bank.ID;
                bankname = bank.Name;
                recType = bankid == 0 ? 1 : 2;
            }
            else if (this.cmbPayType.SelectedIndex == 1)
            {
                // Second pay type: the bank comes from _Banks at cmbBank's index, with the same 0
                // → 1, otherwise 2 rule.
                bankid = _Banks[this.cmbBank.SelectedIndex].ID;
                bankname = _Banks[this.cmbBank.SelectedIndex].Name;
                recType = _Banks[this.cmbBank.SelectedIndex].ID == 0 ? 1 : 2;
            }

            // The receipt carries the net price and the selected person; its ID stays 0 unless it
            // is inserted or reuses the old one.
            Receive rec = new Receive(0, "")
            {
                Date = this.dtpDate.Value.Value,
                PersonInfo = new Person(_People[this.cmbPerson.SelectedIndex].ID, _People[this.cmbPerson.SelectedIndex].Name),
                Price = _sumTotalPrice,
                Desc = this.txtReceiveDesc.Text,
                Type = recType,
                BankInfo = new Bank(bankid, bankname),
            };
            // An existing receipt plus a new payment is updated in place under its old ID. An
            // existing receipt with no payment is deleted. No receipt plus a payment inserts one.
            // No receipt and no payment does nothing.
            if (_Receive.Type == 1 || _Receive.Type == 2)
            {
                if (recType == 1 || recType == 2)
                {
                    rec.ID = _Receive.ID;
                    Receive.Update(rec);
                }
                else
                    Receive.Delete(_Receive.ID, false);
            }
            else
            {
                if (recType == 1 || recType == 2)
                    rec.ID = Receive.Insert(rec);
            }

            // An update, not an insert, because LoadFactor already created the row. ReceiveID is 0
            // whenever no receipt is kept.
            Factor.Update(new Factor(_ID, this.txtNumber.Text)
            {
                PersonInfo = new Person(_People[this.cmbPerson.SelectedIndex].ID, _People[this.cmbPerson.SelectedIndex].Name),
                Type = Type,
                Date = this.dtpDate.Value.Value,
                Discount = txtDiscount.GetValue(),
                Tax = txtTax.GetValue(),
                Price = _sumTotalPrice,
                Desc = this.txtDesc.Text,
                PayType = recType,
                BankInfo = new Bank(bankid, bankname),
                ReceiveID = rec.ID
            });

            return true;
        }
        private void SaveAndClose(bool IsDefault)
        {
            // Printing runs as a modal dialog before the form closes, using the saved factor's ID.
            if (SaveFactor(IsDefault))
            {
                if (this.chkPrint.Checked)
                {
                    new FactorPrintForm(_ID, PrintTypes.A5).ShowDialog();
                }
                
                this.DialogResult = DialogResult.OK;
                // Close raises FormClosing, and CanClose runs with the Type that SaveFactor just
                // set.
                this.Close();

                // Told after closing, with the factor ID and ActionType.FactorAdd.
                GamePanelForm.RefreshTable(_ID, ActionType.FactorAdd);
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves using the pay type and bank chosen on the form.
            SaveAndClose(false);
        }
        private void btnDefaultPay_Click(object sender, EventArgs e)
        {
            // Saves with the default bank as the payment, whatever pay type is selected.
            SaveAndClose(true);
        }

        /// <summary>
        /// Every path returns true. Its effect is to delete a factor that still has the initial
        /// Type and no lines in any of the three lists, which drops the temporary row created for a
        /// new factor.
        /// </summary>
        private bool CanClose()
        {
            if (Type == "سفارش فروش")
            {
                if (this.lvGames.Items.Count > 0 || this.lvProducts.Items.Count > 0 || lvServices.Items.Count > 0)
                    return true;
                else
                {
                    Factor.Delete(_ID);
                    this.lvGames.Items.Clear();
                    this.lvProducts.Items.Clear();
                    this.lvServices.Items.Clear();
                }
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This button is also the form's CancelButton with DialogResult Cancel.
            if (CanClose())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Checks are chosen by control name, so renaming txtNumber, cmbPerson, txtDiscount or
        /// txtTax in the designer stops its check from running.
        /// </summary>
        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "txtNumber":
                    e.PerformDefault = false;
                    if (this.txtNumber.Text.Trim() == "")
                    {
                        e.ErrorString = "شماره سند وارد نشده است.";
                        e.ValidateOK = false;
                        return;
                    }
                    break;
                case "cmbPerson":
                    e.PerformDefault = false;
                    // Empty text means nothing was typed. Text that matches no list row leaves
                    // SelectedIndex at -1, and SaveFactor would then index _People with -1.
                    if (this.cmbPerson.Text == "")
                    {
                        e.ErrorString = "شخص حسابدار وارد نشده است.";
                        e.ValidateOK = false;
                        return;
                    }
                    else if (this.cmbPerson.SelectedIndex == -1)
                    {
                        e.ErrorString = "شخص وارد شده در لیست وجود ندارد.";
                        e.ValidateOK = false;
                        return;
                    }
                    break;
                case "txtDiscount":
                    e.PerformDefault = false;
                    if (txtDiscount.Text == "")
                    {
                        e.ErrorString = "مبلغ تخفیف وارد نشده است.";
                        e.ValidateOK = false;
                        return;
                    }
                    else if (txtDiscount.GetValue() > _sumTotalPrice)
                    {
                        e.ErrorString = "مبلغ تخفیف بیشتر از جمع کل فاکتور است.";
                        e.ValidateOK = false;
                        return;
                    }
                    break;
                case "txtTax":
                    e.PerformDefault = false;
                    if (this.txtTax.Text == "")
                    {
                        e.ErrorString = "مبلغ مالیات وارد نشده است.";
                        e.ValidateOK = false;
                        return;
                    }
                    break;
            }
        }
        private void cmbPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second pay type enables the bank choice and receipt description; the first
            // disables them.
            switch (this.cmbPayType.SelectedIndex)
            {
                case 0:
                    this.cmbBank.Enabled = this.lblReceiveDesc.Enabled = this.txtReceiveDesc.Enabled = this.lblBank.Enabled = false;
                    break;
                case 1:
                    this.cmbBank.Enabled = this.lblReceiveDesc.Enabled = this.txtReceiveDesc.Enabled = this.lblBank.Enabled = true;
                    break;
            }
        }
        private void txtTaxPercent_TextChanged(object sender, EventArgs e)
        {
            // Tax is a percent of gross minus discount. Example: (70000 - 5000) × 10 / 100 = 6500,
            // which is written to txtTax, and its handler refreshes the total.
            this.txtTax.Text = (((_sumTotalPrice - txtDiscount.GetValue()) * txtTaxPercent.GetValue()) / 100).ToString();
        }
        private void txtTax_TextChanged(object sender, EventArgs e)
        {
            UpdateTotal();
        }
        private void txtDiscountPercent_TextChanged(object sender, EventArgs e)
        {
            // Discount is a percent of gross. Example: 70000 × 5 / 100 = 3500, written to
            // txtDiscount. Tax is recomputed only when the tax percent itself changes.
            this.txtDiscount.Text = ((_sumTotalPrice * txtDiscountPercent.GetValue()) / 100).ToString();
        }
        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            UpdateTotal();
        }

        /// <summary>
        /// Runs for every close, including SaveAndClose and the early close in Load, where Type is
        /// null.
        /// </summary>
        private void FactorAddForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CanClose())
                e.Cancel = true;
        }


        // factor game

        private void tsbAddGame_Click(object sender, EventArgs e)
        {
            // ID 0 asks the dialog for a new game line on this factor; the list reloads only when
            // it returns OK.
            if (new FactorGameAddForm(0, _ID, 0).ShowDialog() == DialogResult.OK)
                LoadFactorGame();
        }
        private void tsbEditGame_Click(object sender, EventArgs e)
        {
            // Also wired to the list's double-click. Both OK and Yes from the dialog reload the
            // games.
            DialogResult result = new FactorGameAddForm((int)this.lvGames.SelectedItems[0].Tag, _ID, 0).ShowDialog();
            if (result == DialogResult.OK || result == DialogResult.Yes)
                LoadFactorGame();
        }
        private void tsbDeleteGame_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("آیا از حذف بازی مورد نظر اطمینان دارید؟", "اخطار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                // The game is looked up in _FactorGame by the ID kept in the selected row's Tag,
                // so it matches the row whatever column the list is sorted by.
                FactorGame fg = _FactorGame.First(w => w.ID == (int)this.lvGames.SelectedItems[0].Tag);
                // The game's own ID is passed as well as the line ID, and the game panel is told
                // about the deleted game below.
                FactorGame.Delete(fg.ID, fg.GameInfo.ID);

                LoadFactorGame();
                GamePanelForm.RefreshTable(fg.GameInfo.ID, ActionType.GameDelete);
            }
            // Disabled after the dialog whatever the answer, because a reload clears the selection
            // without raising a new change.
            this.tsbEditGame.Enabled = this.tsbDeleteGame.Enabled = false;
        }
        private void lvGames_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The comparer is created on the first header click; later clicks only pass it the new
            // column.
            if (this.lvGames.ListViewItemSorter == null)
                this.lvGames.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)this.lvGames.ListViewItemSorter).UpdateComparer(e.Column);

            this.lvGames.Sort();
        }
        private void lvGames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvGames.SelectedItems.Count > 0)
            {
                this.tsbDeleteGame.Enabled = this.tsbEditGame.Enabled = true;
            }
            else
            {
                this.tsbDeleteGame.Enabled = this.tsbEditGame.Enabled = false;
            }
        }

        // factor product

        private void tsbAddProduct_Click(object sender, EventArgs e)
        {
            // Same pattern as games: ID 0 adds a line to this factor, and only OK reloads.
            if (new FactorProductAddForm(0, _ID).ShowDialog() == DialogResult.OK)
                LoadFactorProduct();
        }
        private void tsbEditProduct_Click(object sender, EventArgs e)
        {
            if (new FactorProductAddForm((int)this.lvProducts.SelectedItems[0].Tag, _ID).ShowDialog() == DialogResult.OK)
                LoadFactorProduct();
        }
        private void tsbDeleteProduct_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("آیا از حذف اجناس مورد نظر اطمینان دارید؟", "اخطار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                // Deletes by the line ID kept in the selected row's Tag.
                FactorProduct.Delete((int)this.lvProducts.SelectedItems[0].Tag);
                this.LoadFactorProduct();
            }
            this.tsbEditProduct.Enabled = this.tsbDeleteProduct.Enabled = false;
        }
        private void lvProducts_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (this.lvProducts.ListViewItemSorter == null)
                this.lvProducts.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)this.lvProducts.ListViewItemSorter).UpdateComparer(e.Column);

            this.lvProducts.Sort();
        }
        private void lvProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvProducts.SelectedItems.Count > 0)
            {
                this.tsbDeleteProduct.Enabled = this.tsbEditProduct.Enabled = true;
            }
            else
            {
                this.tsbDeleteProduct.Enabled = this.tsbEditProduct.Enabled = false;
            }
        }

        // factor service

        private void tsbAddService_Click(object sender, EventArgs e)
        {
            // Same add, edit and delete pattern as products, for service lines.
            if (new FactorServiceAddForm(0, _ID).ShowDialog() == DialogResult.OK)
                LoadFactorService();
        }
        private void tsbEditService_Click(object sender, EventArgs e)
        {
            if (new FactorServiceAddForm((int)this.lvServices.SelectedItems[0].Tag, _ID).ShowDialog() == DialogResult.OK)
                LoadFactorService();
        }
        private void tsbDeleteService_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("آیا از حذف خدمات مورد نظر اطمینان دارید؟", "اخطار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                FactorService.Delete((int)this.lvServices.SelectedItems[0].Tag);
                LoadFactorService();
            }
            this.tsbEditService.Enabled = this.tsbDeleteService.Enabled = false;
        }
        private void lvServices_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (this.lvServices.ListViewItemSorter == null)
                this.lvServices.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)this.lvServices.ListViewItemSorter).UpdateComparer(e.Column);

            this.lvServices.Sort();
        }
        private void lvServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvServices.SelectedItems.Count > 0)
            {
                this.tsbDeleteService.Enabled = this.tsbEditService.Enabled = true;
            }
            else
            {
                this.tsbDeleteService.Enabled = this.tsbEditService.Enabled = false;
            }
        }

        private void cmbPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons need a selected person, since they index _People with SelectedIndex.
            this.btnEditPerson.Enabled = false;
            this.btnPersonInfo.Enabled = false;

            if (this.cmbPerson.SelectedIndex >= 0)
            {
                this.btnEditPerson.Enabled = true;
                this.btnPersonInfo.Enabled = true;
            }
        }
        private void btnAddPerson_Click(object sender, EventArgs e)
        {
            if (new PersonAddForm(0, "").ShowDialog() == DialogResult.OK)
            {
                // Takes the most recent person from storage and appends it to the list and the
                // combo at the same position, which keeps the indices parallel; the new person is
                // then selected.
                Person person = Person.GetLast();
                _People.Add(person);
                this.cmbPerson.Items.Add(person.Name);
                this.cmbPerson.SelectedIndex = _People.Count - 1;
            }
        }
        private void btnEditPerson_Click(object sender, EventArgs e)
        {
            int id = _People[this.cmbPerson.SelectedIndex].ID;
            if (new PersonAddForm(id, "").ShowDialog() == DialogResult.OK)
            {
                Person p = Person.Get(id);
                // Replaces the entry in place and refills the combo from the list so the shown
                // name matches.
                _People[this.cmbPerson.SelectedIndex] = p;
                ControlUtils.FillPersonCombo(ref this.cmbPerson, _People);
            }
        }

        private void btnPos1_Click(object sender, EventArgs e)
        {
            var tipLocation = new System.Drawing.Point(this.btnPos1.Width / 2, this.btnPos1.Height / 2);
            this.easyToolTip.Show("لطفا منتظر بمانید", this.btnPos1, tipLocation, 5000);
            // The button is disabled until the device reports, and the amount sent is the
            // displayed net total.
            this.btnPos1.Enabled = false;
            // A copy of the configured device gets the result handler, so the entry in _Pos gains
            // no subscribers.
            Pos payDevice = Pos.CreateCopy(_Pos[0]);
            payDevice.ResultReceived += POS_ResultReceived;
            payDevice.PosSend(txtTotal.GetValue());
        }
        private void POS_ResultReceived(string result)
        {
            Constant.PosResultReceived(this, easyToolTip, result, btnPos1);
            // Shows the device result on the form, then re-enables the first POS button.
            Constant.EnableControl(btnPos1, true);
        }

        private void btnPos2_Click(object sender, EventArgs e)
        {
            var tipLocation = new System.Drawing.Point(this.btnPos2.Width / 2, this.btnPos2.Height / 2);
            this.easyToolTip.Show("لطفا منتظر بمانید", this.btnPos2, tipLocation, 5000);
            this.btnPos2.Enabled = false;
            // The second configured device; its button is visible only when at least two devices
            // exist.
            Pos payDevice = Pos.CreateCopy(_Pos[1]);
            payDevice.ResultReceived += POS_ResultReceived2;
            payDevice.PosSend(txtTotal.GetValue());
        }
        private void POS_ResultReceived2(string result)
        {
            Constant.PosResultReceived(this, easyToolTip, result, btnPos1);
            Constant.EnableControl(btnPos2, true);
        }

        private void btnPersonInfo_Click(object sender, EventArgs e)
        {
            // The button is only enabled with a selection, but the check also guards a direct
            // call.
            if (this.cmbPerson.SelectedIndex < 0)
            {
                MessageBoxFa.Show("لطفا شخص حسابدار را انتخاب کنید.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            new ShowPersonForm(_People[this.cmbPerson.SelectedIndex].ID).ShowDialog();
        }


        // designer

        protected override void Dispose(bool disposing)
        {
            // components holds the validator and the plain tooltip, created with this container.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, it wires events. Each list's double-click goes to its edit handler. The
        /// bank and receipt-description controls start disabled, matching the first pay type.
        /// txtTotal is read-only. btnOK and btnCancel are the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorAddForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.validator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.txtDiscount = new ValdaLor.Controls.NumericTextBox();
            this.txtTax = new ValdaLor.Controls.NumericTextBox();
            this.dtpDate = new ValdaLor.EasyDateTime();
            this.cmbPerson = new ValdaLor.Controls.EasyMultiColumnComboBox();
            this.grpFactor = new System.Windows.Forms.GroupBox();
            this.btnPersonInfo = new System.Windows.Forms.Button();
            this.btnEditPerson = new System.Windows.Forms.Button();
            this.btnAddPerson = new System.Windows.Forms.Button();
            this.lblTotalCurrency = new ValdaLor.Controls.CurrencyLabel();
            this.lblDiscountCurrency = new ValdaLor.Controls.CurrencyLabel();
            this.lblTaxCurrency = new ValdaLor.Controls.CurrencyLabel();
            this.grpProducts = new System.Windows.Forms.GroupBox();
            this.tsProducts = new System.Windows.Forms.ToolStrip();
            this.tsbAddProduct = new System.Windows.Forms.ToolStripButton();
            this.tsbEditProduct = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteProduct = new System.Windows.Forms.ToolStripButton();
            this.lvProducts = new System.Windows.Forms.ListView();
            this.colProductName = new System.Windows.Forms.ColumnHeader();
            this.colProductCount = new System.Windows.Forms.ColumnHeader();
            this.colProductUnitPrice = new System.Windows.Forms.ColumnHeader();
            this.colProductPrice = new System.Windows.Forms.ColumnHeader();
            this.grpServices = new System.Windows.Forms.GroupBox();
            this.tsServices = new System.Windows.Forms.ToolStrip();
            this.tsbAddService = new System.Windows.Forms.ToolStripButton();
            this.tsbEditService = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteService = new System.Windows.Forms.ToolStripButton();
            this.lvServices = new System.Windows.Forms.ListView();
            this.colServiceName = new System.Windows.Forms.ColumnHeader();
            this.colServiceCount = new System.Windows.Forms.ColumnHeader();
            this.colServiceUnitPrice = new System.Windows.Forms.ColumnHeader();
            this.colServicePrice = new System.Windows.Forms.ColumnHeader();
            this.grpGames = new System.Windows.Forms.GroupBox();
            this.tsGames = new System.Windows.Forms.ToolStrip();
            this.tsbAddGame = new System.Windows.Forms.ToolStripButton();
            this.tsbEditGame = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteGame = new System.Windows.Forms.ToolStripButton();
            this.lvGames = new System.Windows.Forms.ListView();
            this.colGameName = new System.Windows.Forms.ColumnHeader();
            this.colGameTitle = new System.Windows.Forms.ColumnHeader();
            this.colComputeType = new System.Windows.Forms.ColumnHeader();
            this.colPlayerCount = new System.Windows.Forms.ColumnHeader();
            this.colStartTime = new System.Windows.Forms.ColumnHeader();
            this.colEndTime = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colGamePrice = new System.Windows.Forms.ColumnHeader();
            this.colGameEmpty = new System.Windows.Forms.ColumnHeader();
            this.txtTotal = new ValdaLor.Controls.NumericTextBox();
            this.txtDiscountPercent = new ValdaLor.Controls.NumericTextBox();
            this.txtTaxPercent = new ValdaLor.Controls.NumericTextBox();
            this.lblDiscountPercent = new System.Windows.Forms.Label();
            this.lblTaxPercent = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtReceiveDesc = new System.Windows.Forms.TextBox();
            this.lblReceiveDesc = new System.Windows.Forms.Label();
            this.cmbPayType = new System.Windows.Forms.ComboBox();
            this.lblPayType = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblPerson = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnDefaultPay = new System.Windows.Forms.Button();
            this.btnPos1 = new System.Windows.Forms.Button();
            this.easyToolTip = new ValdaLor.Controls.EasyToolTip();
            this.btnPos2 = new System.Windows.Forms.Button();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpFactor.SuspendLayout();
            this.grpProducts.SuspendLayout();
            this.tsProducts.SuspendLayout();
            this.grpServices.SuspendLayout();
            this.tsServices.SuspendLayout();
            this.grpGames.SuspendLayout();
            this.tsGames.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(635, 520);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(716, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // validator
            // 
            this.validator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validator_ValidatePro);
            // 
            // cmbBank
            // 
            this.cmbBank.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank.Enabled = false;
            this.cmbBank.FormattingEnabled = true;
            this.cmbBank.Location = new System.Drawing.Point(321, 422);
            this.cmbBank.Name = "cmbBank";
            this.validator.SetRequired(this.cmbBank, true);
            this.cmbBank.Size = new System.Drawing.Size(121, 21);
            this.cmbBank.TabIndex = 29;
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(561, 313);
            this.txtNumber.MaxLength = 255;
            this.txtNumber.Name = "txtNumber";
            this.validator.SetRequired(this.txtNumber, true);
            this.txtNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNumber.Size = new System.Drawing.Size(121, 21);
            this.txtNumber.TabIndex = 4;
            // 
            // txtDiscount
            // 
            this.txtDiscount.AcceptNegative = false;
            this.txtDiscount.HasDecimal = false;
            this.txtDiscount.Location = new System.Drawing.Point(561, 340);
            this.txtDiscount.MaxLength = 17;
            this.txtDiscount.Name = "txtDiscount";
            this.validator.SetRequired(this.txtDiscount, true);
            this.txtDiscount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDiscount.Size = new System.Drawing.Size(66, 21);
            this.txtDiscount.TabIndex = 14;
            this.txtDiscount.Text = "0";
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtDiscount_TextChanged);
            // 
            // txtTax
            // 
            this.txtTax.AcceptNegative = false;
            this.txtTax.HasDecimal = false;
            this.txtTax.Location = new System.Drawing.Point(321, 340);
            this.txtTax.MaxLength = 17;
            this.txtTax.Name = "txtTax";
            this.validator.SetRequired(this.txtTax, true);
            this.txtTax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTax.Size = new System.Drawing.Size(67, 21);
            this.txtTax.TabIndex = 19;
            this.txtTax.Text = "0";
            this.txtTax.TextChanged += new System.EventHandler(this.txtTax_TextChanged);
            // 
            // dtpDate
            // 
            this.dtpDate.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtpDate.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dtpDate.Location = new System.Drawing.Point(67, 313);
            this.dtpDate.Name = "dtpDate";
            this.validator.SetRequired(this.dtpDate, true);
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.Size = new System.Drawing.Size(121, 22);
            this.dtpDate.TabIndex = 10;
            this.dtpDate.UsePersianFormat = true;
            // 
            // cmbPerson
            // 
            this.cmbPerson.ColumnWidth = null;
            this.cmbPerson.DataSource = null;
            this.cmbPerson.DisplayColumnNo = 1;
            this.cmbPerson.FormattingEnabled = true;
            this.cmbPerson.GridLine = ValdaLor.Controls.GridLines.Both;
            this.cmbPerson.HighlightMatches = false;
            this.cmbPerson.Location = new System.Drawing.Point(321, 311);
            this.cmbPerson.MaxDropDownHeight = 200;
            this.cmbPerson.Name = "cmbPerson";
            this.validator.SetRequired(this.cmbPerson, true);
            this.cmbPerson.SelectedItem = null;
            this.cmbPerson.ShowHeader = true;
            this.cmbPerson.Size = new System.Drawing.Size(121, 22);
            this.cmbPerson.SourceDataHeader = null;
            this.cmbPerson.SourceDataString = null;
            this.cmbPerson.TabIndex = 6;
            this.cmbPerson.ValueColumnNo = 0;
            this.cmbPerson.SelectedIndexChanged += new System.EventHandler(this.cmbPerson_SelectedIndexChanged);
            // 
            // grpFactor
            // 
            this.grpFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFactor.Controls.Add(this.btnPersonInfo);
            this.grpFactor.Controls.Add(this.cmbPerson);
            this.grpFactor.Controls.Add(this.dtpDate);
            this.grpFactor.Controls.Add(this.btnEditPerson);
            this.grpFactor.Controls.Add(this.btnAddPerson);
            this.grpFactor.Controls.Add(this.lblTotalCurrency);
            this.grpFactor.Controls.Add(this.lblDiscountCurrency);
            this.grpFactor.Controls.Add(this.lblTaxCurrency);
            this.grpFactor.Controls.Add(this.grpProducts);
            this.grpFactor.Controls.Add(this.grpServices);
            this.grpFactor.Controls.Add(this.grpGames);
            this.grpFactor.Controls.Add(this.txtTotal);
            this.grpFactor.Controls.Add(this.txtTax);
            this.grpFactor.Controls.Add(this.txtDiscountPercent);
            this.grpFactor.Controls.Add(this.txtTaxPercent);
            this.grpFactor.Controls.Add(this.txtDiscount);
            this.grpFactor.Controls.Add(this.lblDiscountPercent);
            this.grpFactor.Controls.Add(this.lblTaxPercent);
            this.grpFactor.Controls.Add(this.txtNumber);
            this.grpFactor.Controls.Add(this.lblNumber);
            this.grpFactor.Controls.Add(this.txtReceiveDesc);
            this.grpFactor.Controls.Add(this.lblReceiveDesc);
            this.grpFactor.Controls.Add(this.cmbBank);
            this.grpFactor.Controls.Add(this.cmbPayType);
            this.grpFactor.Controls.Add(this.lblPayType);
            this.grpFactor.Controls.Add(this.lblBank);
            this.grpFactor.Controls.Add(this.lblTax);
            this.grpFactor.Controls.Add(this.txtDesc);
            this.grpFactor.Controls.Add(this.lblDesc);
            this.grpFactor.Controls.Add(this.lblPerson);
            this.grpFactor.Controls.Add(this.lblDate);
            this.grpFactor.Controls.Add(this.lblDiscount);
            this.grpFactor.Controls.Add(this.lblTotal);
            this.grpFactor.Location = new System.Drawing.Point(12, 12);
            this.grpFactor.Name = "grpFactor";
            this.grpFactor.Size = new System.Drawing.Size(779, 502);
            this.grpFactor.TabIndex = 0;
            this.grpFactor.TabStop = false;
            // 
            // btnPersonInfo
            // 
            this.btnPersonInfo.Enabled = false;
            this.btnPersonInfo.Image = global::EasyGameClub.Properties.Resources.InfoBlue_13;
            this.btnPersonInfo.Location = new System.Drawing.Point(238, 311);
            this.btnPersonInfo.Name = "btnPersonInfo";
            this.btnPersonInfo.Size = new System.Drawing.Size(21, 21);
            this.btnPersonInfo.TabIndex = 40;
            this.btnPersonInfo.UseVisualStyleBackColor = true;
            this.btnPersonInfo.Click += new System.EventHandler(this.btnPersonInfo_Click);
            // 
            // btnEditPerson
            // 
            this.btnEditPerson.Enabled = false;
            this.btnEditPerson.Image = global::EasyGameClub.Properties.Resources.Edit_13;
            this.btnEditPerson.Location = new System.Drawing.Point(265, 311);
            this.btnEditPerson.Name = "btnEditPerson";
            this.btnEditPerson.Size = new System.Drawing.Size(21, 21);
            this.btnEditPerson.TabIndex = 8;
            this.btnEditPerson.UseVisualStyleBackColor = true;
            this.btnEditPerson.Click += new System.EventHandler(this.btnEditPerson_Click);
            // 
            // btnAddPerson
            // 
            this.btnAddPerson.Image = global::EasyGameClub.Properties.Resources.Add_13;
            this.btnAddPerson.Location = new System.Drawing.Point(292, 311);
            this.btnAddPerson.Name = "btnAddPerson";
            this.btnAddPerson.Size = new System.Drawing.Size(21, 21);
            this.btnAddPerson.TabIndex = 7;
            this.btnAddPerson.UseVisualStyleBackColor = true;
            this.btnAddPerson.Click += new System.EventHandler(this.btnAddPerson_Click);
            // 
            // lblTotalCurrency
            // 
            this.lblTotalCurrency.Location = new System.Drawing.Point(6, 343);
            this.lblTotalCurrency.Name = "lblTotalCurrency";
            this.lblTotalCurrency.Size = new System.Drawing.Size(55, 13);
            this.lblTotalCurrency.TabIndex = 23;
            // 
            // lblDiscountCurrency
            // 
            this.lblDiscountCurrency.Location = new System.Drawing.Point(500, 343);
            this.lblDiscountCurrency.Name = "lblDiscountCurrency";
            this.lblDiscountCurrency.Size = new System.Drawing.Size(55, 13);
            this.lblDiscountCurrency.TabIndex = 15;
            // 
            // lblTaxCurrency
            // 
            this.lblTaxCurrency.Location = new System.Drawing.Point(260, 343);
            this.lblTaxCurrency.Name = "lblTaxCurrency";
            this.lblTaxCurrency.Size = new System.Drawing.Size(55, 13);
            this.lblTaxCurrency.TabIndex = 20;
            // 
            // grpProducts
            // 
            this.grpProducts.Controls.Add(this.tsProducts);
            this.grpProducts.Controls.Add(this.lvProducts);
            this.grpProducts.Location = new System.Drawing.Point(389, 157);
            this.grpProducts.Name = "grpProducts";
            this.grpProducts.Size = new System.Drawing.Size(383, 150);
            this.grpProducts.TabIndex = 1;
            this.grpProducts.TabStop = false;
            // 
            // tsProducts
            // 
            this.tsProducts.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddProduct,
            this.tsbEditProduct,
            this.tsbDeleteProduct});
            this.tsProducts.Location = new System.Drawing.Point(3, 17);
            this.tsProducts.Name = "tsProducts";
            this.tsProducts.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsProducts.Size = new System.Drawing.Size(377, 27);
            this.tsProducts.TabIndex = 0;
            // 
            // tsbAddProduct
            // 
            this.tsbAddProduct.AutoSize = false;
            this.tsbAddProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddProduct.Image = global::EasyGameClub.Properties.Resources.Add_16;
            this.tsbAddProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAddProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddProduct.Name = "tsbAddProduct";
            this.tsbAddProduct.Size = new System.Drawing.Size(24, 24);
            this.tsbAddProduct.Click += new System.EventHandler(this.tsbAddProduct_Click);
            // 
            // tsbEditProduct
            // 
            this.tsbEditProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEditProduct.Enabled = false;
            this.tsbEditProduct.Image = global::EasyGameClub.Properties.Resources.Edit_16;
            this.tsbEditProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEditProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditProduct.Name = "tsbEditProduct";
            this.tsbEditProduct.Size = new System.Drawing.Size(23, 24);
            this.tsbEditProduct.Click += new System.EventHandler(this.tsbEditProduct_Click);
            // 
            // tsbDeleteProduct
            // 
            this.tsbDeleteProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteProduct.Enabled = false;
            this.tsbDeleteProduct.Image = global::EasyGameClub.Properties.Resources.Delete_16;
            this.tsbDeleteProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDeleteProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteProduct.Name = "tsbDeleteProduct";
            this.tsbDeleteProduct.Size = new System.Drawing.Size(23, 24);
            this.tsbDeleteProduct.Click += new System.EventHandler(this.tsbDeleteProduct_Click);
            // 
            // lvProducts
            // 
            this.lvProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProductName,
            this.colProductCount,
            this.colProductUnitPrice,
            this.colProductPrice});
            this.lvProducts.FullRowSelect = true;
            this.lvProducts.GridLines = true;
            this.lvProducts.HideSelection = false;
            this.lvProducts.Location = new System.Drawing.Point(3, 47);
            this.lvProducts.MultiSelect = false;
            this.lvProducts.Name = "lvProducts";
            this.lvProducts.RightToLeftLayout = true;
            this.lvProducts.Size = new System.Drawing.Size(377, 99);
            this.lvProducts.TabIndex = 1;
            this.lvProducts.UseCompatibleStateImageBehavior = false;
            this.lvProducts.View = System.Windows.Forms.View.Details;
            this.lvProducts.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvProducts_ColumnClick);
            this.lvProducts.SelectedIndexChanged += new System.EventHandler(this.lvProducts_SelectedIndexChanged);
            this.lvProducts.DoubleClick += new System.EventHandler(this.tsbEditProduct_Click);
            // 
            // colProductName
            // 
            this.colProductName.Width = 110;
            // 
            // colProductCount
            // 
            this.colProductCount.Width = 70;
            // 
            // colProductUnitPrice
            // 
            this.colProductUnitPrice.Width = 100;
            // 
            // colProductPrice
            // 
            this.colProductPrice.Width = 90;
            // 
            // grpServices
            // 
            this.grpServices.Controls.Add(this.tsServices);
            this.grpServices.Controls.Add(this.lvServices);
            this.grpServices.Location = new System.Drawing.Point(6, 157);
            this.grpServices.Name = "grpServices";
            this.grpServices.Size = new System.Drawing.Size(380, 150);
            this.grpServices.TabIndex = 2;
            this.grpServices.TabStop = false;
            // 
            // tsServices
            // 
            this.tsServices.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsServices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddService,
            this.tsbEditService,
            this.tsbDeleteService});
            this.tsServices.Location = new System.Drawing.Point(3, 17);
            this.tsServices.Name = "tsServices";
            this.tsServices.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsServices.Size = new System.Drawing.Size(374, 27);
            this.tsServices.TabIndex = 0;
            // 
            // tsbAddService
            // 
            this.tsbAddService.AutoSize = false;
            this.tsbAddService.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddService.Image = global::EasyGameClub.Properties.Resources.Add_16;
            this.tsbAddService.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAddService.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddService.Name = "tsbAddService";
            this.tsbAddService.Size = new System.Drawing.Size(24, 24);
            this.tsbAddService.Click += new System.EventHandler(this.tsbAddService_Click);
            // 
            // tsbEditService
            // 
            this.tsbEditService.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEditService.Enabled = false;
            this.tsbEditService.Image = global::EasyGameClub.Properties.Resources.Edit_16;
            this.tsbEditService.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEditService.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditService.Name = "tsbEditService";
            this.tsbEditService.Size = new System.Drawing.Size(23, 24);
            this.tsbEditService.Click += new System.EventHandler(this.tsbEditService_Click);
            // 
            // tsbDeleteService
            // 
            this.tsbDeleteService.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteService.Enabled = false;
            this.tsbDeleteService.Image = global::EasyGameClub.Properties.Resources.Delete_16;
            this.tsbDeleteService.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDeleteService.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteService.Name = "tsbDeleteService";
            this.tsbDeleteService.Size = new System.Drawing.Size(23, 24);
            this.tsbDeleteService.Click += new System.EventHandler(this.tsbDeleteService_Click);
            // 
            // lvServices
            // 
            this.lvServices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colServiceName,
            this.colServiceCount,
            this.colServiceUnitPrice,
            this.colServicePrice});
            this.lvServices.FullRowSelect = true;
            this.lvServices.GridLines = true;
            this.lvServices.HideSelection = false;
            this.lvServices.Location = new System.Drawing.Point(3, 47);
            this.lvServices.MultiSelect = false;
            this.lvServices.Name = "lvServices";
            this.lvServices.RightToLeftLayout = true;
            this.lvServices.Size = new System.Drawing.Size(374, 99);
            this.lvServices.TabIndex = 1;
            this.lvServices.UseCompatibleStateImageBehavior = false;
            this.lvServices.View = System.Windows.Forms.View.Details;
            this.lvServices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvServices_ColumnClick);
            this.lvServices.SelectedIndexChanged += new System.EventHandler(this.lvServices_SelectedIndexChanged);
            this.lvServices.DoubleClick += new System.EventHandler(this.tsbEditService_Click);
            // 
            // colServiceName
            // 
            this.colServiceName.Width = 110;
            // 
            // colServiceCount
            // 
            this.colServiceCount.Width = 70;
            // 
            // colServiceUnitPrice
            // 
            this.colServiceUnitPrice.Width = 100;
            // 
            // colServicePrice
            // 
            this.colServicePrice.Width = 90;
            // 
            // grpGames
            // 
            this.grpGames.Controls.Add(this.tsGames);
            this.grpGames.Controls.Add(this.lvGames);
            this.grpGames.Location = new System.Drawing.Point(6, 20);
            this.grpGames.Name = "grpGames";
            this.grpGames.Size = new System.Drawing.Size(766, 131);
            this.grpGames.TabIndex = 0;
            this.grpGames.TabStop = false;
            // 
            // tsGames
            // 
            this.tsGames.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsGames.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddGame,
            this.tsbEditGame,
            this.tsbDeleteGame});
            this.tsGames.Location = new System.Drawing.Point(3, 17);
            this.tsGames.Name = "tsGames";
            this.tsGames.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsGames.Size = new System.Drawing.Size(760, 27);
            this.tsGames.TabIndex = 0;
            // 
            // tsbAddGame
            // 
            this.tsbAddGame.AutoSize = false;
            this.tsbAddGame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddGame.Image = global::EasyGameClub.Properties.Resources.Add_16;
            this.tsbAddGame.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAddGame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddGame.Name = "tsbAddGame";
            this.tsbAddGame.Size = new System.Drawing.Size(24, 24);
            this.tsbAddGame.Click += new System.EventHandler(this.tsbAddGame_Click);
            // 
            // tsbEditGame
            // 
            this.tsbEditGame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEditGame.Enabled = false;
            this.tsbEditGame.Image = global::EasyGameClub.Properties.Resources.Edit_16;
            this.tsbEditGame.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEditGame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditGame.Name = "tsbEditGame";
            this.tsbEditGame.Size = new System.Drawing.Size(23, 24);
            this.tsbEditGame.Click += new System.EventHandler(this.tsbEditGame_Click);
            // 
            // tsbDeleteGame
            // 
            this.tsbDeleteGame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteGame.Enabled = false;
            this.tsbDeleteGame.Image = global::EasyGameClub.Properties.Resources.Delete_16;
            this.tsbDeleteGame.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDeleteGame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteGame.Name = "tsbDeleteGame";
            this.tsbDeleteGame.Size = new System.Drawing.Size(23, 24);
            this.tsbDeleteGame.Click += new System.EventHandler(this.tsbDeleteGame_Click);
            // 
            // lvGames
            // 
            this.lvGames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvGames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGameName,
            this.colGameTitle,
            this.colComputeType,
            this.colPlayerCount,
            this.colStartTime,
            this.colEndTime,
            this.colTime,
            this.colGamePrice,
            this.colGameEmpty});
            this.lvGames.FullRowSelect = true;
            this.lvGames.GridLines = true;
            this.lvGames.HideSelection = false;
            this.lvGames.Location = new System.Drawing.Point(3, 47);
            this.lvGames.MultiSelect = false;
            this.lvGames.Name = "lvGames";
            this.lvGames.RightToLeftLayout = true;
            this.lvGames.Size = new System.Drawing.Size(760, 80);
            this.lvGames.TabIndex = 1;
            this.lvGames.UseCompatibleStateImageBehavior = false;
            this.lvGames.View = System.Windows.Forms.View.Details;
            this.lvGames.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGames_ColumnClick);
            this.lvGames.SelectedIndexChanged += new System.EventHandler(this.lvGames_SelectedIndexChanged);
            this.lvGames.DoubleClick += new System.EventHandler(this.tsbEditGame_Click);
            // 
            // colGameTitle
            // 
            this.colGameTitle.Width = 100;
            // 
            // colComputeType
            // 
            this.colComputeType.Width = 80;
            // 
            // colPlayerCount
            // 
            this.colPlayerCount.Width = 70;
            // 
            // colStartTime
            // 
            this.colStartTime.Width = 70;
            // 
            // colEndTime
            // 
            this.colEndTime.Width = 70;
            // 
            // colTime
            // 
            this.colTime.Width = 95;
            // 
            // colGamePrice
            // 
            this.colGamePrice.Width = 100;
            // 
            // colGameEmpty
            // 
            this.colGameEmpty.Text = "";
            this.colGameEmpty.Width = 0;
            // 
            // txtTotal
            // 
            this.txtTotal.AcceptNegative = false;
            this.txtTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtTotal.HasDecimal = false;
            this.txtTotal.Location = new System.Drawing.Point(67, 340);
            this.txtTotal.MaxLength = 17;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTotal.Size = new System.Drawing.Size(121, 21);
            this.txtTotal.TabIndex = 22;
            this.txtTotal.Text = "0";
            // 
            // txtDiscountPercent
            // 
            this.txtDiscountPercent.AcceptNegative = false;
            this.txtDiscountPercent.HasDecimal = true;
            this.txtDiscountPercent.Location = new System.Drawing.Point(657, 340);
            this.txtDiscountPercent.MaxLength = 17;
            this.txtDiscountPercent.Name = "txtDiscountPercent";
            this.txtDiscountPercent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDiscountPercent.Size = new System.Drawing.Size(25, 21);
            this.txtDiscountPercent.TabIndex = 12;
            this.txtDiscountPercent.Text = "0";
            this.txtDiscountPercent.TextChanged += new System.EventHandler(this.txtDiscountPercent_TextChanged);
            // 
            // txtTaxPercent
            // 
            this.txtTaxPercent.AcceptNegative = false;
            this.txtTaxPercent.HasDecimal = true;
            this.txtTaxPercent.Location = new System.Drawing.Point(417, 340);
            this.txtTaxPercent.MaxLength = 17;
            this.txtTaxPercent.Name = "txtTaxPercent";
            this.txtTaxPercent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTaxPercent.Size = new System.Drawing.Size(25, 21);
            this.txtTaxPercent.TabIndex = 17;
            this.txtTaxPercent.Text = "0";
            this.txtTaxPercent.TextChanged += new System.EventHandler(this.txtTaxPercent_TextChanged);
            // 
            // lblDiscountPercent
            // 
            this.lblDiscountPercent.AutoSize = true;
            this.lblDiscountPercent.Location = new System.Drawing.Point(633, 343);
            this.lblDiscountPercent.Name = "lblDiscountPercent";
            this.lblDiscountPercent.Size = new System.Drawing.Size(18, 13);
            this.lblDiscountPercent.TabIndex = 13;
            // 
            // lblTaxPercent
            // 
            this.lblTaxPercent.AutoSize = true;
            this.lblTaxPercent.Location = new System.Drawing.Point(394, 343);
            this.lblTaxPercent.Name = "lblTaxPercent";
            this.lblTaxPercent.Size = new System.Drawing.Size(18, 13);
            this.lblTaxPercent.TabIndex = 18;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(688, 316);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(70, 13);
            this.lblNumber.TabIndex = 3;
            // 
            // txtReceiveDesc
            // 
            this.txtReceiveDesc.AcceptsReturn = true;
            this.txtReceiveDesc.Enabled = false;
            this.txtReceiveDesc.Location = new System.Drawing.Point(67, 449);
            this.txtReceiveDesc.Multiline = true;
            this.txtReceiveDesc.Name = "txtReceiveDesc";
            this.txtReceiveDesc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReceiveDesc.Size = new System.Drawing.Size(615, 42);
            this.txtReceiveDesc.TabIndex = 31;
            // 
            // lblReceiveDesc
            // 
            this.lblReceiveDesc.AutoSize = true;
            this.lblReceiveDesc.Enabled = false;
            this.lblReceiveDesc.Location = new System.Drawing.Point(688, 452);
            this.lblReceiveDesc.Name = "lblReceiveDesc";
            this.lblReceiveDesc.Size = new System.Drawing.Size(84, 13);
            this.lblReceiveDesc.TabIndex = 30;
            // 
            // cmbPayType
            // 
            this.cmbPayType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayType.FormattingEnabled = true;
            this.cmbPayType.Items.AddRange(new object[] {
            "نقدی",
            "بانکی"});
            this.cmbPayType.Location = new System.Drawing.Point(561, 422);
            this.cmbPayType.Name = "cmbPayType";
            this.cmbPayType.Size = new System.Drawing.Size(121, 21);
            this.cmbPayType.TabIndex = 27;
            this.cmbPayType.SelectedIndexChanged += new System.EventHandler(this.cmbPayType_SelectedIndexChanged);
            // 
            // lblPayType
            // 
            this.lblPayType.AutoSize = true;
            this.lblPayType.Location = new System.Drawing.Point(688, 425);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Size = new System.Drawing.Size(64, 13);
            this.lblPayType.TabIndex = 26;
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.Enabled = false;
            this.lblBank.Location = new System.Drawing.Point(448, 425);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(58, 13);
            this.lblBank.TabIndex = 28;
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(448, 343);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(39, 13);
            this.lblTax.TabIndex = 16;
            // 
            // txtDesc
            // 
            this.txtDesc.AcceptsReturn = true;
            this.txtDesc.Location = new System.Drawing.Point(67, 367);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDesc.Size = new System.Drawing.Size(615, 42);
            this.txtDesc.TabIndex = 25;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(688, 370);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(80, 13);
            this.lblDesc.TabIndex = 24;
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(448, 316);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(55, 13);
            this.lblPerson.TabIndex = 5;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(194, 316);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(32, 13);
            this.lblDate.TabIndex = 9;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(688, 343);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(41, 13);
            this.lblDiscount.TabIndex = 11;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(194, 343);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(60, 13);
            this.lblTotal.TabIndex = 21;
            // 
            // btnDefaultPay
            // 
            this.btnDefaultPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultPay.Location = new System.Drawing.Point(554, 520);
            this.btnDefaultPay.Name = "btnDefaultPay";
            this.btnDefaultPay.Size = new System.Drawing.Size(75, 23);
            this.btnDefaultPay.TabIndex = 1;
            this.btnDefaultPay.UseVisualStyleBackColor = true;
            this.btnDefaultPay.Click += new System.EventHandler(this.btnDefaultPay_Click);
            // 
            // btnPos1
            // 
            this.btnPos1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPos1.Location = new System.Drawing.Point(416, 520);
            this.btnPos1.Name = "btnPos1";
            this.btnPos1.Size = new System.Drawing.Size(132, 23);
            this.btnPos1.TabIndex = 4;
            this.btnPos1.UseVisualStyleBackColor = true;
            this.btnPos1.Click += new System.EventHandler(this.btnPos1_Click);
            // 
            // easyToolTip
            // 
            this.easyToolTip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.easyToolTip.OwnerDraw = true;
            // 
            // btnPos2
            // 
            this.btnPos2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPos2.Location = new System.Drawing.Point(278, 520);
            this.btnPos2.Name = "btnPos2";
            this.btnPos2.Size = new System.Drawing.Size(132, 23);
            this.btnPos2.TabIndex = 5;
            this.btnPos2.UseVisualStyleBackColor = true;
            this.btnPos2.Click += new System.EventHandler(this.btnPos2_Click);
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Location = new System.Drawing.Point(12, 524);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(45, 17);
            this.chkPrint.TabIndex = 6;
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // FactorAddForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(803, 555);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.btnPos2);
            this.Controls.Add(this.btnPos1);
            this.Controls.Add(this.btnDefaultPay);
            this.Controls.Add(this.grpFactor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactorAddForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FactorAddForm_FormClosing);
            this.Load += new System.EventHandler(this.FactorAddForm_Load);
            this.grpFactor.ResumeLayout(false);
            this.grpFactor.PerformLayout();
            this.grpProducts.ResumeLayout(false);
            this.grpProducts.PerformLayout();
            this.tsProducts.ResumeLayout(false);
            this.tsProducts.PerformLayout();
            this.grpServices.ResumeLayout(false);
            this.grpServices.PerformLayout();
            this.tsServices.ResumeLayout(false);
            this.tsServices.PerformLayout();
            this.grpGames.ResumeLayout(false);
            this.grpGames.PerformLayout();
            this.tsGames.ResumeLayout(false);
            this.tsGames.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Marks the number, person, date, bank, discount and tax fields as required, and raises
        /// ValidatePro for the extra checks.
        /// </summary>
        private ValdaLor.Controls.ValidatorExtender validator;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpFactor;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtReceiveDesc;
        private System.Windows.Forms.Label lblReceiveDesc;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.ComboBox cmbPayType;
        private System.Windows.Forms.Label lblPayType;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblTaxPercent;
        private ValdaLor.Controls.NumericTextBox txtDiscount;
        private ValdaLor.Controls.NumericTextBox txtTaxPercent;
        private ValdaLor.Controls.NumericTextBox txtTax;
        /// <summary>
        /// Read-only; filled by UpdateTotal and read as the amount sent to a POS device.
        /// </summary>
        private ValdaLor.Controls.NumericTextBox txtTotal;
        private ValdaLor.Controls.NumericTextBox txtDiscountPercent;
        private System.Windows.Forms.Label lblDiscountPercent;
        private System.Windows.Forms.GroupBox grpGames;
        /// <summary>
        /// Each row's Tag holds the factor-game line ID, which the edit and delete handlers read
        /// back.
        /// </summary>
        private System.Windows.Forms.ListView lvGames;
        private System.Windows.Forms.ColumnHeader colGameName;
        private System.Windows.Forms.ColumnHeader colComputeType;
        private System.Windows.Forms.ColumnHeader colPlayerCount;
        private System.Windows.Forms.ColumnHeader colGamePrice;
        private System.Windows.Forms.ToolStrip tsGames;
        private System.Windows.Forms.ToolStripButton tsbAddGame;
        private System.Windows.Forms.ToolStripButton tsbEditGame;
        private System.Windows.Forms.ToolStripButton tsbDeleteGame;
        private System.Windows.Forms.GroupBox grpProducts;
        private System.Windows.Forms.ToolStrip tsProducts;
        private System.Windows.Forms.ToolStripButton tsbAddProduct;
        private System.Windows.Forms.ToolStripButton tsbEditProduct;
        private System.Windows.Forms.ToolStripButton tsbDeleteProduct;
        private System.Windows.Forms.ListView lvProducts;
        private System.Windows.Forms.ColumnHeader colProductName;
        private System.Windows.Forms.ColumnHeader colProductCount;
        private System.Windows.Forms.ColumnHeader colProductUnitPrice;
        private System.Windows.Forms.ColumnHeader colProductPrice;
        private System.Windows.Forms.GroupBox grpServices;
        private System.Windows.Forms.ToolStrip tsServices;
        private System.Windows.Forms.ToolStripButton tsbAddService;
        private System.Windows.Forms.ToolStripButton tsbEditService;
        private System.Windows.Forms.ToolStripButton tsbDeleteService;
        private System.Windows.Forms.ListView lvServices;
        private System.Windows.Forms.ColumnHeader colServiceName;
        private System.Windows.Forms.ColumnHeader colServiceCount;
        private System.Windows.Forms.ColumnHeader colServiceUnitPrice;
        private System.Windows.Forms.ColumnHeader colServicePrice;
        private System.Windows.Forms.ColumnHeader colGameTitle;
        private System.Windows.Forms.ColumnHeader colStartTime;
        private System.Windows.Forms.ColumnHeader colEndTime;
        private System.Windows.Forms.ColumnHeader colTime;
        private ValdaLor.Controls.CurrencyLabel lblTotalCurrency;
        private ValdaLor.Controls.CurrencyLabel lblDiscountCurrency;
        private ValdaLor.Controls.CurrencyLabel lblTaxCurrency;
        private System.Windows.Forms.Button btnDefaultPay;
        private System.Windows.Forms.ColumnHeader colGameEmpty;
        private System.Windows.Forms.Button btnEditPerson;
        private System.Windows.Forms.Button btnAddPerson;
        private ValdaLor.EasyDateTime dtpDate;
        private System.Windows.Forms.Button btnPos1;
        private ValdaLor.Controls.EasyToolTip easyToolTip;
        /// <summary>
        /// Its rows are filled from _People by ControlUtils.FillPersonCombo, so its index matches
        /// the list.
        /// </summary>
        private ValdaLor.Controls.EasyMultiColumnComboBox cmbPerson;
        private System.Windows.Forms.Button btnPos2;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.Button btnPersonInfo;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
