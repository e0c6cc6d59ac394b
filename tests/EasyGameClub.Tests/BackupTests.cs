/*
 * Drives the backup, restore, scheduled-backup, optimise and reset forms against a fresh test
 * database, then checks what they leave behind: the database rows, the copy folders, the
 * tab-separated backup log and the display settings read back. The constructor points Spec at the
 * new database file and its folder, reloads the settings from it and logs in as admin with an
 * empty password, so each test starts from the same state. Drive shows a form modally while a UI
 * timer hands each window that comes up to the next queued step of its type, and it collects the
 * message-box texts. Ok is the step that accepts a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyGameClub.Backup;
using EasyGameClub.Data;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Xunit;

namespace EasyGameClub.Tests
{
    public class BackupTests
    {
        /// <summary>
        /// Folder of this test's database file; the chosen backup and restore folders are made
        /// under it.
        /// </summary>
        private readonly string _dir;

        public BackupTests()
        {
            var file = TestDb.Fresh();
            _dir = Path.GetDirectoryName(file);
            // Set before anything opens the database, so every later query and copy works on this
            // test's file.
            Spec.DBName = file;
            Spec.CurrentDirectory = Spec.CurrentDirectoryLocal = _dir;
            Spec.PicDir = "";
            // A new settings object read from the fresh database, so values a previous test set on
            // the static Utils.DisplayData (schedule, last backup) don't carry over.
            Utils.DisplayData = new DisplayInfo();
            Utils.DisplayData.Read();
            // The seeded admin has an empty password; the reset test relies on this too, then logs
            // in with the password it set.
            Assert.True(User.Login("admin", ""));
        }

        /// <summary>
        /// Runs the action; each window that then comes up (a dialog or a message box) goes to the
        /// next step of its type, once. Returns the texts of the message boxes seen.
        /// </summary>
        private static List<string> Drive(Action action, params (Type type, Action<Form> act)[] steps)
        {
            var messages = new List<string>();
            // Steps are matched only against the head of the queue. A window that comes up out of
            // order is passed over and its step stays queued, which fails the Assert.Empty below.
            var queue = new Queue<(Type type, Action<Form> act)>(steps);
            Form last = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible form in Application.OpenForms is taken as the one on top,
                    // the newest window.
                    Form top = null;
                    foreach (Form f in Application.OpenForms)
                        if (f.Visible) top = f;
                    // top == last keeps one window from being handled twice: it stays visible
                    // until its queued action runs, and often after that (a form whose step opens
                    // nested dialogs). Two message boxes in a row are separate instances, so both
                    // pass.
                    if (queue.Count == 0 || top == null || top == last || top.GetType() != queue.Peek().type)
                        return;
                    last = top;
                    var act = queue.Dequeue().act;
                    // The text is read now, before the queued action clicks the box away.
                    if (top is MessageBoxFa)
                        messages.Add(string.Join(" ", Labels(top)));
                    // Outside the tick: Mono's timer does not tick again while its handler runs.
                    top.BeginInvoke(new Action(() => act(top)));
                };
                timer.Start();
                // action blocks inside ShowDialog's modal loop, where the timer keeps ticking;
                // once it returns, the timer is disposed and no further window is handled.
                action();
            }
            // Every step must have met its window.
            Assert.Empty(queue);
            return messages;
        }

        /// <summary>
        /// Collects label texts depth-first in control order; a message box's text is these joined
        /// with spaces.
        /// </summary>
        private static IEnumerable<string> Labels(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => x is Label ? new[] { x.Text } : Labels(x));

        /// <summary>
        /// Clicks the message box's accept button; the cast throws if the box has none.
        /// </summary>
        private static readonly (Type, Action<Form>) Ok = (typeof(MessageBoxFa), f => ((IButtonControl)f.AcceptButton).PerformClick());

        private static List<string> Units() => Unit.GetList().Select(u => u.Name).ToList();

        /// <summary>
        /// Throws when the log file doesn't exist, so tests that expect no copy check File.Exists
        /// instead.
        /// </summary>
        private static string[] Log() => File.ReadAllLines(Utils.BackupLogFile);

        [Fact]
        public void BackupForm_CopiesTheDatabaseIntoADatedFolderUnderTheChosenOne()
        {
            Unit.Insert(new Unit { Name = "الف" });
            var form = new BackupForm();
            form._pathTextBox.Text = Path.Combine(_dir, "manual");
            // Two steps: the backup button on the form, then the one message box that reports the
            // result.
            var messages = Drive(() => form.ShowDialog(), (typeof(BackupForm), f => form._backupButton.PerformClick()), Ok);

            Assert.StartsWith("پشتیبان گیری با موفقیت انجام شد", messages.Single());
            // The copy sits in exactly one new subfolder of the chosen folder, under the
            // database's own file name.
            var copy = Path.Combine(Directory.GetDirectories(Path.Combine(_dir, "manual")).Single(), Utils.DBFileName);
            Assert.True(File.Exists(copy));
            // The fields after the first: the copy type, then the copy's full path.
            Assert.Equal(new[] { "Manual", copy }, Log().Single().Split('\t').Skip(1).Take(2));
            // Read again so the asserts see what the form saved in the database, not only what it
            // set in memory.
            Utils.DisplayData.Read();
            Assert.Equal(Path.Combine(_dir, "manual"), Utils.DisplayData.ManualBackupPath);
            Assert.Equal(DateTime.Today, Utils.DisplayData.LastBackup);
        }

        [Fact]
        public void RestoreForm_PutsTheBackupBackAfterTheBackupsLogin()
        {
            Unit.Insert(new Unit { Name = "الف" });
            // CopyDB returns the copy's file path; RestoreForm is given its folder. The unit
            // inserted next is not in this copy.
            var backup = Path.GetDirectoryName(Utils.CopyDB(Utils.CopyDBTypes.Manual));
            Unit.Insert(new Unit { Name = "ب" });
            // The restore ends in Application.Restart, which throws while no entry assembly is
            // known (as in the test domain) instead of starting the runner again.
            Assert.Null(Assembly.GetEntryAssembly());

            var form = new RestoreForm();
            var messages = Drive(() => form.ShowDialog(),
                (typeof(RestoreForm), f =>
                {
                    // Find searches child controls recursively; "paath" is the path box's name as
                    // it stands.
                    f.Controls.Find("paath", true)[0].Text = backup;
                    ((Button)f.Controls.Find("RestoreBtn", true)[0]).PerformClick();
                    // By now the click has run the password form and the message boxes inside it;
                    // closing the form lets ShowDialog return.
                    form.Close();
                }),
                (typeof(RestorePassForm), f =>
                {
                    var pass = (RestorePassForm)f;
                    pass._userNameTextBox.Text = "admin";
                    // A wrong password comes first and is answered by the first message box. Then
                    // the empty one is tried, which the backup's admin has because the copy was
                    // taken from this database.
                    pass._passwordTextBox.Text = "wrong";
                    pass._okButton.PerformClick();
                    pass._passwordTextBox.Text = "";
                    pass._okButton.PerformClick();
                }),
                Ok, Ok, Ok);

            // The third message is the one of the failed restart.
            Assert.Equal("نام کاربری یا کلمه عبور نسخه پشتیبان اشتباه است", messages[0]);
            Assert.StartsWith("بازیابی اطلاعات با موفقيت انجام شد", messages[1]);
            // Back to the backup: the unit inserted after the copy is gone.
            Assert.Equal(new[] { "الف", "عدد" }, Units());
            // Entry 0 is the manual copy made above; entry 1 is logged by the restore, and field 1
            // holds the type.
            Assert.Equal("Restore", Log()[1].Split('\t')[1]);
        }

        [Fact]
        public void RestoreForm_RefusesAFolderWithoutABackupAndAFileThatIsNoDatabase()
        {
            Unit.Insert(new Unit { Name = "الف" });
            // A folder with no database file gives the first message. The file written next has
            // the database's name but not its content, which gives the second.
            var bad = Directory.CreateDirectory(Path.Combine(_dir, "bad")).FullName;
            var form = new RestoreForm();
            Action<Form> restore = f => ((Button)f.Controls.Find("RestoreBtn", true)[0]).PerformClick();
            var messages = Drive(() => form.ShowDialog(),
                (typeof(RestoreForm), f =>
                {
                    f.Controls.Find("paath", true)[0].Text = bad;
                    restore(f);
                    File.WriteAllText(Path.Combine(bad, Utils.DBFileName), "not a database");
                    restore(f);
                    form.Close();
                }),
                Ok, Ok);

            Assert.Equal(new[] { "فایل بانک اطلاعات وجود ندارد", "فایل پایگاه داده، برای بازیابی مناسب نیست" }, messages);
            Assert.Equal(new[] { "الف", "عدد" }, Units());
            // Neither refused attempt made a copy or wrote to the log.
            Assert.False(File.Exists(Utils.BackupLogFile));
        }

        [Fact]
        public void AutoBackupForm_SavesTheScheduleAndTheCopyIsTakenOnExit()
        {
            var form = new AutoBackupForm();
            form._autoCheckBox.Checked = true;
            form._daysTextBox.Text = "3";
            form._pathTextBox.Text = Path.Combine(_dir, "auto");
            // No message-box step is queued, so saving must close the form by itself for
            // ShowDialog to return.
            Drive(() => form.ShowDialog(), (typeof(AutoBackupForm), f => form._saveButton.PerformClick()));
            Utils.DisplayData.Read();
            Assert.True(Utils.DisplayData.BackupAuto);
            Assert.Equal(3, Utils.DisplayData.BackupDays);

            // The seeded last-backup date lies well over three days back, so the schedule just
            // saved calls for a copy now.
            Utils.CheckAutoBackup();
            var folder = Directory.GetDirectories(Path.Combine(_dir, "auto")).Single();
            // Auto copies are named like the others, with the type last.
            Assert.EndsWith(" Auto", folder);
            // Field 3 holds the description the auto copy is logged with.
            Assert.Equal("پشتیبان خودکار - 1", Log().Single().Split('\t')[3]);
        }

        [Fact]
        public void AutoBackup_IsTakenOnlyWhenOnAndTheLastBackupIsTheSetDaysOld()
        {
            // Auto is off in the seed, so even a backup three days old is not renewed.
            // CheckBackupPriv still gives 1; it drops to 0 after a backup, as the CheckBackupForm
            // test shows.
            Utils.DisplayData.BackupDays = 3;
            Utils.DisplayData.LastBackup = DateTime.Today.AddDays(-3);
            Utils.CheckAutoBackup();
            Assert.False(File.Exists(Utils.BackupLogFile));
            Assert.Equal(1, User.CurrentUser.CheckBackupPriv());

            Utils.DisplayData.BackupAuto = true;
            // On, but two days is under the set three: still no copy.
            Utils.DisplayData.LastBackup = DateTime.Today.AddDays(-2);
            Utils.CheckAutoBackup();
            Assert.False(File.Exists(Utils.BackupLogFile));

            Utils.DisplayData.LastBackup = DateTime.Today.AddDays(-3);
            // Exactly three days is enough. The second call sees today's date in LastBackup and
            // takes no copy, so the log has one entry.
            Utils.CheckAutoBackup();
            Utils.CheckAutoBackup();
            Assert.Single(Log());
            Assert.Equal(DateTime.Today, Utils.DisplayData.LastBackup);
        }

        [Fact]
        public void CheckBackupForm_BacksUpIntoTheBackupFolder()
        {
            var form = new CheckBackupForm();
            // The label carries the seeded last-backup date as the form writes it.
            Assert.Contains("1395/10/12", form._messageLabel.Text);
            Drive(() => form.ShowDialog(), (typeof(CheckBackupForm), f => form._backupButton.PerformClick()), Ok);
            // The copy went into a subfolder of the default backup folder, not one the user chose.
            Assert.Equal(Utils.BackupFolder, Path.GetDirectoryName(Path.GetDirectoryName(Log().Single().Split('\t')[2])));
            // The backup moved CheckBackupPriv from 1 to 0.
            Assert.Equal(0, User.CurrentUser.CheckBackupPriv());
        }

        [Fact]
        public void CopyDB_NamesEachCopyByPersianDateTimeAndType_AndSafetyCopiesAreNoBackup()
        {
            var first = Utils.CopyDB(Utils.CopyDBTypes.GroupEdit);
            // Two copies of one type in quick succession; the folder pattern allows a " 2" suffix
            // for a name already taken in the same second.
            var second = Utils.CopyDB(Utils.CopyDBTypes.GroupEdit);
            Assert.NotEqual(first, second);
            foreach (var copy in new[] { first, second })
            {
                Assert.Equal(Utils.BackupFolder, Path.GetDirectoryName(Path.GetDirectoryName(copy)));
                // Folder name: a Persian-calendar date and time (year 13xx or 14xx) joined with
                // dashes, then the copy type.
                Assert.Matches(@"^1[34]\d\d-\d\d-\d\d \d\d-\d\d-\d\d GroupEdit( 2)?$", Path.GetFileName(Path.GetDirectoryName(copy)));
                Assert.Equal(Utils.DBFileName, Path.GetFileName(copy));
            }
            // Both copies are logged, yet LastBackup keeps its seeded value: GroupEdit copies
            // don't count as backups.
            Assert.Equal(2, Log().Length);
            Assert.Equal(new DateTime(2017, 1, 1), Utils.DisplayData.LastBackup);
        }

        [Fact]
        public void DatabaseOptimiseForm_CompactsTheFile()
        {
            // About 200 KB of rows, then deleted. The file keeps the freed space until it is
            // compacted, which is why it must shrink below half.
            for (var i = 0; i < 200; i++)
                Unit.Insert(new Unit { Name = new string('x', 1000) });
            Utils.ExecuteNonQuery("Delete From Units");
            var before = new FileInfo(Spec.DBName).Length;
            var form = new DatabaseOptimiseForm();
            // The message box comes up inside the click; Close after it lets ShowDialog return.
            var messages = Drive(() => form.ShowDialog(), (typeof(DatabaseOptimiseForm), f => { form._optimiseButton.PerformClick(); form.Close(); }), Ok);
            Assert.Equal("بهینه سازی پایگاه داده با موفقیت انجام شد", messages.Single());
            Assert.True(new FileInfo(Spec.DBName).Length < before / 2);
        }

        [Fact]
        public void DatabaseResetForm_EmptiesTheDataButKeepsTheSeedsAndTheFirstUser()
        {
            Unit.Insert(new Unit { Name = "الف" });
            Utils.ExecuteNonQuery("Insert Into Users (ID, UserName, Password) Values (2, 'user2', '')");
            // A password on the first user, so the login at the end shows the reset kept that user
            // along with its password.
            Utils.ExecuteNonQuery("Update Users Set Password = 'secret' Where ID = 1");
            // A display setting, which must survive the reset.
            Utils.ExecuteNonQuery("Update Display Set Field2 = 'باشگاه' Where Field1 = 'Name'");
            var form = new DatabaseResetForm();
            // The reset button raises two message boxes, both accepted; the second carries the
            // result.
            var messages = Drive(() => form.ShowDialog(), (typeof(DatabaseResetForm), f => form._resetButton.PerformClick()), Ok, Ok);

            Assert.StartsWith("بازسازی پایگاه داده انجام شد", messages[1]);
            // Only the seeded unit remains.
            Assert.Equal(new[] { "عدد" }, Units());
            Assert.Equal(1, Convert.ToInt32(Utils.ExecuteScalar("Select Count(*) From Users")));
            // The seeded person group is kept: one row remains.
            Assert.Equal(1, Convert.ToInt32(Utils.ExecuteScalar("Select Count(*) From tbl_PersonGroup")));
            Assert.Equal("باشگاه", Utils.ExecuteScalar("Select Field2 From Display Where Field1 = 'Name'"));
            // The reset logs one copy, of type GroupDelete.
            Assert.Equal("GroupDelete", Log().Single().Split('\t')[1]);
            // Cleared so the login is checked against the stored password from scratch.
            User.CurrentUser = null;
            Assert.True(User.Login("admin", "secret"));
        }
    }
}
