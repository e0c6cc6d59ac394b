/*
 * Drives the game-floor screens end to end on a database rebuilt for each test. Forms are filled
 * in through private fields found by reflection, their buttons are pressed, and the saved rows are
 * read back through the data classes. Start and End are the shared path for a session: Start makes
 * a temporary bill and saves a session with a start time and player count; End reopens it, sets
 * its end, computes and saves. The price rules are therefore checked on what the form stored.
 * Timers ticking inside the dialogs' modal loops answer dialogs, and panel tiles are awaited by
 * pumping messages.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyGameClub.Framework;
using EasyGameClub.Management;
using EasyGameClub.Report;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.EasyMaskedTextBox;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// The game floor through its forms on a fresh database: tables, the panel, a session started
    /// and ended on a table, its allowed time, reservations, the panel settings; then the price
    /// rules of the session form and the tile's over-time alarm.
    /// </summary>
    public class GameFloorTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test starts on a fresh database with
        /// the shared data loaded and user 1 logged in.
        /// </summary>
        public GameFloorTests()
        {
            TestDb.Fresh();
            Spec.SetData();
            User.CurrentUser = new User(1, "admin");
        }

        /// <summary>
        /// Reads an instance field by name, public or not, and casts it. A misspelt name fails at
        /// GetValue, because GetField then returns null.
        /// </summary>
        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        private static void Click(object form, string button) => Field<Button>(form, button).PerformClick();

        /// <summary>
        /// Minutes since midnight, the unit every time field here uses. For example, 14:05 gives
        /// 845.
        /// </summary>
        private static int Now => DateTime.Now.Hour * 60 + DateTime.Now.Minute;

        /// <summary>
        /// Returns the new type's ID. Every special and holiday field starts at -1; the holiday
        /// test later sets HolidayPrice itself to give the type a holiday price.
        /// </summary>
        internal static int AddType(string computeType, double basePrice, int minTime = 0, int minPlayers = 1, double percent = 0) =>
            GameType.Insert(new GameType(0, "نوع " + computeType) { ComputeType = computeType, BasePrice = basePrice, MinTime = minTime,
                MinPlayerCount = minPlayers, IncreasePercent = percent, SpecPrice = -1, SpecFrom = -1, SpecTo = -1,
                HolidayPrice = -1, HolidaySpecPrice = -1, HolidaySpecFrom = -1, HolidaySpecTo = -1 });

        /// <summary>
        /// Refers to the type by its ID alone and returns the new table's ID.
        /// </summary>
        internal static int AddTable(int typeId, string name = "میز 1") =>
            Game.Insert(new Game(0, name) { GameTypeInfo = new GameType(typeId, ""), MaxPlayerCount = 4, Order = 1 });

        /// <summary>Starts a session on the table as its tile does: a temporary bill, then the session form.</summary>
        internal static FactorGame Start(int gameId, int startTime, int players)
        {
            // The bill is saved as temporary first, because the session form is opened with its
            // ID.
            var factor = new Factor(0, Factor.GetFactorNumber()) { Type = "6", Date = DateTime.Today };
            factor.ID = Factor.InsertTemp(factor);
            // ID 0 opens the form for a new session on this bill and table.
            using (var form = new FactorGameAddForm(0, factor.ID, gameId))
            {
                form.Show();
                Field<EasyTimePicker>(form, "StartTime").SetTime(startTime);
                Field<NumericTextBox>(form, "txtPlayerCount").Text = players.ToString();
                Click(form, "btnAdd");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The session is read back by table and bill, because the form reports only its dialog
            // result.
            return FactorGame.GetByGame(gameId, factor.ID, null);
        }

        /// <summary>Ends the session through the session form: end time, compute, save; the saved row.</summary>
        internal static FactorGame End(FactorGame fg, int endTime, double count = 0, bool holiday = false)
        {
            // Reopened with the session's ID, so the save below updates the row that Start made.
            using (var form = new FactorGameAddForm(fg.ID, fg.FactorInfo.ID, fg.GameInfo.ID))
            {
                form.Show();
                Field<EasyTimePicker>(form, "EndTime").SetTime(endTime);
                Field<NumericTextBox>(form, "txtCount").Text = count.ToString();
                Field<CheckBox>(form, "chkHollyday").Checked = holiday;
                // Compute runs before save, so the stored price follows the end time, count and
                // holiday flag just set.
                Click(form, "btnCompute");
                Click(form, "btnAdd");
            }
            return FactorGame.Get(fg.ID);
        }

        [Fact]
        public void GameTableAdd_SavesTheTableWithItsType()
        {
            var type = AddType("Time", 60000);
            using (var form = new GameTableAddForm(0))
            {
                form.Show();
                form.txtName.Text = "میز 7";
                // Only one type exists, so the type the form assigns to the table must be that
                // one, as the ID assertion below checks.
                form.txtGameName.Text = "بیلیارد";
                form.txtMaxPlayerCount.Text = "4";
                form.btnSave.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            var game = Game.GetList().Single();
            Assert.Equal("میز 7", game.Name);
            Assert.Equal(type, game.GameTypeInfo.ID);
            Assert.Equal(4, game.MaxPlayerCount);
        }

        [Fact]
        public void GameTableList_TogglesTheTableStatus()
        {
            var type = AddType("Time", 60000);
            var id = AddTable(type);
            using (var list = new GameTableListForm())
            {
                list.Show();
                var rows = Field<ObjectListView>(list, "listView1");
                Assert.Single(rows.Items);
                rows.Items[0].Selected = true;
                list.btnChangeStatus.PerformClick();
                // The cast selects the overload with a nullable filter. With null, the table is
                // still found after its status was turned off.
                Assert.False(Game.GetList((bool?)null).Single().Status);
            }
        }

        [Fact]
        public void GamePanel_ShowsATilePerTable()
        {
            var type = AddType("Time", 60000);
            AddTable(type, "میز 1");
            AddTable(type, "میز 2");
            using (var panel = new GamePanelForm())
            {
                panel.Show();
                var grid = Field<TableLayoutPanel>(panel, "tablePanel");
                // Tiles appear only after the panel shows, so messages are pumped for up to a
                // second (50 rounds of 20 ms) until both tiles are there.
                for (int i = 0; i < 50 && grid.Controls.Count < 2; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.Equal(2, grid.Controls.OfType<GameTable>().Count());
            }
        }

        /// <summary>Runs the action while a timer hands each modal window it opens, once, to the handler.</summary>
        internal static void Drive(Action action, Action<Form> handler)
        {
            // HashSet.Add returns false for a form already seen, so a dialog that stays open
            // across several ticks reaches the handler only once.
            var seen = new System.Collections.Generic.HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                // Ticks run on this thread while action sits in a dialog's modal loop. The Modal
                // check skips non-modal windows such as the panel and the bill.
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Modal && seen.Add(f)) handler(f); };
                timer.Start();
                action();
            }
        }

        [Fact]
        public void Session_StartedFromABill_TurnsItsTileToPlaying()
        {
            AddTable(AddType("Time", 60000));
            Person.Insert(new Person(0, "علی رضایی"));
            using (var panel = new GamePanelForm())
            {
                panel.Show();
                var grid = Field<TableLayoutPanel>(panel, "tablePanel");
                for (int i = 0; i < 50 && grid.Controls.Count < 1; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                // The panel is already showing, so its tile must change while the bill adds the
                // session, not when a new panel loads.
                using (var bill = new FactorAddForm(0))
                {
                    bill.Show();
                    Drive(() => Field<ToolStripButton>(bill, "tsbAddGame").PerformClick(), form =>
                    {
                        Field<ComboBox>(form, "cmbGames").SelectedIndex = 0;
                        Click(form, "btnAdd");
                    });
                }
                // Pure red is the colour a tile takes for a table in play; the deletion test below
                // checks the same colour.
                Assert.Equal(Color.FromArgb(255, 0, 0), grid.Controls[0].BackColor);
            }
        }

        [Fact]
        public void Bill_OpenedFromATileWithNoPerson_KeepsTheBillAndItsSession()
        {
            var game = AddTable(AddType("Time", 60000));
            using (var panel = new GamePanelForm())
            {
                panel.Show();
                var grid = Field<TableLayoutPanel>(panel, "tablePanel");
                for (int i = 0; i < 50 && grid.Controls.Count < 1; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                var tile = grid.Controls[0];
                // btnLock opens the session dialog, and its add button is pressed with the
                // dialog's defaults.
                Drive(() => Field<Button>(tile, "btnLock").PerformClick(), form => Click(form, "btnAdd"));
                // Opening the bill from the tile, with no person in the database, raises a
                // message, which is accepted; the bill and its session must still exist
                // afterwards.
                Assert.Contains("مسئول حسابداری", Accept(() => Field<Button>(tile, "btnTime").PerformClick()));
                // fId is the bill that the tile holds for its running session.
                var factorId = Field<int>(tile, "fId");
                Assert.NotNull(Factor.Get(factorId));
                Assert.NotNull(FactorGame.GetByGame(game, factorId, null));
            }
        }

        [Fact]
        public void Bill_DeletedFromTheBillList_FreesItsTile()
        {
            AddTable(AddType("Time", 60000));
            using (var panel = new GamePanelForm())
            {
                panel.Show();
                var grid = Field<TableLayoutPanel>(panel, "tablePanel");
                for (int i = 0; i < 50 && grid.Controls.Count < 1; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                var tile = grid.Controls[0];
                Drive(() => Field<Button>(tile, "btnLock").PerformClick(), form => Click(form, "btnAdd"));
                Assert.Equal(Color.FromArgb(255, 0, 0), tile.BackColor);
                using (var list = new FactorListForm(""))
                {
                    list.Show();
                    // The only bill in the list is the temporary one the tile made.
                    Field<ObjectListView>(list, "listView1").Items[0].Selected = true;
                    Accept(() => Field<ToolStripButton>(list, "btnDelete").PerformClick());
                }
                // Deleting that bill, confirmed through its message box, must return the
                // still-open tile to a colour other than the playing red.
                Assert.NotEqual(Color.FromArgb(255, 0, 0), tile.BackColor);
            }
        }

        [Fact]
        public void BillGames_SortedByAColumn_DeletesTheSelectedGame()
        {
            Person.Insert(new Person(0, "علی رضایی"));
            var type = AddType("Time", 60000);
            // Both sessions share the bill from Start: the first on table 1 from 10:00, the second
            // added here on table 2.
            var fg = Start(AddTable(type, "میز 1"), 600, 1);
            var other = AddTable(type, "میز 2");
            using (var form = new FactorGameAddForm(0, fg.FactorInfo.ID, other))
            {
                form.Show();
                Field<NumericTextBox>(form, "txtPlayerCount").Text = "1";
                Click(form, "btnAdd");
            }
            using (var bill = new FactorAddForm(fg.FactorInfo.ID))
            {
                bill.Show();
                var games = Field<ListView>(bill, "lvGames");
                // The list loads the newest game first; sorted by the table's name, "میز 1" comes first.
                typeof(FactorAddForm).GetMethod("lvGames_ColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bill, new object[] { games, new ColumnClickEventArgs(0) });
                // After the sort, row 0 is table 1's session, so deleting it must leave only table
                // 2's session.
                games.Items[0].Selected = true;
                Accept(() => Field<ToolStripButton>(bill, "tsbDeleteGame").PerformClick());
            }
            Assert.Equal(other, FactorGame.GetList(fg.FactorInfo.ID).Single().GameInfo.ID);
        }

        [Fact]
        public void GameType_OfEitherKindFromItsForm_PricesByTime_AndTheBillAndReportShowTheTimes()
        {
            Person.Insert(new Person(0, "علی رضایی"));
            FactorGame fg = null;
            // Kinds 0 and 1 are the two entries of the price-type box. Each kind gets its own type
            // and table, and both must come to the same price.
            for (int kind = 0; kind < 2; kind++)
            {
                using (var form = new GameTypeAddForm(0))
                {
                    form.Show();
                    Field<TextBox>(form, "txtName").Text = "بیلیارد " + kind;
                    Field<ComboBox>(form, "cbPriceType").SelectedIndex = kind;
                    Field<NumericTextBox>(form, "txtBasePrice").Text = "60000";
                    Field<NumericTextBox>(form, "txtMinTime").Text = "30";
                    Field<NumericTextBox>(form, "txtMinPlayerCount").Text = "2";
                    Field<NumericTextBox>(form, "txtIncreasePercent").Text = "10";
                    Click(form, "btnOK");
                }
                // Three players from 600 to 690, that is 10:00 to 11:30. The bill and print below
                // show the session from the last round.
                fg = End(Start(AddTable(GameType.GetList().Last().ID, "میز " + kind), 600, 3), 690);
                Assert.Equal(99000, fg.Price);   // 90 minutes at 60000 an hour, one player above 2 at 10 percent
            }
            using (var bill = new FactorAddForm(fg.FactorInfo.ID))
            {
                bill.Show();
                // Column 6 shows the time played as hours and minutes: 90 minutes becomes 01:30.
                Assert.Equal("01:30", Field<ListView>(bill, "lvGames").Items[0].SubItems[6].Text);
            }
            using (var print = new FactorPrintForm(fg.FactorInfo.ID, PrintTypes.A4))
            {
                print.Show();
                // The browser field is read as object and its DocumentText is found by reflection,
                // so the test needs no reference to the browser's type.
                var page = Field<object>(print, "webBrowser");
                Assert.Contains("01:30", (string)page.GetType().GetProperty("DocumentText").GetValue(page));
            }
            Utils.DisplayData.Read();
            using (var report = new GameTypeReportForm())
            {
                report.Show();
                var browser = typeof(ValdaLor.Forms.ReportForm).GetField("webBrowser1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);
                // The report must have a cell holding the minimum time of 30 entered above,
                // written in Persian digits.
                Assert.Contains(">۳۰<", (string)browser.GetType().GetProperty("DocumentText").GetValue(browser));
            }
        }

        [Fact]
        public void Session_StartThenEnd_PricesTheTimePlayedByTheTariff()
        {
            var game = AddTable(AddType("Time", 60000, minPlayers: 2, percent: 10));
            var fg = Start(game, 600, 3);
            Assert.True(Game.GameIsPlaying(game));
            Assert.False(fg.IsFinished);

            fg = End(fg, 690);

            Assert.True(fg.IsFinished);
            Assert.False(Game.GameIsPlaying(game));
            // End minus start gives 690 − 600 = 90 minutes. At 60000 an hour, that is 1000 a
            // minute, which yields the 90000 below and a 10 percent increase of 9000.
            Assert.Equal(90, fg.Time);
            Assert.Equal(90000, fg.GamePrice);      // 90 minutes at 60000 an hour
            Assert.Equal(9000, fg.IncreasePrice);   // one player above the minimum of 2, 10 percent
            Assert.Equal(99000, fg.Price);
        }

        [Fact]
        public void AllowedTime_IsKeptOnTheSession()
        {
            var game = AddTable(AddType("Time", 60000));
            var fg = Start(game, Now, 1);
            using (var form = new TimeDisplayingForm(fg.ID))
            {
                form.Show();
                // The allowed minutes are stored on the session as the text of EndCondition.
                form.txtMinutes.Text = "45";
                form.btnSave.PerformClick();
            }
            Assert.Equal("45", FactorGame.Get(fg.ID).EndCondition);
        }

        /// <summary>
        /// Runs the action while a timer answers the first message box it opens with its accept
        /// button; returns that box's text, or null when none opened.
        /// </summary>
        private static string Accept(Action action)
        {
            // Only the first box is answered: the timer stops itself before clicking, so any later
            // box is left open.
            string text = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form is MessageBoxFa)
                        {
                            // The handler returns right after the click, so OpenForms, which the
                            // closing box changes, is not enumerated again.
                            timer.Stop();
                            text = Texts(form);
                            ((Button)form.AcceptButton).PerformClick();
                            return;
                        }
                };
                timer.Start();
                action();
            }
            return text;
        }

        /// <summary>
        /// Gives the control's text, then each child's text recursively, one per line, so a box's
        /// message and its buttons all land in the result.
        /// </summary>
        private static string Texts(Control c) => c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(Texts));

        /// <summary>
        /// Books the first person on the first table at the given minute. Returns any warning box's
        /// text along with the form's result.
        /// </summary>
        private static string Book(int time, out DialogResult result)
        {
            using (var form = new ReserveAddForm(0))
            {
                form.Show();
                Field<EasyMultiColumnComboBox>(form, "CboPerson").SelectedIndex = 0;
                Field<ComboBox>(form, "CboGame").SelectedIndex = 0;
                Field<EasyTimePicker>(form, "EntTime").SetTime(time);
                var text = Accept(() => Click(form, "btnSave"));
                result = form.DialogResult;
                return text;
            }
        }

        [Fact]
        public void Reserve_NearAnotherBooking_WarnsWithItsTimeAndName()
        {
            AddTable(AddType("Time", 60000));
            Person.Insert(new Person(0, "علی رضایی"));

            Assert.Null(Book(1200, out var first));
            Assert.Equal(DialogResult.OK, first);
            // 1215 is a quarter hour after the first booking, which is close enough to raise the
            // warning.
            var warning = Book(1215, out var second);

            // 1200 minutes is 20:00, the first booking's time, shown before that booking's
            // person's name.
            Assert.Contains("20:00 علی رضایی", warning);
            // The warning does not stop the save: once the box is accepted, the form still closes
            // with OK and both bookings are stored.
            Assert.Equal(DialogResult.OK, second);
            Assert.Equal(new[] { 1200, 1215 }, Reserve.GetList().Select(r => r.Time).OrderBy(t => t));
        }

        [Fact]
        public void PanelSettings_AreSavedAndReadBack()
        {
            using (var form = new PanelSettingsForm(null))
            {
                form.Show();
                form.numRows.Value = 4;
                form.numCols.Value = 7;
                form.chkAlarm.Checked = false;
                form.btnSave.PerformClick();
            }
            // Read reloads the static settings from storage, so the values below come from what
            // was saved, not from the form.
            PanelSettings.Read();
            Assert.Equal(4, PanelSettings.Rows);
            Assert.Equal(7, PanelSettings.Cols);
            Assert.False(PanelSettings.AlarmEnable);
        }

        [Theory]
        [InlineData(600, 620, 30000)]   // 20 minutes played, billed as the type's minimum of 30
        [InlineData(1410, 15, 45000)]   // 23:30 to 00:15 crosses midnight: 45 minutes
        public void TimePrice_PerMinuteWithAMinimum(int start, int end, double price)
        {
            var game = AddTable(AddType("Time", 60000, minTime: 30));
            Assert.Equal(price, End(Start(game, start, 1), end).Price);
        }

        [Fact]
        public void CountPrice_IsTheCountTimesTheBasePrice()
        {
            var game = AddTable(AddType("Number", 5000));
            // Count 3 at 5000 each; the 40 minutes played do not enter a count-kind price.
            Assert.Equal(15000, End(Start(game, 600, 1), 640, count: 3).Price);
        }

        [Fact]
        public void HolidayAndPlayerCountTariffs_ReplaceTheBasePrice()
        {
            var type = GameType.Get(AddType("Time", 60000));
            type.HolidayPrice = 120000;
            type.ComputeByPlayer = true;
            GameType.Update(type);
            GameTypePrice.Insert(new GameTypePrice(0, "چهار نفره") { GameTypeInfo = type, PersonCount = 4, Price = 90000 });
            var game = AddTable(type.ID);

            // Each session runs 60 minutes, so its price equals the hourly rate that applied: the
            // holiday rate for the first session and the four-player rate for the second.
            Assert.Equal(120000, End(Start(game, 600, 1), 660, holiday: true).Price);
            Assert.Equal(90000, End(Start(game, 600, 4), 660).Price);
        }

        [Fact]
        public void Tile_PastTheAllowedTime_ShowsItAndSoundsTheAlarm()
        {
            var game = AddTable(AddType("Time", 60000));
            // Started an hour ago, wrapped into 0 to 1439. For example, at 00:30 Now is 30, and
            // (30 − 60 + 1440) % 1440 = 1410.
            var fg = Start(game, (Now - 60 + 1440) % 1440, 1);
            PanelSettings.AlarmEnable = true;

            // 120 allowed minutes against about 60 played keeps the session within its time.
            FactorGame.UpdateCondition(fg.ID, "120");
            // A new tile is set up after each condition change, and its label is read right after
            // SetGame.
            var tile = new GameTable();
            tile.SetGame(Game.Get(game));
            Assert.StartsWith("مجاز: ", Field<Label>(tile, "lblTime").Text);

            // 30 allowed minutes against about 60 played puts the session past its time.
            FactorGame.UpdateCondition(fg.ID, "30");
            tile = new GameTable();
            tile.SetGame(Game.Get(game));
            Assert.Equal("زمان مجاز به پایان رسید", Field<Label>(tile, "lblTime").Text);
            // The alarm player is a private static field of the panel, read by reflection.
            var player = (WMPLib.WindowsMediaPlayer)typeof(GamePanelForm).GetField("wPlayer", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
            // Stopped here so the sound does not carry on into later tests.
            GamePanelForm.StopAlarm();
        }
    }
}
