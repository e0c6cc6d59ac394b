using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    partial class MoeenHesabReportForm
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
            lblBank.Text = "حساب:";
            cmbBank.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBank.Name = "cmbBank";
            cmbBank.Size = new Size(150, 25);
            panel1.Controls.Add(toolBar);
            // 
            // MoeenHesabReportForm
            // 
            ActivateEnable = true;
            ClientSize = new Size(896, 402);
            DisplayDate = true;
            Name = "MoeenHesabReportForm";
            Text = "معین حساب";
            Load += new System.EventHandler(MoeenHesabReportForm_Load);
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
