using System.Drawing;

namespace EasyGameClub.Report
{
    partial class ProfitReportForm
    {
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ProfitReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "ProfitReportForm";
            Text = "گزارش سود";
            Load += new System.EventHandler(ProfitReportForm_Load);
            ResumeLayout(false);
        }
    }
}
