namespace EasyGameClub.Tools
{
    partial class SMSSendingForm
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ListView listMessages;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colMobile;
        private System.Windows.Forms.ColumnHeader colText;
        private System.Windows.Forms.ColumnHeader colResult;
        internal System.Windows.Forms.Label lblCount;
        internal System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;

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
            this.listMessages = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colMobile = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.listMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colMobile, this.colText, this.colResult });
            this.listMessages.FullRowSelect = true;
            this.listMessages.Location = new System.Drawing.Point(12, 12);
            this.listMessages.Name = "listMessages";
            this.listMessages.Size = new System.Drawing.Size(600, 300);
            this.listMessages.TabIndex = 0;
            this.listMessages.View = System.Windows.Forms.View.Details;
            this.colName.Text = "نام";
            this.colName.Width = 120;
            this.colMobile.Text = "شماره همراه";
            this.colMobile.Width = 100;
            this.colText.Text = "متن پیامک";
            this.colText.Width = 260;
            this.colResult.Text = "نتیجه";
            this.colResult.Width = 110;
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 325);
            this.lblCount.Name = "lblCount";
            this.btnSend.Location = new System.Drawing.Point(537, 320);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 28);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "ارسال";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(456, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "بستن";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(624, 360);
            this.Controls.Add(this.listMessages);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMSSendingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ارسال پیامک";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
