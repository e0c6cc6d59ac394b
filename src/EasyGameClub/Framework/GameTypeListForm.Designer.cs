namespace EasyGameClub.Framework
{
    partial class GameTypeListForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.colName = new ValdaLor.Controls.OLVColumn();
            this.colComputeType = new ValdaLor.Controls.OLVColumn();
            this.colBasePrice = new ValdaLor.Controls.OLVColumn();
            this.colMinTime = new ValdaLor.Controls.OLVColumn();
            this.colMinPlayerCount = new ValdaLor.Controls.OLVColumn();
            this.colDesc = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Size = new System.Drawing.Size(920, 50);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.colName);
            this.listView1.AllColumns.Add(this.colComputeType);
            this.listView1.AllColumns.Add(this.colBasePrice);
            this.listView1.AllColumns.Add(this.colMinTime);
            this.listView1.AllColumns.Add(this.colMinPlayerCount);
            this.listView1.AllColumns.Add(this.colDesc);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colComputeType,
            this.colBasePrice,
            this.colMinTime,
            this.colMinPlayerCount,
            this.colDesc});
            this.listView1.FormatRow += new System.EventHandler<ValdaLor.Controls.FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnCopy});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(920, 50);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "جدید";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = "ایجاد مورد جدید (F5)";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = "ویرایش مورد انتخاب شده (F3)";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "حذف مورد انتخاب شده (F6)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Text = "کپی";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCopy.ToolTipText = "ایجاد نوع جدید از روی مورد انتخاب شده (F4)";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // colName
            // 
            this.colName.AspectName = "Name";
            this.colName.Text = "نام";
            this.colName.Width = 150;
            // 
            // colComputeType
            // 
            this.colComputeType.AspectName = "ComputeType";
            this.colComputeType.Text = "نوع محاسبه";
            this.colComputeType.Width = 120;
            // 
            // colBasePrice
            // 
            this.colBasePrice.AspectName = "BasePrice";
            this.colBasePrice.Text = "قیمت پایه";
            this.colBasePrice.Width = 100;
            // 
            // colMinTime
            // 
            this.colMinTime.AspectName = "MinTime";
            this.colMinTime.Text = "حداقل زمان";
            this.colMinTime.Width = 80;
            // 
            // colMinPlayerCount
            // 
            this.colMinPlayerCount.AspectName = "MinPlayerCount";
            this.colMinPlayerCount.Text = "حداقل بازیکن";
            this.colMinPlayerCount.Width = 80;
            // 
            // colDesc
            // 
            this.colDesc.AspectName = "Desc";
            this.colDesc.Text = "توضیحات";
            this.colDesc.Width = 200;
            // 
            // GameTypeListForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Name = "GameTypeListForm";
            this.Text = "لیست انواع بازی";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameTypeListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private ValdaLor.Controls.OLVColumn colName;
        private ValdaLor.Controls.OLVColumn colComputeType;
        private ValdaLor.Controls.OLVColumn colBasePrice;
        private ValdaLor.Controls.OLVColumn colMinTime;
        private ValdaLor.Controls.OLVColumn colMinPlayerCount;
        private ValdaLor.Controls.OLVColumn colDesc;
    }
}
