using System;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// The date intervals of the list and report screens' interval box. The first keeps the dates
    /// the user wrote; the last clears both, so no date bound applies.
    /// </summary>
    internal static class DateInterval
    {
        public static readonly string[] Names =
            { "دلخواه", "امروز", "دیروز", "این هفته", "این ماه", "ماه گذشته", "امسال", "همه" };

        public static void Fill(ToolStripComboBox combo)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(Names);
        }

        /// <summary>
        /// Writes the bounds of interval index into the two date boxes; index 0 leaves them.
        /// Weeks begin on Saturday; months and years are those of the Persian calendar.
        /// </summary>
        public static void Apply(int index, EasyDateTime from, EasyDateTime to)
        {
            var pc = new System.Globalization.PersianCalendar();
            DateTime today = DateTime.Today;
            DateTime monthStart = pc.ToDateTime(pc.GetYear(today), pc.GetMonth(today), 1, 0, 0, 0, 0);
            switch (index)
            {
                case 1: from.Value = to.Value = today; break;
                case 2: from.Value = to.Value = today.AddDays(-1); break;
                case 3:
                    from.Value = today.AddDays(-(((int)today.DayOfWeek + 1) % 7));
                    to.Value = from.Value.Value.AddDays(6);
                    break;
                case 4:
                    from.Value = monthStart;
                    to.Value = pc.AddMonths(monthStart, 1).AddDays(-1);
                    break;
                case 5:
                    from.Value = pc.AddMonths(monthStart, -1);
                    to.Value = monthStart.AddDays(-1);
                    break;
                case 6:
                    from.Value = pc.ToDateTime(pc.GetYear(today), 1, 1, 0, 0, 0, 0);
                    to.Value = pc.AddYears(from.Value.Value, 1).AddDays(-1);
                    break;
                case 7: from.Value = to.Value = null; break;
            }
        }
    }
}
