namespace EasyGameClub.Management
{
    partial class ReserveListForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnChangeStatus = new System.Windows.Forms.ToolStripButton();
            this.colDate = new ValdaLor.Controls.OLVColumn();
            this.colTime = new ValdaLor.Controls.OLVColumn();
            this.colGame = new ValdaLor.Controls.OLVColumn();
            this.colPerson = new ValdaLor.Controls.OLVColumn();
            this.colStatus = new ValdaLor.Controls.OLVColumn();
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
            this.listView1.AllColumns.AddRange(new ValdaLor.Controls.OLVColumn[] {
            this.colDate, this.colTime, this.colGame, this.colPerson, this.colStatus, this.colDesc});
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate, this.colTime, this.colGame, this.colPerson, this.colStatus, this.colDesc});
            this.listView1.FormatRow += new System.EventHandler<ValdaLor.Controls.FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd, this.btnEdit, this.btnDelete, this.btnChangeStatus});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnChangeStatus
            // 
            this.btnChangeStatus.Enabled = false;
            this.btnChangeStatus.Name = "btnChangeStatus";
            this.btnChangeStatus.Text = "لغو / انجام شد";
            this.btnChangeStatus.Click += new System.EventHandler(this.btnChangeStatus_Click);
            // 
            // columns
            // 
            this.colDate.AspectName = "Date";
            this.colDate.Text = "تاریخ";
            this.colDate.Width = 100;
            this.colTime.AspectName = "Time";
            this.colTime.Text = "ساعت";
            this.colTime.Width = 70;
            this.colGame.AspectName = "GameInfo.Name";
            this.colGame.Text = "میز بازی";
            this.colGame.Width = 150;
            this.colPerson.AspectName = "PersonInfo.Name";
            this.colPerson.Text = "مشتری";
            this.colPerson.Width = 180;
            this.colStatus.AspectName = "Status";
            this.colStatus.Text = "وضعیت";
            this.colStatus.Width = 110;
            this.colDesc.AspectName = "Desc";
            this.colDesc.Text = "توضیحات";
            this.colDesc.Width = 200;
            // 
            // ReserveListForm
            // 
            this.Name = "ReserveListForm";
            this.Text = "رزرو میزهای بازی";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReserveListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton btnAdd;
        internal System.Windows.Forms.ToolStripButton btnEdit;
        internal System.Windows.Forms.ToolStripButton btnDelete;
        internal System.Windows.Forms.ToolStripButton btnChangeStatus;
        private ValdaLor.Controls.OLVColumn colDate;
        private ValdaLor.Controls.OLVColumn colTime;
        private ValdaLor.Controls.OLVColumn colGame;
        private ValdaLor.Controls.OLVColumn colPerson;
        private ValdaLor.Controls.OLVColumn colStatus;
        private ValdaLor.Controls.OLVColumn colDesc;
    }
}
