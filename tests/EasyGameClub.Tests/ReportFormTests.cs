/*
 * Tests each report form end to end, starting from a fresh database, the display settings and a
 * logged-in admin. Data goes in either through the program's own forms, driven by Fill, or
 * straight through entity Insert calls. Run shows a report form, optionally sets its period and
 * filter combos, presses the report button and returns the browser's page text. Field reads the
 * forms' private controls by reflection for both Fill and Run. Rows and Totals cut the page into
 * cells with regular expressions, and the Fa helpers format expected numbers and dates the way the
 * page writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EasyGameClub.Framework;
using EasyGameClub.Management;
using EasyGameClub.Report;
using EasyGameClub.Shop;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.EasyMaskedTextBox;
using ValdaLor.Forms;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// The report forms of the money, persons, games, products and logs, each opened as a user opens
    /// it, with a period and a filter chosen, on data entered through the program's forms or its
    /// entities; rows and totals are read back from the page.
    /// </summary>
    public class ReportFormTests
    {
        /// <summary>
        /// Midnight of the current day, fixed once for the class, so stored dates and the periods
        /// chosen line up on the same day.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;
        /// <summary>
        /// Path of the fresh database; the backup test points the program's settings at it.
        /// </summary>
        private readonly string db;

        /// <summary>
        /// The database is made fresh before the settings are read and the admin logs in with an
        /// empty password. A refused login fails the test here, before any form opens.
        /// </summary>
        public ReportFormTests()
        {
            db = TestDb.Fresh();
            Utils.DisplayData.Read();
            Assert.True(User.Login("admin", ""));
        }

        /// <summary>
        /// Shows the form (its Load builds the report); then, when a choice is given, sets the
        /// period and picks the filters' items by index, presses the report button and returns the
        /// page.
        /// </summary>
        private static string Run(ReportForm form, DateTime? from = null, DateTime? to = null, params (string combo, int index)[] filters)
        {
            // The finally closes the form even when a lookup, cast or click throws.
            try
            {
                form.Show();
                // Pending window messages are processed so the page built on Load is in place
                // before anything is changed.
                Application.DoEvents();
                // With no period and no filter, the button is never pressed and the page built on
                // Load is returned.
                if (from.HasValue || to.HasValue || filters.Length > 0)
                {
                    ((ValdaLor.EasyDateTime)Field(form, "faDateFrom")).Value = from;
                    ((ValdaLor.EasyDateTime)Field(form, "faDateTo")).Value = to;
                    // Filters are applied in the order given, each by item index; for example
                    // ("cmbGroup", 2) selects the combo's third item.
                    foreach (var (combo, index) in filters)
                    {
                        object box = Field(form, combo);
                        // SelectedIndex is set by reflection, so any control that has that
                        // property can serve as a filter.
                        box.GetType().GetProperty("SelectedIndex").SetValue(box, index);
                    }
                    ((ToolStripButton)Field(form, "btnReport")).PerformClick();
                }
                // The page is read back from webBrowser1's DocumentText, again through reflection.
                object browser = Field(form, "webBrowser1");
                return (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Searches the form's own type, then each base type in turn, and returns the first field
        /// with that name. It throws MissingFieldException when no level has one.
        /// </summary>
        private static object Field(Form form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                // DeclaredOnly makes each level answer only for its own fields; the loop climbs
                // levels so private fields of base classes are reached too.
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(form);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Shows a form and takes each step in turn: a button is pressed, a combo gets the item at
        /// the index, a check box the state, a time box the minute of the day, any other box the text.
        /// </summary>
        private static void Fill(Form form, params (string control, object value)[] steps)
        {
            form.Show();
            // The cases are tried in order: the specific controls come first and the general
            // Control last, since all of them are Controls. A value of the wrong type throws a
            // cast error, and a field that is not a Control is passed over.
            foreach (var (control, value) in steps)
                switch (Field(form, control))
                {
                    case Button button: button.PerformClick(); break;
                    case ComboBox combo: combo.SelectedIndex = (int)value; break;
                    case CheckBox check: check.Checked = (bool)value; break;
                    // 600 in the tests means 10:00 (600 minutes after midnight).
                    case EasyTimePicker time: time.SetTime((int)value); break;
                    case Control box: box.Text = (string)value; break;
                }
        }

        /// <summary>A person, a game type (100 an hour, or a count) and its tables, entered through their forms; the tables' IDs.</summary>
        private static int[] Tables(params string[] names)
        {
            // The person, then the game type (base price 100, minimum time 1, increase 0), then
            // the tables are entered, each through its own form.
            Fill(new PersonAddForm(0, ""), ("txtCode", "1"), ("txtFirstName", "رضا"), ("txtLastName", "کریمی"), ("btnSave", null));
            Fill(new GameTypeAddForm(0), ("txtName", "پلی استیشن"), ("txtBasePrice", "100"), ("txtMinTime", "1"), ("txtMinPlayerCount", "1"),
                ("txtIncreasePercent", "0"), ("btnOK", null));
            foreach (string name in names)
                Fill(new GameTableAddForm(0), ("txtName", name), ("txtGameName", "فیفا"), ("txtMaxPlayerCount", "4"), ("btnSave", null));
            // Takes the IDs of every game in the database, in the order GetList gives them; on a
            // fresh database these are just the tables entered here.
            return Game.GetList().Select(g => g.ID).ToArray();
        }

        /// <summary>
        /// A session of the given hours (and count) on the table, on a bill of the day, started and
        /// ended as the table's tile does (a temporary bill, then the session form), and the bill
        /// settled through its form: paid by card into the given bank, or on credit.
        /// </summary>
        private static void Play(int table, DateTime day, int count, int bank = -1)
        {
            // The session form needs a bill to belong to, so a temporary bill of the day is
            // inserted first and its ID kept.
            int bill = Factor.InsertTemp(new Factor(0, "1") { Type = "6", Date = day });
            // A form opened with ID 0 starts the session at 10:00.
            Fill(new FactorGameAddForm(0, bill, table), ("StartTime", 600), ("btnAdd", null));
            // The session is reopened by the ID found from table and bill. It ends count hours
            // later, for example count 3 ends at 780, with the same count typed in. At 100 an
            // hour, 3 and 2 give 500 in the profit test.
            Fill(new FactorGameAddForm(FactorGame.GetByGame(table, bill, null).ID, bill, table), ("EndTime", 600 + 60 * count), ("txtCount", count.ToString()),
                ("btnCompute", null), ("btnAdd", null));
            // Index 0 of the pay type stands for credit and 1 for card. For bank -1, FindIndex
            // gives -1, which leaves no bank selected. The print box is cleared so settling the
            // bill prints nothing.
            Fill(new FactorAddForm(bill), ("cmbPerson", 0), ("chkPrint", false), ("cmbPayType", bank < 0 ? 0 : 1),
                ("cmbBank", Bank.GetList().FindIndex(b => b.ID == bank)), ("btnOK", null));
        }

        /// <summary>The data rows of a page, cell by cell.</summary>
        private static List<string[]> Rows(string page)
        {
            // A row counts only when every cell in it is written as a width-10 centred cell, so
            // spanning rows are left out. The lazy .*? keeps each cell to its own closing tag, and
            // each row comes back as its cells' inner text.
            return Regex.Matches(page, "<TR>((?:<TD align=center width=\"10\">.*?</TD>)+)</TR>").Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, "<TD align=center width=\"10\">(.*?)</TD>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray())
                .ToList();
        }

        /// <summary>The totals row of a page: its label and cells, or null when it has none.</summary>
        private static string[] Totals(string page)
        {
            // Among rows that open with a spanning cell, the first is passed over and the last of
            // the rest is taken, so a page with one such row or none gives null. For that row,
            // each text running from style= to the next "; " is returned.
            Match row = Regex.Matches(page, "<TR><TD align=center colspan=\\d+>(.*?)</TR>").Cast<Match>().Skip(1).LastOrDefault();
            return row == null ? null : Regex.Matches(row.Value, "style=(.*?); ").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>
        /// Expected amounts go through the same number formatting and Persian digits as the page,
        /// so they can be compared as strings.
        /// </summary>
        private static string Fa(double number) => number.ToNumberString(true).ToPersianNumbers();

        /// <summary>
        /// A date is turned into its Persian calendar text with Persian digits, as the report
        /// writes it.
        /// </summary>
        private static string Fa(DateTime date) => date.ToPersian().ToPersianNumbers();

        /// <summary>A bill of the given day with a game session, a product line and a service line.</summary>
        private static void Bill(DateTime date, double game, double product, double service)
        {
            // Each call inserts its own person, game type, table, unit, product and service, so
            // two calls give two of each with the same names.
            int person = Person.Insert(new Person(0, "7", "رضا کریمی", "رضا", "کریمی", ""));
            var factor = new Factor(Factor.Insert(new Factor(0, "1001") { PersonInfo = new Person(person, ""), Date = date, Type = Constants.FactorPatterns.Sell.ToString(), Desc = "", BankInfo = new Bank(0, "") }), "");
            int table = Game.Insert(new Game(0, "میز ۱") { GameTypeInfo = new GameType(GameType.Insert(new GameType(0, "پلی استیشن") { ComputeType = "time" }), "") });
            // The session starts at 10:00 with two players. Its price is set before it is ended,
            // and that price is what the period test sums: 1, 2, 4, 8.
            var session = FactorGame.Get(FactorGame.StartGame(new FactorGame(0, "") { FactorInfo = factor, GameInfo = Game.Get(table), StartDate = date, StartTime = 600, PlayerCount = 2 }));
            session.Price = game;
            FactorGame.EndGame(session);
            // Two items are sold at half the product amount each, so 60 gives a line of 2 × 30.
            int cake = Product.Insert(new Product(0, "کیک") { UnitInfo = new Unit(Unit.Insert(new Unit(0, "عدد")), ""), Price = product / 2 });
            FactorProduct.Insert(new FactorProduct(0, "") { FactorInfo = factor, ProductInfo = new Product(cake, ""), Count = 2, UnitPrice = product / 2 });
            int charge = ServiceGame.Insert(new ServiceGame(0, "شارژ دسته") { Price = service });
            FactorService.Insert(new FactorService(0, "") { FactorInfo = factor, ServiceInfo = new ServiceGame(charge, ""), Count = 1, UnitPrice = service });
        }

        [Fact]
        public void PersonReport_ListsTheGroupsPersonsWithTheirOpeningBalances()
        {
            int vip = PersonGroup.Insert(new PersonGroup(0, "ویژه"));
            Person.Insert(new Person(0, "1", "رضا کریمی", "رضا", "کریمی", "0912") { GroupInfo = new PersonGroup(vip, ""), PreDebt = 500 });
            Person.Insert(new Person(0, "2", "سارا نیکو", "سارا", "نیکو", "0935") { GroupInfo = new PersonGroup(vip, ""), PreDebt = 250 });
            Person.Insert(new Person(0, "3", "مینا راد", "مینا", "راد", "0917"));

            // With no filter chosen, all three persons are listed, including the one with no
            // group.
            Assert.Equal(3, Rows(Run(new PersonReportForm())).Count);
            string page = Run(new PersonReportForm(), null, null, ("cmbGroup", 2));
            List<string[]> rows = Rows(page);
            // The third cell is the full name and the twelfth is the group.
            Assert.Equal(new[] { "رضا کریمی", "سارا نیکو" }, rows.Select(r => r[2]));
            Assert.All(rows, r => Assert.Equal("ویژه", r[11]));
            // Only the group's two opening debts are summed: 500 + 250 = 750.
            Assert.Equal(new[] { "جمع کل", Fa(750) }, Totals(page));
        }

        [Fact]
        public void BankReport_GivesEachAccountsRemainderFromItsMovements()
        {
            int bank = Bank.Insert(new Bank(0, "") { Name = "ملت", FirstAmount = 1000, No = "123" });
            int cash = Bank.Insert(new Bank(0, "") { Name = "صندوق", FirstAmount = 100 });
            Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(1, ""), Price = 200, Date = Today, BankInfo = new Bank(bank, "") });
            Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(CostType.Insert(new CostType(0, "قبض")), ""), Price = 150, Date = Today, BankInfo = new Bank(bank, "") });
            Transfer.Insert(new Transfer(0, "1") { Date = Today, Amount = 300, SourceBank = new Bank(bank, ""), DestinationBank = new Bank(cash, "") });
            int table = Tables("میز ۱")[0];
            Play(table, Today, 2, bank);
            Play(table, Today, 1);

            // Each remainder: the opening amount, plus incomes, transfers in and the bill paid into it (once, by its
            // receipt), less costs and transfers out; the bill on credit comes into no account.
            string page = Run(new BankReportForm());
            // The fourth, fifth and ninth cells hold the opening amount, the account number and
            // the remainder.
            string[] mellat = Rows(page).Single(r => r[2] == "ملت");
            // Worked through: 1000 + 200 income − 150 cost − 300 sent + 200 (the two-hour session
            // at 100 an hour) = 950.
            Assert.Equal(new[] { Fa(1000), "۱۲۳", Fa(1000 + 200 - 150 - 300 + 200) }, new[] { mellat[3], mellat[4], mellat[8] });
            Assert.Equal(Fa(100 + 300), Rows(page).Single(r => r[2] == "صندوق")[8]);
            // The opening amounts sum to 1100 (1000 + 100) and the remainders to 950 + 400 = 1350;
            // the cells between them are blank.
            Assert.Equal(new[] { "جمع کل", Fa(1100), " ", " ", " ", " ", Fa(1350) }, Totals(page));
        }

        [Fact]
        public void CostReport_OfAPeriodTypeAndBank_SumsItsCosts()
        {
            int bank = Bank.Insert(new Bank(0, "") { Name = "ملت" });
            int rent = CostType.Insert(new CostType(0, "اجاره"));
            int bill = CostType.Insert(new CostType(0, "قبض"));
            Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(rent, ""), Price = 300, Date = Today, BankInfo = new Bank(bank, ""), Desc = "مهر" });
            Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(rent, ""), Price = 100, Date = Today.AddDays(-1), BankInfo = new Bank(bank, ""), Desc = "شهریور" });
            Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(bill, ""), Price = 40, Date = Today, BankInfo = new Bank(bank, ""), Desc = "برق" });

            Assert.Equal(3, Rows(Run(new CostReportForm())).Count);
            // Period today only, the first cost type inserted and, as in the transfer test, the
            // first bank after the default account. That leaves the 300 cost: the 100 is from
            // yesterday and the 40 is of another type.
            string page = Run(new CostReportForm(), Today, Today, ("cmbType", 1), ("cmbBank", 2));
            List<string[]> rows = Rows(page);
            // The first five cells are row number, date, type, bank and description.
            Assert.Equal(new[] { "۱", Today.ToPersian().ToPersianNumbers(), "اجاره", "ملت", "مهر" }, rows.Single().Take(5));
            Assert.Equal(new[] { "جمع کل", Fa(300) }, Totals(page));
        }
            [Fact]
        public void IncomeReport_OfAPeriod_SumsItsIncomes()
        {
            int rent = IncomeType.Insert(new IncomeType(0, "اجاره"));
            Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(rent, ""), Price = 70, Date = Today, BankInfo = new Bank(0, ""), Desc = "غرفه" });
            Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(rent, ""), Price = 30, Date = Today.AddDays(-1), BankInfo = new Bank(0, ""), Desc = "غرفه" });
            int gift = IncomeType.Insert(new IncomeType(0, "هدیه"));
            Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(gift, ""), Price = 5, Date = Today, BankInfo = new Bank(0, ""), Desc = "" });

            // Of the type اجاره and the default account (the banks' first).
            string page = Run(new IncomeReportForm(), Today, Today, ("cmbType", IncomeType.GetList().FindIndex(t => t.ID == rent) + 1), ("cmbBank", 1));
            Assert.Equal(new[] { "۱", Fa(Today), "اجاره" }, Rows(page).Single().Take(3));
            // Yesterday's 30 falls outside the period and the 5 is of another type, so only 70
            // remains.
            Assert.Equal(new[] { "جمع کل", Fa(70) }, Totals(page));
        }

        [Fact]
        public void TransferReport_OfABank_ListsTheMoneyMovedFromItAndToIt()
        {
            int a = Bank.Insert(new Bank(0, "") { Name = "ملت" });
            int b = Bank.Insert(new Bank(0, "") { Name = "صادرات" });
            int c = Bank.Insert(new Bank(0, "") { Name = "تجارت" });
            Transfer.Insert(new Transfer(0, "1") { Date = Today, Amount = 300, SourceBank = new Bank(a, ""), DestinationBank = new Bank(b, "") });
            // Dated 15:00 today, this transfer still counts, because the period's last day is
            // taken whole.
            Transfer.Insert(new Transfer(0, "2") { Date = Today.AddHours(15), Amount = 50, SourceBank = new Bank(b, ""), DestinationBank = new Bank(a, "") });
            Transfer.Insert(new Transfer(0, "3") { Date = Today, Amount = 20, SourceBank = new Bank(b, ""), DestinationBank = new Bank(c, "") });

            // The banks' combo lists the default account first, then ملت.
            string page = Run(new TransferReportForm(), Today, Today, ("cmbBank", 2));
            // Rows are sorted on their third cell so the check does not depend on page order; the
            // transfer between the other two banks is left out.
            Assert.Equal(new[] { new[] { "ملت", "صادرات" }, new[] { "صادرات", "ملت" } }, Rows(page).OrderBy(r => r[2]).Select(r => new[] { r[3], r[4] }));
            // Both movements touching the chosen bank are summed: 300 + 50 = 350.
            Assert.Equal(new[] { "جمع کل", Fa(350) }, Totals(page));
        }

        [Fact]
        public void BriefReport_OfAPeriod_ListsTheBillsSessionsProductsAndServices()
        {
            Bill(Today, 100, 60, 20);
            Bill(Today.AddDays(-1), 40, 10, 5);

            string page = Run(new BriefReportForm(), Today, Today);
            // Only today's bill appears, as its session, product and service rows; the third cell
            // names each.
            Assert.Equal(new[] { "میز ۱", "کیک", "شارژ دسته" }, Rows(page).Select(r => r[2]));
            // Today's bill alone: 100 + 60 + 20 = 180.
            Assert.Equal(new[] { "جمع کل", Fa(180) }, Totals(page));
        }

        [Fact]
        public void PerformanceReport_SumsEachServicesSalesOfThePeriod()
        {
            Bill(Today, 100, 60, 20);
            Bill(Today.AddDays(-3), 40, 10, 5);

            // The third type choice lists services. With no period, each bill's own service shows
            // its sales (20 and 5), compared sorted so order does not matter.
            Assert.Equal(new[] { Fa(20), Fa(5) }.OrderBy(x => x), Rows(Run(new PerformanceReportForm(), null, null, ("cmbType", 2))).Select(r => r.Last()).OrderBy(x => x));
            // From yesterday to today, the bill from three days ago drops out and only 20 remains.
            Assert.Equal(Fa(20), Rows(Run(new PerformanceReportForm(), Today.AddDays(-1), Today, ("cmbType", 2))).Single().Last());
        }

        [Fact]
        public void ProfitReport_SumsEachTablesSessionsOfThePeriod()
        {
            int[] tables = Tables("میز بیلیارد", "میز فوتبال");
            Play(tables[0], Today, 3);
            Play(tables[0], Today, 2);
            Play(tables[1], Today, 4);
            Play(tables[1], Today.AddDays(-1), 1);

            string page = Run(new ProfitReportForm(), Today, Today);
            // The row number is skipped. Hours at 100 an hour give 3 + 2 = 5, so 500 on the first
            // table; the second table gets 400, its one-hour session from yesterday being outside
            // the period.
            Assert.Equal(new[] { new[] { "میز بیلیارد", Fa(500) }, new[] { "میز فوتبال", Fa(400) } }, Rows(page).Select(r => r.Skip(1).ToArray()));
            Assert.Equal(new[] { "جمع کل", Fa(900) }, Totals(page));
        }
            [Fact]
        public void DebtorCreditorReport_OfAGroupAndState_ListsItsDebtorsOrCreditors()
        {
            int vip = PersonGroup.Insert(new PersonGroup(0, "ویژه"));
            int debtor = Person.Insert(new Person(0, "10", "بهرام", "", "", "") { GroupInfo = new PersonGroup(vip, ""), PreDebt = 20 });
            Person.Insert(new Person(0, "11", "نادر", "", "", "") { GroupInfo = new PersonGroup(vip, ""), PreDebt = -50 });
            Person.Insert(new Person(0, "12", "لیلا", "", "", "") { GroupInfo = new PersonGroup(vip, "") });
            Person.Insert(new Person(0, "13", "کاوه", "کاوه", "", "") { PreDebt = 70 });
            int bill = Factor.Insert(new Factor(0, "2001") { PersonInfo = new Person(debtor, ""), Date = Today, Type = "", Desc = "", BankInfo = new Bank(0, "") });
            // The bill's amount of 179 is set through Update after the insert.
            Factor.Update(new Factor(bill, "2001") { PersonInfo = new Person(debtor, ""), Date = Today, Type = "", Desc = "", BankInfo = new Bank(0, ""), Price = 179 });

            // The group's debtors: the remainder is the opening balance plus the bills.
            string page = Run(new DebtorCreditorReportForm(), null, null, ("cmbGroup", 2), ("cmbState", 1));
            string[] row = Rows(page).Single();
            // The fifth, seventh and eighth cells are remainder, opening balance and bills: 20 +
            // 179 = 199. Names in this column end with two spaces.
            Assert.Equal(new[] { "بهرام  ", Fa(199), Fa(20), Fa(179) }, new[] { row[1], row[4], row[6], row[7] });
            Assert.Equal(new[] { "جمع کل", Fa(199), " ", Fa(20), Fa(179) }, Totals(page).Take(5));
            // Its creditors and its settled persons.
            Assert.Equal("نادر  ", Rows(Run(new DebtorCreditorReportForm(), null, null, ("cmbGroup", 2), ("cmbState", 3))).Single()[1]);
            // State index 2 gives the group member with no opening balance.
            Assert.Equal("لیلا  ", Rows(Run(new DebtorCreditorReportForm(), null, null, ("cmbGroup", 2), ("cmbState", 2))).Single()[1]);
            // Group index 0 is not limited to the group: the group's debtor and the ungrouped one
            // opening at 70 both appear.
            Assert.Equal(2, Rows(Run(new DebtorCreditorReportForm(), null, null, ("cmbGroup", 0), ("cmbState", 1))).Count);
        }

        [Fact]
        public void UserLogReport_ListsTheLoginsOfThePeriodWithTheirUser()
        {
            // The form's login is expected to be the only log entry, which the Single checks below
            // rely on.
            Fill(new LoginForm(), ("userNameTextBox", "admin"), ("okButton", null));

            string[] row = Rows(Run(new UserLogReportForm(), Today, Today)).Single();
            Assert.Equal(new[] { "admin", "ورود به نرم افزار" }, new[] { row[2], row[3] });
            // A period starting tomorrow with no end finds nothing.
            Assert.Empty(Rows(Run(new UserLogReportForm(), Today.AddDays(1), null)));
            // One entry by its ID, with its user.
            Assert.Equal("admin", Log.Get(Log.GetList().Single().ID).UserName);
        }

        [Fact]
        public void ProductReport_ListsEachProductsValuesUnderTheirColumns()
        {
            Unit.Insert(new Unit(0, "عدد"));
            Unit.Insert(new Unit(0, "بسته"));
            // Units are picked by their index in the form's combo; the unit shown for each product
            // depends on the order the combo lists them.
            Fill(new ProductAddForm(0), ("mtbName", "چای"), ("mtbSerial", "P1"), ("nCost", "15000"), ("cbUnit", 1), ("mtbDesc", "سبز"), ("btnOK", null));
            Fill(new ProductAddForm(0), ("mtbName", "قهوه"), ("mtbSerial", "P2"), ("nCost", "40000"), ("cbUnit", 0), ("btnOK", null));

            // Sorted by name, then by unit: No, ID, name, unit, serial, price, description, status.
            Assert.Equal(new[] { new[] { "۱", "۲", "قهوه", "بسته", "P۲", Fa(40000), "", "فعال" }, new[] { "۲", "۱", "چای", "عدد", "P۱", Fa(15000), "سبز", "فعال" } },
                Rows(Run(new ProductReportForm())));
        }

        [Fact]
        public void GameTableReport_ListsEachTablesValuesUnderTheirColumns()
        {
            int[] tables = Tables("میز ۱", "میز ۲");

            // No, order, game type, game, players, status, ID.
            Assert.Equal(new[] { "۱", "۱", "پلی استیشن", "فیفا", "۴", "فعال", tables[0].ToString().ToPersianNumbers() },
                Rows(Run(new GameTableReportForm())).First());
        }

        [Fact]
        public void BackupReport_ListsTheCopiesTakenWithTheirKind()
        {
            // The program's database and folder settings are pointed at the test database, with
            // picture and manual backup paths left empty, before any copy is taken.
            Spec.DBName = db;
            Spec.CurrentDirectory = Spec.CurrentDirectoryLocal = System.IO.Path.GetDirectoryName(db);
            Spec.PicDir = "";
            Utils.DisplayData.ManualBackupPath = "";
            Utils.CopyDB(Utils.CopyDBTypes.Manual, "پیش از تعمیر");
            Utils.CopyDB(Utils.CopyDBTypes.GroupDelete);

            List<string[]> rows = Rows(Run(new BackupReportForm(), Today, Today));
            // Sorting by length fixes the order of the two kinds, whatever order the page uses.
            Assert.Equal(new[] { "دستی", "پیش از حذف گروهی" }, rows.Select(r => r[3]).OrderBy(t => t.Length));
            Assert.All(rows, r => Assert.Equal(Fa(Today), r[1]));
            // Only the manual copy carries a description, and its path ends with the database's
            // file name.
            Assert.Contains(rows, r => r[5] == "پیش از تعمیر" && r[4].EndsWith(System.IO.Path.GetFileName(db)));
            // A period ending yesterday leaves out copies taken today.
            Assert.Empty(Rows(Run(new BackupReportForm(), null, Today.AddDays(-1))));
        }

        [Fact]
        public void PeriodFilters_TakeTheWholeFirstAndLastDays()
        {
            // The four times are one second before today, today at 00:00, tomorrow at 23:59:59 and
            // the day after tomorrow at 00:00.
            var times = new[] { Today.AddSeconds(-1), Today, Today.AddDays(2).AddSeconds(-1), Today.AddDays(2) };
            for (int i = 0; i < times.Length; i++)
                Bill(times[i], 1 << i, 0, 0);
            int type = CostType.Insert(new CostType(0, "اجاره"));
            foreach (var day in new[] { Today.AddDays(-1), Today, Today.AddDays(1), Today.AddDays(2) })
                Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(type, ""), Price = 10, Date = day, BankInfo = new Bank(0, "") });

            // From today 00:00 to tomorrow 23:59:59: the second and third bills' sessions (2 + 4), the costs of both days.
            Assert.Equal(Fa(6), Totals(Run(new ProfitReportForm(), Today, Today.AddDays(1)))[1]);
            // Costs fall on yesterday, today, tomorrow and the day after; the two days inside the
            // period give 2 × 10.
            Assert.Equal(Fa(20), Totals(Run(new CostReportForm(), Today, Today.AddDays(1)))[1]);
            // With no period, all four sessions are summed: 1 + 2 + 4 + 8 = 15.
            Assert.Equal(Fa(15), Totals(Run(new ProfitReportForm(), null, null))[1]);
        }
            [Fact]
        public void FactorProductLines_OfAPeriod_ComeWithTheirBillProductAndPerson()
        {
            Bill(Today, 100, 60, 20);
            Bill(Today.AddDays(-1), 40, 10, 5);

            // The invoice report's product view reads these lines.
            FactorProduct line = FactorProduct.GetList(new SearchFilter { DateFrom = Today, DateTo = Today }).Single();
            // The line carries its bill's person and its product, with count 2 and unit price 30
            // (60 / 2).
            Assert.Equal(new object[] { "رضا کریمی", "کیک", 2.0, 30.0 }, new object[] { line.FactorInfo.PersonInfo.Name, line.ProductInfo.Name, line.Count, line.UnitPrice });
            // An empty filter returns both bills' product lines.
            Assert.Equal(2, FactorProduct.GetList(new SearchFilter()).Count);
            // The third report choice is the product view; the fifth, seventh and tenth cells are
            // person, product and line total.
            string[] row = Rows(Run(new FactorReportForm(), Today, Today, ("cmbReports", 2))).Single();
            Assert.Equal(new[] { "رضا کریمی", "کیک", Fa(60) }, new[] { row[4], row[6], row[9] });
            // A person or a product chosen alone filters the lines (persons are listed in the order entered).
            Assert.Equal(Fa(10), Rows(Run(new FactorReportForm(), null, null, ("cmbReports", 2), ("cmbPerson", 1))).Single()[9]);
            // Each bill inserts its own product, so filtering by today's product ID finds just its
            // line.
            Assert.Equal(30.0, FactorProduct.GetList(new SearchFilter { ProductID = line.ProductInfo.ID }).Single().UnitPrice);
        }
    }
}
