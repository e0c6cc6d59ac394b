/*
 * Dialog that adds, edits or copies one income. The Load handler fills the type and bank combos
 * from lists kept in fields. It then fills the inputs from the stored income when editing, or from
 * the copy when copying. On save the validator checks each required control first. Only then are
 * the combo indices turned back into list items, and the income is inserted when the id is 0 or
 * updated otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// ثبت و ویرایش درآمد
    /// </summary>
    public partial class IncomeAddForm : LocalForm
    {
        private int _id;
        /// <summary>
        /// Read only when the id is 0; an edit ignores it.
        /// </summary>
        private Income _copy;
        /// <summary>
        /// Combo items are added in list order, so each combo's SelectedIndex also indexes its
        /// list.
        /// </summary>
        private List<IncomeType> _types;
        private List<Bank> _banks;

        /// <summary>
        /// An id of 0 adds a new income; any other id edits that income.
        /// </summary>
        public IncomeAddForm(int id)
        {
            InitializeComponent();
            _id = id;
        }

        /// <summary>
        /// Starts from the values of the given income and saves them as a new one.
        /// </summary>
        public IncomeAddForm(Income copy) : this(0)
        {
            _copy = copy;
        }

        private void IncomeAddForm_Load(object sender, EventArgs e)
        {
            _types = IncomeType.GetList(true);
            cbType.Items.AddRange(_types.ToArray());
            _banks = Bank.GetList();
            cbBank.Items.AddRange(_banks.ToArray());
            dtDate.Value = DateTime.Today;

            Income item = _id != 0 ? Income.Get(_id) : _copy;
            if (item != null)
            {
                // FindIndex gives -1 when the stored type is not in the list, so the combo stays
                // empty and validation asks for a new choice.
                cbType.SelectedIndex = _types.FindIndex(t => t.ID == item.IncomeTypeInfo.ID);
                dtDate.Value = item.Date;
                txtPrice.Text = item.Price.ToString();
                cbBank.SelectedIndex = _banks.FindIndex(b => b.ID == item.BankInfo.ID);
                txtDesc.Text = item.Desc;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!validator.Validate())
                return;
            // The validator has already rejected an empty bank, so the index is at least 0 here.
            Bank bank = _banks[cbBank.SelectedIndex];
            // The cash box (bank 0) is type 1, a bank account type 2, as on a bill's receipt.
            Income item = new Income(_id, "")
            {
                IncomeTypeInfo = _types[cbType.SelectedIndex],
                Date = dtDate.Value.Value,
                Price = txtPrice.GetValue(),
                Type = bank.ID == 0 ? 1 : 2,
                BankInfo = bank,
                Desc = txtDesc.Text
            };
            // A copied income also has id 0, so it is saved as a new row.
            if (_id == 0)
                Income.Insert(item);
            else
                Income.Update(item);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // The handler does its own checks. A failing control gets a message and falls through
            // to be marked invalid, while a passing one returns early; for example, a price of 0
            // gets the above-zero message.
            e.PerformDefault = false;
            if (e.Control == cbType && cbType.SelectedIndex == -1)
                e.ErrorString = "نوع درآمد را انتخاب کنید";
            else if (e.Control == dtDate && dtDate.Value == null)
                e.ErrorString = "تاریخ معتبر نیست";
            else if (e.Control == txtPrice && txtPrice.GetValue() <= 0)
                e.ErrorString = "مبلغ باید بیشتر از صفر باشد";
            else if (e.Control == cbBank && cbBank.SelectedIndex == -1)
                e.ErrorString = "بانک یا صندوق را انتخاب کنید";
            else
                return;
            e.ValidateOK = false;
        }
    }
}
