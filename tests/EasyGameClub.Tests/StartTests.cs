/*
 * Checks the login form and the licence check, each test on its own new database with a known
 * password on user row 1 and nobody logged in. CloseMessage runs an action while a window timer
 * watches for a MessageBoxFa, records its title and closes it, so a click that opens a box can
 * return. LogIn fills the two boxes and clicks OK through CloseMessage, handing back the form and
 * that title.
 */
using System.Windows.Forms;
using EasyGameClub.Data;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Xunit;

namespace EasyGameClub.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            TestDb.Fresh();
            Utils.OpenConnection();
            // Gives row 1 a known password; the tests sign in as admin and expect ID 1, so that
            // row must be admin.
            DataAccess.ExecuteNonQuery("UPDATE Users SET Password = 'secret' WHERE ID = 1");
            DataAccess.Connection.Close();
            // CurrentUser is static and would otherwise carry over from an earlier test's login.
            User.CurrentUser = null;
        }

        /// <summary>
        /// Runs the action while a timer closes the first message box it opens; returns that box's
        /// title, or null when none opened.
        /// </summary>
        private static string CloseMessage(System.Action action)
        {
            string title = null;
            // The tick is raised on this thread, so it can only fire while the action is still
            // running a message loop, such as a dialog's.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form is MessageBoxFa)
                        {
                            // Stopping first means only the first box found is recorded and
                            // closed.
                            timer.Stop();
                            title = form.Text;
                            form.Close();
                            return;
                        }
                };
                timer.Start();
                action();
            }
            return title;
        }

        private static LoginForm LogIn(string userName, string password, out string message)
        {
            var form = new LoginForm();
            form.Show();
            form.userNameTextBox.Text = userName;
            form.passwordTextBox.Text = password;
            message = CloseMessage(form.okButton.PerformClick);
            return form;
        }

        [Fact]
        public void Login_RightPassword_IsAcceptedAndSetsTheCurrentUser()
        {
            using (var form = LogIn("admin", "secret", out var message))
            {
                Assert.Null(message);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(1, User.CurrentUser.ID);
            }
        }

        [Fact]
        public void Login_WrongPassword_IsRefusedWithAMessage()
        {
            using (var form = LogIn("admin", "wrong", out var message))
            {
                Assert.Equal("ورود به نرم افزار", message);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Null(User.CurrentUser);
                Assert.Equal("", form.passwordTextBox.Text);
            }
        }

        [Fact]
        public void CheckLicense_RefusesADatabaseWithNoSerial()
        {
            var license = new LicenseManager("key");
            bool passed = true;
            var message = CloseMessage(() => passed = license.CheckLicense(DataAccess.LocalConnection));
            Assert.False(passed);
            Assert.NotNull(message);
        }
    }
}
