using System;
using System.Diagnostics;
using System.IO;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Tools
{
    /// <summary>
    /// Shows a user guide: the PDF file of the given name in the install folder, opened in the
    /// system's PDF viewer. The window names the file and opens it again on request.
    /// </summary>
    public partial class PdfForm : LocalForm
    {
        internal readonly string FilePath;

        public PdfForm(string fileName, string title)
        {
            InitializeComponent();
            Text = title;
            FilePath = Path.Combine(Spec.CurrentDirectoryLocal ?? "", fileName + ".pdf");
            txtPath.Text = FilePath;
            btnOpen.Enabled = File.Exists(FilePath);
            lblStatus.Text = btnOpen.Enabled ? "راهنما در نمایشگر PDF سیستم باز می شود" : "فایل راهنما در پوشه نرم افزار پیدا نشد";
        }

        private void PdfForm_Shown(object sender, EventArgs e)
        {
            if (btnOpen.Enabled)
                btnOpen_Click(sender, e);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(FilePath);
            }
            catch (Exception ex)
            {
                lblStatus.Text = "نمایشگر PDF باز نشد: " + ex.Message;
            }
        }
    }
}
