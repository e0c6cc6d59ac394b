using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EasyGameClub.Report;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// The report forms of the money, persons and logs, each opened as a user opens it, with a
    /// period and a filter chosen, on data entered through the entities; rows and totals are read
    /// back from the page.
    /// </summary>
    public class ReportFormTests
    {
        private static readonly DateTime Today = DateTime.Today;

        public ReportFormTests()
        {
            TestDb.Fresh();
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
            try
            {
                form.Show();
                Application.DoEvents();
                if (from.HasValue || to.HasValue || filters.Length > 0)
                {
                    ((ValdaLor.EasyDateTime)Field(form, "faDateFrom")).Value = from;
                    ((ValdaLor.EasyDateTime)Field(form, "faDateTo")).Value = to;
                    foreach (var (combo, index) in filters)
                        ((ToolStripComboBox)Field(form, combo)).SelectedIndex = index;
                    ((ToolStripButton)Field(form, "btnReport")).PerformClick();
                }
                object browser = Field(form, "webBrowser1");
                return (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
            }
            finally
            {
                form.Close();
            }
        }

        private static object Field(Form form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(form);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>The data rows of a page, cell by cell.</summary>
        private static List<string[]> Rows(string page)
        {
            return Regex.Matches(page, "<TR>((?:<TD align=center width=\"10\">.*?</TD>)+)</TR>").Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, "<TD align=center width=\"10\">(.*?)</TD>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray())
                .ToList();
        }

        /// <summary>The totals row of a page: its label and cells, or null when it has none.</summary>
        private static string[] Totals(string page)
        {
            Match row = Regex.Matches(page, "<TR><TD align=center colspan=\\d+>(.*?)</TR>").Cast<Match>().Skip(1).LastOrDefault();
            return row == null ? null : Regex.Matches(row.Value, "style=(.*?); ").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static string Fa(double number) => number.ToNumberString(true).ToPersianNumbers();

        [Fact]
        public void PersonReport_ListsTheGroupsPersonsWithTheirOpeningBalances()
        {
            int vip = PersonGroup.Insert(new PersonGroup(0, "ویژه"));
            Person.Insert(new Person(0, "1", "رضا کریمی", "رضا", "کریمی", "0912") { GroupInfo = new PersonGroup(vip, ""), PreDebt = 500 });
            Person.Insert(new Person(0, "2", "سارا نیکو", "سارا", "نیکو", "0935") { GroupInfo = new PersonGroup(vip, ""), PreDebt = 250 });
            Person.Insert(new Person(0, "3", "مینا راد", "مینا", "راد", "0917"));

            Assert.Equal(3, Rows(Run(new PersonReportForm())).Count);
            string page = Run(new PersonReportForm(), null, null, ("cmbGroup", 2));
            List<string[]> rows = Rows(page);
            Assert.Equal(new[] { "رضا کریمی", "سارا نیکو" }, rows.Select(r => r[2]));
            Assert.All(rows, r => Assert.Equal("ویژه", r[11]));
            Assert.Equal(new[] { "جمع کل", Fa(750) }, Totals(page));
        }

        [Fact]
        public void BankReport_GivesEachAccountsBalanceFromItsMovements()
        {
            int bank = Bank.Insert(new Bank(0, "") { Name = "ملت", FirstAmount = 1000, No = "123" });
            Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(1, ""), Price = 200, Date = Today, BankInfo = new Bank(bank, "") });

            string page = Run(new BankReportForm());
            string[] mellat = Rows(page).Single(r => r[2] == "ملت");
            Assert.Equal(new[] { Fa(1000), "۱۲۳", Fa(1200) }, new[] { mellat[3], mellat[4], mellat[8] });
            Assert.Equal(new[] { "جمع کل", Fa(1000), " ", " ", " ", " ", Fa(1200) }, Totals(page));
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
            string page = Run(new CostReportForm(), Today, Today, ("cmbType", 1), ("cmbBank", 2));
            List<string[]> rows = Rows(page);
            Assert.Equal(new[] { "۱", Today.ToPersian().ToPersianNumbers(), "اجاره", "ملت", "مهر" }, rows.Single().Take(5));
            Assert.Equal(new[] { "جمع کل", Fa(300) }, Totals(page));
        }
    }
}
