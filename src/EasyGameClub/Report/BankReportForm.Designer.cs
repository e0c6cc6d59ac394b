using System.Drawing;

namespace EasyGameClub.Report
{
    partial class BankReportForm
    {
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // BankReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = false;
            Name = "BankReportForm";
            Text = "گزارش بانک ها";
            Load += new System.EventHandler(BankReportForm_Load);
            ResumeLayout(false);
        }
    }
}
