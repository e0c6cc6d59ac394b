namespace EasyGameClub.Backup
{
    partial class RestorePassForm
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
            this._infoLabel = new System.Windows.Forms.Label();
            this._userNameLabel = new System.Windows.Forms.Label();
            this._userNameTextBox = new System.Windows.Forms.TextBox();
            this._passwordLabel = new System.Windows.Forms.Label();
            this._passwordTextBox = new System.Windows.Forms.TextBox();
            this._okButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _infoLabel
            // 
            this._infoLabel.Location = new System.Drawing.Point(12, 9);
            this._infoLabel.Name = "_infoLabel";
            this._infoLabel.Size = new System.Drawing.Size(300, 32);
            this._infoLabel.Text = "نام کاربری و کلمه عبور مدیر را در نسخه پشتیبان وارد کنید";
            // 
            // _userNameLabel
            // 
            this._userNameLabel.AutoSize = true;
            this._userNameLabel.Location = new System.Drawing.Point(12, 50);
            this._userNameLabel.Name = "_userNameLabel";
            this._userNameLabel.Text = "نام کاربری";
            // 
            // _userNameTextBox
            // 
            this._userNameTextBox.Location = new System.Drawing.Point(100, 47);
            this._userNameTextBox.Name = "_userNameTextBox";
            this._userNameTextBox.Size = new System.Drawing.Size(212, 21);
            this._userNameTextBox.TabIndex = 0;
            // 
            // _passwordLabel
            // 
            this._passwordLabel.AutoSize = true;
            this._passwordLabel.Location = new System.Drawing.Point(12, 80);
            this._passwordLabel.Name = "_passwordLabel";
            this._passwordLabel.Text = "کلمه عبور";
            // 
            // _passwordTextBox
            // 
            this._passwordTextBox.Location = new System.Drawing.Point(100, 77);
            this._passwordTextBox.Name = "_passwordTextBox";
            this._passwordTextBox.PasswordChar = '*';
            this._passwordTextBox.Size = new System.Drawing.Size(212, 21);
            this._passwordTextBox.TabIndex = 1;
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(132, 112);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(87, 25);
            this._okButton.TabIndex = 2;
            this._okButton.Text = "تایید";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(225, 112);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(87, 25);
            this._cancelButton.TabIndex = 3;
            this._cancelButton.Text = "انصراف";
            // 
            // RestorePassForm
            // 
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 149);
            this.Controls.Add(this._infoLabel);
            this.Controls.Add(this._userNameLabel);
            this.Controls.Add(this._userNameTextBox);
            this.Controls.Add(this._passwordLabel);
            this.Controls.Add(this._passwordTextBox);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestorePassForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ورود به نسخه پشتیبان";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _infoLabel;
        private System.Windows.Forms.Label _userNameLabel;
        internal System.Windows.Forms.TextBox _userNameTextBox;
        private System.Windows.Forms.Label _passwordLabel;
        internal System.Windows.Forms.TextBox _passwordTextBox;
        internal System.Windows.Forms.Button _okButton;
        internal System.Windows.Forms.Button _cancelButton;
    }
}
