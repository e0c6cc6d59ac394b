namespace EasyGameClub.Management
{
    partial class GameTableListForm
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
            this.colName = new ValdaLor.Controls.OLVColumn();
            this.colGameType = new ValdaLor.Controls.OLVColumn();
            this.colGameName = new ValdaLor.Controls.OLVColumn();
            this.colMaxPlayerCount = new ValdaLor.Controls.OLVColumn();
            this.colUseType = new ValdaLor.Controls.OLVColumn();
            this.colOrder = new ValdaLor.Controls.OLVColumn();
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
            this.colName, this.colGameType, this.colGameName, this.colMaxPlayerCount, this.colUseType, this.colOrder, this.colDesc});
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName, this.colGameType, this.colGameName, this.colMaxPlayerCount, this.colUseType, this.colOrder, this.colDesc});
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
            this.btnChangeStatus.Text = "فعال / غیرفعال";
            this.btnChangeStatus.Click += new System.EventHandler(this.btnChangeStatus_Click);
            // 
            // columns
            // 
            this.colName.AspectName = "Name";
            this.colName.Text = "نام میز";
            this.colName.Width = 150;
            this.colGameType.AspectName = "GameTypeInfo.Name";
            this.colGameType.Text = "نوع بازی";
            this.colGameType.Width = 150;
            this.colGameName.AspectName = "GameName";
            this.colGameName.Text = "نام بازی";
            this.colGameName.Width = 150;
            this.colMaxPlayerCount.AspectName = "MaxPlayerCount";
            this.colMaxPlayerCount.Text = "حداکثر بازیکن";
            this.colMaxPlayerCount.Width = 90;
            this.colUseType.AspectName = "UseType";
            this.colUseType.Text = "نوع استفاده";
            this.colUseType.Width = 100;
            this.colOrder.AspectName = "Order";
            this.colOrder.Text = "ترتیب";
            this.colOrder.Width = 60;
            this.colDesc.AspectName = "Desc";
            this.colDesc.Text = "توضیحات";
            this.colDesc.Width = 200;
            // 
            // GameTableListForm
            // 
            this.Name = "GameTableListForm";
            this.Text = "میزهای بازی";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameTableListForm_KeyDown);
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
        private ValdaLor.Controls.OLVColumn colName;
        private ValdaLor.Controls.OLVColumn colGameType;
        private ValdaLor.Controls.OLVColumn colGameName;
        private ValdaLor.Controls.OLVColumn colMaxPlayerCount;
        private ValdaLor.Controls.OLVColumn colUseType;
        private ValdaLor.Controls.OLVColumn colOrder;
        private ValdaLor.Controls.OLVColumn colDesc;
    }
}
