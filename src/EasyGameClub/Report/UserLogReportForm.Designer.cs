using System.Drawing;

namespace EasyGameClub.Report
{
    partial class UserLogReportForm
    {
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // UserLogReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "UserLogReportForm";
            Text = "گزارش عملکرد کاربران";
            Load += new System.EventHandler(UserLogReportForm_Load);
            ResumeLayout(false);
        }
    }
}
