/*
 * Drives each report form the way a user would and checks the HTML page it renders. Data goes in
 * through entity Insert calls or through the money and bill forms, using the MoneyTests helpers.
 * Run or Report then shows the form, sets its date fields and combo indexes through reflection on
 * private fields, presses the report button and reads the web browser's DocumentText. Rows and
 * Totals pull the cells out of that HTML with regular expressions, so the assertions depend on the
 * exact markup of the data and totals rows. Each test starts from a fresh database with the admin
 * user logged in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EasyGameClub.Charting;
using EasyGameClub.Financial;
using EasyGameClub.Framework;
using EasyGameClub.Management;
using EasyGameClub.Report;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>Each report opened as a user opens it, on data entered through the entities or the program's forms, and read back from its page.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Runs before each test, since xUnit makes a new instance per test: a fresh database, the
        /// display data read again, and a login as admin with an empty password that must succeed
        /// before any form is opened.
        /// </summary>
        public ReportTests()
        {
            TestDb.Fresh();
            Utils.DisplayData.Read();
            Assert.True(User.Login("admin", ""));
        }

        /// <summary>
        /// Shows the form (its Load builds the report); with a report type given, chooses it and
        /// presses the report button. Returns the built page.
        /// </summary>
        private static string Run(Form form, int reportType = -1)
        {
            try
            {
                // Showing the form raises its Load, which builds the first page; DoEvents lets the
                // queued messages run before the combo and button are touched.
                form.Show();
                Application.DoEvents();
                // A negative reportType keeps the page that Load built. FactorReportForm keeps its
                // choice in cmbReports and the other forms keep it in cmbType.
                if (reportType >= 0)
                {
                    ((ToolStripComboBox)Field(form is FactorReportForm ? "cmbReports" : "cmbType", form)).SelectedIndex = reportType;
                    ((ToolStripButton)Field("btnReport", form)).PerformClick();
                }
                return Page(form);
            }
            finally
            {
                // Closed in finally so that an exception while building or reading the page does
                // not leave the form open for the next test.
                form.Close();
            }
        }

        /// <summary>
        /// On a shown report form: sets the period and picks the combos' items by index, presses the
        /// report button and returns the page.
        /// </summary>
        private static string Report(Form form, DateTime? from, params (string combo, int index)[] choices)
        {
            ((ValdaLor.EasyDateTime)Field("faDateFrom", form)).Value = from;
            ((ValdaLor.EasyDateTime)Field("faDateTo", form)).Value = null;
            // Choices are applied in the order given, after the dates. SelectedIndex is set
            // through reflection so that one loop serves ToolStripComboBox and ComboBox fields
            // alike.
            foreach (var (combo, index) in choices)
            {
                object box = Field(combo, form);
                box.GetType().GetProperty("SelectedIndex").SetValue(box, index);
            }
            ((ToolStripButton)Field("btnReport", form)).PerformClick();
            // The page is read right after PerformClick, so the test relies on the button's
            // handler building the report before it returns.
            return Page(form);
        }

        private static string Page(Form form)
        {
            // The browser control is reached through its private field and DocumentText through
            // reflection; the result is the raw HTML that Rows and Totals parse.
            object browser = Field("webBrowser1", form);
            return (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
        }

        private static object Field(string name, Form form)
        {
            // Walks from the form's own type up through its base types, looking only at fields
            // declared on each type, so private fields of a base form are found too. The name must
            // exist somewhere in the chain, because the loop has no other exit.
            for (Type t = form.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(form);
            }
        }

        /// <summary>The data rows of a page, cell by cell.</summary>
        private static List<string[]> Rows(string page)
        {
            // A row counts as data only when every one of its cells uses the exact TD markup with
            // align=center and width="10", so header and totals rows drop out. Each row becomes
            // the inner HTML of its cells in order; for example, r[0] is the row number in Persian
            // digits.
            return Regex.Matches(page, "<TR>((?:<TD align=center width=\"10\">.*?</TD>)+)</TR>")
                .Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, "<TD align=center width=\"10\">(.*?)</TD>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray())
                .ToList();
        }

        /// <summary>The totals row of a page: its label and sums, or null when it has none.</summary>
        private static string[] Totals(string page)
        {
            // Takes the rows that open with a colspan cell, skips the first and keeps the last as
            // the totals row. With none past the first, LastOrDefault gives null.
            Match row = Regex.Matches(page, "<TR><TD align=center colspan=\\d+>(.*?)</TR>").Cast<Match>().Skip(1).LastOrDefault();
            // Values are the text between each "style=" and the next "; " in that row, so the
            // label comes first and each sum follows in column order.
            return row == null ? null : Regex.Matches(row.Value, "style=(.*?); ").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static int InsertFactor(int person, string number, double sumPrice, double discount, double tax)
        {
            // Price is derived as sumPrice - discount + tax, e.g. 120000 - 10000 + 9000 = 119000.
            // The bill is a sale dated today with bank ID 0.
            return Factor.Insert(new Factor(0, number) { PersonInfo = new Person(person, ""), Date = DateTime.Today, Type = Constants.FactorPatterns.Sell.ToString(), Desc = "", BankInfo = new Bank(0, ""), SumPrice = sumPrice, Discount = discount, Tax = tax, Price = sumPrice - discount + tax });
        }

        [Fact]
        public void GameTypeReport_ListsEachTariffWithItsBasePrice()
        {
            // Two tariffs with only a base price; -1 in the other prices leaves those parts of the
            // tariff absent.
            GameType.Insert(new GameType(0, "پلی استیشن") { ComputeType = "Zamanlı", BasePrice = 50000, SpecPrice = -1, HolidayPrice = -1, HolidaySpecPrice = -1 });
            GameType.Insert(new GameType(0, "بیلیارد") { ComputeType = "Zamanlı", BasePrice = 120000, SpecPrice = -1, HolidayPrice = -1, HolidaySpecPrice = -1 });

            string page = Run(new GameTypeReportForm());
            List<string[]> rows = Rows(page);

            Assert.Contains("Oyun Tarifeleri", page);
            Assert.Equal(2, rows.Count);
            // Row numbers and amounts are printed in Persian digits with thousands separators, so
            // the expected values are written that way.
            Assert.Equal(new[] { "۱", "۲" }, rows.Select(r => r[0]));
            Assert.Contains(rows, r => r.Contains("پلی استیشن") && r.Contains("۵۰,۰۰۰"));
            Assert.Contains(rows, r => r.Contains("بیلیارد") && r.Contains("۱۲۰,۰۰۰"));
        }
    
        [Fact]
        public void ServiceGameReport_ListsEachServiceWithItsPrice()
        {
            ServiceGame.Insert(new ServiceGame(0, "شارژ دسته") { Price = 30000 });

            List<string[]> rows = Rows(Run(new ServiceGameReportForm()));

            Assert.Single(rows);
            Assert.Contains("شارژ دسته", rows[0]);
            Assert.Contains("۳۰,۰۰۰", rows[0]);
        }

        [Fact]
        public void FactorReport_ListsTheInvoicesAndSumsTheirAmounts()
        {
            int person = Person.Insert(new Person(0, "5", "رضا کریمی", "رضا", "کریمی", ""));
            InsertFactor(person, "1001", 120000, 10000, 9000);
            InsertFactor(person, "1002", 80000, 0, 6000);

            // Report type 0 of FactorReportForm lists the invoices themselves.
            string page = Run(new FactorReportForm(), 0);

            List<string[]> rows = Rows(page);
            Assert.Equal(2, rows.Count);
            Assert.Contains(rows, r => r.Contains("۱۰۰۱") && r.Contains("رضا کریمی") && r.Contains("۱۰,۰۰۰") && r.Contains("۹,۰۰۰"));
            Assert.Contains(rows, r => r.Contains("۱۰۰۲") && r.Contains("۶,۰۰۰"));
            // Discount, tax and price totals (these invoices have no lines, so their line sum is 0).
            string[] totals = Totals(page);
            Assert.Equal("جمع کل", totals[0]);
            // Skip(2) drops the label and the line sum. Discounts are 10000 + 0 = 10000, taxes are
            // 9000 + 6000 = 15000, and prices are 119000 + 86000 = 205000.
            Assert.Equal(new[] { "۱۰,۰۰۰", "۱۵,۰۰۰", "۲۰۵,۰۰۰" }, totals.Skip(2));
        }

        [Fact]
        public void FactorReport_OfGamesListsEachSessionAndSumsTheirPrices()
        {
            int person = Person.Insert(new Person(0, "5", "رضا کریمی", "رضا", "کریمی", ""));
            int type = GameType.Insert(new GameType(0, "پلی استیشن") { ComputeType = "Zamanlı", BasePrice = 50000, SpecPrice = -1, HolidayPrice = -1, HolidaySpecPrice = -1 });
            int game = Game.Insert(new Game(0, "میز ۱") { GameTypeInfo = new GameType(type, ""), GameName = "فیفا", MaxPlayerCount = 4, Status = true });
            // The bill itself carries zero amounts, so only the sessions add money to this report.
            var factor = new Factor(InsertFactor(person, "1001", 0, 0, 0), "");
            foreach (double price in new[] { 50000.0, 75000.0 })
            {
                // Each session is started through StartGame and read back. It is then given an
                // end, a time of 60 and a price before EndGame stores it.
                var session = FactorGame.Get(FactorGame.StartGame(new FactorGame(0, "") { FactorInfo = factor, GameInfo = Game.Get(game), StartDate = DateTime.Today, StartTime = 600, PlayerCount = 2 }));
                session.EndDate = DateTime.Today;
                session.EndTime = 660;
                session.Time = 60;
                session.GamePrice = session.Price = price;
                session.IsFinished = true;
                FactorGame.EndGame(session);
            }

            // Report type 1 lists game sessions; the total is 50000 + 75000 = 125000.
            string page = Run(new FactorReportForm(), 1);

            List<string[]> rows = Rows(page);
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r => Assert.True(r.Contains("میز ۱") && r.Contains("فیفا") && r.Contains("رضا کریمی")));
            Assert.Equal(new[] { "جمع کل", "۱۲۵,۰۰۰" }, Totals(page));
        }

        [Fact]
        public void FactorReport_OfServicesListsEachLineAndSumsUnitPriceTimesCount()
        {
            int person = Person.Insert(new Person(0, "5", "رضا کریمی", "رضا", "کریمی", ""));
            int service = ServiceGame.Insert(new ServiceGame(0, "شارژ دسته") { Price = 30000 });
            var factor = new Factor(InsertFactor(person, "1001", 0, 0, 0), "");
            FactorService.Insert(new FactorService(0, "") { FactorInfo = factor, ServiceInfo = new ServiceGame(service, ""), Count = 2, UnitPrice = 30000 });
            FactorService.Insert(new FactorService(0, "") { FactorInfo = factor, ServiceInfo = new ServiceGame(service, ""), Count = 1, UnitPrice = 25000 });

            // Report type 3 lists service lines; the total is 2 × 30000 + 1 × 25000 = 85000.
            string page = Run(new FactorReportForm(), 3);

            List<string[]> rows = Rows(page);
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r => Assert.Contains("شارژ دسته", r));
            Assert.Contains("جمع کل", Totals(page));
            Assert.Contains("۸۵,۰۰۰", Totals(page));
            // The lines of a period: the bill's date.
            using (var form = new FactorReportForm())
            {
                form.Show();
                // A period from today keeps both lines and a period from tomorrow keeps none, so
                // the period is applied through the bill's date.
                Assert.Equal(2, Rows(Report(form, DateTime.Today, ("cmbReports", 3))).Count);
                Assert.Empty(Rows(Report(form, DateTime.Today.AddDays(1), ("cmbReports", 3))));
            }
        }

        /// <summary>
        /// Formats a number as the reports print it, with separators and then in Persian digits,
        /// e.g. 3500 becomes ۳,۵۰۰.
        /// </summary>
        private static string Fa(double number) => number.ToNumberString(true).ToPersianNumbers();

        /// <summary>
        /// The combo index of a bank is its position in Bank.GetList plus one, because index 0 of
        /// cmbBank is the choice that lists every bank's movements.
        /// </summary>
        private static int BankChoice(string name) => Bank.GetList(new SearchFilter()).FindIndex(b => b.Name == name) + 1;

        /// <summary>
        /// Through the money lists and their dialogs, for the bank ملت (opening amount 1000): an income of 400
        /// yesterday; today a receipt of 3000, a payment of 500, a cost of 200, 300 moved to the cash box and 100
        /// moved back; and a receipt of 50 into the cash box.
        /// </summary>
        private static void Movements()
        {
            int bank = Bank.Insert(new Bank(0, "") { Name = "ملت", FirstAmount = 1000 });
            Person.Insert(new Person(0, "علی رضایی") { Code = "1" });
            CostType.Insert(new CostType(0, "قبض"));
            // b and cash are positions in Bank.GetList, used as combo indexes in the dialogs; the
            // cash box is the entry with ID 0.
            int b = Bank.GetList().FindIndex(x => x.ID == bank), cash = Bank.GetList().FindIndex(x => x.ID == 0);
            // Only the income is dated yesterday, so a report from today brings 1000 + 400 = 1400
            // forward.
            Add(new IncomeListForm(), MoneyTests.Save("cbType", 0, 400, "cbBank", b, "", DateTime.Today.AddDays(-1)));
            Add(new ReceiveListForm(), MoneyTests.Save("cbPerson", 0, 3000, "cbBank", b));
            Add(new PayListForm(), MoneyTests.Save("cbPerson", 0, 500, "cbBank", b));
            Add(new CostListForm(), MoneyTests.Save("cbType", 0, 200, "cbBank", b));
            // The two transfers take 300 out of the bank and put 100 back, leaving the bank at
            // 3500 once every movement is counted.
            Add(new TransferListForm(), MoneyTests.Save("cbSource", b, 300, "cbDestination", cash));
            Add(new TransferListForm(), MoneyTests.Save("cbSource", cash, 100, "cbDestination", b));
            // This receipt goes to the cash box, so it is absent from the bank's own ledger and
            // remainder.
            Add(new ReceiveListForm(), MoneyTests.Save("cbPerson", 0, 50, "cbBank", cash));
        }

        private static void Add(ValdaLor.Forms.ListForm list, Action<Form> save)
        {
            // The using closes and disposes the list form after its add dialog has been driven.
            using (list)
            {
                list.Show();
                // Clicking tsbAdd opens the entry dialog, which save fills in and saves; the
                // assertion requires Drive to return an empty result.
                Assert.Empty(MoneyTests.Drive(() => MoneyTests.Click(list, "tsbAdd"), save));
            }
        }

        [Fact]
        public void AccountLedger_OfABank_BringsItsOpeningAmountForwardAndKeepsTheRemainder()
        {
            Movements();
            using (var banks = new BankListForm())
            {
                banks.Show();
                // The bank's row is selected by its position among the view's objects, so the
                // report opens for that bank.
                var view = MoneyTests.Get<ValdaLor.Controls.ObjectListView>(banks, "listView1");
                view.Items[view.Objects.Cast<Bank>().ToList().FindIndex(b => b.Name == "ملت")].Selected = true;
                ((ToolStripButton)Field("btnReport", banks)).PerformClick();
            }
            // Pressing btnReport opens a MoeenHesabReportForm that stays open after the bank list
            // is disposed; Single requires that exactly one is open.
            using (var form = Application.OpenForms.OfType<MoeenHesabReportForm>().Single())
            {
                string page = Page(form);
                // Column 8 holds the running remainder: 1000 brought forward, + 400 = 1400, + 3000
                // = 4400, - 500 = 3900, - 200 = 3700, - 300 = 3400, + 100 = 3500. The cash-box
                // receipt of 50 does not appear.
                Assert.Equal(new[] { 1000.0, 1400, 4400, 3900, 3700, 3400, 3500 }.Select(Fa), Rows(page).Select(r => r[8]));
                Assert.Equal(new[] { "مانده از قبل", "بدهکار" }, new[] { Rows(page)[0][1], Rows(page)[0][7] });
                Assert.Equal(new[] { "جمع کل", Fa(1000), Fa(3500), "بدهکار", Fa(3500) }, Totals(page));
                // From today, the opening amount and yesterday's income merge into one
                // brought-forward row of 1400.
                page = Report(form, DateTime.Today);
                Assert.Equal(new[] { 1400.0, 4400, 3900, 3700, 3400, 3500 }.Select(Fa), Rows(page).Select(r => r[8]));
                // From the first entry's day: nothing before it, so the opening amount alone is brought forward.
                Assert.Equal(new[] { 1000.0, 1400, 4400, 3900, 3700, 3400, 3500 }.Select(Fa), Rows(Report(form, DateTime.Today.AddDays(-1))).Select(r => r[8]));
            }
        }

        [Fact]
        public void FinancialStatus_ListsAllMovements_AndABanksWithItsOpeningAmountAndTotal()
        {
            Movements();
            using (var form = new FinanceReportForm())
            {
                form.Show();
                // cmbBank index 0 lists the movements of every bank. The total is 3000 - 500 - 200
                // + 400 + 50 = 2750, and the transfers are left out of it because they only move
                // money between accounts.
                string page = Report(form, null, ("cmbBank", 0));
                Assert.Equal(9, Rows(page).Count);
                Assert.Equal(Fa(3000 - 500 - 200 + 400 + 50), Totals(page)[1]);
                // The bank from today: its opening amount and yesterday's income brought forward, then today's movements.
                page = Report(form, DateTime.Today, ("cmbBank", BankChoice("ملت")));
                Assert.Equal(new[] { "مانده از قبل", Fa(1400) }, new[] { Rows(page)[0][1], Rows(page)[0][6] });
                // Both sides are sorted as strings, so only the set of amounts is checked, not the
                // order of today's movements.
                Assert.Equal(new[] { 3000.0, -500, -200, -300, 100 }.Select(Fa).OrderBy(x => x), Rows(page).Skip(1).Select(r => r[6]).OrderBy(x => x));
                // 1400 + 3000 - 500 - 200 - 300 + 100 = 3500.
                Assert.Equal(new[] { "جمع کل", Fa(3500), " " }, Totals(page));
                // From yesterday nothing comes before: the opening amount alone, then every movement.
                page = Report(form, DateTime.Today.AddDays(-1), ("cmbBank", BankChoice("ملت")));
                Assert.Equal(new[] { 1000.0, 400, 3000, -500, -200, -300, 100 }.Select(Fa).OrderBy(x => x), Rows(page).Select(r => r[6]).OrderBy(x => x));
            }
        }

        [Fact]
        public void FinanceChart_CountsAndSumsABanksMovementsByMonth()
        {
            Movements();
            using (var form = new FinanceChartForm())
            {
                form.Show();
                // Finance type 0 with date type 1 groups by month. The test expects one row with
                // the current Persian month and a count of 6: the income, receipt, payment, cost
                // and both transfers.
                string page = Report(form, null, ("cmbFinType", 0), ("cmbDateType", 1), ("cmbBank", BankChoice("ملت")));
                Assert.Equal(new[] { "۱", DateTime.Today.PersianMonth().FormatMonth().ToPersianNumbers(), Fa(6) }, Rows(page).Single());
                // Finance type 3 from today sums the bank's movements: 3000 - 500 - 200 - 300 +
                // 100 = 2100.
                Assert.Equal(Fa(3000 - 500 - 200 - 300 + 100), Rows(Report(form, DateTime.Today, ("cmbFinType", 3), ("cmbDateType", 1), ("cmbBank", BankChoice("ملت")))).Single()[2]);
            }
        }

        [Fact]
        public void SalesPerformance_ByProduct_TotalsTheBillsProductLines()
        {
            Person.Insert(new Person(0, "5", "رضا کریمی", "رضا", "کریمی", "0912"));
            int unit = Unit.Insert(new Unit(0, "عدد"));
            Product.Insert(new Product(0, "کیک") { UnitInfo = new Unit(unit, ""), Price = 30000 });
            Product.Insert(new Product(0, "نوشابه") { UnitInfo = new Unit(unit, ""), Price = 15000 });
            // Across the two bills, کیک has 2 + 1 = 3 at 30000, which gives 90000, and نوشابه has
            // 1 at 15000, which gives 15000.
            Bill(("کیک", 2), ("نوشابه", 1));
            Bill(("کیک", 1));
            using (var form = new PerformanceReportForm())
            {
                form.Show();
                // cmbType index 1 groups the sales by product.
                string page = Report(form, null, ("cmbType", 1));
                // In the order of the products' names (the report's first sort), each value under its caption (row, ID, name, unit, sum).
                Assert.Equal(new[] { new[] { "نوشابه", "عدد", Fa(15000) }, new[] { "کیک", "عدد", Fa(90000) } }, Rows(page).Select(r => new[] { r[2], r[3], r[4] }));
                // Choosing a product by its position in Product.GetList narrows the report to that
                // product's single row, whose last cell is the sum.
                Assert.Equal(Fa(15000), Rows(Report(form, null, ("cmbType", 1), ("cmbProduct", Product.GetList().FindIndex(p => p.Name == "نوشابه")))).Single().Last());
            }
        }

        [Fact]
        public void SalesPerformance_ByGame_TotalsTheSessionsOfEachTable()
        {
            // One tariff at 60000 and two tables. The first table plays from 600 to 660 and from
            // 700 to 730; the second plays from 600 to 630.
            int type = GameFloorTests.AddType("Time", 60000);
            int first = GameFloorTests.AddTable(type), second = GameFloorTests.AddTable(type, "میز 2");
            GameFloorTests.End(GameFloorTests.Start(first, 600, 1), 660);
            GameFloorTests.End(GameFloorTests.Start(first, 700, 1), 730);
            GameFloorTests.End(GameFloorTests.Start(second, 600, 1), 630);
            // The first table's 60 + 30 minutes give 90000 and the second table's 30 give 30000,
            // which matches 60000 for 60 minutes.
            using (var form = new PerformanceReportForm())
            {
                form.Show();
                // Row, type ID, type, table ID, table, sum; by type, then table.
                Assert.Equal(new[] { new[] { "نوع Time", "میز ۱", Fa(90000) }, new[] { "نوع Time", "میز ۲", Fa(30000) } },
                    Rows(Report(form, null, ("cmbType", 0))).Select(r => new[] { r[2], r[4], r[5] }));
            }
        }

        /// <summary>A sale bill through its form, with product lines (the product's name, the count).</summary>
        private static void Bill(params (string product, int count)[] lines)
        {
            // FactorAddForm(0) opens a new bill. Product lines are added through the tsbAddProduct
            // dialog first; then the number and the first person are set, printing is unchecked,
            // and OK saves the bill.
            using (var form = new FactorAddForm(0))
            {
                form.Show();
                MoneyTests.Drive(() => ((ToolStripButton)Field("tsbAddProduct", form)).PerformClick(), dialog =>
                {
                    foreach (var (product, count) in lines)
                    {
                        var products = MoneyTests.Get<ComboBox>(dialog, "_productNameComboB");
                        // Products are picked by exact name, so each name passed must already
                        // exist in the combo.
                        products.SelectedIndex = products.FindStringExact(product);
                        MoneyTests.Get<TextBox>(dialog, "_countTextBox").Text = count.ToString();
                        MoneyTests.Get<Button>(dialog, "_addButton").PerformClick();
                    }
                    // OK closes the dialog after every line has been added with its own press of
                    // _addButton.
                    MoneyTests.Get<Button>(dialog, "_okButton").PerformClick();
                });
                ((TextBox)Field("txtNumber", form)).Text = "1001";
                ((ComboBox)Field("cmbPerson", form)).SelectedIndex = 0;
                ((CheckBox)Field("chkPrint", form)).Checked = false;
                ((Button)Field("btnOK", form)).PerformClick();
            }
        }
    }
}
