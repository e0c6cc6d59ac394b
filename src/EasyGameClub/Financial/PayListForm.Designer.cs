namespace EasyGameClub.Financial
{
    partial class PayListForm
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
            this.toolStripActions = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbGroup = new System.Windows.Forms.ToolStripButton();
            this.separatorPrint = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintRoll = new System.Windows.Forms.ToolStripButton();
            this.separatorExcel = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbSMS = new System.Windows.Forms.ToolStripButton();
            this.toolStripFilters = new System.Windows.Forms.ToolStrip();
            this.lblPerson = new System.Windows.Forms.ToolStripLabel();
            this.cbPerson = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.lblBank = new System.Windows.Forms.ToolStripLabel();
            this.cbBank = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.colID = new ValdaLor.Controls.OLVColumn();
            this.colDate = new ValdaLor.Controls.OLVColumn();
            this.colPerson = new ValdaLor.Controls.OLVColumn();
            this.colPrice = new ValdaLor.Controls.OLVColumn();
            this.colBank = new ValdaLor.Controls.OLVColumn();
            this.colDesc = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            this.listView1.BeginInit();
            this.toolStripActions.SuspendLayout();
            this.toolStripFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStripFilters);
            this.panel1.Controls.Add(this.toolStripActions);
            this.panel1.Size = new System.Drawing.Size(920, 94);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.colID);
            this.listView1.AllColumns.Add(this.colDate);
            this.listView1.AllColumns.Add(this.colPerson);
            this.listView1.AllColumns.Add(this.colPrice);
            this.listView1.AllColumns.Add(this.colBank);
            this.listView1.AllColumns.Add(this.colDesc);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colID, this.colDate, this.colPerson, this.colPrice, this.colBank, this.colDesc });
            // 
            // toolStripActions
            // 
            this.toolStripActions.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbAdd, this.tsbEdit, this.tsbDelete, this.tsbCopy, this.tsbGroup, this.separatorPrint, this.tsbPrint, this.tsbPrintRoll, this.separatorExcel, this.tsbExcel, this.tsbSMS });
            this.toolStripActions.Location = new System.Drawing.Point(0, 0);
            this.toolStripActions.Name = "toolStripActions";
            this.toolStripActions.Size = new System.Drawing.Size(920, 69);
            this.toolStripActions.TabIndex = 0;
            // 
            // tsbAdd
            // 
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Text = "افزودن";
            this.tsbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Enabled = false;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Text = "ویرایش";
            this.tsbEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "حذف";
            this.tsbDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.Enabled = false;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Text = "کپی";
            this.tsbCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // tsbGroup
            // 
            this.tsbGroup.Name = "tsbGroup";
            this.tsbGroup.Text = "پرداخت گروهی";
            this.tsbGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbGroup.Click += new System.EventHandler(this.tsbGroup_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Enabled = false;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Text = "چاپ";
            this.tsbPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tsbPrintRoll
            // 
            this.tsbPrintRoll.Enabled = false;
            this.tsbPrintRoll.Name = "tsbPrintRoll";
            this.tsbPrintRoll.Text = "چاپ فیش";
            this.tsbPrintRoll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPrintRoll.Click += new System.EventHandler(this.btnPrintRoll_Click);
            // 
            // tsbExcel
            // 
            this.tsbExcel.Name = "tsbExcel";
            this.tsbExcel.Text = "ورود از اکسل";
            this.tsbExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // tsbSMS
            // 
            this.tsbSMS.Enabled = false;
            this.tsbSMS.Name = "tsbSMS";
            this.tsbSMS.Text = "پیامک";
            this.tsbSMS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSMS.Click += new System.EventHandler(this.btnSMS_Click);
            // 
            // toolStripFilters
            // 
            this.toolStripFilters.CanOverflow = false;
            this.toolStripFilters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblPerson, this.cbPerson, this.lblBank, this.cbBank });
            this.toolStripFilters.Location = new System.Drawing.Point(0, 69);
            this.toolStripFilters.Name = "toolStripFilters";
            this.toolStripFilters.Size = new System.Drawing.Size(920, 25);
            this.toolStripFilters.TabIndex = 1;
            // 
            // lblPerson
            // 
            this.lblPerson.Text = "شخص:";
            // 
            // cbPerson
            // 
            this.cbPerson.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbPerson.Size = new System.Drawing.Size(150, 25);
            // 
            // lblBank
            // 
            this.lblBank.Text = "بانک / صندوق:";
            // 
            // cbBank
            // 
            this.cbBank.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbBank.Size = new System.Drawing.Size(150, 25);
            // 
            // colID
            // 
            this.colID.AspectName = "ID";
            this.colID.Text = "کد";
            this.colID.Width = 60;
            // 
            // colDate
            // 
            this.colDate.AspectName = "Date";
            this.colDate.AspectToStringConverter = x => ValdaLor.Code.Utils.ToPersian((System.DateTime)x);
            this.colDate.Text = "تاریخ";
            this.colDate.Width = 100;
            // 
            // colPerson
            // 
            this.colPerson.AspectName = "PersonInfo.Name";
            this.colPerson.Text = "شخص";
            this.colPerson.Width = 180;
            // 
            // colPrice
            // 
            this.colPrice.AspectName = "Price";
            this.colPrice.AspectToStringConverter = x => ValdaLor.Code.Utils.ToNumberString((double)x, true);
            this.colPrice.Text = "مبلغ";
            this.colPrice.Width = 120;
            // 
            // colBank
            // 
            this.colBank.AspectName = "BankInfo.Name";
            this.colBank.Text = "بانک / صندوق";
            this.colBank.Width = 150;
            // 
            // colDesc
            // 
            this.colDesc.AspectName = "Desc";
            this.colDesc.Text = "توضیحات";
            this.colDesc.Width = 300;
            // 
            // PayListForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 379);
            this.DisplayDate = true;
            this.Name = "PayListForm";
            this.Text = "پرداخت ها";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PayListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.listView1.EndInit();
            this.toolStripActions.ResumeLayout(false);
            this.toolStripActions.PerformLayout();
            this.toolStripFilters.ResumeLayout(false);
            this.toolStripFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripActions;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbCopy;
        private System.Windows.Forms.ToolStripButton tsbGroup;
        private System.Windows.Forms.ToolStripSeparator separatorPrint;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbPrintRoll;
        private System.Windows.Forms.ToolStripSeparator separatorExcel;
        private System.Windows.Forms.ToolStripButton tsbExcel;
        private System.Windows.Forms.ToolStripButton tsbSMS;
        private System.Windows.Forms.ToolStrip toolStripFilters;
        private System.Windows.Forms.ToolStripLabel lblPerson;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbPerson;
        private System.Windows.Forms.ToolStripLabel lblBank;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbBank;
        private ValdaLor.Controls.OLVColumn colID;
        private ValdaLor.Controls.OLVColumn colDate;
        private ValdaLor.Controls.OLVColumn colPerson;
        private ValdaLor.Controls.OLVColumn colPrice;
        private ValdaLor.Controls.OLVColumn colBank;
        private ValdaLor.Controls.OLVColumn colDesc;
    }
}
