namespace EasyGameClub.Management
{
    partial class PanelSettingsForm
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
            this.grpGrid = new System.Windows.Forms.GroupBox();
            this.lblRows = new System.Windows.Forms.Label();
            this.numRows = new System.Windows.Forms.NumericUpDown();
            this.lblCols = new System.Windows.Forms.Label();
            this.numCols = new System.Windows.Forms.NumericUpDown();
            this.lblColor = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.btnColor = new System.Windows.Forms.Button();
            this.grpBack = new System.Windows.Forms.GroupBox();
            this.chkBackImage = new System.Windows.Forms.CheckBox();
            this.btnImage = new System.Windows.Forms.Button();
            this.lblLayout = new System.Windows.Forms.Label();
            this.cmbLayout = new System.Windows.Forms.ComboBox();
            this.pbxBack = new System.Windows.Forms.PictureBox();
            this.grpAlarm = new System.Windows.Forms.GroupBox();
            this.chkAlarm = new System.Windows.Forms.CheckBox();
            this.btnSound = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.openImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.openSoundDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCols)).BeginInit();
            this.grpBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBack)).BeginInit();
            this.grpAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGrid
            // 
            this.grpGrid.Controls.Add(this.lblRows);
            this.grpGrid.Controls.Add(this.numRows);
            this.grpGrid.Controls.Add(this.lblCols);
            this.grpGrid.Controls.Add(this.numCols);
            this.grpGrid.Controls.Add(this.lblColor);
            this.grpGrid.Controls.Add(this.pnlColor);
            this.grpGrid.Controls.Add(this.btnColor);
            this.grpGrid.Location = new System.Drawing.Point(12, 12);
            this.grpGrid.Name = "grpGrid";
            this.grpGrid.Size = new System.Drawing.Size(380, 110);
            this.grpGrid.TabIndex = 0;
            this.grpGrid.TabStop = false;
            this.grpGrid.Text = "چیدمان میزها";
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = true;
            this.lblRows.Location = new System.Drawing.Point(293, 26);
            this.lblRows.Name = "lblRows";
            this.lblRows.Text = "تعداد سطر:";
            // 
            // numRows
            // 
            this.numRows.Location = new System.Drawing.Point(187, 24);
            this.numRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRows.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numRows.Name = "numRows";
            this.numRows.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numRows.Size = new System.Drawing.Size(100, 21);
            this.numRows.TabIndex = 1;
            this.numRows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblCols
            // 
            this.lblCols.AutoSize = true;
            this.lblCols.Location = new System.Drawing.Point(293, 53);
            this.lblCols.Name = "lblCols";
            this.lblCols.Text = "تعداد ستون:";
            // 
            // numCols
            // 
            this.numCols.Location = new System.Drawing.Point(187, 51);
            this.numCols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCols.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numCols.Name = "numCols";
            this.numCols.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numCols.Size = new System.Drawing.Size(100, 21);
            this.numCols.TabIndex = 2;
            this.numCols.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(293, 80);
            this.lblColor.Name = "lblColor";
            this.lblColor.Text = "رنگ زمینه:";
            // 
            // pnlColor
            // 
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Location = new System.Drawing.Point(237, 78);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(50, 21);
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(156, 77);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(75, 23);
            this.btnColor.TabIndex = 3;
            this.btnColor.Text = "انتخاب...";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // grpBack
            // 
            this.grpBack.Controls.Add(this.chkBackImage);
            this.grpBack.Controls.Add(this.btnImage);
            this.grpBack.Controls.Add(this.lblLayout);
            this.grpBack.Controls.Add(this.cmbLayout);
            this.grpBack.Controls.Add(this.pbxBack);
            this.grpBack.Location = new System.Drawing.Point(12, 128);
            this.grpBack.Name = "grpBack";
            this.grpBack.Size = new System.Drawing.Size(380, 110);
            this.grpBack.TabIndex = 1;
            this.grpBack.TabStop = false;
            this.grpBack.Text = "تصویر زمینه";
            // 
            // chkBackImage
            // 
            this.chkBackImage.AutoSize = true;
            this.chkBackImage.Location = new System.Drawing.Point(200, 24);
            this.chkBackImage.Name = "chkBackImage";
            this.chkBackImage.TabIndex = 4;
            this.chkBackImage.Text = "نمایش تصویر زمینه";
            this.chkBackImage.UseVisualStyleBackColor = true;
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(212, 48);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(75, 23);
            this.btnImage.TabIndex = 5;
            this.btnImage.Text = "انتخاب...";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // lblLayout
            // 
            this.lblLayout.AutoSize = true;
            this.lblLayout.Location = new System.Drawing.Point(293, 80);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Text = "نحوه نمایش:";
            // 
            // cmbLayout
            // 
            this.cmbLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayout.Location = new System.Drawing.Point(166, 77);
            this.cmbLayout.Name = "cmbLayout";
            this.cmbLayout.Size = new System.Drawing.Size(121, 21);
            this.cmbLayout.TabIndex = 6;
            // 
            // pbxBack
            // 
            this.pbxBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxBack.Location = new System.Drawing.Point(12, 20);
            this.pbxBack.Name = "pbxBack";
            this.pbxBack.Size = new System.Drawing.Size(140, 80);
            this.pbxBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxBack.TabStop = false;
            // 
            // grpAlarm
            // 
            this.grpAlarm.Controls.Add(this.chkAlarm);
            this.grpAlarm.Controls.Add(this.btnSound);
            this.grpAlarm.Location = new System.Drawing.Point(12, 244);
            this.grpAlarm.Name = "grpAlarm";
            this.grpAlarm.Size = new System.Drawing.Size(380, 55);
            this.grpAlarm.TabIndex = 2;
            this.grpAlarm.TabStop = false;
            this.grpAlarm.Text = "هشدار پایان زمان";
            // 
            // chkAlarm
            // 
            this.chkAlarm.AutoSize = true;
            this.chkAlarm.Location = new System.Drawing.Point(200, 24);
            this.chkAlarm.Name = "chkAlarm";
            this.chkAlarm.TabIndex = 7;
            this.chkAlarm.Text = "پخش صدای هشدار";
            this.chkAlarm.UseVisualStyleBackColor = true;
            // 
            // btnSound
            // 
            this.btnSound.Location = new System.Drawing.Point(12, 20);
            this.btnSound.Name = "btnSound";
            this.btnSound.Size = new System.Drawing.Size(100, 23);
            this.btnSound.TabIndex = 8;
            this.btnSound.Text = "انتخاب صدا...";
            this.btnSound.UseVisualStyleBackColor = true;
            this.btnSound.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(236, 307);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "ثبت";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 307);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openImageDialog
            // 
            this.openImageDialog.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            // 
            // openSoundDialog
            // 
            this.openSoundDialog.Filter = "Sound Files|*.wav;*.mp3";
            // 
            // PanelSettingsForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 340);
            this.Controls.Add(this.grpGrid);
            this.Controls.Add(this.grpBack);
            this.Controls.Add(this.grpAlarm);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PanelSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تنظیمات پنل بازی";
            this.grpGrid.ResumeLayout(false);
            this.grpGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCols)).EndInit();
            this.grpBack.ResumeLayout(false);
            this.grpBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBack)).EndInit();
            this.grpAlarm.ResumeLayout(false);
            this.grpAlarm.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpGrid;
        private System.Windows.Forms.Label lblRows;
        internal System.Windows.Forms.NumericUpDown numRows;
        private System.Windows.Forms.Label lblCols;
        internal System.Windows.Forms.NumericUpDown numCols;
        private System.Windows.Forms.Label lblColor;
        internal System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.GroupBox grpBack;
        internal System.Windows.Forms.CheckBox chkBackImage;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.Label lblLayout;
        internal System.Windows.Forms.ComboBox cmbLayout;
        private System.Windows.Forms.PictureBox pbxBack;
        private System.Windows.Forms.GroupBox grpAlarm;
        internal System.Windows.Forms.CheckBox chkAlarm;
        private System.Windows.Forms.Button btnSound;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.OpenFileDialog openImageDialog;
        private System.Windows.Forms.OpenFileDialog openSoundDialog;
    }
}
