namespace EasyGameClub.Framework {
    partial class PersonListForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnDisable = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.cs1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnPrint2 = new System.Windows.Forms.ToolStripButton();
            this.cs2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExcel = new System.Windows.Forms.ToolStripButton();
            this.btnExcel2 = new System.Windows.Forms.ToolStripButton();
            this.btnReport = new System.Windows.Forms.ToolStripButton();
            this.cs3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSMS = new System.Windows.Forms.ToolStripButton();
            this.cs4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBirthday = new System.Windows.Forms.ToolStripButton();
            this.lblPhoto = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lblGroup = new System.Windows.Forms.ToolStripLabel();
            this.cmbGroup = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.lblPersonGroup = new System.Windows.Forms.ToolStripLabel();
            this.cmbPersonGroup = new System.Windows.Forms.ToolStripComboBox();
            this.olvColumn1 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn2 = new ValdaLor.Controls.OLVColumn();
            this.codeHeader = new ValdaLor.Controls.OLVColumn();
            this.olvColumn3 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn4 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn5 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn6 = new ValdaLor.Controls.OLVColumn();
            this.registerDateHeader = new ValdaLor.Controls.OLVColumn();
            this.debtHeader = new ValdaLor.Controls.OLVColumn();
            this.birthdayHeader = new ValdaLor.Controls.OLVColumn();
            this.deadlineHeader = new ValdaLor.Controls.OLVColumn();
            this.olvColumn7 = new ValdaLor.Controls.OLVColumn();
            this.birthCertificateHeader = new ValdaLor.Controls.OLVColumn();
            this.olvColumn8 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn9 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn10 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn11 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn12 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn13 = new ValdaLor.Controls.OLVColumn();
            this.birthDateHeader = new ValdaLor.Controls.OLVColumn();
            this.nationalCodeHeader = new ValdaLor.Controls.OLVColumn();
            this.olvColumn14 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn15 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn16 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn17 = new ValdaLor.Controls.OLVColumn();
            this.groupHeader = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Size = new System.Drawing.Size(1108, 94);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(5, 379);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.olvColumn1);
            this.listView1.AllColumns.Add(this.olvColumn2);
            this.listView1.AllColumns.Add(this.codeHeader);
            this.listView1.AllColumns.Add(this.groupHeader);
            this.listView1.AllColumns.Add(this.olvColumn3);
            this.listView1.AllColumns.Add(this.olvColumn4);
            this.listView1.AllColumns.Add(this.olvColumn5);
            this.listView1.AllColumns.Add(this.olvColumn6);
            this.listView1.AllColumns.Add(this.registerDateHeader);
            this.listView1.AllColumns.Add(this.debtHeader);
            this.listView1.AllColumns.Add(this.birthdayHeader);
            this.listView1.AllColumns.Add(this.deadlineHeader);
            this.listView1.AllColumns.Add(this.olvColumn7);
            this.listView1.AllColumns.Add(this.birthCertificateHeader);
            this.listView1.AllColumns.Add(this.olvColumn8);
            this.listView1.AllColumns.Add(this.olvColumn9);
            this.listView1.AllColumns.Add(this.olvColumn10);
            this.listView1.AllColumns.Add(this.olvColumn11);
            this.listView1.AllColumns.Add(this.olvColumn12);
            this.listView1.AllColumns.Add(this.olvColumn13);
            this.listView1.AllColumns.Add(this.birthDateHeader);
            this.listView1.AllColumns.Add(this.nationalCodeHeader);
            this.listView1.AllColumns.Add(this.olvColumn14);
            this.listView1.AllColumns.Add(this.olvColumn15);
            this.listView1.AllColumns.Add(this.olvColumn16);
            this.listView1.AllColumns.Add(this.olvColumn17);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.codeHeader,
            this.groupHeader,
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5,
            this.olvColumn6,
            this.registerDateHeader,
            this.debtHeader,
            this.birthdayHeader,
            this.deadlineHeader,
            this.olvColumn7,
            this.birthCertificateHeader,
            this.olvColumn8,
            this.olvColumn9,
            this.olvColumn10,
            this.olvColumn11,
            this.olvColumn12,
            this.olvColumn13,
            this.birthDateHeader,
            this.nationalCodeHeader,
            this.olvColumn14,
            this.olvColumn15,
            this.olvColumn16,
            this.olvColumn17});
            this.listView1.HeaderUsesThemes = true;
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listView1.Size = new System.Drawing.Size(1108, 238);
            this.listView1.FormatRow += new System.EventHandler<ValdaLor.Controls.FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnDisable,
            this.btnCopy,
            this.cs1,
            this.btnPrint,
            this.btnPrint2,
            this.cs2,
            this.btnExcel,
            this.btnExcel2,
            this.btnReport,
            this.cs3,
            this.btnSMS,
            this.cs4,
            this.btnBirthday,
            this.lblPhoto});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1108, 69);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::EasyGameClub.Properties.Resources.PersonAdd_48;
            this.btnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 66);
            this.btnAdd.Text = "";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = "";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = global::EasyGameClub.Properties.Resources.PersonEdit_48;
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(52, 66);
            this.btnEdit.Text = "";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = "";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::EasyGameClub.Properties.Resources.PersonDelete_48;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 66);
            this.btnDelete.Text = "";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.Enabled = false;
            this.btnDisable.Image = global::EasyGameClub.Properties.Resources.PersonDisable_48;
            this.btnDisable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDisable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(86, 66);
            this.btnDisable.Text = "";
            this.btnDisable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDisable.ToolTipText = "";
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Image = global::EasyGameClub.Properties.Resources.PersonCopy_48;
            this.btnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(52, 66);
            this.btnCopy.Text = "";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCopy.ToolTipText = "";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // cs1
            // 
            this.cs1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cs1.Name = "cs1";
            this.cs1.Size = new System.Drawing.Size(6, 69);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Image = global::EasyGameClub.Properties.Resources.PersonPrint_48;
            this.btnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(115, 66);
            this.btnPrint.Text = "";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.ToolTipText = "";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrint2
            // 
            this.btnPrint2.Enabled = false;
            this.btnPrint2.Image = global::EasyGameClub.Properties.Resources.PersonPrint_48;
            this.btnPrint2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrint2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new System.Drawing.Size(123, 66);
            this.btnPrint2.Text = "";
            this.btnPrint2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint2.ToolTipText = "";
            this.btnPrint2.Visible = false;
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            // 
            // cs2
            // 
            this.cs2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cs2.Name = "cs2";
            this.cs2.Size = new System.Drawing.Size(6, 69);
            this.cs2.Visible = false;
            // 
            // btnExcel
            // 
            this.btnExcel.Image = global::EasyGameClub.Properties.Resources.PersonExcel_48;
            this.btnExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(77, 66);
            this.btnExcel.Text = "";
            this.btnExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExcel.ToolTipText = "";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnExcel2
            // 
            this.btnExcel2.Image = global::EasyGameClub.Properties.Resources.PersonEdit_48;
            this.btnExcel2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExcel2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcel2.Name = "btnExcel2";
            this.btnExcel2.Size = new System.Drawing.Size(114, 66);
            this.btnExcel2.Text = "";
            this.btnExcel2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExcel2.ToolTipText = "";
            this.btnExcel2.Click += new System.EventHandler(this.btnExcel2_Click);
            // 
            // btnReport
            // 
            this.btnReport.Enabled = false;
            this.btnReport.Image = global::EasyGameClub.Properties.Resources.PersonReport_48;
            this.btnReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(60, 66);
            this.btnReport.Text = "";
            this.btnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReport.ToolTipText = "";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // cs3
            // 
            this.cs3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cs3.Name = "cs3";
            this.cs3.Size = new System.Drawing.Size(6, 69);
            // 
            // btnSMS
            // 
            this.btnSMS.Enabled = false;
            this.btnSMS.Image = global::EasyGameClub.Properties.Resources.PersonSMS_48;
            this.btnSMS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSMS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSMS.Name = "btnSMS";
            this.btnSMS.Size = new System.Drawing.Size(75, 66);
            this.btnSMS.Text = "";
            this.btnSMS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSMS.ToolTipText = "";
            this.btnSMS.Visible = false;
            this.btnSMS.Click += new System.EventHandler(this.btnSMS_Click);
            // 
            // cs4
            // 
            this.cs4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cs4.Name = "cs4";
            this.cs4.Size = new System.Drawing.Size(6, 69);
            this.cs4.Visible = false;
            // 
            // btnBirthday
            // 
            this.btnBirthday.Image = global::EasyGameClub.Properties.Resources.PersonBirthday_48;
            this.btnBirthday.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBirthday.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBirthday.Name = "btnBirthday";
            this.btnBirthday.Size = new System.Drawing.Size(111, 66);
            this.btnBirthday.Text = "";
            this.btnBirthday.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBirthday.ToolTipText = "";
            this.btnBirthday.Click += new System.EventHandler(this.btnUpdateBirthday_Click);
            // 
            // lblPhoto
            // 
            this.lblPhoto.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblPhoto.AutoSize = false;
            this.lblPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblPhoto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lblPhoto.Name = "lblPhoto";
            this.lblPhoto.Size = new System.Drawing.Size(66, 66);
            this.lblPhoto.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblGroup,
            this.cmbGroup,
            this.lblPersonGroup,
            this.cmbPersonGroup});
            this.toolStrip2.Location = new System.Drawing.Point(0, 69);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1108, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "";
            // 
            // lblGroup
            // 
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(71, 22);
            this.lblGroup.Text = "";
            // 
            // cmbGroup
            // 
            this.cmbGroup.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbGroup.Font = new System.Drawing.Font("", 9F);
            this.cmbGroup.HighlightMatches = false;
            this.cmbGroup.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(170, 25);
            // 
            // lblPersonGroup
            // 
            this.lblPersonGroup.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.lblPersonGroup.Name = "lblPersonGroup";
            this.lblPersonGroup.Size = new System.Drawing.Size(64, 22);
            this.lblPersonGroup.Text = "";
            this.lblPersonGroup.Visible = false;
            // 
            // cmbPersonGroup
            // 
            this.cmbPersonGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPersonGroup.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbPersonGroup.Font = new System.Drawing.Font("", 9F);
            this.cmbPersonGroup.Name = "cmbPersonGroup";
            this.cmbPersonGroup.Size = new System.Drawing.Size(150, 25);
            this.cmbPersonGroup.Visible = false;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "";
            this.olvColumn1.Text = "";
            this.olvColumn1.Width = 40;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "";
            this.olvColumn2.Text = "";
            // 
            // codeHeader
            // 
            this.codeHeader.AspectName = "";
            this.codeHeader.Text = "";
            this.codeHeader.Width = 90;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "";
            this.olvColumn3.Text = "";
            this.olvColumn3.Width = 100;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "";
            this.olvColumn4.Tag = "";
            this.olvColumn4.Text = "";
            this.olvColumn4.Width = 100;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "";
            this.olvColumn5.Text = "";
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "";
            this.olvColumn6.Text = "";
            // 
            // registerDateHeader
            // 
            this.registerDateHeader.AspectName = "";
            this.registerDateHeader.Text = "";
            this.registerDateHeader.Width = 80;
            // 
            // debtHeader
            // 
            this.debtHeader.AspectName = "";
            this.debtHeader.Tag = "";
            this.debtHeader.Text = "";
            this.debtHeader.Width = 120;
            // 
            // birthdayHeader
            // 
            this.birthdayHeader.AspectName = "";
            this.birthdayHeader.Text = "";
            this.birthdayHeader.Width = 80;
            // 
            // deadlineHeader
            // 
            this.deadlineHeader.AspectName = "";
            this.deadlineHeader.Text = "";
            this.deadlineHeader.Width = 80;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = "";
            this.olvColumn7.Text = "";
            // 
            // birthCertificateHeader
            // 
            this.birthCertificateHeader.AspectName = "";
            this.birthCertificateHeader.Text = "";
            this.birthCertificateHeader.Width = 80;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "";
            this.olvColumn8.Text = "";
            this.olvColumn8.Width = 80;
            // 
            // olvColumn9
            // 
            this.olvColumn9.AspectName = "";
            this.olvColumn9.Text = "";
            this.olvColumn9.Width = 80;
            // 
            // olvColumn10
            // 
            this.olvColumn10.AspectName = "";
            this.olvColumn10.Text = "";
            this.olvColumn10.Width = 80;
            // 
            // olvColumn11
            // 
            this.olvColumn11.AspectName = "";
            this.olvColumn11.Text = "";
            this.olvColumn11.Width = 80;
            // 
            // olvColumn12
            // 
            this.olvColumn12.AspectName = "";
            this.olvColumn12.Text = "";
            // 
            // olvColumn13
            // 
            this.olvColumn13.AspectName = "";
            this.olvColumn13.Text = "";
            this.olvColumn13.Width = 90;
            // 
            // birthDateHeader
            // 
            this.birthDateHeader.AspectName = "";
            this.birthDateHeader.Text = "";
            this.birthDateHeader.Width = 80;
            // 
            // nationalCodeHeader
            // 
            this.nationalCodeHeader.AspectName = "";
            this.nationalCodeHeader.Text = "";
            this.nationalCodeHeader.Width = 80;
            // 
            // olvColumn14
            // 
            this.olvColumn14.AspectName = "";
            this.olvColumn14.Text = "";
            this.olvColumn14.Width = 100;
            // 
            // olvColumn15
            // 
            this.olvColumn15.AspectName = "";
            this.olvColumn15.Text = "";
            this.olvColumn15.Width = 80;
            // 
            // olvColumn16
            // 
            this.olvColumn16.AspectName = "";
            this.olvColumn16.Text = "";
            this.olvColumn16.Width = 100;
            // 
            // olvColumn17
            // 
            this.olvColumn17.AspectName = "";
            this.olvColumn17.Text = "";
            this.olvColumn17.Width = 150;
            // 
            // groupHeader
            // 
            this.groupHeader.AspectName = "";
            this.groupHeader.Text = "";
            this.groupHeader.Width = 100;
            // 
            // PersonListForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1113, 379);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "PersonListForm";
            this.Text = "";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PersonListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator cs1;
        private System.Windows.Forms.ToolStripButton btnExcel;
        private ValdaLor.Controls.OLVColumn olvColumn1;
        private ValdaLor.Controls.OLVColumn olvColumn2;
        private ValdaLor.Controls.OLVColumn codeHeader;
        private ValdaLor.Controls.OLVColumn olvColumn3;
        private ValdaLor.Controls.OLVColumn olvColumn4;
        private ValdaLor.Controls.OLVColumn olvColumn5;
        private ValdaLor.Controls.OLVColumn olvColumn6;
        private ValdaLor.Controls.OLVColumn registerDateHeader;
        private ValdaLor.Controls.OLVColumn debtHeader;
        private ValdaLor.Controls.OLVColumn birthdayHeader;
        private ValdaLor.Controls.OLVColumn deadlineHeader;
        private ValdaLor.Controls.OLVColumn olvColumn7;
        private ValdaLor.Controls.OLVColumn birthCertificateHeader;
        private ValdaLor.Controls.OLVColumn olvColumn8;
        private ValdaLor.Controls.OLVColumn olvColumn9;
        private ValdaLor.Controls.OLVColumn olvColumn10;
        private ValdaLor.Controls.OLVColumn olvColumn11;
        private ValdaLor.Controls.OLVColumn olvColumn12;
        private ValdaLor.Controls.OLVColumn olvColumn13;
        private ValdaLor.Controls.OLVColumn birthDateHeader;
        private ValdaLor.Controls.OLVColumn nationalCodeHeader;
        private ValdaLor.Controls.OLVColumn olvColumn14;
        private ValdaLor.Controls.OLVColumn olvColumn15;
        private ValdaLor.Controls.OLVColumn olvColumn16;
        private ValdaLor.Controls.OLVColumn olvColumn17;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnPrint2;
        private System.Windows.Forms.ToolStripSeparator cs2;
        private System.Windows.Forms.ToolStripSeparator cs3;
        private System.Windows.Forms.ToolStripButton btnSMS;
        private System.Windows.Forms.ToolStripSeparator cs4;
        private System.Windows.Forms.ToolStripButton btnBirthday;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel lblPersonGroup;
        private System.Windows.Forms.ToolStripComboBox cmbPersonGroup;
        private System.Windows.Forms.ToolStripLabel lblGroup;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cmbGroup;
        private System.Windows.Forms.ToolStripLabel lblPhoto;
        private System.Windows.Forms.ToolStripButton btnDisable;
        private System.Windows.Forms.ToolStripButton btnReport;
        private ValdaLor.Controls.OLVColumn groupHeader;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripButton btnExcel2;
    }
}
