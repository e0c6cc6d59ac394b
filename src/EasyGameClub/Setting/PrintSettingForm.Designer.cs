namespace EasyGameClub.Setting
{
    partial class PrintSettingForm
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabPage tabFields;
        internal System.Windows.Forms.CheckedListBox lstFields;
        private System.Windows.Forms.TabPage tabPaper;
        internal System.Windows.Forms.ComboBox cmbPaperSize;
        private System.Windows.Forms.Label lblPaperSize;
        internal System.Windows.Forms.ComboBox cmbLogo;
        private System.Windows.Forms.Label lblLogo;
        internal System.Windows.Forms.TextBox txtLogoSizeA4;
        private System.Windows.Forms.Label lblLogoSizeA4;
        internal System.Windows.Forms.TextBox txtLogoSizeA5;
        private System.Windows.Forms.Label lblLogoSizeA5;
        internal System.Windows.Forms.TextBox txtLogoSizeFish;
        private System.Windows.Forms.Label lblLogoSizeFish;
        internal System.Windows.Forms.TextBox txtFishWidth;
        private System.Windows.Forms.Label lblFishWidth;
        internal System.Windows.Forms.TextBox txtConstDesc;
        private System.Windows.Forms.Label lblConstDesc;
        private System.Windows.Forms.TabPage tabSigns;
        internal System.Windows.Forms.NumericUpDown numSignCount;
        private System.Windows.Forms.Label lblSignCount;
        internal System.Windows.Forms.TextBox txtSigns;
        private System.Windows.Forms.Label lblSigns;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabFields = new System.Windows.Forms.TabPage();
            this.lstFields = new System.Windows.Forms.CheckedListBox();
            this.tabPaper = new System.Windows.Forms.TabPage();
            this.cmbPaperSize = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.cmbLogo = new System.Windows.Forms.ComboBox();
            this.lblLogo = new System.Windows.Forms.Label();
            this.txtLogoSizeA4 = new System.Windows.Forms.TextBox();
            this.lblLogoSizeA4 = new System.Windows.Forms.Label();
            this.txtLogoSizeA5 = new System.Windows.Forms.TextBox();
            this.lblLogoSizeA5 = new System.Windows.Forms.Label();
            this.txtLogoSizeFish = new System.Windows.Forms.TextBox();
            this.lblLogoSizeFish = new System.Windows.Forms.Label();
            this.txtFishWidth = new System.Windows.Forms.TextBox();
            this.lblFishWidth = new System.Windows.Forms.Label();
            this.txtConstDesc = new System.Windows.Forms.TextBox();
            this.lblConstDesc = new System.Windows.Forms.Label();
            this.tabSigns = new System.Windows.Forms.TabPage();
            this.numSignCount = new System.Windows.Forms.NumericUpDown();
            this.lblSignCount = new System.Windows.Forms.Label();
            this.txtSigns = new System.Windows.Forms.TextBox();
            this.lblSigns = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(596, 376);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Controls.Add(this.tabFields);
            this.tabControl1.Controls.Add(this.tabPaper);
            this.tabControl1.Controls.Add(this.tabSigns);
            // 
            // tabFields
            // 
            this.tabFields.Name = "tabFields";
            this.tabFields.Padding = new System.Windows.Forms.Padding(3);
            this.tabFields.TabIndex = 0;
            this.tabFields.Text = "موارد چاپ";
            this.tabFields.UseVisualStyleBackColor = true;
            this.lstFields.Location = new System.Drawing.Point(15, 15);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(560, 330);
            this.lstFields.TabIndex = 0;
            this.lstFields.CheckOnClick = true;
            this.lstFields.ColumnWidth = 180;
            this.lstFields.MultiColumn = true;
            this.lstFields.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabFields.Controls.Add(this.lstFields);
            // 
            // tabPaper
            // 
            this.tabPaper.Name = "tabPaper";
            this.tabPaper.Padding = new System.Windows.Forms.Padding(3);
            this.tabPaper.TabIndex = 1;
            this.tabPaper.Text = "کاغذ و سربرگ";
            this.tabPaper.UseVisualStyleBackColor = true;
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(15, 18);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Text = "اندازه کاغذ:";
            this.tabPaper.Controls.Add(this.lblPaperSize);
            this.cmbPaperSize.Location = new System.Drawing.Point(180, 15);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(150, 21);
            this.cmbPaperSize.TabIndex = 0;
            this.cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSize.Items.AddRange(new object[] { "A4", "رول (فیش)", "A5" });
            this.tabPaper.Controls.Add(this.cmbPaperSize);
            this.lblLogo.AutoSize = true;
            this.lblLogo.Location = new System.Drawing.Point(15, 48);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Text = "چیدمان سربرگ:";
            this.tabPaper.Controls.Add(this.lblLogo);
            this.cmbLogo.Location = new System.Drawing.Point(180, 45);
            this.cmbLogo.Name = "cmbLogo";
            this.cmbLogo.Size = new System.Drawing.Size(200, 21);
            this.cmbLogo.TabIndex = 1;
            this.cmbLogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogo.Items.AddRange(new object[] { "فقط متن", "لوگو پیش از نام", "لوگو پس از نام", "نام و لوگو در یک سطر", "لوگو و نام در یک سطر" });
            this.tabPaper.Controls.Add(this.cmbLogo);
            this.lblLogoSizeA4.AutoSize = true;
            this.lblLogoSizeA4.Location = new System.Drawing.Point(15, 78);
            this.lblLogoSizeA4.Name = "lblLogoSizeA4";
            this.lblLogoSizeA4.Text = "اندازه لوگو A4 (عرض/ارتفاع):";
            this.tabPaper.Controls.Add(this.lblLogoSizeA4);
            this.txtLogoSizeA4.Location = new System.Drawing.Point(180, 75);
            this.txtLogoSizeA4.Name = "txtLogoSizeA4";
            this.txtLogoSizeA4.Size = new System.Drawing.Size(100, 21);
            this.txtLogoSizeA4.TabIndex = 2;
            this.tabPaper.Controls.Add(this.txtLogoSizeA4);
            this.lblLogoSizeA5.AutoSize = true;
            this.lblLogoSizeA5.Location = new System.Drawing.Point(15, 108);
            this.lblLogoSizeA5.Name = "lblLogoSizeA5";
            this.lblLogoSizeA5.Text = "اندازه لوگو A5:";
            this.tabPaper.Controls.Add(this.lblLogoSizeA5);
            this.txtLogoSizeA5.Location = new System.Drawing.Point(180, 105);
            this.txtLogoSizeA5.Name = "txtLogoSizeA5";
            this.txtLogoSizeA5.Size = new System.Drawing.Size(100, 21);
            this.txtLogoSizeA5.TabIndex = 3;
            this.tabPaper.Controls.Add(this.txtLogoSizeA5);
            this.lblLogoSizeFish.AutoSize = true;
            this.lblLogoSizeFish.Location = new System.Drawing.Point(15, 138);
            this.lblLogoSizeFish.Name = "lblLogoSizeFish";
            this.lblLogoSizeFish.Text = "اندازه لوگو فیش:";
            this.tabPaper.Controls.Add(this.lblLogoSizeFish);
            this.txtLogoSizeFish.Location = new System.Drawing.Point(180, 135);
            this.txtLogoSizeFish.Name = "txtLogoSizeFish";
            this.txtLogoSizeFish.Size = new System.Drawing.Size(100, 21);
            this.txtLogoSizeFish.TabIndex = 4;
            this.tabPaper.Controls.Add(this.txtLogoSizeFish);
            this.lblFishWidth.AutoSize = true;
            this.lblFishWidth.Location = new System.Drawing.Point(15, 168);
            this.lblFishWidth.Name = "lblFishWidth";
            this.lblFishWidth.Text = "عرض فیش:";
            this.tabPaper.Controls.Add(this.lblFishWidth);
            this.txtFishWidth.Location = new System.Drawing.Point(180, 165);
            this.txtFishWidth.Name = "txtFishWidth";
            this.txtFishWidth.Size = new System.Drawing.Size(100, 21);
            this.txtFishWidth.TabIndex = 5;
            this.tabPaper.Controls.Add(this.txtFishWidth);
            this.lblConstDesc.AutoSize = true;
            this.lblConstDesc.Location = new System.Drawing.Point(15, 198);
            this.lblConstDesc.Name = "lblConstDesc";
            this.lblConstDesc.Text = "توضیحات ثابت فاکتور:";
            this.tabPaper.Controls.Add(this.lblConstDesc);
            this.txtConstDesc.Location = new System.Drawing.Point(180, 195);
            this.txtConstDesc.Name = "txtConstDesc";
            this.txtConstDesc.Size = new System.Drawing.Size(350, 60);
            this.txtConstDesc.TabIndex = 6;
            this.txtConstDesc.Multiline = true;
            this.tabPaper.Controls.Add(this.txtConstDesc);
            // 
            // tabSigns
            // 
            this.tabSigns.Name = "tabSigns";
            this.tabSigns.Padding = new System.Windows.Forms.Padding(3);
            this.tabSigns.TabIndex = 2;
            this.tabSigns.Text = "امضاها";
            this.tabSigns.UseVisualStyleBackColor = true;
            this.lblSignCount.AutoSize = true;
            this.lblSignCount.Location = new System.Drawing.Point(15, 18);
            this.lblSignCount.Name = "lblSignCount";
            this.lblSignCount.Text = "تعداد امضا:";
            this.tabSigns.Controls.Add(this.lblSignCount);
            this.numSignCount.Location = new System.Drawing.Point(180, 15);
            this.numSignCount.Name = "numSignCount";
            this.numSignCount.Size = new System.Drawing.Size(80, 21);
            this.numSignCount.TabIndex = 0;
            this.numSignCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numSignCount.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numSignCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.tabSigns.Controls.Add(this.numSignCount);
            this.lblSigns.AutoSize = true;
            this.lblSigns.Location = new System.Drawing.Point(15, 48);
            this.lblSigns.Name = "lblSigns";
            this.lblSigns.Text = "عنوان امضاها (هر سطر یکی):";
            this.tabSigns.Controls.Add(this.lblSigns);
            this.txtSigns.Location = new System.Drawing.Point(180, 45);
            this.txtSigns.Name = "txtSigns";
            this.txtSigns.Size = new System.Drawing.Size(250, 150);
            this.txtSigns.TabIndex = 1;
            this.txtSigns.Multiline = true;
            this.tabSigns.Controls.Add(this.txtSigns);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(518, 398);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(12, 398);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "بستن";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PrintSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(620, 440);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "PrintSettingForm";
            this.Text = "تنظیمات چاپ";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
