namespace EasyGameClub.Tools
{
    partial class ReminderListForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton btnAdd;
        internal System.Windows.Forms.ToolStripButton btnModify;
        internal System.Windows.Forms.ToolStripButton btnDelete;
        internal System.Windows.Forms.ToolStripButton btnDone;
        private ValdaLor.Controls.OLVColumn colName;
        private ValdaLor.Controls.OLVColumn colPerson;
        private ValdaLor.Controls.OLVColumn colDate;
        private ValdaLor.Controls.OLVColumn colDesc;
        private ValdaLor.Controls.OLVColumn colStatus;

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
            this.btnDone = new System.Windows.Forms.ToolStripButton();
            this.colName = new ValdaLor.Controls.OLVColumn();
            this.colPerson = new ValdaLor.Controls.OLVColumn();
            this.colDate = new ValdaLor.Controls.OLVColumn();
            this.colDesc = new ValdaLor.Controls.OLVColumn();
            this.colStatus = new ValdaLor.Controls.OLVColumn();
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
            this.listView1.AllColumns.AddRange(new ValdaLor.Controls.OLVColumn[] { this.colName, this.colPerson, this.colDate, this.colDesc, this.colStatus });
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colPerson, this.colDate, this.colDesc, this.colStatus });
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnAdd, this.btnModify, this.btnDelete, this.btnDone });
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
            this.btnDone.Enabled = false;
            this.btnDone.Name = "btnDone";
            this.btnDone.Text = "انجام شد / فعال";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // columns
            // 
            this.colName.AspectName = "Item.Name";
            this.colName.Text = "عنوان";
            this.colName.Width = 160;
            this.colPerson.AspectName = "PersonName";
            this.colPerson.Text = "شخص";
            this.colPerson.Width = 160;
            this.colDate.AspectName = "DateText";
            this.colDate.Text = "تاریخ";
            this.colDate.Width = 90;
            this.colDesc.AspectName = "Item.Desc";
            this.colDesc.Text = "توضیحات";
            this.colDesc.Width = 250;
            this.colStatus.AspectName = "StatusText";
            this.colStatus.Text = "وضعیت";
            this.colStatus.Width = 80;
            // 
            // ReminderListForm
            // 
            this.Name = "ReminderListForm";
            this.Text = "یادآورها";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReminderListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
