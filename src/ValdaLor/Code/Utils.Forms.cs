using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EasyGameClub;
using EasyGameClub.Helpers;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    /// <summary>
    /// The helpers the forms share: deleting the selected rows, the names under which forms fill
    /// combo boxes and find a position by ID (CommonHelpers does the work), and small display edits.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Deletes the given objects after the user agrees. For each object, canDelete(ID) gives
        /// the reason it may not be deleted, or "" when it may; refused objects are reported and
        /// kept. Returns true when at least one object was deleted. A question given replaces the
        /// usual one.
        /// </summary>
        public static bool DeleteObjects(IList items, Func<int, string> canDelete, Action<int> delete, string question = null)
        {
            if (items == null || items.Count == 0) return false;
            if (question == null)
                question = items.Count == 1 ? "آیا از حذف مورد انتخاب شده اطمینان دارید؟"
                    : "آیا از حذف " + items.Count + " مورد انتخاب شده اطمینان دارید؟";
            if (MessageBoxFa.Show(question, "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return false;

            bool deleted = false;
            foreach (object item in items)
            {
                int id = IdOf(item);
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

        /// <summary>The object's ID, from its ID property or, as Pos keeps it, its ID field.</summary>
        public static int IdOf(object item)
        {
            var type = item.GetType();
            return (int)(type.GetProperty("ID")?.GetValue(item, null) ?? type.GetField("ID").GetValue(item));
        }

        public static void FillEasyCompletionComboBoxAll<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        public static void SetItems<T>(this List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        public static void LoadFromData<T>(this List<T> list, ref EasyCompletionComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        public static int xGetIndexByID(this int id, IEntity[] items)
        {
            return CommonHelpers.IndexOfId(id, items);
        }

        /// <summary>
        /// Shows the picture file as the item's background; no path or no file clears it. The file is
        /// read into memory (copied first to targetPath when one is given) so that it is not locked.
        /// </summary>
        public static void SetImage(this ToolStripItem item, string sourcePath, string targetPath)
        {
            item.BackgroundImage?.Dispose();
            item.BackgroundImage = null;
            if (string.IsNullOrEmpty(sourcePath) || !File.Exists(sourcePath)) return;
            try
            {
                if (!string.IsNullOrEmpty(targetPath))
                {
                    File.Copy(sourcePath, targetPath, true);
                    sourcePath = targetPath;
                }
                item.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(sourcePath)));
            }
            catch
            {
            }
        }

        /// <summary>The currency word in the column headers becomes the program's currency.</summary>
        public static void EditListViewCurrency(ref ListView listView)
        {
            foreach (ColumnHeader column in listView.Columns)
                column.Text = column.Text.Replace("ریال", CurrencyLabel.Currency).Replace("تومان", CurrencyLabel.Currency);
        }

        /// <summary>Replaces a text in the Text of the form and of every control and tool strip item on it.</summary>
        public static void TextReplace(Control form, string oldText, string newText)
        {
            form.Text = form.Text.Replace(oldText, newText);
            foreach (Control control in form.Controls)
            {
                TextReplace(control, oldText, newText);
                if (control is ToolStrip strip)
                    foreach (ToolStripItem item in strip.Items)
                        item.Text = item.Text?.Replace(oldText, newText);
            }
        }
    }
}
