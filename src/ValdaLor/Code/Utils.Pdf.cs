using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    /// <summary>
    /// Saving a shown document as PDF (the voucher and bill print forms).
    /// </summary>
    public static partial class Utils
    {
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
