using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace EasyGameClub.Charting
{
    partial class FinanceChartForm
    {
        private ToolStrip toolBar;
        private ToolStripLabel lblFrom;
        private ValdaLor.EasyDateTime faDateFrom;
        private ToolStripLabel lblTo;
        private ValdaLor.EasyDateTime faDateTo;
        private ToolStripComboBox cmbFinType;
        private ToolStripComboBox cmbDateType;
        private ToolStripLabel lblBank;
        private ToolStripComboBox cmbBank;
        private ToolStripButton btnShow;
        private Chart chart1;

        private void InitializeComponent()
        {
            toolBar = new ToolStrip();
            lblFrom = new ToolStripLabel();
            faDateFrom = new ValdaLor.EasyDateTime();
            lblTo = new ToolStripLabel();
            faDateTo = new ValdaLor.EasyDateTime();
            cmbFinType = new ToolStripComboBox();
            cmbDateType = new ToolStripComboBox();
            lblBank = new ToolStripLabel();
            cmbBank = new ToolStripComboBox();
            btnShow = new ToolStripButton();
            chart1 = new Chart();
            ((System.ComponentModel.ISupportInitialize)chart1).BeginInit();
            toolBar.SuspendLayout();
            SuspendLayout();
            // 
            // toolBar
            // 
            toolBar.Items.AddRange(new ToolStripItem[] { lblFrom, new ToolStripControlHost(faDateFrom) { AutoSize = false, Size = new Size(110, 21) },
                lblTo, new ToolStripControlHost(faDateTo) { AutoSize = false, Size = new Size(110, 21) }, cmbFinType, cmbDateType, lblBank, cmbBank, btnShow });
            toolBar.Name = "toolBar";
            lblFrom.Text = "از تاریخ:";
            lblTo.Text = "تا تاریخ:";
            cmbFinType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFinType.Size = new Size(150, 25);
            cmbDateType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDateType.Size = new Size(90, 25);
            lblBank.Text = "بانک:";
            cmbBank.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBank.Size = new Size(130, 25);
            btnShow.Text = "نمایش نمودار";
            btnShow.Click += new System.EventHandler(btnShow_Click);
            // 
            // chart1
            // 
            chart1.ChartAreas.Add(new ChartArea("main"));
            chart1.Series.Add(new Series("amount") { ChartType = SeriesChartType.Column, ChartArea = "main" });
            chart1.Dock = DockStyle.Fill;
            chart1.Name = "chart1";
            // 
            // FinanceChartForm
            // 
            ClientSize = new Size(896, 402);
            Controls.Add(chart1);
            Controls.Add(toolBar);
            Name = "FinanceChartForm";
            Text = "نمودار مالی";
            ((System.ComponentModel.ISupportInitialize)chart1).EndInit();
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
