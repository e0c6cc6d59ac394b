/*
 * Changes one user's password: the constructor keeps the user's id, and the save button checks the
 * present password for that id, then compares the new password with its repeat; only when both
 * pass is the new one stored and the dialog closed with OK.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// Changes a user's password: the present one is asked first, the new one twice.
    /// </summary>
    public partial class UserPassForm : LocalForm
    {
        private readonly int userId;

        public UserPassForm(int userId)
        {
            InitializeComponent();
            this.userId = userId;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = "";
            // The present password is checked first, so a wrong one is reported even when the new
            // boxes differ.
            if (!User.CheckPassword(userId, txtOldPassword.Text))
                error = "رمز عبور فعلی اشتباه است";
            else if (txtNewPassword.Text != txtNewPassword2.Text)
                error = "رمز عبور جدید و تکرار آن یکسان نیستند";
            if (error != "")
            {
                MessageBoxFa.Show(error, "تغییر رمز عبور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Two empty new boxes are equal, so an empty password can be stored.
            User.SetPassword(userId, txtNewPassword.Text);
            MessageBoxFa.Show("رمز عبور تغییر کرد", "تغییر رمز عبور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
