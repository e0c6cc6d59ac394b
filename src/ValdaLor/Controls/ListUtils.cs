using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Controls
{
    /// <summary>
    /// What the list screens do with their selected rows and filter boxes.
    /// </summary>
    public static class ListUtils
    {
        /// <summary>
        /// Deletes the given objects after the user agrees. For each object, canDelete(ID) gives
        /// the reason it may not be deleted, or "" when it may; refused objects are reported and
        /// kept. Returns true when at least one object was deleted.
        /// </summary>
        public static bool Delete(this IList items, Func<int, string> canDelete, Action<int> delete)
        {
            if (items == null || items.Count == 0) return false;
            string question = items.Count == 1 ? "آیا از حذف مورد انتخاب شده اطمینان دارید؟"
                : "آیا از حذف " + items.Count + " مورد انتخاب شده اطمینان دارید؟";
            if (MessageBoxFa.Show(question, "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return false;

            bool deleted = false;
            foreach (object item in new ArrayList(items))
            {
                var prop = item.GetType().GetProperty("ID");
                int id = (int)(prop != null ? prop.GetValue(item, null) : item.GetType().GetField("ID").GetValue(item));
                string reason = canDelete == null ? "" : canDelete(id);
                if (string.IsNullOrEmpty(reason))
                {
                    delete(id);
                    deleted = true;
                }
                else
                    MessageBoxFa.Show("'" + item + "' حذف نشد: " + reason, "حذف", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            return deleted;
        }

        /// <summary>
        /// Delete for an entity whose Delete(ID) returns its delete state.
        /// </summary>
        public static bool DeleteSelectedObjects<T>(this IList items, Func<int, string> canDelete, Func<int, T> delete)
        {
            return items.Delete(canDelete, id => delete(id));
        }

        /// <summary>
        /// Fills a filter combo box with the items, in the list's order, so that the combo's
        /// SelectedIndex indexes the list.
        /// </summary>
        public static void SetItems<T>(this IList<T> items, ref EasyCompletionToolStripComboBox combo)
        {
            combo.Items.Clear();
            foreach (T item in items)
                combo.Items.Add(item);
        }

        /// <summary>
        /// Shows the picture file on the label, or the default picture file when the first is
        /// missing, or no picture. The file is read into memory so that it stays free to replace.
        /// </summary>
        public static void SetImage(this ToolStripLabel label, string path, string defaultPath)
        {
            string file = File.Exists(path) ? path : File.Exists(defaultPath) ? defaultPath : null;
            label.Image = file == null ? null : Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
        }

        /// <summary>
        /// A count or number as the status strip shows it: in Persian digits.
        /// </summary>
        public static string ToDisplayText(this string text)
        {
            return text.ToPersianDigits();
        }
    }
}
