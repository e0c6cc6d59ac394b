namespace EasyGameClub.Framework
{
    partial class BankListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released on explicit disposal; the base class always
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankListForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnStatus = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSetDefault = new System.Windows.Forms.ToolStripButton();
            this.btnReport = new System.Windows.Forms.ToolStripButton();
            this.colCode = new ValdaLor.Controls.OLVColumn();
            this.colName = new ValdaLor.Controls.OLVColumn();
            this.colAccNo = new ValdaLor.Controls.OLVColumn();
            this.colBranch = new ValdaLor.Controls.OLVColumn();
            this.colBranchAddress = new ValdaLor.Controls.OLVColumn();
            this.colPhone = new ValdaLor.Controls.OLVColumn();
            this.colDescription = new ValdaLor.Controls.OLVColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imgStatus = new ValdaLor.Controls.OLVColumn();
            this.colFoundingParent = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Size = new System.Drawing.Size(920, 69);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(5, 379);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.colFoundingParent);
            this.listView1.AllColumns.Add(this.imgStatus);
            this.listView1.AllColumns.Add(this.colCode);
            this.listView1.AllColumns.Add(this.colName);
            this.listView1.AllColumns.Add(this.colAccNo);
            this.listView1.AllColumns.Add(this.colBranch);
            this.listView1.AllColumns.Add(this.colBranchAddress);
            this.listView1.AllColumns.Add(this.colPhone);
            this.listView1.AllColumns.Add(this.colDescription);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.imgStatus,
            this.colCode,
            this.colName,
            this.colAccNo,
            this.colBranch,
            this.colBranchAddress,
            this.colPhone,
            this.colDescription});
            this.listView1.Location = new System.Drawing.Point(5, 94);
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listView1.Size = new System.Drawing.Size(920, 263);
            this.listView1.SmallImageList = this.imageList;
            this.listView1.FormatRow += new System.EventHandler<ValdaLor.Controls.FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnStatus,
            this.btnCopy,
            this.toolStripSeparator7,
            this.btnSetDefault,
            this.btnReport});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip.Size = new System.Drawing.Size(920, 69);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::EasyGameClub.Properties.Resources.FolderAdd_48;
            this.btnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 66);
            this.btnAdd.Text = "ایجاد";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = "نمایش صفحه ایجاد صورتحساب جدید (F5)";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = global::EasyGameClub.Properties.Resources.FolderEdit_48;
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(52, 66);
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = "نمایش صفحه ویرایش صورتحساب (F3)";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::EasyGameClub.Properties.Resources.FolderDelete_48;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 66);
            this.btnDelete.Text = "حذف";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "حذف صورتحساب (F6)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.Enabled = false;
            this.btnStatus.Image = global::EasyGameClub.Properties.Resources.FolderCancel_48;
            this.btnStatus.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(86, 66);
            this.btnStatus.Text = "فعال/غیر فعال";
            this.btnStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStatus.ToolTipText = "تغییر وضعیت فعال/غیر فعال بودن (Ctrl + A)";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Image = global::EasyGameClub.Properties.Resources.FolderCopy_48;
            this.btnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(52, 66);
            this.btnCopy.Text = "تولید";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCopy.ToolTipText = "تولید گزارش از صورتحساب (F4)";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 69);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Enabled = false;
            this.btnSetDefault.Image = global::EasyGameClub.Properties.Resources.FolderStar_48;
            this.btnSetDefault.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSetDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(101, 66);
            this.btnSetDefault.Text = "پیشفرض کردن";
            this.btnSetDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSetDefault.ToolTipText = "پیشرفرض کردن صورتحساب (Ctrl + S)";
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // btnReport
            // 
            this.btnReport.Enabled = false;
            this.btnReport.Image = global::EasyGameClub.Properties.Resources.FolderReport_48;
            this.btnReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(60, 66);
            this.btnReport.Text = "گزارش";
            this.btnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReport.ToolTipText = "نمایش گزارشی از مانده حساب بانک (Ctrl + R)";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // colCode
            // 
            this.colCode.AspectName = "ID";
            this.colCode.Text = "کد صورتحساب";
            this.colCode.Width = 150;
            // 
            // colName
            // 
            this.colName.AspectName = "Name";
            this.colName.Tag = "1";
            this.colName.Text = "نام بانک";
            this.colName.Width = 150;
            // 
            // colAccNo
            // 
            this.colAccNo.AspectName = "No";
            this.colAccNo.Tag = "1";
            this.colAccNo.Text = "شماره حساب";
            this.colAccNo.Width = 150;
            // 
            // colBranch
            // 
            this.colBranch.AspectName = "Cart";
            this.colBranch.Text = "شماره کارت";
            this.colBranch.Width = 150;
            // 
            // colBranchAddress
            // 
            this.colBranchAddress.AspectName = "Shaba";
            this.colBranchAddress.Text = "شماره شبا";
            this.colBranchAddress.Width = 150;
            // 
            // colPhone
            // 
            this.colPhone.AspectName = "Phone";
            this.colPhone.Text = "شماره تماس";
            this.colPhone.Width = 180;
            // 
            // colDescription
            // 
            this.colDescription.AspectName = "Desc";
            this.colDescription.Text = "توضیحات";
            this.colDescription.Width = 250;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgStatus
            // 
            this.imgStatus.Text = "";
            this.imgStatus.Width = 30;
            // 
            // colFoundingParent
            // 
            this.colFoundingParent.AspectName = "FoundingParent";
            this.colFoundingParent.IsVisible = false;
            this.colFoundingParent.Text = "عضو موسس";
            // 
            // BankListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 379);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "BankListForm";
            this.Text = "لیست بانک ها";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        /// <summary>
        /// colFoundingParent is registered in AllColumns but hidden, so it can be shown later
        /// without being in Columns.
        /// </summary>
        private ValdaLor.Controls.OLVColumn colCode;
        private ValdaLor.Controls.OLVColumn colName;
        private ValdaLor.Controls.OLVColumn colAccNo;
        private ValdaLor.Controls.OLVColumn colBranch;
        private ValdaLor.Controls.OLVColumn colBranchAddress;
        private ValdaLor.Controls.OLVColumn colPhone;
        private ValdaLor.Controls.OLVColumn colDescription;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnSetDefault;
        /// <summary>
        /// Images added at runtime rely on this list being the list view's SmallImageList.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// imgStatus has no AspectName; its image comes from the ImageGetter set in the
        /// constructor.
        /// </summary>
        private ValdaLor.Controls.OLVColumn imgStatus;
        private System.Windows.Forms.ToolStripButton btnStatus;
        private System.Windows.Forms.ToolStripButton btnReport;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private ValdaLor.Controls.OLVColumn colFoundingParent;
    }
}
