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

        /// <summary>Shows the form (its Load builds the report) and returns the data rows of the built page, cell by cell.</summary>
        private static List<string[]> Rows(Form form, out string page)
        {
            form.Show();
            Application.DoEvents();
            object browser = typeof(ValdaLor.Forms.ReportForm).GetField("webBrowser1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            page = (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
            form.Close();
            return Regex.Matches(page, "<TR>((?:<TD align=center width=\"10\">.*?</TD>)+)</TR>")
                .Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, "<TD align=center width=\"10\">(.*?)</TD>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray())
                .ToList();
        }

        [Fact]
        public void GameTypeReport_ListsEachTariffWithItsBasePrice()
        {
            GameType.Insert(new GameType(0, "پلی استیشن") { ComputeType = "Zamanlı", BasePrice = 50000, SpecPrice = -1, HolidayPrice = -1, HolidaySpecPrice = -1 });
            GameType.Insert(new GameType(0, "بیلیارد") { ComputeType = "Zamanlı", BasePrice = 120000, SpecPrice = -1, HolidayPrice = -1, HolidaySpecPrice = -1 });

            List<string[]> rows = Rows(new GameTypeReportForm(), out string page);

            Assert.Contains("Oyun Tarifeleri", page);
            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "۱", "۲" }, rows.Select(r => r[0]));
            Assert.Contains(rows, r => r.Contains("پلی استیشن") && r.Contains("۵۰,۰۰۰"));
            Assert.Contains(rows, r => r.Contains("بیلیارد") && r.Contains("۱۲۰,۰۰۰"));
        }
    }
}
