using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    partial class ReceiveReportForm
    {
        private ToolStrip toolBar;
        private ToolStripLabel lblGroup;
        private ToolStripComboBox cmbGroup;
        private ToolStripLabel lblBank;
        private ToolStripComboBox cmbBank;

        private void InitializeComponent()
        {
            toolBar = new ToolStrip();
            lblGroup = new ToolStripLabel();
            cmbGroup = new ToolStripComboBox();
            lblBank = new ToolStripLabel();
            cmbBank = new ToolStripComboBox();
            panel1.SuspendLayout();
            toolBar.SuspendLayout();
            SuspendLayout();
            // 
            // toolBar
            // 
            toolBar.Items.AddRange(new ToolStripItem[] { lblGroup, cmbGroup, lblBank, cmbBank });
            toolBar.Name = "toolBar";
            lblGroup.Text = "گروه:";
            cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGroup.Name = "cmbGroup";
            cmbGroup.Size = new Size(150, 25);
            lblBank.Text = "بانک:";
            cmbBank.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBank.Name = "cmbBank";
            cmbBank.Size = new Size(150, 25);
            panel1.Controls.Add(toolBar);
            // 
            // ReceiveReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "ReceiveReportForm";
            Text = "گزارش دریافت ها";
            Load += new System.EventHandler(ReceiveReportForm_Load);
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
