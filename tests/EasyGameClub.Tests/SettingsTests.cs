/*
 * Drives the settings, user, reminder, phone book, SMS, price list and guide forms of a WinForms
 * program through xUnit, then reads the stored results back through the model classes. Each test
 * gets a fresh database, an admin login, new display data, an empty SMS gateway log and blank,
 * non-automatic SMS sections from the constructor. OnDialog is how a test reaches a modal dialog:
 * it starts a UI timer, runs the action that opens the dialog, and while that dialog's message
 * loop runs, the timer answers message boxes and acts on the awaited form. Controls walks the
 * whole control tree, so nested controls can be found by type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EasyGameClub.Framework;
using EasyGameClub.Setting;
using EasyGameClub.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// Users and permissions, password, settings, print settings, reminders, phone book, SMS, price
    /// list and guides, each through its form; then their rules.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one and no
        /// test sees another's data.
        /// </summary>
        public SettingsTests()
        {
            TestDb.Fresh();
            User.Login("admin", "");
            Utils.DisplayData = new DisplayInfo();
            // Tests that assert Sent.Single or Sent.Empty depend on this log starting empty.
            SmsGateway.Gateway.Sent.Clear();
            // With every section blank and AutoSend off, a test that wants an automatic SMS must
            // switch its section on itself.
            foreach (var section in Spec.SMSSectionList) { section.Text = ""; section.AutoSend = false; }
        }

        /// <summary>
        /// Runs open; when a form of type T shows (a modal dialog), act is done on it. Message boxes
        /// on the way are answered with their first button; their texts are returned.
        /// </summary>
        private static List<string> OnDialog<T>(Action<T> act, Action open) where T : Form
        {
            var messages = new List<string>();
            bool done = false;
            // This is the Windows Forms timer, whose Tick runs on the UI thread from the message
            // loop. That loop keeps running inside a modal dialog opened by open, so the handler
            // can reach the dialog while open is still blocked.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because clicking a button closes the box and
                    // changes OpenForms during the loop.
                    foreach (var box in Application.OpenForms.OfType<MessageBoxFa>().ToList())
                    {
                        messages.Add(string.Join(" ", Controls(box).OfType<Label>().Select(l => l.Text)));
                        // The first button in control-tree order is pressed, whatever its text.
                        Controls(box).OfType<Button>().First().PerformClick();
                    }
                    // LastOrDefault picks the most recently opened form of type T.
                    var form = Application.OpenForms.OfType<T>().LastOrDefault();
                    if (!done && form != null && form.Visible)
                    {
                        // The flag is set before act runs, because act may open another modal loop
                        // in which this handler ticks again. Without it, act could run twice on
                        // the same form.
                        done = true;
                        act(form);
                    }
                };
                timer.Start();
                // If open shows no modal dialog and returns at once, the timer is disposed before
                // any tick, and neither act nor the message-box handling runs.
                open();
            }
            return messages;
        }

        /// <summary>
        /// Yields in pre-order: each control comes before its children, and recursion reaches every
        /// depth.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var inner in Controls(c)) yield return inner;
            }
        }

        /// <summary>A main window with three menus of items and the six trailing menus.</summary>
        private static Form MainWindow()
        {
            // An MDI container lets the forms under test set MdiParent to this window.
            var main = new Form { IsMdiContainer = true };
            var menu = new MenuStrip();
            // Nine top menus, each with two items. The PermissionKeys test expects the last six to
            // give no keys.
            foreach (var top in new[] { "اطلاعات پایه", "فروشگاه", "مدیریت", "1", "2", "3", "4", "5", "6" })
            {
                var item = new ToolStripMenuItem(top);
                item.DropDownItems.Add(new ToolStripMenuItem("الف"));
                item.DropDownItems.Add(new ToolStripMenuItem("ب"));
                menu.Items.Add(item);
            }
            main.Controls.Add(menu);
            // Shown so the window is live when child forms attach to it.
            main.Show();
            return main;
        }

        [Fact]
        public void UserList_AddsAUserWithABlockedMenuItem()
        {
            using (var main = MainWindow())
            {
                var list = new UserListForm { MdiParent = main };
                list.Show();
                OnDialog<UserAddForm>(f =>
                {
                    f.txtName.Text = "علی رضایی";
                    f.txtUserName.Text = "ali";
                    f.txtPassword.Text = f.txtPassword2.Text = "1234";
                    // The second menu's first item. Keys count from one, so its key is "2 1".
                    f.treePermissions.Nodes[1].Nodes[0].Checked = true;
                    f.btnSave.PerformClick();
                }, list.btnAdd.PerformClick);

                var ali = User.GetList().Single(u => u.UserName == "ali");
                // The only checked node comes back as the user's only blocked key.
                Assert.Equal(new[] { "2 1" }, User.GetBlocked(ali.ID));
                Assert.True(User.Login("ali", "1234"));
            }
        }

        [Fact]
        public void UserPass_ChangesThePassword_AndOnlyTheNewOneLogsIn()
        {
            // Fixes a known present password for user 1.
            User.SetPassword(1, "old");
            List<string> messages;
            using (var form = new UserPassForm(1))
            {
                form.Show();
                form.txtOldPassword.Text = "old";
                form.txtNewPassword.Text = form.txtNewPassword2.Text = "new";
                // The awaited type is the message box itself with an empty action; only the texts
                // gathered on the way matter.
                messages = OnDialog<MessageBoxFa>(_ => { }, form.btnSave.PerformClick);
            }
            Assert.Equal(new[] { "رمز عبور تغییر کرد" }, messages);
            // Each pair holds a password and the DialogResult the login form should end with: OK
            // for the new password, None for the old one.
            foreach (var pair in new[] { Tuple.Create("new", DialogResult.OK), Tuple.Create("old", DialogResult.None) })
                using (var login = new LoginForm())
                {
                    login.Show();
                    login.userNameTextBox.Text = "admin";
                    login.passwordTextBox.Text = pair.Item1;
                    // Answers any refusal box a wrong password raises, so the click returns.
                    OnDialog<MessageBoxFa>(_ => { }, login.okButton.PerformClick);
                    Assert.Equal(pair.Item2, login.DialogResult);
                }
        }

        [Fact]
        public void MainSettings_SavedSettingsAreReadBack_AndTheMainWindowIsToldOfThem()
        {
            // This window records the toolbar size only when its SetToolbarImageSize runs, so the
            // check at the end shows whether the settings form called it.
            using (var main = new MainWindowWithToolbar())
            {
                // The integer passed to the constructor chooses the tab that opens first, and the
                // next line checks its title.
                var form = new MainSettingsForm(7) { MdiParent = main };
                form.Show();
                Assert.Equal("محلی", form.tabControl1.SelectedTab.Text);
                form.cmbMainToolbar.SelectedIndex = 0;
                form.txtName.Text = "گیم نت آرش";
                // Row 0 of the SMS grid is the first SMS section, which is checked at the end.
                form.gridSms.Rows[0].Cells["colText"].Value = "[FNAM] خوش آمدید";
                form.gridSms.Rows[0].Cells["colAuto"].Value = true;
                OnDialog<MessageBoxFa>(_ => { }, form.btnSave.PerformClick);
                Assert.Equal(1, main.ToolbarSize);
            }
            // A new DisplayInfo filled by Read shows what was stored, not what sits in the shared
            // Utils.DisplayData.
            var read = new DisplayInfo();
            read.Read();
            Assert.Equal(1, read.MainToolbarImageSize);
            Assert.Equal("گیم نت آرش", read.NameText);
            // The in-memory section is blanked first, so the text that follows can only have come
            // from storage through ReadSections.
            Spec.SMSSectionList[0].Text = "";
            SMS.ReadSections();
            Assert.Equal("[FNAM] خوش آمدید", Spec.SMSSectionList[0].Text);
            Assert.True(Spec.SMSSectionList[0].AutoSend);
        }

        public class MainWindowWithToolbar : Form
        {
            public int ToolbarSize;
            public MainWindowWithToolbar() { IsMdiContainer = true; Show(); }
            /// <summary>
            /// Copies the size from the shared display data at the moment of the call.
            /// </summary>
            public void SetToolbarImageSize() { ToolbarSize = Utils.DisplayData.MainToolbarImageSize; }
        }

        [Fact]
        public void PrintSettings_HiddenPartAndPaperAreReadBack()
        {
            using (var form = new PrintSettingForm())
            {
                form.Show();
                // Fields is a two-dimensional table whose column 0 holds field names. The row
                // where it reads "FactorNumber" is also that field's index in the checked list.
                var number = Enumerable.Range(0, PrintSettingForm.Fields.GetLength(0)).First(i => PrintSettingForm.Fields[i, 0] == "FactorNumber");
                // Unchecking hides this part. The assertions below expect a hidden part to read
                // back as 1, and the untouched FactorDate to read back as 2.
                form.lstFields.SetItemChecked(number, false);
                form.cmbPaperSize.SelectedIndex = 1;
                form.txtFishWidth.Text = "300";
                // Each line becomes one sign, so SignList[1] is the second line.
                form.txtSigns.Lines = new[] { "صندوقدار", "مدیر" };
                form.btnSave.PerformClick();
            }
            var read = new DisplayInfo();
            read.Read();
            Assert.Equal(1, read.FactorNumber);
            Assert.Equal(2, read.FactorDate);
            Assert.Equal(1, read.PaperSize);
            Assert.Equal("300", read.FishWidth);
            Assert.Equal("مدیر", read.SignList[1]);
        }

        [Fact]
        public void ReminderList_AReminderAddedForTodayIsDueAtStartUp()
        {
            // A fresh database holds no due reminder.
            Assert.False(Reminder.HasReminder());
            using (var list = new ReminderListForm(false))
            {
                list.Show();
                OnDialog<ReminderAddForm>(f =>
                {
                    // Only the kind is set. The date keeps the form's default, which the test
                    // expects to make the reminder due today.
                    f.cmbName.Text = ReminderTypes.BirthdayText;
                    f.btnSave.PerformClick();
                }, list.btnAdd.PerformClick);
            }
            Assert.True(Reminder.HasReminder());
            // GetList(true) returns only the reminders that are due.
            Assert.Equal(new[] { ReminderTypes.BirthdayText }, ReminderListForm.GetList(true).Select(r => r.Item.Name));
        }

        [Fact]
        public void PersonList_BirthdayRefresh_MovesTheBirthdayReminderToTheNextBirthday()
        {
            // Fresh returns the new database's path. The program's database name and both
            // directory settings are pointed at it and its folder.
            Spec.DBName = TestDb.Fresh();
            Spec.CurrentDirectory = Spec.CurrentDirectoryLocal = Path.GetDirectoryName(Spec.DBName);
            // The birthday is ten days from today, thirty years ago, so this year's birthday is
            // still ahead.
            int id = Person.Insert(new Person { Name = "رضا کریمی", GroupInfo = PersonGroup.GetList().First(), Birthday = DateTime.Today.AddDays(10).AddYears(-30), Status = true });
            using (var list = new ReminderListForm(false))
            {
                list.Show();
                OnDialog<ReminderAddForm>(f =>
                {
                    f.cmbName.Text = ReminderTypes.BirthdayText;
                    // Index 0 is the only person in the database.
                    f.cmbPerson.SelectedIndex = 0;
                    f.btnSave.PerformClick();
                }, list.btnAdd.PerformClick);
            }
            using (var people = new PersonListForm())
            {
                people.Show();
                // The refresh button is a ToolStripItem, not a Control, so the search goes through
                // every tool strip's items by name.
                var refresh = Controls(people).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "btnBirthday");
                OnDialog<MessageBoxFa>(_ => { }, refresh.PerformClick);
            }
            // Traced through the data: the birthday was today plus 10 days, minus 30 years, so the
            // next one falls on today plus 10 days.
            Assert.Equal(DateTime.Today.AddDays(10), Reminder.Get(id, ReminderTypes.BirthdayText).Date);
        }

        [Fact]
        public void BillNumberPattern_SavedInSettings_NumbersTheNextBillAfterARestart()
        {
            Person.Insert(new Person { Name = "رضا کریمی", GroupInfo = PersonGroup.GetList().First(), Status = true });
            // The program's own list is kept so the finally block can put it back.
            var kept = Spec.FactorPatternsList;
            // A new start holds the patterns as the program declares them.
            Func<Pattern[]> declared = () => kept.Select(p => new Pattern(p.ID, p.Name, p.PatternCode, p.ResetCode, p.Start)).ToArray();
            // Fresh copies, so the edit below changes objects other than the kept ones.
            Spec.FactorPatternsList = declared();
            try
            {
                using (var form = new MainSettingsForm(0))
                {
                    form.Show();
                    // The pattern page is found by type, and its tab is made current so the page
                    // is visible when its grid is edited.
                    var page = Controls(form).OfType<ValdaLor.SettingsUC.PatternSettings>().First();
                    form.tabControl1.SelectedTab = (TabPage)page.Parent;
                    Controls(page).OfType<DataGridView>().Single().Rows[0].Cells["colPattern"].Value = "G-[NB]";
                    // The page has a single button, and pressing it saves the grid.
                    Controls(page).OfType<Button>().Single().PerformClick();
                }
                // Replacing the list with declared copies and calling SetData stands for a
                // restart, so the edited pattern has to come from the saved settings.
                Spec.FactorPatternsList = declared();
                Spec.SetData();
                using (var login = new LoginForm())
                {
                    login.Show();
                    login.userNameTextBox.Text = "admin";
                    // Admin with an empty password, as the constructor's login uses.
                    login.okButton.PerformClick();
                }
                Utils.InitValues();
                using (var main = new MainForm())
                {
                    // Showing the main form raises a backup-check dialog, which is closed so
                    // startup can go on.
                    OnDialog<Backup.CheckBackupForm>(f => f.Close(), main.Show);
                    while (SystemHash.RunningTask) Application.DoEvents();
                    using (var bill = new Management.FactorAddForm(0))
                    {
                        bill.Show();
                        // The first bill numbered from the saved pattern "G-[NB]".
                        Assert.Equal("G-0001", Controls(bill).Single(c => c.Name == "txtNumber").Text);
                    }
                    // Two bills are now counted, so the next number tried is G-0003; one typed by hand has it.
                    Factor.Insert(new Factor(0, "G-0003") { PersonInfo = new Person(0, ""), Date = DateTime.Today, Type = "فاکتور فروش", BankInfo = new Bank(0, "") });
                    using (var bill = new Management.FactorAddForm(0))
                    {
                        bill.Show();
                        Assert.Equal("G-0004", Controls(bill).Single(c => c.Name == "txtNumber").Text);
                    }
                }
            }
            finally
            {
                // Restores the kept list even when an assertion fails.
                Spec.FactorPatternsList = kept;
            }
        }

        [Fact]
        public void TellList_AddsAnEntry()
        {
            using (var list = new TellListForm())
            {
                list.Show();
                OnDialog<TellAddForm>(f =>
                {
                    f.txtName.Text = "تعمیرکار";
                    f.txtMobile.Text = "09123333333";
                    f.btnSave.PerformClick();
                }, list.btnAdd.PerformClick);
            }
            // The mobile typed into the add form is the one stored for that entry.
            Assert.Equal("09123333333", Tell.GetList().Single(t => t.Name == "تعمیرکار").Mobile);
        }

        [Fact]
        public void SMSGroupSend_SendsThePatternToEachPersonWithAMobile()
        {
            var group = PersonGroup.GetList().First();
            // Only this person has a mobile. The second person has none and should get no SMS.
            Person.Insert(new Person { Name = "رضا کریمی", FirstName = "رضا", LastName = "کریمی", Sex = SexTypes.Male, Mobile = "09122222222", GroupInfo = group, Status = true });
            Person.Insert(new Person { Name = "بی شماره", FirstName = "بی", LastName = "شماره", GroupInfo = group, Status = true });
            using (var form = new SMSGroupSendForm())
            {
                form.Show();
                form.listGroups.SetItemChecked(0, true);
                // The expected text below shows [SEX] becoming a male title and [LNAM] becoming
                // the last name.
                form.txtText.Text = "[SEX] [LNAM]، مسابقه جمعه است";
                // The sending dialog's own send button does the sending, and it is then closed so
                // the outer click returns.
                OnDialog<SMSSendingForm>(f => { f.btnSend.PerformClick(); f.Close(); }, form.btnSend.PerformClick);
            }
            // Single also proves the person without a mobile was skipped.
            var sent = SmsGateway.Gateway.Sent.Single();
            Assert.Equal("09122222222", sent.Number);
            Assert.Equal("جناب آقای کریمی، مسابقه جمعه است", sent.Text);
        }

        [Fact]
        public void PosPrice_ListsProductsInUseWithTheirPrice()
        {
            // Insert returns the new unit's ID, which the product refers to.
            var unit = Unit.Insert(new Unit(0, "عدد"));
            Product.Insert(new Product(0, "نوشابه") { UnitInfo = new Unit(unit, ""), Price = 25000, Status = true });
            // The form is never shown, so the list must be filled when it is constructed.
            using (var form = new PosPriceForm())
            {
                // Column 1 is the name, column 0 the kind, and column 2 the price.
                var row = form.listPrices.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "نوشابه");
                Assert.Equal("کالا", row.SubItems[0].Text);
                // The price is shown in the form that ToNumberString(true) gives.
                Assert.Equal(25000d.ToNumberString(true), row.SubItems[2].Text);
            }
        }

        [Fact]
        public void Pdf_NamesTheGuideOfTheInstallFolder_AndOpensNothingWhenItIsMissing()
        {
            // A fresh, empty folder, so no guide file exists in it.
            Spec.CurrentDirectoryLocal = Path.GetDirectoryName(TestDb.Fresh());
            using (var form = new PdfForm("guide", "راهنما"))
            {
                // The path is the install folder joined with the first argument plus ".pdf".
                Assert.Equal(Path.Combine(Spec.CurrentDirectoryLocal, "guide.pdf"), form.txtPath.Text);
                // The file does not exist, so opening stays disabled.
                Assert.False(form.btnOpen.Enabled);
            }
        }

        // ---- rules

        [Fact]
        public void PermissionKeys_CountMenusAndItemsFromOne_SkipSeparatorsAndTheLastSixMenus()
        {
            using (var main = MainWindow())
            {
                var menu = main.Controls.OfType<MenuStrip>().Single();
                ((ToolStripMenuItem)menu.Items[2]).DropDownItems.Insert(0, new ToolStripMenuItem("-"));
                // Keys are read from the menu as it now stands, with a separator at the top of the
                // third menu.
                var keys = User.PermissionKeys(menu).Select(k => k.Key).ToList();
                // Worked through: menus 1 and 2 give items 1 and 2. In menu 3 the inserted "-"
                // takes position 1 and is skipped, so the two real items count as 2 and 3. Menus 4
                // to 9 give nothing.
                Assert.Equal(new[] { "1 1", "1 2", "2 1", "2 2", "3 2", "3 3" }, keys);
            }
        }

        [Fact]
        public void UserPass_WrongPresentPasswordOrUnequalRepeat_IsRefused()
        {
            User.SetPassword(1, "old");
            // One attempt has a wrong present password; the other has a repeat that differs from
            // the new one.
            foreach (var attempt in new[] { new[] { "bad", "new", "new" }, new[] { "old", "new", "other" } })
            {
                using (var form = new UserPassForm(1))
                {
                    form.Show();
                    form.txtOldPassword.Text = attempt[0];
                    form.txtNewPassword.Text = attempt[1];
                    form.txtNewPassword2.Text = attempt[2];
                    var messages = OnDialog<MessageBoxFa>(_ => { }, form.btnSave.PerformClick);
                    // Each refusal shows exactly one message and leaves the dialog without OK.
                    Assert.Single(messages);
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
            }
            // After both refusals the old password still holds.
            Assert.True(User.CheckPassword(1, "old"));
        }

        [Fact]
        public void UserAdd_ATakenUserName_IsRefused()
        {
            List<string> messages;
            // A blank add form, so a save with only a user name reaches the name check.
            using (var form = new UserAddForm(0, null))
            {
                form.Show();
                form.txtUserName.Text = "admin";
                messages = OnDialog<MessageBoxFa>(_ => { }, form.btnSave.PerformClick);
            }
            Assert.Equal(new[] { "این نام کاربری قبلا ثبت شده است" }, messages);
            // Only the admin account exists.
            Assert.Single(User.GetList());
        }

        [Fact]
        public void Reminders_DueAreTheActiveOnesOfTodayOrBefore()
        {
            Reminder.Insert(new Reminder { Name = "دیروز", Date = DateTime.Today.AddDays(-1), Status = true });
            Reminder.Insert(new Reminder { Name = "امروز", Date = DateTime.Today, Status = true });
            Reminder.Insert(new Reminder { Name = "فردا", Date = DateTime.Today.AddDays(1), Status = true });
            Reminder.Insert(new Reminder { Name = "انجام شده", Date = DateTime.Today, Status = false });
            // Due means active and dated today or earlier. Tomorrow's reminder is not due yet, and
            // the inactive one never is.
            Assert.Equal(new[] { "دیروز", "امروز" }, ReminderListForm.GetList(true).Select(r => r.Item.Name));
            // Without the filter, every reminder comes back.
            Assert.Equal(4, ReminderListForm.GetList(false).Count);
        }

        [Fact]
        public void SMS_AutoSectionSendsOnlyWhenSwitchedOn_AndAQueryFillsThePattern()
        {
            // A pattern with two placeholders for the first section.
            Spec.SMSSectionList[0].Text = "[NAME] عزیز، [NUM] ریال";
            string message;
            // AutoSend is still off from the constructor, so nothing is sent.
            Assert.False(SMS.SendAutoSectionSMS(1, "09120000000", "متن", out message));
            Assert.Empty(SmsGateway.Gateway.Sent);

            Spec.SMSSectionList[0].AutoSend = true;
            // When the section is on, the query's row fills the pattern. The expected text takes
            // NAME from Per_NAM and NUM from Price, and the number comes from Per_MBL.
            Assert.True(SMS.SendAutoSectionSMS(1, "SELECT 'مریم' AS Per_NAM, '09124444444' AS Per_MBL, 5000 AS Price", new[] { "NAME", "NUM" }, out message));
            Assert.Equal("مریم عزیز، 5000 ریال", SmsGateway.Gateway.Sent.Single().Text);
            Assert.Equal("09124444444", SmsGateway.Gateway.Sent.Single().Number);

            // An empty number is refused, and the log keeps its single earlier entry.
            Assert.False(SMS.SendSectionSMS(1, "", "متن"));
            Assert.Single(SmsGateway.Gateway.Sent);
        }
    }
}
