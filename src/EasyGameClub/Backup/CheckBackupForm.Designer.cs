namespace EasyGameClub.Backup
{
    partial class CheckBackupForm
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
            this._messageLabel = new System.Windows.Forms.Label();
            this._backupButton = new System.Windows.Forms.Button();
            this._laterButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _messageLabel
            // 
            this._messageLabel.Location = new System.Drawing.Point(12, 12);
            this._messageLabel.Name = "_messageLabel";
            this._messageLabel.Size = new System.Drawing.Size(360, 60);
            // 
            // _backupButton
            // 
            this._backupButton.Location = new System.Drawing.Point(166, 80);
            this._backupButton.Name = "_backupButton";
            this._backupButton.Size = new System.Drawing.Size(100, 25);
            this._backupButton.TabIndex = 0;
            this._backupButton.Text = "پشتیبان گیری";
            this._backupButton.Click += new System.EventHandler(this._backupButton_Click);
            // 
            // _laterButton
            // 
            this._laterButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._laterButton.Location = new System.Drawing.Point(272, 80);
            this._laterButton.Name = "_laterButton";
            this._laterButton.Size = new System.Drawing.Size(100, 25);
            this._laterButton.TabIndex = 1;
            this._laterButton.Text = "بعدا";
            // 
            // CheckBackupForm
            // 
            this.AcceptButton = this._backupButton;
            this.CancelButton = this._laterButton;
            this.ClientSize = new System.Drawing.Size(384, 117);
            this.Controls.Add(this._messageLabel);
            this.Controls.Add(this._backupButton);
            this.Controls.Add(this._laterButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckBackupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "یادآوری پشتیبان گیری";
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label _messageLabel;
        internal System.Windows.Forms.Button _backupButton;
        private System.Windows.Forms.Button _laterButton;
    }
}
