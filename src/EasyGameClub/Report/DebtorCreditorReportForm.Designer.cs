using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    partial class DebtorCreditorReportForm
    {
        private ToolStrip toolBar;
        private ToolStripLabel lblGroup;
        private ToolStripComboBox cmbGroup;
        private ToolStripLabel lblState;
        private ToolStripComboBox cmbState;

        private void InitializeComponent()
        {
            toolBar = new ToolStrip();
            lblGroup = new ToolStripLabel();
            cmbGroup = new ToolStripComboBox();
            lblState = new ToolStripLabel();
            cmbState = new ToolStripComboBox();
            panel1.SuspendLayout();
            toolBar.SuspendLayout();
            SuspendLayout();
            // 
            // toolBar
            // 
            toolBar.Items.AddRange(new ToolStripItem[] { lblGroup, cmbGroup, lblState, cmbState });
            toolBar.Name = "toolBar";
            lblGroup.Text = "گروه:";
            cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGroup.Name = "cmbGroup";
            cmbGroup.Size = new Size(150, 25);
            lblState.Text = "وضعیت:";
            cmbState.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbState.Name = "cmbState";
            cmbState.Size = new Size(150, 25);
            panel1.Controls.Add(toolBar);
            // 
            // DebtorCreditorReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = false;
            Name = "DebtorCreditorReportForm";
            Text = "گزارش بدهکاران و بستانکاران";
            Load += new System.EventHandler(DebtorCreditorReportForm_Load);
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
