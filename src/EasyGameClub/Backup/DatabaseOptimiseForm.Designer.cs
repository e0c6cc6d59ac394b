namespace EasyGameClub.Backup
{
    partial class DatabaseOptimiseForm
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
            this._resultLabel = new System.Windows.Forms.Label();
            this._optimiseButton = new System.Windows.Forms.Button();
            this._closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _infoLabel
            // 
            this._infoLabel.Location = new System.Drawing.Point(12, 12);
            this._infoLabel.Name = "_infoLabel";
            this._infoLabel.Size = new System.Drawing.Size(360, 36);
            this._infoLabel.Text = "فضای خالی پایگاه داده آزاد و حجم آن کم می شود. در این مدت با برنامه کار نکنید.";
            // 
            // _resultLabel
            // 
            this._resultLabel.Location = new System.Drawing.Point(12, 52);
            this._resultLabel.Name = "_resultLabel";
            this._resultLabel.Size = new System.Drawing.Size(360, 20);
            // 
            // _optimiseButton
            // 
            this._optimiseButton.Location = new System.Drawing.Point(166, 80);
            this._optimiseButton.Name = "_optimiseButton";
            this._optimiseButton.Size = new System.Drawing.Size(100, 25);
            this._optimiseButton.TabIndex = 0;
            this._optimiseButton.Text = "بهینه سازی";
            this._optimiseButton.Click += new System.EventHandler(this._optimiseButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._closeButton.Location = new System.Drawing.Point(272, 80);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(100, 25);
            this._closeButton.TabIndex = 1;
            this._closeButton.Text = "بستن";
            // 
            // DatabaseOptimiseForm
            // 
            this.AcceptButton = this._optimiseButton;
            this.CancelButton = this._closeButton;
            this.ClientSize = new System.Drawing.Size(384, 117);
            this.Controls.Add(this._infoLabel);
            this.Controls.Add(this._resultLabel);
            this.Controls.Add(this._optimiseButton);
            this.Controls.Add(this._closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseOptimiseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "بهینه سازی پایگاه داده";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _infoLabel;
        internal System.Windows.Forms.Label _resultLabel;
        internal System.Windows.Forms.Button _optimiseButton;
        private System.Windows.Forms.Button _closeButton;
    }
}
