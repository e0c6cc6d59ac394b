using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Charting
{
    partial class FinanceChartForm
    {
        private ToolStrip toolBar;
        private ToolStripLabel lblFinType;
        private ToolStripComboBox cmbFinType;
        private ToolStripComboBox cmbDateType;
        private ToolStripLabel lblBank;
        private ToolStripComboBox cmbBank;

        private void InitializeComponent()
        {
            toolBar = new ToolStrip();
            lblFinType = new ToolStripLabel();
            cmbFinType = new ToolStripComboBox();
            cmbDateType = new ToolStripComboBox();
            lblBank = new ToolStripLabel();
            cmbBank = new ToolStripComboBox();
            panel1.SuspendLayout();
            toolBar.SuspendLayout();
            SuspendLayout();
            // 
            // toolBar
            // 
            toolBar.Items.AddRange(new ToolStripItem[] { lblFinType, cmbFinType, cmbDateType, lblBank, cmbBank });
            toolBar.Name = "toolBar";
            lblFinType.Text = "نمودار:";
            cmbFinType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFinType.Name = "cmbFinType";
            cmbFinType.Size = new Size(150, 25);
            cmbDateType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDateType.Name = "cmbDateType";
            cmbDateType.Size = new Size(90, 25);
            lblBank.Text = "بانک:";
            cmbBank.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBank.Name = "cmbBank";
            cmbBank.Size = new Size(130, 25);
            panel1.Controls.Add(toolBar);
            // 
            // FinanceChartForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "FinanceChartForm";
            Text = "نمودار مالی";
            Load += new System.EventHandler(FinanceChartForm_Load);
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
