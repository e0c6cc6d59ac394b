using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EasyGameClub.Report;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>Each report opened as a user opens it, on data entered through the entities, and read back from its page.</summary>
    public class ReportTests
    {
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
                form.Show();
                Application.DoEvents();
                if (reportType >= 0)
                {
                    var combo = (ToolStripComboBox)form.GetType().GetField(form is FactorReportForm ? "cmbReports" : "cmbType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    combo.SelectedIndex = reportType;
                    ((ToolStripButton)Field("btnReport", form)).PerformClick();
                }
                object browser = Field("webBrowser1", form);
                return (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
            }
            finally
            {
                form.Close();
            }
        }

        private static object Field(string name, Form form)
        {
            return typeof(ValdaLor.Forms.ReportForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The data rows of a page, cell by cell.</summary>
        private static List<string[]> Rows(string page)
        {
            return Regex.Matches(page, "<TR>((?:<TD align=center width=\"10\">.*?</TD>)+)</TR>")
                .Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, "<TD align=center width=\"10\">(.*?)</TD>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray())
                .ToList();
        }

        /// <summary>The totals row of a page: its label and sums, or null when it has none.</summary>
        private static string[] Totals(string page)
        {
            Match row = Regex.Matches(page, "<TR><TD align=center colspan=\\d+>(.*?)</TR>").Cast<Match>().Skip(1).LastOrDefault();
            return row == null ? null : Regex.Matches(row.Value, "style=(.*?); ").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static int InsertFactor(int person, string number, double sumPrice, double discount, double tax)
        {
            return Factor.Insert(new Factor(0, number) { PersonInfo = new Person(person, ""), Date = DateTime.Today, Type = Constants.FactorPatterns.Sell.ToString(), Desc = "", BankInfo = new Bank(0, ""), SumPrice = sumPrice, Discount = discount, Tax = tax, Price = sumPrice - discount + tax });
        }

        [Fact]
        public void GameTypeReport_ListsEachTariffWithItsBasePrice()
        {
            GameType.Insert(new GameType(0, "پلی استیشن") { ComputeType = "Zamanlı", BasePrice = 50000, SpecPrice = -1, HolidayPrice = -1, HolidaySpecPrice = -1 });
            GameType.Insert(new GameType(0, "بیلیارد") { ComputeType = "Zamanlı", BasePrice = 120000, SpecPrice = -1, HolidayPrice = -1, HolidaySpecPrice = -1 });

            string page = Run(new GameTypeReportForm());
            List<string[]> rows = Rows(page);

            Assert.Contains("Oyun Tarifeleri", page);
            Assert.Equal(2, rows.Count);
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

            string page = Run(new FactorReportForm(), 0);

            List<string[]> rows = Rows(page);
            Assert.Equal(2, rows.Count);
            Assert.Contains(rows, r => r.Contains("۱۰۰۱") && r.Contains("رضا کریمی") && r.Contains("۱۰,۰۰۰") && r.Contains("۹,۰۰۰"));
            Assert.Contains(rows, r => r.Contains("۱۰۰۲") && r.Contains("۶,۰۰۰"));
            // Discount, tax and price totals (these invoices have no lines, so their line sum is 0).
            string[] totals = Totals(page);
            Assert.Equal("جمع کل", totals[0]);
            Assert.Equal(new[] { "۱۰,۰۰۰", "۱۵,۰۰۰", "۲۰۵,۰۰۰" }, totals.Skip(2));
        }

        [Fact]
        public void FactorReport_OfGamesListsEachSessionAndSumsTheirPrices()
        {
            int person = Person.Insert(new Person(0, "5", "رضا کریمی", "رضا", "کریمی", ""));
            int type = GameType.Insert(new GameType(0, "پلی استیشن") { ComputeType = "Zamanlı", BasePrice = 50000, SpecPrice = -1, HolidayPrice = -1, HolidaySpecPrice = -1 });
            int game = Game.Insert(new Game(0, "میز ۱") { GameTypeInfo = new GameType(type, ""), GameName = "فیفا", MaxPlayerCount = 4, Status = true });
            var factor = new Factor(InsertFactor(person, "1001", 0, 0, 0), "");
            foreach (double price in new[] { 50000.0, 75000.0 })
            {
                var session = FactorGame.Get(FactorGame.StartGame(new FactorGame(0, "") { FactorInfo = factor, GameInfo = Game.Get(game), StartDate = DateTime.Today, StartTime = 600, PlayerCount = 2 }));
                session.EndDate = DateTime.Today;
                session.EndTime = 660;
                session.Time = 60;
                session.GamePrice = session.Price = price;
                session.IsFinished = true;
                FactorGame.EndGame(session);
            }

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

            string page = Run(new FactorReportForm(), 3);

            List<string[]> rows = Rows(page);
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r => Assert.Contains("شارژ دسته", r));
            Assert.Contains("جمع کل", Totals(page));
            Assert.Contains("۸۵,۰۰۰", Totals(page));
        }
    }
}
