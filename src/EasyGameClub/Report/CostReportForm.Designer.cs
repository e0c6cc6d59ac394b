using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    partial class CostReportForm
    {
        private ToolStrip toolBar;
        private ToolStripLabel lblType;
        private ToolStripComboBox cmbType;
        private ToolStripLabel lblBank;
        private ToolStripComboBox cmbBank;

        private void InitializeComponent()
        {
            toolBar = new ToolStrip();
            lblType = new ToolStripLabel();
            cmbType = new ToolStripComboBox();
            lblBank = new ToolStripLabel();
            cmbBank = new ToolStripComboBox();
            panel1.SuspendLayout();
            toolBar.SuspendLayout();
            SuspendLayout();
            // 
            // toolBar
            // 
            toolBar.Items.AddRange(new ToolStripItem[] { lblType, cmbType, lblBank, cmbBank });
            toolBar.Name = "toolBar";
            lblType.Text = "نوع هزینه:";
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.Name = "cmbType";
            cmbType.Size = new Size(150, 25);
            lblBank.Text = "بانک:";
            cmbBank.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBank.Name = "cmbBank";
            cmbBank.Size = new Size(150, 25);
            panel1.Controls.Add(toolBar);
            // 
            // CostReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "CostReportForm";
            Text = "گزارش هزینه ها";
            Load += new System.EventHandler(CostReportForm_Load);
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
