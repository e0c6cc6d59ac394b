// Stand-in for System.Windows.Forms.WebBrowser: Mono's has no engine here (DocumentText reads back empty, Print and the
// print dialogs throw). Compiled into the program's assembly, it takes the place of the framework's type (CS0436 is
// silenced in the project file). It keeps the document, shows its text plainly in a read-only box, and records each
// print, page-setup or save request in Requests, since the printer is a device. Only the members callers use.
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
    public class WebBrowser : Control
    {
        private readonly RichTextBox view = new RichTextBox { ReadOnly = true, Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
        private string documentText = "";

        /// <summary>The print and dialog requests made, by member name, oldest first.</summary>
        public readonly List<string> Requests = new List<string>();

        public WebBrowser()
        {
            view.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            Controls.Add(view);
        }

        public string DocumentText
        {
            get { return documentText; }
            set
            {
                documentText = value ?? "";
                view.Text = PlainText(documentText);
            }
        }

        public void Print() { Requests.Add(nameof(Print)); }

        public void ShowPrintDialog() { Requests.Add(nameof(ShowPrintDialog)); }

        public void ShowPrintPreviewDialog() { Requests.Add(nameof(ShowPrintPreviewDialog)); }

        public void ShowPageSetupDialog() { Requests.Add(nameof(ShowPageSetupDialog)); }

        public void ShowSaveAsDialog() { Requests.Add(nameof(ShowSaveAsDialog)); }

        /// <summary>The HTML's text: no head, style or script, a line per row, paragraph or break, a tab per cell.</summary>
        private static string PlainText(string html)
        {
            string s = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<(br|/tr|/p|/div|/h\d|/li|/table)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = Regex.Replace(WebUtility.HtmlDecode(s), @"[ \t]*\n[ \t]*", "\n");
            return s.Trim();
        }
    }
}
