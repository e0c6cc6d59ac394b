namespace EasyGameClub.Backup
{
    partial class BackupForm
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
            this._pathLabel = new System.Windows.Forms.Label();
            this._pathTextBox = new System.Windows.Forms.TextBox();
            this._browseButton = new System.Windows.Forms.Button();
            this._backupButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBox
            // 
            this._groupBox.Controls.Add(this._pathLabel);
            this._groupBox.Controls.Add(this._pathTextBox);
            this._groupBox.Controls.Add(this._browseButton);
            this._groupBox.Location = new System.Drawing.Point(12, 12);
            this._groupBox.Name = "_groupBox";
            this._groupBox.Size = new System.Drawing.Size(400, 96);
            this._groupBox.Text = "پشتیبان گیری";
            // 
            // _pathLabel
            // 
            this._pathLabel.AutoSize = true;
            this._pathLabel.Location = new System.Drawing.Point(12, 24);
            this._pathLabel.Name = "_pathLabel";
            this._pathLabel.Text = "پوشه ای که نسخه پشتیبان در آن ذخیره شود";
            // 
            // _pathTextBox
            // 
            this._pathTextBox.Location = new System.Drawing.Point(12, 52);
            this._pathTextBox.Name = "_pathTextBox";
            this._pathTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._pathTextBox.Size = new System.Drawing.Size(270, 21);
            this._pathTextBox.TabIndex = 0;
            // 
            // _browseButton
            // 
            this._browseButton.Location = new System.Drawing.Point(288, 50);
            this._browseButton.Name = "_browseButton";
            this._browseButton.Size = new System.Drawing.Size(100, 25);
            this._browseButton.TabIndex = 1;
            this._browseButton.Text = "انتخاب مسیر";
            this._browseButton.Click += new System.EventHandler(this._browseButton_Click);
            // 
            // _backupButton
            // 
            this._backupButton.Location = new System.Drawing.Point(206, 116);
            this._backupButton.Name = "_backupButton";
            this._backupButton.Size = new System.Drawing.Size(100, 25);
            this._backupButton.TabIndex = 2;
            this._backupButton.Text = "پشتیبان گیری";
            this._backupButton.Click += new System.EventHandler(this._backupButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(312, 116);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(100, 25);
            this._cancelButton.TabIndex = 3;
            this._cancelButton.Text = "انصراف";
            // 
            // BackupForm
            // 
            this.AcceptButton = this._backupButton;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 153);
            this.Controls.Add(this._groupBox);
            this.Controls.Add(this._backupButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تهیه نسخه پشتیبان";
            this._groupBox.ResumeLayout(false);
            this._groupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox _groupBox;
        private System.Windows.Forms.Label _pathLabel;
        internal System.Windows.Forms.TextBox _pathTextBox;
        private System.Windows.Forms.Button _browseButton;
        internal System.Windows.Forms.Button _backupButton;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
    }
}
