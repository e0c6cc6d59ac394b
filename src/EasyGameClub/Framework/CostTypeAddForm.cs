/*
 * A dialog takes a cost type name and checks it through the validator: the name must be filled in
 * and must not be taken. It then inserts the cost type when _id is 0 and updates it otherwise, and
 * closes with OK so the caller can reload.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// Adds or edits a cost type; opened with an ID (0 adds a new one) or with a type to copy.
    /// </summary>
    public partial class CostTypeAddForm : LocalForm
    {
        private int _id;

        public CostTypeAddForm(int id)
        {
            InitializeComponent();
            _id = id;
            if (_id != 0)
                txtName.Text = CostType.Get(_id).Name;
        }

        /// <summary>
        /// _id is left at 0 here, so saving inserts a new cost type that only starts out with the
        /// copied name.
        /// </summary>
        public CostTypeAddForm(CostType info)
        {
            InitializeComponent();
            txtName.Text = info.Name;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!vpMainValidator.Validate()) return;
            var info = new CostType(_id, txtName.Text);
            if (_id == 0)
                CostType.Insert(info);
            else
                CostType.Update(info);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void vpMainValidator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Blank text is skipped here, which leaves that case to the required rule set on
            // txtName in InitializeComponent.
            if (e.Control == txtName && txtName.Text.Trim() != "" && CostType.CheckDuplicate(_id, txtName.Text))
            {
                e.ErrorString = "نوع هزینه با این نام قبلا ثبت شده است";
                e.ValidateOK = false;
            }
        }
    }
}
