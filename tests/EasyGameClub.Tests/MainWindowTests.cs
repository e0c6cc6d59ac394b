/*
 * Starts the whole program on a fresh database the way its entry point does after the licence
 * check: a real login, the value setup and the main window. The tests then click through its
 * menus. Modals runs a click while a timer closes every modal window it raises and waits for the
 * game panel's worker to finish, returning the names of the windows that appeared. These names are
 * compared with the window each menu item should open, with what a user's blocked items hide, and
 * with what the start opens when bills were left temporary or reminders are due.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EasyGameClub.Data;
using EasyGameClub.Management;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Xunit;

namespace EasyGameClub.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Path of this test's database, kept because the bill test points the program's own
        /// settings at it.
        /// </summary>
        private readonly string db;

        public MainWindowTests()
        {
            db = TestDb.Fresh();
            // No user is logged in until a test's login sets one. The game panel's task flag
            // starts cleared, because Modals waits on it.
            User.CurrentUser = null;
            SystemHash.RunningTask = false;
        }

        /// <summary>
        /// Runs the action while a timer closes each modal window it opens, then lets the message
        /// loop run until a game panel it opened has filled its grid (its worker thread, which
        /// builds the grid on a closed panel's own thread) and the Shown handlers have run; returns
        /// the modal windows' type names, a message box with its texts.
        /// </summary>
        private static List<string> Modals(Action action)
        {
            // modals keeps, in order, what each tick saw; closed keeps those windows so they can
            // be disposed after the loop.
            var modals = new List<string>();
            var closed = new List<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only visible modal windows are taken. They are copied first because closing
                    // one changes Application.OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    {
                        // A message box is listed with the texts of its controls, so a test can
                        // look for its wording; any other window is listed by its type name.
                        modals.Add(form is MessageBoxFa ? "MessageBoxFa " + Texts(form) : form.GetType().Name);
                        // Close ends the window's modal loop, so the action resumes once its
                        // dialog is gone.
                        form.Close();
                        closed.Add(form);
                    }
                };
                timer.Start();
                action();
                // Messages are pumped for about 300 ms, then for up to ten seconds while the
                // panel's task is still running, then briefly again so the Shown handlers that
                // follow can run.
                for (int i = 0; i < 15; i++) { Application.DoEvents(); Thread.Sleep(20); }
                var end = DateTime.Now.AddSeconds(10);
                while (SystemHash.RunningTask && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
                for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(20); }
            }
            // The closed dialogs' fonts are freed here, on this thread: libgdiplus frees fonts
            // unsafely when the finalizer thread does it while this thread draws.
            closed.ForEach(f => f.Dispose());
            // Collection and finalisation are forced here, after the dialogs were disposed on this
            // thread, rather than at an unknown later moment.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return modals;
        }

        private static string Texts(Control c)
        {
            // Unlike the game-floor tests' version, this skips the control's own title and gathers
            // only its children's texts, joined with spaces, with empty ones dropped.
            return string.Join(" ", c.Controls.Cast<Control>().Select(x => (x.Text + " " + Texts(x)).Trim()).Where(t => t != ""));
        }

        /// <summary>
        /// What Program.Main does after a passed licence check: the login (through its controls),
        /// Utils.InitValues() and the main window. startup gets the windows MainForm_Load opened.
        /// </summary>
        private static MainForm Start(string userName, string password, out List<string> startup)
        {
            Spec.SetData();
            using (var login = new LoginForm())
            {
                login.Show();
                login.userNameTextBox.Text = userName;
                login.passwordTextBox.Text = password;
                login.okButton.PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            Utils.InitValues();
            var main = new MainForm();
            startup = Modals(main.Show);
            // MDI children are not modal, so Modals misses them; they are added here by type name.
            startup.AddRange(main.MdiChildren.Select(f => f.GetType().Name));
            return main;
        }

        private static ToolStripItem Item(MainForm main, string name)
        {
            // Single fails the test if no item, or more than one, has the name.
            return All(main.menuStrip1.Items).Single(i => i.Name == name);
        }

        private static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
        {
            // Each item comes before its drop-down items, so submenus at any depth are searched.
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripMenuItem)
                    foreach (var inner in All(((ToolStripMenuItem)item).DropDownItems)) yield return inner;
            }
        }

        // Each menu item of the main window and the window it opens.
        private static readonly string[,] MenuForms =
        {
            { "toolStripMenuItem2", "PersonListForm" }, { "toolStripMenuItem3", "PersonGroupListForm" },
            { "toolStripMenuItem4", "GameTypeListForm" }, { "toolStripMenuItem5", "GameTableListForm" },
            { "toolStripMenuItem6", "GameTableAddForm" }, { "toolStripMenuItem7", "BankListForm" },
            { "toolStripMenuItem8", "UnitListForm" }, { "toolStripMenuItem9", "CostTypeListForm" },
            { "toolStripMenuItem11", "IncomeTypeListForm" }, { "toolStripMenuItem12", "PosListForm" },
            { "toolStripMenuItem10", "ProductListForm" }, { "toolStripMenuItem14", "ServiceGameListForm" },
            { "toolStripMenuItem15", "PosPriceForm" }, { "gamePanelMenuItem", "GamePanelForm" },
            { "toolStripMenuItem40", "FactorListForm" }, { "toolStripMenuItem17", "ReserveListForm" },
            { "toolStripMenuItem19", "PayListForm" }, { "toolStripMenuItem20", "ReceiveListForm" },
            { "toolStripMenuItem21", "CostListForm" }, { "toolStripMenuItem22", "IncomeListForm" },
            { "toolStripMenuItem23", "TransferListForm" }, { "toolStripMenuItem25", "PersonReportForm" },
            { "toolStripMenuItem26", "BankReportForm" }, { "toolStripMenuItem27", "GameTypeReportForm" },
            { "toolStripMenuItem28", "GameTableReportForm" }, { "toolStripMenuItem63", "ProductReportForm" },
            { "toolStripMenuItem31", "ServiceGameReportForm" }, { "toolStripMenuItem32", "FactorReportForm" },
            { "toolStripMenuItem33", "PayReportForm" }, { "toolStripMenuItem34", "ReceiveReportForm" },
            { "toolStripMenuItem36", "CostReportForm" }, { "toolStripMenuItem37", "IncomeReportForm" },
            { "toolStripMenuItem38", "TransferReportForm" }, { "toolStripMenuItem39", "BriefReportForm" },
            { "toolStripMenuItem41", "ProfitReportForm" }, { "toolStripMenuItem42", "DebtorCreditorReportForm" },
            { "toolStripMenuItem43", "DaftarMoeenReportForm" }, { "toolStripMenuItem44", "MoeenHesabReportForm" },
            { "toolStripMenuItem45", "FinanceReportForm" }, { "toolStripMenuItem46", "PerformanceReportForm" },
            { "toolStripMenuItem47", "FinanceChartForm" }, { "toolStripMenuItem49", "TellListForm" },
            { "toolStripMenuItem50", "ReminderListForm" }, { "toolStripMenuItem51", "SMSGroupSendForm" },
            { "toolStripMenuItem52", "GameForm" }, { "toolStripMenuItem55", "BackupForm" },
            { "toolStripMenuItem56", "RestoreForm" }, { "toolStripMenuItem57", "AutoBackupForm" },
            { "toolStripMenuItem80", "DatabaseOptimiseForm" }, { "toolStripMenuItem54", "DatabaseResetForm" },
            { "toolStripMenuItem58", "BackupReportForm" }, { "toolStripMenuItem61", "MainSettingsForm" },
            { "toolStripMenuItem62", "PrintSettingForm" }, { "toolStripMenuItem64", "MainSettingsForm" },
            { "toolStripMenuItem65", "MainSettingsForm" }, { "toolStripMenuItem35", "UserListForm" },
            { "toolStripMenuItem66", "UserPassForm" }, { "toolStripMenuItem67", "UserLogReportForm" },
            { "toolStripMenuItem68", "PdfForm" }, { "toolStripMenuItem79", "PdfForm" },
            { "toolStripMenuItem86", "HistoryForm" }, { "toolStripMenuItem87", "CommentListForm" },
            { "toolStripMenuItem88", "ProfileForm" }, { "toolStripMenuItem30", "UpdateForm" },
            { "toolStripMenuItem29", "ActivationForm" }, { "toolStripMenuItem89", "ValdaLorForm" },
            { "toolStripMenuItem90", "AboutForm" }
        };

        // Items whose window stops on a fault of the data code behind it, and the error it stops
        // with (none now).
        private static readonly Dictionary<string, string> Faults = new Dictionary<string, string>();

        [Fact]
        public void EveryMenuItem_OpensItsWindow()
        {
            // The holiday row is written straight into GeneralHolidays, running from yesterday to
            // tomorrow, so today falls inside it and the status bar shows its name.
            Utils.OpenConnection();
            DataAccess.Insert(new List<DBQueryField> { new DBQueryField("Name", "عید", DBDataType.String),
                new DBQueryField("BeginDate", DateTime.Today.AddDays(-1), DBDataType.DateTime),
                new DBQueryField("EndDate", DateTime.Today.AddDays(1), DBDataType.DateTime) }, "GeneralHolidays");
            DataAccess.Connection.Close();
            List<string> startup;
            // admin logs in with an empty password. The backup-check window is filtered out of the
            // startup list below, so only the other windows are compared.
            var main = Start("admin", "", out startup);
            // With no bill or reminder waiting, the start opens the game panel alone; the status bar
            // holds today's date and holiday.
            Assert.Equal(new[] { "GamePanelForm" }, startup.Where(s => s != "CheckBackupForm"));
            var labels = main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
            Assert.Contains(labels, t => t.Contains(DateTime.Today.ToPersianDateString2()));
            Assert.Contains("عید", labels);
            var failures = new List<string>();
            var errors = new List<Exception>();
            // Exceptions raised in event handlers while messages are pumped arrive here instead of
            // on the test's stack.
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += onError;
            try
            {
                for (int i = 0; i < MenuForms.GetLength(0); i++)
                {
                    // Windows left from the previous item are closed and its errors cleared, so
                    // each item is judged only by what its own click opened and threw.
                    foreach (var child in main.MdiChildren) child.Close();
                    errors.Clear();
                    var item = Item(main, MenuForms[i, 0]);
                    List<string> opened;
                    try
                    {
                        opened = Modals(item.PerformClick);
                    }
                    catch (Exception ex)
                    {
                        // An exception thrown straight out of the click is kept with the others,
                        // and the item counts as having opened nothing.
                        errors.Add(ex);
                        opened = new List<string>();
                    }
                    opened.AddRange(main.MdiChildren.Select(f => f.GetType().Name));
                    string fault;
                    if (Faults.TryGetValue(MenuForms[i, 0], out fault))
                    {
                        // An item listed in Faults passes only while its known error is still
                        // raised. Any other item fails if its window is missing or if anything was
                        // thrown.
                        if (!errors.Any(x => x.Message.Contains(fault)))
                            failures.Add(item.Text + ": no longer stops on " + fault);
                    }
                    else if (!opened.Contains(MenuForms[i, 1]) || errors.Count > 0)
                        failures.Add(item.Text + ": " + string.Join(", ", opened) + " " + string.Join(" ", errors.Select(x => x.GetType().Name + " " + x.Message)));
                }
            }
            finally
            {
                // The static event is unhooked even when the loop throws, so the handler does not
                // outlive this test.
                Application.ThreadException -= onError;
            }
            // Every item is tried before the assertion, so one run reports all the items that
            // failed.
            Assert.True(failures.Count == 0, string.Join("\n", failures));

            // The windows menu: close all, the tool bar and the status bar on and off; the exit item.
            Modals(Item(main, "toolStripMenuItem49").PerformClick);
            // An MDI window was opened first (TellListForm, per MenuForms), so the close-all item
            // has something to close; DoEvents lets the closes finish.
            Item(main, "toolStripMenuItem83").PerformClick();
            Application.DoEvents();
            Assert.Empty(main.MdiChildren);
            var toolbar = main.Controls.OfType<ToolStrip>().Single(t => t.Name == "ToolStrip");
            Item(main, "showToolbarMenuItem").PerformClick();
            Assert.False(toolbar.Visible);
            var status = main.Controls.OfType<StatusStrip>().Single();
            Item(main, "statusBarMenuItem").PerformClick();
            Assert.False(status.Visible);
            Item(main, "exitMenuItem").PerformClick();
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void BlockedItems_AreHiddenFromTheUser_AndAnEmptyMenuWithThem()
        {
            // The new user follows admin and so gets ID 2, the ID the blocks below are saved for
            // and the login is checked against.
            User.Save(new User { UserName = "ali", FirstName = "علی" }, "123");
            // products (menu 2, item 1), the game panel (3 1), the reservations (3 3) and the whole
            // tools menu (6 1 to 6 4)
            User.SaveBlocked(2, new[] { "2 1", "3 1", "3 3", "6 1", "6 2", "6 3", "6 4" });
            List<string> startup;
            using (var main = Start("ali", "123", out startup))
            {
                Assert.Equal(2, User.CurrentUser.ID);
                // with the game panel blocked, the start opens no panel
                Assert.DoesNotContain("GamePanelForm", startup);
                // Hidden items include the blocked ones and also menus left with nothing to show
                // once their items are blocked.
                foreach (var name in new[] { "toolStripMenuItem10", "gamePanelMenuItem", "toolStripMenuItem17", "toolStripMenuItem49", "toolStripMenuItem52",
                    "toolStripMenuItem48", "toolStripMenuItem80", "toolStripMenuItem54", "toolStripMenuItem35" })
                    Assert.False(Item(main, name).Available, name);
                // Items of the same menus that were not blocked stay available.
                foreach (var name in new[] { "toolStripMenuItem14", "toolStripMenuItem13", "toolStripMenuItem40", "toolStripMenuItem61" })
                    Assert.True(Item(main, name).Available, name);
                // the tool bar's products and panel buttons, the desktop menu's items of the three
                var toolbar = main.Controls.OfType<ToolStrip>().Single(t => t.Name == "ToolStrip");
                // Tool bar buttons carry their block code in Tag; the hidden ones come out in tool
                // bar order.
                Assert.Equal(new[] { "2 1", "3 1" }, toolbar.Items.Cast<ToolStripItem>().Where(b => !b.Available).Select(b => b.Tag));
                // The desktop's context menu is a private field, read by reflection. Its hidden
                // items are listed in that menu's own order.
                var desktop = ((ContextMenuStrip)typeof(MainForm).GetField("mdiContextMenuStrip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Items.Cast<ToolStripItem>();
                Assert.Equal(new[] { "3 1", "3 3", "2 1" }, desktop.Where(b => !b.Available).Select(b => b.Tag));
            }
        }

        [Fact]
        public void Startup_GamePanel_MakesItsTilesOnTheWindowsThread()
        {
            User.CurrentUser = new User(1, "admin");
            GameFloorTests.AddTable(GameFloorTests.AddType("Time", 60000));
            List<string> startup;
            using (var main = Start("admin", "", out startup))
            {
                // Start has already waited for the panel's worker, so the panel's single tile
                // exists here.
                var grid = GameFloorTests.Field<TableLayoutPanel>(main.MdiChildren.OfType<GamePanelForm>().Single(), "tablePanel");
                // A tile made on the panel's worker thread is never drawn and its clock never ticks.
                Assert.False(grid.Controls.Cast<Control>().Single().InvokeRequired);
            }
        }

        /// <summary>
        /// A bill with a service line (and a session on the first table) made in the bill form, then
        /// cancelled (left open) or saved; its ID.
        /// </summary>
        private static int Bill(bool save, bool game = false)
        {
            using (var form = new FactorAddForm(0))
            {
                form.Show();
                // The optional session uses the first table in the dialog's list.
                if (game)
                    GameFloorTests.Drive(() => GameFloorTests.Field<ToolStripButton>(form, "tsbAddGame").PerformClick(), dialog =>
                    {
                        GameFloorTests.Field<ComboBox>(dialog, "cmbGames").SelectedIndex = 0;
                        GameFloorTests.Field<Button>(dialog, "btnAdd").PerformClick();
                    });
                // The service dialog picks the first service, adds it as a line, then saves.
                GameFloorTests.Drive(() => GameFloorTests.Field<ToolStripButton>(form, "tsbAddService").PerformClick(), dialog =>
                {
                    GameFloorTests.Field<ComboBox>(dialog, "ComboService").SelectedIndex = 0;
                    GameFloorTests.Field<Button>(dialog, "ButtonAdd").PerformClick();
                    GameFloorTests.Field<Button>(dialog, "ButtonSave").PerformClick();
                });
                GameFloorTests.Field<TextBox>(form, "txtNumber").Text = "1001";
                GameFloorTests.Field<ComboBox>(form, "cmbPerson").SelectedIndex = 0;
                // Printing is turned off, so saving opens no print window.
                GameFloorTests.Field<CheckBox>(form, "chkPrint").Checked = false;
                GameFloorTests.Field<Button>(form, save ? "btnOK" : "btnCancel").PerformClick();
                // The ID is read after the button press, so both a saved bill and one left
                // temporary report the ID they were stored under.
                return GameFloorTests.Field<int>(form, "_ID");
            }
        }

        /// <summary>
        /// Confirms a dialog through its accept button.
        /// </summary>
        private static void Yes(Form form) => ((Button)form.AcceptButton).PerformClick();

        [Fact]
        public void Startup_AfterABillWasLeftOpen_WarnsAndOpensIt_AndItsListFinishesOrDeletesTheOpenBills()
        {
            User.CurrentUser = new User(1, "admin");
            Person.Insert(new Person(0, "رضا کریمی"));
            ServiceGame.Insert(new ServiceGame(0, "شارژ دسته") { Price = 20000 });
            GameFloorTests.AddTable(GameFloorTests.AddType("Time", 60000));
            // The bill left open holds a session, and so its type is the game type's kind.
            var open = Bill(false, true);
            // The sold bill is saved with its service line and no session.
            var sold = Bill(true);
            // A reminder dated today makes the start open the reminder list for every login below.
            Reminder.Insert(new Reminder { Name = "تمدید", Date = DateTime.Today, Status = true });
            // A user without the game panel (3 1), first without the bills (3 2) too: no warning and no bill list.
            User.Save(new User { UserName = "ali", FirstName = "علی" }, "123");
            User.SaveBlocked(2, new[] { "3 1", "3 2" });
            List<string> startup;
            using (var main = Start("ali", "123", out startup))
                Assert.Equal(new[] { "ReminderListForm" }, startup.Where(s => s != "CheckBackupForm"));
            User.SaveBlocked(2, new[] { "3 1" });
            using (var main = Start("ali", "123", out startup))
            {
                // With bills allowed again, the start warns about the temporary bill, opens it in
                // the bill form and lists the temporary bills.
                Assert.Contains(startup, s => s.StartsWith("MessageBoxFa") && s.Contains("فاکتور های  موقت وجود دارند"));
                Assert.Contains("FactorAddForm", startup);
                Assert.Contains("FactorListForm", startup);
                Assert.Contains("ReminderListForm", startup);
                Assert.DoesNotContain("GamePanelForm", startup);
                // The list holds the open bill alone, and it was the one opened. Its session ends (an hour).
                var list = main.MdiChildren.OfType<FactorListForm>().Single();
                var rows = GameFloorTests.Field<ObjectListView>(list, "listView1");
                Assert.Equal(new[] { open }, rows.Items.Cast<OLVListItem>().Select(i => ((Factor)i.RowObject).ID));
                Assert.Equal(open, ((Factor)rows.SelectedObject).ID);
                var session = FactorGame.GetList(open).Single();
                // The session ends an hour after its start, wrapped past midnight if needed: a
                // start of 1410 ends at 30.
                GameFloorTests.End(session, (session.StartTime + 60) % 1440);

                // Converting and deleting first copy the database (as the program's start sets its place).
                Spec.DBName = db;
                Spec.CurrentDirectory = Spec.CurrentDirectoryLocal = Path.GetDirectoryName(db);
                Spec.PicDir = "";
                GameFloorTests.Drive(() => GameFloorTests.Field<ToolStripButton>(list, "btnAddTemp").PerformClick(), Yes);
                // Converting the open bill sets its price to 80000: the hour of play at 60000 plus
                // the 20000 service line.
                Assert.Equal(new object[] { "فاکتور فروش", 80000.0 }, new object[] { Factor.Get(open).Type, Factor.Get(open).Price });
                // Once the bill is converted, no temporary bill remains in the list.
                Assert.Equal(0, rows.Items.Count);

                // A second temporary bill, holding only a service line, is made for the delete-all
                // button.
                var again = Bill(false);
                GameFloorTests.Drive(() => GameFloorTests.Field<ToolStripButton>(list, "btnRemoveAllTemp").PerformClick(), Yes);
                Assert.Null(Factor.Get(again));
                Assert.Empty(FactorService.GetList(again));
                // The converted bill and the sold one remain, in ID order; the deleted bill and
                // its service lines are gone.
                Assert.Equal(new[] { open, sold }, Factor.GetList(new SearchFilter()).Select(f => f.ID));
            }
        }
    }
}
