/*
 * Adds or edits a transfer between two banks. On load, both combos are filled from one bank list,
 * and when a transfer is given its banks are selected and its date, amount and description copied
 * in. Save runs the validator, builds a Transfer from the combo indexes into _banks, inserts it
 * when _id is 0 and updates it otherwise, then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// ثبت و ویرایش انتقال وجه بین حساب ها
    /// </summary>
    public partial class TransferAddForm : LocalForm
    {
        /// <summary>
        /// The transfer's ID only in edit mode; 0 makes btnSave_Click insert.
        /// </summary>
        private int _id;
        private Transfer _item;
        private List<Bank> _banks;

        /// <summary>
        /// A null transfer adds a new one. With edit set, the given transfer is changed; without
        /// it, its values are saved as a new transfer.
        /// </summary>
        public TransferAddForm(Transfer item, bool edit)
        {
            InitializeComponent();
            _item = item;
            _id = edit ? item.ID : 0;
        }

        private void TransferAddForm_Load(object sender, EventArgs e)
        {
            _banks = Bank.GetList();
            // Both combos list the same banks in _banks order, so a SelectedIndex maps straight
            // back into _banks on save.
            cbSource.Items.AddRange(_banks.ToArray());
            cbDestination.Items.AddRange(_banks.ToArray());
            dtDate.Value = DateTime.Today;
            if (_item != null)
            {
                // FindIndex gives -1 for a bank no longer listed, which leaves no selection for
                // the validator to reject.
                cbSource.SelectedIndex = _banks.FindIndex(b => b.ID == _item.SourceBank.ID);
                dtDate.Value = _item.Date;
                txtPrice.Text = _item.Amount.ToString();
                cbDestination.SelectedIndex = _banks.FindIndex(b => b.ID == _item.DestinationBank.ID);
                txtDesc.Text = _item.Desc;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!validator.Validate())
                return;
            Transfer item = new Transfer(_id, "")
            {
                Date = dtDate.Value.Value,
                Amount = txtPrice.GetValue(),
                SourceBank = _banks[cbSource.SelectedIndex],
                DestinationBank = _banks[cbDestination.SelectedIndex],
                Desc = txtDesc.Text
            };
            if (_id == 0)
                Transfer.Insert(item);
            else
                Transfer.Update(item);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Default checks are off, so only these cases decide; an unmatched control returns
            // without setting ValidateOK.
            e.PerformDefault = false;
            // The destination is checked for a selection first, then against the source; equal
            // indexes mean the same bank because both combos share _banks order.
            if (e.Control == cbSource && cbSource.SelectedIndex == -1)
                e.ErrorString = "حساب مبدا را انتخاب کنید";
            else if (e.Control == dtDate && dtDate.Value == null)
                e.ErrorString = "تاریخ معتبر نیست";
            else if (e.Control == txtPrice && txtPrice.GetValue() <= 0)
                e.ErrorString = "مبلغ باید بیشتر از صفر باشد";
            else if (e.Control == cbDestination && cbDestination.SelectedIndex == -1)
                e.ErrorString = "حساب مقصد را انتخاب کنید";
            else if (e.Control == cbDestination && cbDestination.SelectedIndex == cbSource.SelectedIndex)
                e.ErrorString = "حساب مبدا و مقصد نباید یکی باشند";
            else
                return;
            // Reached only after one of the checks set an error message.
            e.ValidateOK = false;
        }
    }
}
