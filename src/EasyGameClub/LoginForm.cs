using System;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace EasyGameClub
{
    /// <summary>
    /// The login of the start. OK is returned only when the user name and password match a user
    /// of the users table; User.CurrentUser is then that user, and the login goes into the users' log.
    /// </summary>
    public partial class LoginForm : ValdaLor.Forms.LocalForm
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (User.Login(userNameTextBox.Text.Trim(), passwordTextBox.Text))
            {
                Log.Insert(new Log(0, "ورود به نرم افزار"));
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBoxFa.Show("نام کاربری یا رمز عبور اشتباه است", "ورود به نرم افزار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            passwordTextBox.Text = "";
            passwordTextBox.Focus();
        }
    }
}
