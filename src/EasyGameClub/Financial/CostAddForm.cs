/*
 * Adds or edits one cost in a dialog, with id 0 adding and any other id editing. Load fills the
 * type and bank boxes and shows the edited or copied cost. Save checks the fields through
 * validator_ValidatePro, then inserts or updates a Cost built from them and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// ثبت و ویرایش هزینه
    /// </summary>
    public partial class CostAddForm : LocalForm
    {
        private int _id;
        private Cost _copy;
        /// <summary>
        /// Filled in Load in the same order as their boxes' items, so Save can read an entry
        /// directly by its SelectedIndex.
        /// </summary>
        private List<CostType> _types;
        private List<Bank> _banks;

        /// <summary>
        /// An id of 0 adds a new cost; any other id edits that cost.
        /// </summary>
        public CostAddForm(int id)
        {
            InitializeComponent();
            _id = id;
        }

        /// <summary>
        /// Starts from the values of the given cost and saves them as a new one.
        /// </summary>
        public CostAddForm(Cost copy) : this(0)
        {
            _copy = copy;
        }

        private void CostAddForm_Load(object sender, EventArgs e)
        {
            _types = CostType.GetList(true);
            cbType.Items.AddRange(_types.ToArray());
            _banks = Bank.GetList();
            cbBank.Items.AddRange(_banks.ToArray());
            dtDate.Value = DateTime.Today;

            // With id 0 and no copy, item is null and the form keeps its empty fields with today's
            // date.
            Cost item = _id != 0 ? Cost.Get(_id) : _copy;
            if (item != null)
            {
                // FindIndex gives -1 when the cost's type is not in the list, which leaves the box
                // unselected so the validator asks for a type again.
                cbType.SelectedIndex = _types.FindIndex(t => t.ID == item.CostTypeInfo.ID);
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
            Bank bank = _banks[cbBank.SelectedIndex];
            // The cash box (bank 0) is type 1, a bank account type 2, as on a bill's receipt.
            Cost item = new Cost(_id, "")
            {
                CostTypeInfo = _types[cbType.SelectedIndex],
                Date = dtDate.Value.Value,
                Price = txtPrice.GetValue(),
                Type = bank.ID == 0 ? 1 : 2,
                BankInfo = bank,
                Desc = txtDesc.Text
            };
            // A copied cost also has id 0, so it is saved as a new record rather than updating the
            // one it came from.
            if (_id == 0)
                Cost.Insert(item);
            else
                Cost.Update(item);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // With the default check turned off, only these four rules decide; for example, a
            // price of 0 fails with the positive-amount message.
            e.PerformDefault = false;
            if (e.Control == cbType && cbType.SelectedIndex == -1)
                e.ErrorString = "نوع هزینه را انتخاب کنید";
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
