using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The table reports' rows: a row's cells in checklist order (the row number first), cut to
    /// the checked columns, and the totals row under them.
    /// </summary>
    internal static class ReportRows
    {
        public static string[] Checked(CheckedListBox columns, string[] cells)
        {
            return cells.Where((cell, k) => k < columns.Items.Count && columns.GetItemChecked(k)).ToArray();
        }

        /// <summary>
        /// The totals row for the table builder: the label over the checked columns before the
        /// first checked total, then each later checked column's total (null cells stay blank).
        /// Null when no total column is checked.
        /// </summary>
        public static string[] Totals(CheckedListBox columns, string label, string[] totals)
        {
            string[] cells = Checked(columns, totals);
            int first = Array.FindIndex(cells, c => c != null);
            return first < 0 ? null : new[] { label }.Concat(cells.Skip(first).Select(c => c ?? " ")).ToArray();
        }

        /// <summary>
        /// A report's title: its name, the filters chosen (a filter's first item is "all") and the
        /// period.
        /// </summary>
        public static string Title(string name, DateTime? from, DateTime? to, params ToolStripComboBox[] filters)
        {
            var parts = new List<string> { name };
            parts.AddRange(filters.Where(f => f.SelectedIndex > 0).Select(f => f.Text));
            if (from.HasValue)
                parts.Add("از " + from.Value.ToPersian());
            if (to.HasValue)
                parts.Add("تا " + to.Value.ToPersian());
            return string.Join("   ", parts);
        }

        /// <summary>
        /// Orders entities read without a sort of their own by the chosen sort items, whose
        /// DBName names a property; a name that is no property leaves the order.
        /// </summary>
        public static List<T> Sort<T>(IEnumerable<T> items, SortItem sort1, bool asc1, SortItem sort2, bool asc2)
        {
            Func<T, IComparable> key1 = Key<T>(sort1.DBName), key2 = Key<T>(sort2.DBName);
            var sorted = asc1 ? items.OrderBy(key1) : items.OrderByDescending(key1);
            return (asc2 ? sorted.ThenBy(key2) : sorted.ThenByDescending(key2)).ToList();
        }

        private static Func<T, IComparable> Key<T>(string property)
        {
            var info = typeof(T).GetProperty(property ?? "");
            return x => info == null ? null : info.GetValue(x) as IComparable;
        }
    }
}
