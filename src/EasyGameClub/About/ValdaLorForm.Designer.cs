namespace EasyGameClub.About
{
    partial class ValdaLorForm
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
            this.lblManagerCaption = new System.Windows.Forms.Label();
            this.lblManager = new System.Windows.Forms.Label();
            this.lblSiteCaption = new System.Windows.Forms.Label();
            this.lnkSite = new System.Windows.Forms.LinkLabel();
            this.lblSupportCaption = new System.Windows.Forms.Label();
            this.lnkSupport = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblManagerCaption
            // 
            this.lblManagerCaption.AutoSize = true;
            this.lblManagerCaption.Location = new System.Drawing.Point(12, 18);
            this.lblManagerCaption.Name = "lblManagerCaption";
            this.lblManagerCaption.Text = "مدیر:";
            // 
            // lblManager
            // 
            this.lblManager.AutoSize = true;
            this.lblManager.Location = new System.Drawing.Point(110, 18);
            this.lblManager.Name = "lblManager";
            // 
            // lblSiteCaption
            // 
            this.lblSiteCaption.AutoSize = true;
            this.lblSiteCaption.Location = new System.Drawing.Point(12, 45);
            this.lblSiteCaption.Name = "lblSiteCaption";
            this.lblSiteCaption.Text = "وب سایت:";
            // 
            // lnkSite
            // 
            this.lnkSite.AutoSize = true;
            this.lnkSite.Location = new System.Drawing.Point(110, 45);
            this.lnkSite.Name = "lnkSite";
            this.lnkSite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lnkSite.TabIndex = 1;
            this.lnkSite.TabStop = true;
            this.lnkSite.Text = "http://www.gameclub.ir";
            this.lnkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
            // 
            // lblSupportCaption
            // 
            this.lblSupportCaption.AutoSize = true;
            this.lblSupportCaption.Location = new System.Drawing.Point(12, 72);
            this.lblSupportCaption.Name = "lblSupportCaption";
            this.lblSupportCaption.Text = "پشتیبانی:";
            // 
            // lnkSupport
            // 
            this.lnkSupport.AutoSize = true;
            this.lnkSupport.Location = new System.Drawing.Point(110, 72);
            this.lnkSupport.Name = "lnkSupport";
            this.lnkSupport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lnkSupport.TabIndex = 2;
            this.lnkSupport.TabStop = true;
            this.lnkSupport.Text = "http://support.vendor.example";
            this.lnkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(255, 105);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "بستن";
            // 
            // ValdaLorForm
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(344, 142);
            this.Controls.Add(this.lblManagerCaption);
            this.Controls.Add(this.lblManager);
            this.Controls.Add(this.lblSiteCaption);
            this.Controls.Add(this.lnkSite);
            this.Controls.Add(this.lblSupportCaption);
            this.Controls.Add(this.lnkSupport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValdaLorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "شرکت سازنده";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblManagerCaption;
        internal System.Windows.Forms.Label lblManager;
        private System.Windows.Forms.Label lblSiteCaption;
        internal System.Windows.Forms.LinkLabel lnkSite;
        private System.Windows.Forms.Label lblSupportCaption;
        internal System.Windows.Forms.LinkLabel lnkSupport;
        private System.Windows.Forms.Button btnClose;
    }
}
