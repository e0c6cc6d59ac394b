using System.Drawing;

namespace EasyGameClub.Report
{
    partial class BackupReportForm
    {
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // BackupReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "BackupReportForm";
            Text = "گزارش پشتیبان گیری";
            Load += new System.EventHandler(BackupReportForm_Load);
            ResumeLayout(false);
        }
    }
}
