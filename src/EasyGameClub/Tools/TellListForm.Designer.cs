namespace EasyGameClub.Tools
{
    partial class TellListForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton btnAdd;
        internal System.Windows.Forms.ToolStripButton btnModify;
        internal System.Windows.Forms.ToolStripButton btnDelete;
        private ValdaLor.Controls.OLVColumn colName;
        private ValdaLor.Controls.OLVColumn colTel;
        private ValdaLor.Controls.OLVColumn colMobile;
        private ValdaLor.Controls.OLVColumn colAddress;
        private ValdaLor.Controls.OLVColumn colDesc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnModify = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.colName = new ValdaLor.Controls.OLVColumn();
            this.colTel = new ValdaLor.Controls.OLVColumn();
            this.colMobile = new ValdaLor.Controls.OLVColumn();
            this.colAddress = new ValdaLor.Controls.OLVColumn();
            this.colDesc = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            // 
            // listView1
            // 
            this.listView1.AllColumns.AddRange(new ValdaLor.Controls.OLVColumn[] { this.colName, this.colTel, this.colMobile, this.colAddress, this.colDesc });
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colTel, this.colMobile, this.colAddress, this.colDesc });
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnAdd, this.btnModify, this.btnDelete });
            this.toolStrip1.Name = "toolStrip1";
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "جدید (F5)";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Enabled = false;
            this.btnModify.Name = "btnModify";
            this.btnModify.Text = "ویرایش (F3)";
            this.btnModify.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Enabled = false;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف (F6)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // columns
            // 
            this.colName.AspectName = "Name";
            this.colName.Text = "نام";
            this.colName.Width = 180;
            this.colTel.AspectName = "Tel";
            this.colTel.Text = "تلفن";
            this.colTel.Width = 110;
            this.colMobile.AspectName = "Mobile";
            this.colMobile.Text = "همراه";
            this.colMobile.Width = 110;
            this.colAddress.AspectName = "Address";
            this.colAddress.Text = "آدرس";
            this.colAddress.Width = 250;
            this.colDesc.AspectName = "Desc";
            this.colDesc.Text = "توضیحات";
            this.colDesc.Width = 150;
            // 
            // TellListForm
            // 
            this.Name = "TellListForm";
            this.Text = "دفترچه تلفن";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TellListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
