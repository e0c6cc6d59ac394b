namespace EasyGameClub.Backup
{
    partial class DatabaseResetForm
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
            this._resetButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _infoLabel
            // 
            this._infoLabel.Location = new System.Drawing.Point(12, 12);
            this._infoLabel.Name = "_infoLabel";
            this._infoLabel.Size = new System.Drawing.Size(360, 60);
            this._infoLabel.Text = "همه اطلاعات وارد شده (اشخاص، فاکتورها، کالاها، بازی ها، دریافت و پرداخت ها و ...) حذف می شود. کاربر مدیر و تنظیمات برنامه باقی می ماند. پیش از بازسازی یک نسخه پشتیبان تهیه می شود.";
            // 
            // _resetButton
            // 
            this._resetButton.Location = new System.Drawing.Point(166, 80);
            this._resetButton.Name = "_resetButton";
            this._resetButton.Size = new System.Drawing.Size(100, 25);
            this._resetButton.TabIndex = 0;
            this._resetButton.Text = "بازسازی";
            this._resetButton.Click += new System.EventHandler(this._resetButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(272, 80);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(100, 25);
            this._cancelButton.TabIndex = 1;
            this._cancelButton.Text = "انصراف";
            // 
            // DatabaseResetForm
            // 
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 117);
            this.Controls.Add(this._infoLabel);
            this.Controls.Add(this._resetButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseResetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "بازسازی پایگاه داده";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _infoLabel;
        internal System.Windows.Forms.Button _resetButton;
        private System.Windows.Forms.Button _cancelButton;
    }
}
