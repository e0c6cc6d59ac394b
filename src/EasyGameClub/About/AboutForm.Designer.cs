namespace EasyGameClub.About
{
    partial class AboutForm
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
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblSoftwareName = new System.Windows.Forms.Label();
            this.lblVersionCaption = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblVersionTypeCaption = new System.Windows.Forms.Label();
            this.lblVersionType = new System.Windows.Forms.Label();
            this.lblPublishDateCaption = new System.Windows.Forms.Label();
            this.lblPublishDate = new System.Windows.Forms.Label();
            this.lblManagerCaption = new System.Windows.Forms.Label();
            this.lblManager = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(64, 64);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabStop = false;
            // 
            // lblSoftwareName
            // 
            this.lblSoftwareName.AutoSize = true;
            this.lblSoftwareName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblSoftwareName.Location = new System.Drawing.Point(90, 32);
            this.lblSoftwareName.Name = "lblSoftwareName";
            // 
            // lblVersionCaption
            // 
            this.lblVersionCaption.AutoSize = true;
            this.lblVersionCaption.Location = new System.Drawing.Point(12, 90);
            this.lblVersionCaption.Name = "lblVersionCaption";
            this.lblVersionCaption.Text = "نسخه:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(110, 90);
            this.lblVersion.Name = "lblVersion";
            // 
            // lblVersionTypeCaption
            // 
            this.lblVersionTypeCaption.AutoSize = true;
            this.lblVersionTypeCaption.Location = new System.Drawing.Point(12, 115);
            this.lblVersionTypeCaption.Name = "lblVersionTypeCaption";
            this.lblVersionTypeCaption.Text = "نوع نسخه:";
            // 
            // lblVersionType
            // 
            this.lblVersionType.AutoSize = true;
            this.lblVersionType.Location = new System.Drawing.Point(110, 115);
            this.lblVersionType.Name = "lblVersionType";
            // 
            // lblPublishDateCaption
            // 
            this.lblPublishDateCaption.AutoSize = true;
            this.lblPublishDateCaption.Location = new System.Drawing.Point(12, 140);
            this.lblPublishDateCaption.Name = "lblPublishDateCaption";
            this.lblPublishDateCaption.Text = "تاریخ انتشار:";
            // 
            // lblPublishDate
            // 
            this.lblPublishDate.AutoSize = true;
            this.lblPublishDate.Location = new System.Drawing.Point(110, 140);
            this.lblPublishDate.Name = "lblPublishDate";
            // 
            // lblManagerCaption
            // 
            this.lblManagerCaption.AutoSize = true;
            this.lblManagerCaption.Location = new System.Drawing.Point(12, 165);
            this.lblManagerCaption.Name = "lblManagerCaption";
            this.lblManagerCaption.Text = "مدیر پروژه:";
            // 
            // lblManager
            // 
            this.lblManager.AutoSize = true;
            this.lblManager.Location = new System.Drawing.Point(110, 165);
            this.lblManager.Name = "lblManager";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(255, 200);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "تایید";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(344, 237);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblSoftwareName);
            this.Controls.Add(this.lblVersionCaption);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblVersionTypeCaption);
            this.Controls.Add(this.lblVersionType);
            this.Controls.Add(this.lblPublishDateCaption);
            this.Controls.Add(this.lblPublishDate);
            this.Controls.Add(this.lblManagerCaption);
            this.Controls.Add(this.lblManager);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "درباره نرم افزار";
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.PictureBox picLogo;
        internal System.Windows.Forms.Label lblSoftwareName;
        private System.Windows.Forms.Label lblVersionCaption;
        internal System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVersionTypeCaption;
        internal System.Windows.Forms.Label lblVersionType;
        private System.Windows.Forms.Label lblPublishDateCaption;
        internal System.Windows.Forms.Label lblPublishDate;
        private System.Windows.Forms.Label lblManagerCaption;
        internal System.Windows.Forms.Label lblManager;
        private System.Windows.Forms.Button btnOk;
    }
}
