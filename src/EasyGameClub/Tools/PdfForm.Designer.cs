namespace EasyGameClub.Tools
{
    partial class PdfForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPath;
        internal System.Windows.Forms.TextBox txtPath;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.Button btnOpen;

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
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Text = "فایل راهنما:";
            this.txtPath.Location = new System.Drawing.Point(90, 12);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPath.Size = new System.Drawing.Size(400, 21);
            this.txtPath.TabIndex = 0;
            this.lblStatus.Location = new System.Drawing.Point(12, 45);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(380, 40);
            this.btnOpen.Location = new System.Drawing.Point(400, 45);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 28);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "باز کردن";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.ClientSize = new System.Drawing.Size(502, 95);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnOpen);
            this.Name = "PdfForm";
            this.Shown += new System.EventHandler(this.PdfForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
