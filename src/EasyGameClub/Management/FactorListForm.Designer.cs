namespace EasyGameClub.Management
{
    partial class FactorListForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorListForm));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsep1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnPrintRoll = new System.Windows.Forms.ToolStripButton();
            this.btnSetting = new System.Windows.Forms.ToolStripButton();
            this.tsep3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddTemp = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveAllTemp = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lblSeller = new System.Windows.Forms.ToolStripLabel();
            this.cbxSeller = new ValdaLor.Controls.EasyMultiColumnToolStripComboBox();
            this.lblBank = new System.Windows.Forms.ToolStripLabel();
            this.cbxBank = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.lblReceiveType = new System.Windows.Forms.ToolStripLabel();
            this.cbxReceiveType = new System.Windows.Forms.ToolStripComboBox();
            this.olvColumn1 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn2 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn3 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn4 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn5 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn7 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn8 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn6 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn9 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn10 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn11 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn12 = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Size = new System.Drawing.Size(995, 94);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(5, 379);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.olvColumn1);
            this.listView1.AllColumns.Add(this.olvColumn2);
            this.listView1.AllColumns.Add(this.olvColumn3);
            this.listView1.AllColumns.Add(this.olvColumn4);
            this.listView1.AllColumns.Add(this.olvColumn5);
            this.listView1.AllColumns.Add(this.olvColumn7);
            this.listView1.AllColumns.Add(this.olvColumn8);
            this.listView1.AllColumns.Add(this.olvColumn6);
            this.listView1.AllColumns.Add(this.olvColumn9);
            this.listView1.AllColumns.Add(this.olvColumn10);
            this.listView1.AllColumns.Add(this.olvColumn11);
            this.listView1.AllColumns.Add(this.olvColumn12);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5,
            this.olvColumn7,
            this.olvColumn8,
            this.olvColumn6,
            this.olvColumn9,
            this.olvColumn10,
            this.olvColumn11,
            this.olvColumn12});
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listView1.Size = new System.Drawing.Size(995, 238);
            this.listView1.FormatRow += new System.EventHandler<ValdaLor.Controls.FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.tsep1,
            this.btnPrint,
            this.btnPrintRoll,
            this.btnSetting,
            this.tsep3,
            this.btnAddTemp,
            this.btnRemoveAllTemp});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip2.Size = new System.Drawing.Size(995, 69);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::EasyGameClub.Properties.Resources.BillAdd_48;
            this.btnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 66);
            this.btnAdd.Text = "Add";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = "Add factor";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = global::EasyGameClub.Properties.Resources.BillEdit_48;
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(52, 66);
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = "Edit factor";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::EasyGameClub.Properties.Resources.BillDelete_48;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 66);
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "Delete factor";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tsep1
            // 
            this.tsep1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tsep1.Name = "tsep1";
            this.tsep1.Size = new System.Drawing.Size(6, 69);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Image = global::EasyGameClub.Properties.Resources.BillPrint_48;
            this.btnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 66);
            this.btnPrint.Text = "Print";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.ToolTipText = "Print factor";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintRoll
            // 
            this.btnPrintRoll.Enabled = false;
            this.btnPrintRoll.Image = global::EasyGameClub.Properties.Resources.BillFishPrint_48;
            this.btnPrintRoll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrintRoll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintRoll.Name = "btnPrintRoll";
            this.btnPrintRoll.Size = new System.Drawing.Size(72, 66);
            this.btnPrintRoll.Text = "Print Receipt";
            this.btnPrintRoll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrintRoll.ToolTipText = "Print receipt";
            this.btnPrintRoll.Click += new System.EventHandler(this.btnPrintRoll_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Image = global::EasyGameClub.Properties.Resources.BillSettings_48;
            this.btnSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(77, 66);
            this.btnSetting.Text = "Settings";
            this.btnSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSetting.ToolTipText = "Print settings";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // tsep3
            // 
            this.tsep3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tsep3.Name = "tsep3";
            this.tsep3.Size = new System.Drawing.Size(6, 69);
            this.tsep3.Visible = false;
            // 
            // btnAddTemp
            // 
            this.btnAddTemp.Enabled = false;
            this.btnAddTemp.Image = global::EasyGameClub.Properties.Resources.BillEdit_48;
            this.btnAddTemp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddTemp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTemp.Name = "btnAddTemp";
            this.btnAddTemp.Size = new System.Drawing.Size(86, 66);
            this.btnAddTemp.Text = "Convert All";
            this.btnAddTemp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAddTemp.Visible = false;
            this.btnAddTemp.Click += new System.EventHandler(this.btnConvertToPerm_Click);
            // 
            // btnRemoveAllTemp
            // 
            this.btnRemoveAllTemp.Enabled = false;
            this.btnRemoveAllTemp.Image = global::EasyGameClub.Properties.Resources.BillDelete_48;
            this.btnRemoveAllTemp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRemoveAllTemp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveAllTemp.Name = "btnRemoveAllTemp";
            this.btnRemoveAllTemp.Size = new System.Drawing.Size(62, 66);
            this.btnRemoveAllTemp.Text = "Delete All";
            this.btnRemoveAllTemp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemoveAllTemp.Visible = false;
            this.btnRemoveAllTemp.Click += new System.EventHandler(this.btnRemoveAllTemp_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSeller,
            this.cbxSeller,
            this.lblBank,
            this.cbxBank,
            this.lblReceiveType,
            this.cbxReceiveType});
            this.toolStrip1.Location = new System.Drawing.Point(0, 69);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(995, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // lblSeller
            // 
            this.lblSeller.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblSeller.Name = "lblSeller";
            this.lblSeller.Size = new System.Drawing.Size(63, 22);
            this.lblSeller.Text = "Seller:";
            // 
            // cbxSeller
            // 
            this.cbxSeller.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbxSeller.Name = "cbxSeller";
            this.cbxSeller.Size = new System.Drawing.Size(170, 22);
            // 
            // lblBank
            // 
            this.lblBank.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblBank.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(64, 22);
            this.lblBank.Text = "Bank:";
            // 
            // cbxBank
            // 
            this.cbxBank.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbxBank.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxBank.HighlightMatches = false;
            this.cbxBank.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbxBank.Name = "cbxBank";
            this.cbxBank.Size = new System.Drawing.Size(170, 25);
            // 
            // lblReceiveType
            // 
            this.lblReceiveType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblReceiveType.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.lblReceiveType.Name = "lblReceiveType";
            this.lblReceiveType.Size = new System.Drawing.Size(63, 22);
            this.lblReceiveType.Text = "Payment:";
            // 
            // cbxReceiveType
            // 
            this.cbxReceiveType.DropDownHeight = 120;
            this.cbxReceiveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxReceiveType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbxReceiveType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxReceiveType.IntegralHeight = false;
            this.cbxReceiveType.Items.AddRange(new object[] {
            "All",
            "Cash",
            "Card",
            "Cash and Card",
            "Credit"});
            this.cbxReceiveType.Name = "cbxReceiveType";
            this.cbxReceiveType.Size = new System.Drawing.Size(120, 25);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "ID";
            this.olvColumn1.Text = "No.";
            this.olvColumn1.Width = 68;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Date";
            this.olvColumn2.Text = "Date";
            this.olvColumn2.Width = 100;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "Time";
            this.olvColumn3.Text = "Time";
            this.olvColumn3.Width = 111;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "PersonName";
            this.olvColumn4.Text = "Seller";
            this.olvColumn4.Width = 120;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "Type";
            this.olvColumn5.Text = "Type";
            this.olvColumn5.Width = 93;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = "SumPrice";
            this.olvColumn7.Tag = "Money";
            this.olvColumn7.Text = "Sum";
            this.olvColumn7.Width = 108;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "Discount";
            this.olvColumn8.Tag = "Money";
            this.olvColumn8.Text = "Discount";
            this.olvColumn8.Width = 94;
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "Tax";
            this.olvColumn6.Tag = "Money";
            this.olvColumn6.Text = "Tax";
            this.olvColumn6.Width = 105;
            // 
            // olvColumn9
            // 
            this.olvColumn9.AspectName = "Price";
            this.olvColumn9.Tag = "Money";
            this.olvColumn9.Text = "Price";
            this.olvColumn9.Width = 108;
            // 
            // olvColumn10
            // 
            this.olvColumn10.AspectName = "TaxPercent";
            this.olvColumn10.Tag = "Percent";
            this.olvColumn10.Text = "Tax %";
            this.olvColumn10.Width = 70;
            // 
            // olvColumn11
            // 
            this.olvColumn11.AspectName = "BankName";
            this.olvColumn11.Text = "Bank";
            this.olvColumn11.Width = 100;
            // 
            // olvColumn12
            // 
            this.olvColumn12.AspectName = "Description";
            this.olvColumn12.Text = "Description";
            this.olvColumn12.Width = 200;
            // 
            // FactorListForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 379);
            this.DisplayDate = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FactorListForm";
            this.Text = "Factor List";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FactorListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator tsep1;
        private System.Windows.Forms.ToolStripButton btnPrintRoll;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnSetting;
        private ValdaLor.Controls.OLVColumn olvColumn1;
        private ValdaLor.Controls.OLVColumn olvColumn2;
        private ValdaLor.Controls.OLVColumn olvColumn3;
        private ValdaLor.Controls.OLVColumn olvColumn4;
        private ValdaLor.Controls.OLVColumn olvColumn5;
        private ValdaLor.Controls.OLVColumn olvColumn7;
        private ValdaLor.Controls.OLVColumn olvColumn8;
        private ValdaLor.Controls.OLVColumn olvColumn6;
        private ValdaLor.Controls.OLVColumn olvColumn9;
        private ValdaLor.Controls.OLVColumn olvColumn10;
        private ValdaLor.Controls.OLVColumn olvColumn11;
        private ValdaLor.Controls.OLVColumn olvColumn12;
        private System.Windows.Forms.ToolStripSeparator tsep3;
        private System.Windows.Forms.ToolStripButton btnAddTemp;
        private System.Windows.Forms.ToolStripButton btnRemoveAllTemp;
        private System.Windows.Forms.ToolStripLabel lblSeller;
        private ValdaLor.Controls.EasyMultiColumnToolStripComboBox cbxSeller;
        private System.Windows.Forms.ToolStripLabel lblBank;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbxBank;
        private System.Windows.Forms.ToolStripLabel lblReceiveType;
        private System.Windows.Forms.ToolStripComboBox cbxReceiveType;
    }
}
