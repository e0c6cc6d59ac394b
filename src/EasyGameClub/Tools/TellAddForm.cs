/*
 * Edits the fields of the given phone book entry and saves it through Tell.Save.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Tools
{
    /// <summary>
    /// One entry of the phone book.
    /// </summary>
    public partial class TellAddForm : LocalForm
    {
        private readonly Tell item;

        public TellAddForm(Tell item)
        {
            InitializeComponent();
            // item is read right away and written on save, so it must not be null; a new entry is
            // passed in with ID 0.
            this.item = item;
            txtName.Text = item.Name;
            txtTel.Text = item.Tel;
            txtMobile.Text = item.Mobile;
            txtAddress.Text = item.Address;
            txtDesc.Text = item.Desc;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام را وارد کنید", "دفترچه تلفن", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Fields are trimmed before storing; only the name is required, and the others may be
            // empty.
            item.Name = txtName.Text.Trim();
            item.Tel = txtTel.Text.Trim();
            item.Mobile = txtMobile.Text.Trim();
            item.Address = txtAddress.Text.Trim();
            item.Desc = txtDesc.Text.Trim();
            Tell.Save(item);
            DialogResult = DialogResult.OK;
        }
    }
}
