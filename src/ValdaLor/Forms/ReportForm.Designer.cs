namespace ValdaLor.Forms
{
    partial class ReportForm
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnReport = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnExcel = new System.Windows.Forms.ToolStripButton();
            this.btnCollapse = new System.Windows.Forms.ToolStripButton();
            this.lblPaper = new System.Windows.Forms.ToolStripLabel();
            this.cmbPaper = new System.Windows.Forms.ToolStripComboBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.lblDateFrom = new System.Windows.Forms.ToolStripLabel();
            this.faDateFrom = new ValdaLor.EasyDateTime();
            this.hostDateFrom = new System.Windows.Forms.ToolStripControlHost(this.faDateFrom);
            this.lblDateTo = new System.Windows.Forms.ToolStripLabel();
            this.faDateTo = new ValdaLor.EasyDateTime();
            this.hostDateTo = new System.Windows.Forms.ToolStripControlHost(this.faDateTo);
            this.cmbInterval = new System.Windows.Forms.ToolStripComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkListItems = new System.Windows.Forms.CheckedListBox();
            this.groupOperations = new System.Windows.Forms.GroupBox();
            this.chkListOperations = new System.Windows.Forms.CheckedListBox();
            this.cmbSort1 = new System.Windows.Forms.ComboBox();
            this.cmbSort2 = new System.Windows.Forms.ComboBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupOperations.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip3);
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 26);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReport,
            this.btnPrint,
            this.btnExcel,
            this.btnCollapse,
            this.lblPaper,
            this.cmbPaper});
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.TabIndex = 0;
            this.btnReport.Text = "نمایش گزارش (F5)";
            this.btnReport.Click += new System.EventHandler(this.btnShow_Click);
            this.btnPrint.Text = "چاپ";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnExcel.Text = "خروجی اکسل";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            this.btnCollapse.Text = "ستون ها";
            this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            this.lblPaper.Text = "کاغذ:";
            this.cmbPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaper.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDateFrom,
            this.hostDateFrom,
            this.lblDateTo,
            this.hostDateTo,
            this.cmbInterval});
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.TabIndex = 1;
            this.lblDateFrom.Text = "از تاریخ:";
            this.faDateFrom.Size = new System.Drawing.Size(110, 21);
            this.hostDateFrom.AutoSize = false;
            this.hostDateFrom.Size = new System.Drawing.Size(110, 21);
            this.lblDateTo.Text = "تا تاریخ:";
            this.faDateTo.Size = new System.Drawing.Size(110, 21);
            this.hostDateTo.AutoSize = false;
            this.hostDateTo.Size = new System.Drawing.Size(110, 21);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(100, 25);
            this.cmbInterval.SelectedIndexChanged += new System.EventHandler(this.cmbInterval_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.chkListItems);
            this.splitContainer1.Panel1.Controls.Add(this.groupOperations);
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Size = new System.Drawing.Size(896, 402);
            this.splitContainer1.SplitterDistance = 224;
            this.splitContainer1.TabIndex = 1;
            // 
            // chkListItems
            // 
            this.chkListItems.CheckOnClick = true;
            this.chkListItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListItems.Name = "chkListItems";
            this.chkListItems.TabIndex = 1;
            // 
            // groupOperations
            // 
            this.groupOperations.Controls.Add(this.chkListOperations);
            this.groupOperations.Controls.Add(this.cmbSort2);
            this.groupOperations.Controls.Add(this.cmbSort1);
            this.groupOperations.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOperations.Name = "groupOperations";
            this.groupOperations.Size = new System.Drawing.Size(224, 140);
            this.groupOperations.TabIndex = 0;
            this.groupOperations.TabStop = false;
            // 
            // cmbSort1, cmbSort2
            // 
            this.cmbSort1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbSort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort1.Name = "cmbSort1";
            this.cmbSort2.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbSort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort2.Name = "cmbSort2";
            // 
            // chkListOperations
            // 
            this.chkListOperations.CheckOnClick = true;
            this.chkListOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListOperations.Items.AddRange(new object[] {
            "مرتب سازی اول صعودی",
            "مرتب سازی دوم صعودی"});
            this.chkListOperations.Name = "chkListOperations";
            this.chkListOperations.Size = new System.Drawing.Size(216, 68);
            this.chkListOperations.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // ReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 402);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "ReportForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupOperations.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.CheckedListBox chkListItems;
        protected System.Windows.Forms.GroupBox groupOperations;
        protected System.Windows.Forms.CheckedListBox chkListOperations;
        protected System.Windows.Forms.WebBrowser webBrowser1;
        protected System.Windows.Forms.ToolStrip toolStrip3;
        protected ValdaLor.EasyDateTime faDateFrom;
        protected ValdaLor.EasyDateTime faDateTo;
        protected System.Windows.Forms.ToolStripComboBox cmbInterval;
        protected System.Windows.Forms.ToolStripButton btnCollapse;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnReport;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnExcel;
        private System.Windows.Forms.ToolStripLabel lblPaper;
        private System.Windows.Forms.ToolStripComboBox cmbPaper;
        private System.Windows.Forms.ToolStripLabel lblDateFrom;
        private System.Windows.Forms.ToolStripLabel lblDateTo;
        private System.Windows.Forms.ToolStripControlHost hostDateFrom;
        private System.Windows.Forms.ToolStripControlHost hostDateTo;
        private System.Windows.Forms.ComboBox cmbSort1;
        private System.Windows.Forms.ComboBox cmbSort2;
    }
}
