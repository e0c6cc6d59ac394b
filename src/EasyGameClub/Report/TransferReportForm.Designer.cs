using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    partial class TransferReportForm
    {
        private ToolStrip toolBar;
        private ToolStripLabel lblBank;
        private ToolStripComboBox cmbBank;

        private void InitializeComponent()
        {
            toolBar = new ToolStrip();
            lblBank = new ToolStripLabel();
            cmbBank = new ToolStripComboBox();
            panel1.SuspendLayout();
            toolBar.SuspendLayout();
            SuspendLayout();
            // 
            // toolBar
            // 
            toolBar.Items.AddRange(new ToolStripItem[] { lblBank, cmbBank });
            toolBar.Name = "toolBar";
            lblBank.Text = "بانک:";
            cmbBank.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBank.Name = "cmbBank";
            cmbBank.Size = new Size(150, 25);
            panel1.Controls.Add(toolBar);
            // 
            // TransferReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "TransferReportForm";
            Text = "گزارش انتقال بین حساب ها";
            Load += new System.EventHandler(TransferReportForm_Load);
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
