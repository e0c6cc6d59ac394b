namespace EasyGameClub.Financial
{
    partial class PosListForm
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
            this.btnDefault = new System.Windows.Forms.ToolStripButton();
            this.btnStatus = new System.Windows.Forms.ToolStripButton();
            this.colName = new ValdaLor.Controls.OLVColumn();
            this.colDevice = new ValdaLor.Controls.OLVColumn();
            this.colConType = new ValdaLor.Controls.OLVColumn();
            this.colIP = new ValdaLor.Controls.OLVColumn();
            this.colCom = new ValdaLor.Controls.OLVColumn();
            this.colTerminal = new ValdaLor.Controls.OLVColumn();
            this.colDefault = new ValdaLor.Controls.OLVColumn();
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
            this.listView1.AllColumns.Add(this.colDevice);
            this.listView1.AllColumns.Add(this.colConType);
            this.listView1.AllColumns.Add(this.colIP);
            this.listView1.AllColumns.Add(this.colCom);
            this.listView1.AllColumns.Add(this.colTerminal);
            this.listView1.AllColumns.Add(this.colDefault);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colDevice,
            this.colConType,
            this.colIP,
            this.colCom,
            this.colTerminal,
            this.colDefault});
            this.listView1.FormatRow += new System.EventHandler<ValdaLor.Controls.FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnDefault,
            this.btnStatus});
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
            // btnDefault
            // 
            this.btnDefault.Enabled = false;
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Text = "پیش فرض کردن";
            this.btnDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDefault.ToolTipText = "دستگاه پیش فرض پرداخت کارتی";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.Enabled = false;
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Text = "فعال/غیر فعال";
            this.btnStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStatus.ToolTipText = "تغییر وضعیت فعال بودن";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // colName
            // 
            this.colName.AspectName = "Name";
            this.colName.Text = "نام";
            this.colName.Width = 150;
            // 
            // colDevice
            // 
            this.colDevice.AspectName = "";
            this.colDevice.Text = "دستگاه";
            this.colDevice.Width = 150;
            // 
            // colConType
            // 
            this.colConType.AspectName = "";
            this.colConType.Text = "نوع اتصال";
            this.colConType.Width = 120;
            // 
            // colIP
            // 
            this.colIP.AspectName = "IP";
            this.colIP.Text = "آدرس IP";
            this.colIP.Width = 130;
            // 
            // colCom
            // 
            this.colCom.AspectName = "Com";
            this.colCom.Text = "پورت COM";
            this.colCom.Width = 80;
            // 
            // colTerminal
            // 
            this.colTerminal.AspectName = "Terminal";
            this.colTerminal.Text = "شماره پایانه";
            this.colTerminal.Width = 100;
            // 
            // colDefault
            // 
            this.colDefault.AspectName = "";
            this.colDefault.Text = "پیش فرض";
            this.colDefault.Width = 70;
            // 
            // PosListForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Name = "PosListForm";
            this.Text = "لیست دستگاه های کارتخوان";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosListForm_KeyDown);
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
        private System.Windows.Forms.ToolStripButton btnDefault;
        private System.Windows.Forms.ToolStripButton btnStatus;
        private ValdaLor.Controls.OLVColumn colName;
        private ValdaLor.Controls.OLVColumn colDevice;
        private ValdaLor.Controls.OLVColumn colConType;
        private ValdaLor.Controls.OLVColumn colIP;
        private ValdaLor.Controls.OLVColumn colCom;
        private ValdaLor.Controls.OLVColumn colTerminal;
        private ValdaLor.Controls.OLVColumn colDefault;
    }
}
