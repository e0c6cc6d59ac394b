using System;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// Asks for the name of an item that has nothing but a name (a person group, a unit, an
    /// income type). The name is required, and isDuplicate(name) refuses one already taken.
    /// </summary>
    public partial class NameAddForm : LocalForm
    {
        private readonly Func<string, bool> _isDuplicate;

        public NameAddForm(string title, string name, Func<string, bool> isDuplicate)
        {
            InitializeComponent();
            Text = title;
            txtName.Text = name;
            _isDuplicate = isDuplicate;
        }

        public string ItemName
        {
            get { return txtName.Text.Trim(); }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!vpMainValidator.Validate()) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void vpMainValidator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            if (e.Control == txtName && ItemName != "" && _isDuplicate(ItemName))
            {
                e.ErrorString = "این نام قبلا ثبت شده است";
                e.ValidateOK = false;
            }
        }
    }
}
