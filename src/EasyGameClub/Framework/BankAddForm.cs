/*
 * Edits the fields of a bank account. The ID constructor loads an existing account unless given
 * -1, and the Bank constructor fills the fields from an account but keeps the ID at -1. On save,
 * the form validates, builds a Bank from the fields and inserts it when the ID is -1, otherwise
 * updates it. It then closes with OK. The validator also rejects a non-blank name that
 * Bank.CheckDuplicate reports as taken.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// Adds or edits a bank or cash account; opened with an ID (-1 adds a new one: 0 is the
    /// built-in cash account) or with an account to copy.
    /// </summary>
    public partial class BankAddForm : LocalForm
    {
        /// <summary>
        /// -1 marks a new account and decides between Insert and Update on save.
        /// </summary>
        private int _id = -1;

        public BankAddForm(int id)
        {
            InitializeComponent();
            _id = id;
            if (_id != -1)
                SetInfo(Bank.Get(_id));
        }

        public BankAddForm(Bank info)
        {
            InitializeComponent();
            // The ID stays -1 here, so saving inserts a new account holding the copied values.
            SetInfo(info);
        }

        private void SetInfo(Bank info)
        {
            txtName.Text = info.Name;
            txtNo.Text = info.No;
            txtCart.Text = info.Cart;
            txtShaba.Text = info.Shaba;
            txtFirstAmount.Text = info.FirstAmount.ToString();
            txtDesc.Text = info.Desc;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // On failed validation the form stays open and nothing is saved.
            if (!vpMainValidator.Validate()) return;
            var info = new Bank(_id, txtName.Text)
            {
                No = txtNo.Text,
                Cart = txtCart.Text,
                Shaba = txtShaba.Text,
                FirstAmount = txtFirstAmount.GetValue(),
                Desc = txtDesc.Text
            };
            if (_id == -1)
                Bank.Insert(info);
            else
                Bank.Update(info);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void vpMainValidator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Blank names are skipped here and left to the required rule set on txtName.
            if (e.Control == txtName && txtName.Text.Trim() != "" && Bank.CheckDuplicate(_id, txtName.Text))
            {
                e.ErrorString = "بانکی با این نام قبلا ثبت شده است";
                e.ValidateOK = false;
            }
        }
    }
}
