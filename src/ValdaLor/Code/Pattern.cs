/*
 * Holds the numbering patterns for factor numbers and stores them as one delimited text field of a
 * user row through OleDb. ReadDB overwrites the entries already in Spec.FactorPatternsList with
 * the saved values. GetFactorNumber expands a pattern's placeholders for a date and a number.
 * UpdateNumber commits a pattern's TempNumber as its MaxNumber with today's date, then rewrites
 * every pattern through SaveDB. ReadDB and SaveDB each open and then close the shared
 * Utils.Connection.
 */
using System;
using System.Data.OleDb;
using System.Globalization;
using static ValdaLor.Classes.Constants;

namespace ValdaLor.Code
{
    public class Pattern
    {
        public int ID;
        public string Name;
        public string PatternCode;
        public string ResetCode;
        public int Start;
        /// <summary>
        /// ReadDB also assigns -1 when a saved row lacks the number and date fields.
        /// </summary>
        public int MaxNumber = -1;
        public DateTime MaxDate = new DateTime(2010, 1, 1);
        /// <summary>
        /// ReadDB sets this equal to MaxNumber on load, and UpdateNumber copies it back into
        /// MaxNumber.
        /// </summary>
        public int TempNumber = -1;
        public Pattern(int id, string name, string pattern, string reset, int start)
        {
            ID = id;
            Name = name;
            PatternCode = pattern;
            ResetCode = reset;
            Start = start;
        }
        public static string GetResetString(int id)
        {
            // The array index is the reset id, 0 to 7, so any other id throws
            // IndexOutOfRangeException. GetResetID maps the same names back.
            string[] resetNames = { "Never", "_1", "_2", "First of year", "First of month", "First of week", "First of day", "Always" };
            return resetNames[id];
        }
        public static int GetResetID(string resetName)
        {
            switch (resetName)
            {
                case "Never":
                    return 0;
                case "_1":
                    return 1;
                case "_2":
                    return 2;
                case "First of year":
                    return 3;
                case "First of month":
                    return 4;
                case "First of week":
                    return 5;
                case "First of day":
                    return 6;
                case "Always":
                    return 7;
            }
            // Unrecognized names, including null, map to 0, the same id as "Never".
            return 0;
        }

        // used only to load
        public static void ReadDB()
        {
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("Select txtPatterns From Users Where txtUsername = 'wali'", Utils.Connection).ExecuteReader();
            dr.Read();
            string pts = dr["txtPatterns"].ToString();
            dr.Close(); Utils.Connection.Close();
            // Empty rows are dropped. Each row holds id, pattern and reset code, then an optional
            // start, then the max number and date, which are read only when exactly six fields are
            // present.
            string[] rows = pts.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);
            // ARCFIX : if the id does not match we should not write anything
            foreach (string row in rows)
            {
                string[] columns = row.Split(Utils.SepCols, StringSplitOptions.None);
                int id = int.Parse(columns[0]);
                // Rows whose id matches no pattern in the list are ignored, so the list must be
                // filled before ReadDB runs.
                foreach (Pattern pat in Spec.FactorPatternsList)
                    if (pat.ID == id)
                    {
                        pat.PatternCode = columns[1];
                        pat.ResetCode = columns[2];
                        // The start defaults to 1 when a row has only three fields.
                        pat.Start = 1;
                        if (columns.Length > 3)
                            pat.Start = int.Parse(columns[3]);
                        pat.MaxNumber = -1;
                        pat.MaxDate = new DateTime(2010, 1, 1);
                        if (columns.Length == 6)
                        {
                            pat.MaxNumber = int.Parse(columns[4]);
                            try
                            {
                                // An unparseable date leaves the default assigned above. int.Parse
                                // failures are not caught and propagate to the caller.
                                pat.MaxDate = DateTime.ParseExact(columns[5], @"d/M/yyyy", CultureInfo.CurrentCulture);
                            }
                            catch { }
                        }
                        pat.TempNumber = pat.MaxNumber;
                        break;
                    }
            }
        }
        public static void SaveDB()
        {
            const string sep = " /-/ ";
            Utils.OpenConnection();

            string patternsText = "";
            foreach (Pattern pat in Spec.FactorPatternsList)
            {
                // The row separator goes before every row except the first.
                if (patternsText != "")
                    patternsText += Utils.SepRows[0];
                patternsText += pat.ID.ToString() + sep;
                patternsText += pat.PatternCode + sep;
                patternsText += pat.ResetCode + sep;
                patternsText += pat.Start.ToString() + sep;
                patternsText += pat.MaxNumber.ToString() + sep;
                // ReadDB reads this back with the same format under the current culture.
                patternsText += pat.MaxDate.ToString(@"d/M/yyyy");
            }
            OleDbCommand cmd = new OleDbCommand("UPDATE Users Set txtPatterns = @l Where txtUsername = 'wali'", Utils.Connection);
            // The text is bound as a parameter rather than concatenated into the SQL.
            cmd.Parameters.AddWithValue("@l", patternsText);
            cmd.ExecuteNonQuery();
            Utils.Connection.Close();
        }

        public static string GetFactorNumber(DateTime dt, int number, string pat)
        {
            // placeholders in order: year, month and day (Gregorian), then year, month and day (Persian), then the number padded to several widths
            string[] ph = { "[%1%]", "[%0%]", "[%9%]", "[N4]", "[NO]", "[N5]", "[N9]", "[1N]", "[1O]", "[NA]", "[NB]", "[NC]", "[N7]", "[N8]", "[N3]", "[NS]" };
            PersianCalendar pc = new PersianCalendar();
            // rp[i] replaces ph[i]. E.g. number 42 with pattern "F-[NB]" gives "F-0042". The
            // widths are minimums, so 12345 with "[NB]" stays "12345". Persian values come from
            // PersianCalendar, and the years keep their last two digits or four digits.
            string[] rp = { (dt.Year % 100).ToString("00"), dt.Year.ToString("0000"), dt.Month.ToString("00"), dt.Day.ToString("00"),
                (pc.GetYear(dt) % 100).ToString("00"), pc.GetYear(dt).ToString("0000"), pc.GetMonth(dt).ToString("00"), pc.GetDayOfMonth(dt).ToString("00"),
                number.ToString("00"), number.ToString("000"), number.ToString("0000"), number.ToString("00000"), number.ToString("000000"), number.ToString("0000000"), number.ToString("00000000"), number.ToString("000000000") };
            string ns = pat;
            // Each placeholder is replaced everywhere it appears, and any other text in the
            // pattern is kept as is.
            for (int i = 0; i < ph.Length; i++)
                ns = ns.Replace(ph[i], rp[i]);
            return ns;
        }
        public static void UpdateNumber(FactorPatterns pat)
        {
            int ix = 0;
            // A linear search that matches the enum's integer value against ID.
            for (int i = 0; i < Spec.FactorPatternsList.Length; i++)
                if (Spec.FactorPatternsList[i].ID == (int)pat)
                {
                    ix = i;
                    break;
                }
            Spec.FactorPatternsList[ix].MaxNumber = Spec.FactorPatternsList[ix].TempNumber;
            Spec.FactorPatternsList[ix].MaxDate = DateTime.Today;
            // This persists every pattern in the list, not only the one updated.
            SaveDB();
        }
    }
}
