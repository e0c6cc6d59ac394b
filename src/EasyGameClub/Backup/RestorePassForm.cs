using System;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace EasyGameClub.Backup
{
    /// <summary>
    /// Before a restore: the user gives the login stored in the backup (its Config row 1); the
    /// form closes with OK only when both match.
    /// </summary>
    public partial class RestorePassForm : ValdaLor.Forms.LocalForm
    {
        private readonly string _userName;
        private readonly string _password;

        public RestorePassForm(string userName, string password)
        {
            InitializeComponent();
            _userName = userName;
            _password = password;
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            if (_userNameTextBox.Text.Trim() != _userName || _passwordTextBox.Text.Trim() != _password)
            {
                MessageBoxFa.Show("نام کاربری یا کلمه عبور نسخه پشتیبان اشتباه است", "بازیابی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                _passwordTextBox.Text = "";
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
