using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    partial class PersonReportForm
    {
        private ToolStrip toolBar;
        private ToolStripLabel lblGroup;
        private ToolStripComboBox cmbGroup;

        private void InitializeComponent()
        {
            toolBar = new ToolStrip();
            lblGroup = new ToolStripLabel();
            cmbGroup = new ToolStripComboBox();
            panel1.SuspendLayout();
            toolBar.SuspendLayout();
            SuspendLayout();
            // 
            // toolBar
            // 
            toolBar.Items.AddRange(new ToolStripItem[] { lblGroup, cmbGroup });
            toolBar.Name = "toolBar";
            lblGroup.Text = "گروه:";
            cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGroup.Name = "cmbGroup";
            cmbGroup.Size = new Size(150, 25);
            panel1.Controls.Add(toolBar);
            // 
            // PersonReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = false;
            Name = "PersonReportForm";
            Text = "گزارش اشخاص";
            Load += new System.EventHandler(PersonReportForm_Load);
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
