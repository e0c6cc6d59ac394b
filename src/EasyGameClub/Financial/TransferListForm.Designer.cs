namespace EasyGameClub.Financial
{
    partial class TransferListForm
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
            this.toolStripFilters = new System.Windows.Forms.ToolStrip();
            this.lblBank = new System.Windows.Forms.ToolStripLabel();
            this.cbBank = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.colID = new ValdaLor.Controls.OLVColumn();
            this.colDate = new ValdaLor.Controls.OLVColumn();
            this.colSource = new ValdaLor.Controls.OLVColumn();
            this.colDestination = new ValdaLor.Controls.OLVColumn();
            this.colAmount = new ValdaLor.Controls.OLVColumn();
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
            this.listView1.AllColumns.Add(this.colSource);
            this.listView1.AllColumns.Add(this.colDestination);
            this.listView1.AllColumns.Add(this.colAmount);
            this.listView1.AllColumns.Add(this.colDesc);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colID, this.colDate, this.colSource, this.colDestination, this.colAmount, this.colDesc });
            // 
            // toolStripActions
            // 
            this.toolStripActions.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbAdd, this.tsbEdit, this.tsbDelete, this.tsbCopy });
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
            // toolStripFilters
            // 
            this.toolStripFilters.CanOverflow = false;
            this.toolStripFilters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblBank, this.cbBank });
            this.toolStripFilters.Location = new System.Drawing.Point(0, 69);
            this.toolStripFilters.Name = "toolStripFilters";
            this.toolStripFilters.Size = new System.Drawing.Size(920, 25);
            this.toolStripFilters.TabIndex = 1;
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
            // colSource
            // 
            this.colSource.AspectName = "SourceBank.Name";
            this.colSource.Text = "از حساب";
            this.colSource.Width = 150;
            // 
            // colDestination
            // 
            this.colDestination.AspectName = "DestinationBank.Name";
            this.colDestination.Text = "به حساب";
            this.colDestination.Width = 150;
            // 
            // colAmount
            // 
            this.colAmount.AspectName = "Amount";
            this.colAmount.AspectToStringConverter = x => ValdaLor.Code.Utils.ToNumberString((double)x, true);
            this.colAmount.Text = "مبلغ";
            this.colAmount.Width = 120;
            // 
            // colDesc
            // 
            this.colDesc.AspectName = "Desc";
            this.colDesc.Text = "توضیحات";
            this.colDesc.Width = 300;
            // 
            // TransferListForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 379);
            this.DisplayDate = true;
            this.Name = "TransferListForm";
            this.Text = "انتقال وجه بین حساب ها";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransferListForm_KeyDown);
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
        private System.Windows.Forms.ToolStrip toolStripFilters;
        private System.Windows.Forms.ToolStripLabel lblBank;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbBank;
        private ValdaLor.Controls.OLVColumn colID;
        private ValdaLor.Controls.OLVColumn colDate;
        private ValdaLor.Controls.OLVColumn colSource;
        private ValdaLor.Controls.OLVColumn colDestination;
        private ValdaLor.Controls.OLVColumn colAmount;
        private ValdaLor.Controls.OLVColumn colDesc;
    }
}
