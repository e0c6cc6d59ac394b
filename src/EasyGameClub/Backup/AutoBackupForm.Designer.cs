namespace EasyGameClub.Backup
{
    partial class AutoBackupForm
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
            this._groupBox = new System.Windows.Forms.GroupBox();
            this._autoCheckBox = new System.Windows.Forms.CheckBox();
            this._daysLabel = new System.Windows.Forms.Label();
            this._daysTextBox = new ValdaLor.Controls.NumericTextBox();
            this._pathLabel = new System.Windows.Forms.Label();
            this._pathTextBox = new System.Windows.Forms.TextBox();
            this._browseButton = new System.Windows.Forms.Button();
            this._saveButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBox
            // 
            this._groupBox.Controls.Add(this._autoCheckBox);
            this._groupBox.Controls.Add(this._daysLabel);
            this._groupBox.Controls.Add(this._daysTextBox);
            this._groupBox.Controls.Add(this._pathLabel);
            this._groupBox.Controls.Add(this._pathTextBox);
            this._groupBox.Controls.Add(this._browseButton);
            this._groupBox.Location = new System.Drawing.Point(12, 12);
            this._groupBox.Name = "_groupBox";
            this._groupBox.Size = new System.Drawing.Size(400, 150);
            this._groupBox.Text = "پشتیبان گیری خودکار";
            // 
            // _autoCheckBox
            // 
            this._autoCheckBox.AutoSize = true;
            this._autoCheckBox.Location = new System.Drawing.Point(12, 24);
            this._autoCheckBox.Name = "_autoCheckBox";
            this._autoCheckBox.TabIndex = 0;
            this._autoCheckBox.Text = "پشتیبان گیری خودکار در شروع و خروج از برنامه";
            // 
            // _daysLabel
            // 
            this._daysLabel.AutoSize = true;
            this._daysLabel.Location = new System.Drawing.Point(12, 58);
            this._daysLabel.Name = "_daysLabel";
            this._daysLabel.Text = "هر چند روز یک بار";
            // 
            // _daysTextBox
            // 
            this._daysTextBox.Location = new System.Drawing.Point(150, 56);
            this._daysTextBox.MaxLength = 3;
            this._daysTextBox.Name = "_daysTextBox";
            this._daysTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._daysTextBox.Size = new System.Drawing.Size(60, 21);
            this._daysTextBox.TabIndex = 1;
            // 
            // _pathLabel
            // 
            this._pathLabel.AutoSize = true;
            this._pathLabel.Location = new System.Drawing.Point(12, 90);
            this._pathLabel.Name = "_pathLabel";
            this._pathLabel.Text = "پوشه پشتیبان (خالی: پوشه Backup برنامه)";
            // 
            // _pathTextBox
            // 
            this._pathTextBox.Location = new System.Drawing.Point(12, 114);
            this._pathTextBox.Name = "_pathTextBox";
            this._pathTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._pathTextBox.Size = new System.Drawing.Size(270, 21);
            this._pathTextBox.TabIndex = 2;
            // 
            // _browseButton
            // 
            this._browseButton.Location = new System.Drawing.Point(288, 112);
            this._browseButton.Name = "_browseButton";
            this._browseButton.Size = new System.Drawing.Size(100, 25);
            this._browseButton.TabIndex = 3;
            this._browseButton.Text = "انتخاب مسیر";
            this._browseButton.Click += new System.EventHandler(this._browseButton_Click);
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(206, 170);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(100, 25);
            this._saveButton.TabIndex = 4;
            this._saveButton.Text = "ذخیره";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(312, 170);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(100, 25);
            this._cancelButton.TabIndex = 5;
            this._cancelButton.Text = "انصراف";
            // 
            // AutoBackupForm
            // 
            this.AcceptButton = this._saveButton;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 207);
            this.Controls.Add(this._groupBox);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoBackupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تنظیمات پشتیبان گیری خودکار";
            this._groupBox.ResumeLayout(false);
            this._groupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox _groupBox;
        internal System.Windows.Forms.CheckBox _autoCheckBox;
        private System.Windows.Forms.Label _daysLabel;
        internal ValdaLor.Controls.NumericTextBox _daysTextBox;
        private System.Windows.Forms.Label _pathLabel;
        internal System.Windows.Forms.TextBox _pathTextBox;
        private System.Windows.Forms.Button _browseButton;
        internal System.Windows.Forms.Button _saveButton;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
    }
}
