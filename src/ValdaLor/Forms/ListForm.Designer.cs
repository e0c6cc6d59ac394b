namespace ValdaLor.Forms
{
    partial class ListForm
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView1 = new ValdaLor.Controls.ObjectListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSum = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSearch = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.lblDateFrom = new System.Windows.Forms.ToolStripLabel();
            this.faDateFrom = new ValdaLor.EasyDateTime();
            this.hostDateFrom = new System.Windows.Forms.ToolStripControlHost(this.faDateFrom);
            this.lblDateTo = new System.Windows.Forms.ToolStripLabel();
            this.faDateTo = new ValdaLor.EasyDateTime();
            this.hostDateTo = new System.Windows.Forms.ToolStripControlHost(this.faDateTo);
            this.cmbInterval = new System.Windows.Forms.ToolStripComboBox();
            this.btnShow = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(920, 69);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 379);
            this.panel2.TabIndex = 2;
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 1;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusCount,
            this.statusSum,
            this.lblSearch,
            this.txtSearch});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(925, 24);
            this.statusStrip1.TabIndex = 3;
            // 
            // statusCount
            // 
            this.statusCount.Name = "statusCount";
            this.statusCount.Size = new System.Drawing.Size(60, 19);
            // 
            // statusSum
            // 
            this.statusSum.Name = "statusSum";
            this.statusSum.Spring = true;
            this.statusSum.Size = new System.Drawing.Size(600, 19);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "جستجو:";
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 24);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDateFrom,
            this.hostDateFrom,
            this.lblDateTo,
            this.hostDateTo,
            this.cmbInterval,
            this.btnShow});
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Visible = false;
            this.toolStrip3.TabIndex = 4;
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
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 379);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.KeyPreview = true;
            this.Name = "ListForm";
            this.Activated += new System.EventHandler(this.ListForm_Activated);
            this.panel1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel panel2;
        protected ValdaLor.Controls.ObjectListView listView1;
        protected System.Windows.Forms.StatusStrip statusStrip1;
        protected System.Windows.Forms.ToolStripStatusLabel statusCount;
        protected System.Windows.Forms.ToolStripStatusLabel statusSum;
        protected System.Windows.Forms.ToolStrip toolStrip3;
        protected ValdaLor.EasyDateTime faDateFrom;
        protected ValdaLor.EasyDateTime faDateTo;
        protected System.Windows.Forms.ToolStripComboBox cmbInterval;
        private System.Windows.Forms.ToolStripLabel lblDateFrom;
        private System.Windows.Forms.ToolStripLabel lblDateTo;
        private System.Windows.Forms.ToolStripControlHost hostDateFrom;
        private System.Windows.Forms.ToolStripControlHost hostDateTo;
        private System.Windows.Forms.ToolStripButton btnShow;
        private System.Windows.Forms.ToolStripStatusLabel lblSearch;
        private System.Windows.Forms.ToolStripTextBox txtSearch;
    }
}
