namespace EasyGameClub.About
{
    partial class UpdateForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.lblLast = new System.Windows.Forms.Label();
            this.lblLastVersion = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lnkDownload = new System.Windows.Forms.LinkLabel();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new System.Drawing.Point(12, 18);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Text = "نسخه فعلی:";
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Location = new System.Drawing.Point(110, 18);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.Location = new System.Drawing.Point(12, 45);
            this.lblLast.Name = "lblLast";
            this.lblLast.Text = "آخرین نسخه:";
            // 
            // lblLastVersion
            // 
            this.lblLastVersion.AutoSize = true;
            this.lblLastVersion.Location = new System.Drawing.Point(110, 45);
            this.lblLastVersion.Name = "lblLastVersion";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 75);
            this.lblStatus.Name = "lblStatus";
            // 
            // lnkDownload
            // 
            this.lnkDownload.AutoSize = true;
            this.lnkDownload.Location = new System.Drawing.Point(12, 100);
            this.lnkDownload.Name = "lnkDownload";
            this.lnkDownload.TabIndex = 2;
            this.lnkDownload.TabStop = true;
            this.lnkDownload.Text = "دریافت نسخه جدید";
            this.lnkDownload.Visible = false;
            this.lnkDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDownload_LinkClicked);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(174, 130);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 25);
            this.btnCheck.TabIndex = 0;
            this.btnCheck.Text = "بررسی";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(255, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "بستن";
            // 
            // UpdateForm
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(344, 167);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblCurrentVersion);
            this.Controls.Add(this.lblLast);
            this.Controls.Add(this.lblLastVersion);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lnkDownload);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "بروزرسانی نرم افزار";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblCurrent;
        internal System.Windows.Forms.Label lblCurrentVersion;
        internal System.Windows.Forms.Label lblLast;
        internal System.Windows.Forms.Label lblLastVersion;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.LinkLabel lnkDownload;
        internal System.Windows.Forms.Button btnCheck;
        internal System.Windows.Forms.Button btnClose;
    }
}
