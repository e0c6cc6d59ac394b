using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    /// <summary>
    /// The helpers that the financial lists and the voucher form call: filling a filter combo,
    /// deleting the chosen rows, replacing a caption, and saving a shown document as PDF.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Fills the combo with the items in their order and selects none: an index picks the item
        /// of the same index in the list, and no selection stands for all of them.
        /// </summary>
        public static void FillEasyCompletionComboBoxAll<T>(List<T> items, ref EasyCompletionToolStripComboBox combo)
        {
            combo.Items.Clear();
            foreach (T item in items)
                combo.Items.Add(item);
            combo.SelectedIndex = -1;
        }

        /// <summary>
        /// Deletes the given objects after the user agrees. canDelete(ID) gives the reason an
        /// object may not be deleted, or "" when it may; refused objects are reported and kept.
        /// Returns true when at least one object was deleted.
        /// </summary>
        public static bool DeleteObjects(IList items, Func<int, string> canDelete, Action<int> delete)
        {
            if (items == null || items.Count == 0) return false;
            string question = items.Count == 1 ? "آیا از حذف مورد انتخاب شده اطمینان دارید؟"
                : "آیا از حذف " + items.Count + " مورد انتخاب شده اطمینان دارید؟";
            if (MessageBoxFa.Show(question, "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return false;
            bool deleted = false;
            foreach (object item in items)
            {
                int id = (int)item.GetType().GetProperty("ID").GetValue(item, null);
                string reason = canDelete(id);
                if (string.IsNullOrEmpty(reason))
                {
                    delete(id);
                    deleted = true;
                }
                else
                    MessageBoxFa.Show(reason, "حذف", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            return deleted;
        }

        /// <summary>
        /// Replaces oldText by newText in the captions of the control and of all controls and tool
        /// strip items in it.
        /// </summary>
        public static void TextReplace(Control control, string oldText, string newText)
        {
            control.Text = control.Text.Replace(oldText, newText);
            foreach (Control child in control.Controls)
                TextReplace(child, oldText, newText);
            if (control is ToolStrip strip)
                foreach (ToolStripItem item in strip.Items)
                    item.Text = item.Text.Replace(oldText, newText);
        }

        /// <summary>
        /// Saves the browser's document as a PDF file that the user names, through wkhtmltopdf
        /// (Debian's package of that name).
        /// </summary>
        public static void ExportPdf(WebBrowser browser)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", FileName = "Document.pdf" };
            if (dialog.ShowDialog() != DialogResult.OK) return;
            string html = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(html, browser.DocumentText, System.Text.Encoding.UTF8);
            try
            {
                Process process = Process.Start(new ProcessStartInfo("wkhtmltopdf", "--encoding utf-8 \"" + html + "\" \"" + dialog.FileName + "\"") { UseShellExecute = false, CreateNoWindow = true });
                process.WaitForExit();
                if (process.ExitCode != 0 || !File.Exists(dialog.FileName))
                    MessageBoxFa.Show("فایل PDF ساخته نشد", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBoxFa.Show("برنامه ساخت PDF (wkhtmltopdf) نصب نیست", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            finally
            {
                File.Delete(html);
            }
        }
    }
}
