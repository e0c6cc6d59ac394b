namespace EasyGameClub.Framework
{
    partial class UserListForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton btnAdd;
        internal System.Windows.Forms.ToolStripButton btnModify;
        internal System.Windows.Forms.ToolStripButton btnDelete;
        private ValdaLor.Controls.OLVColumn colUserName;
        private ValdaLor.Controls.OLVColumn colName;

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
            this.colUserName = new ValdaLor.Controls.OLVColumn();
            this.colName = new ValdaLor.Controls.OLVColumn();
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
            this.listView1.AllColumns.Add(this.colUserName);
            this.listView1.AllColumns.Add(this.colName);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colUserName, this.colName });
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
            this.colUserName.AspectName = "UserName";
            this.colUserName.Text = "نام کاربری";
            this.colUserName.Width = 150;
            this.colName.AspectName = "FirstName";
            this.colName.Text = "نام و نام خانوادگی";
            this.colName.Width = 250;
            // 
            // UserListForm
            // 
            this.Name = "UserListForm";
            this.Text = "کاربران";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
