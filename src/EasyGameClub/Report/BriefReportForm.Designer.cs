using System.Drawing;

namespace EasyGameClub.Report
{
    partial class BriefReportForm
    {
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // BriefReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "BriefReportForm";
            Text = "گزارش خلاصه درآمد";
            Load += new System.EventHandler(BriefReportForm_Load);
            ResumeLayout(false);
        }
    }
}
