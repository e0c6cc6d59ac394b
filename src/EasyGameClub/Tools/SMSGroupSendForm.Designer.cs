namespace EasyGameClub.Tools
{
    partial class SMSGroupSendForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblHint;
        internal System.Windows.Forms.CheckedListBox listGroups;
        internal System.Windows.Forms.TextBox txtText;
        internal System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblGroups = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.listGroups = new System.Windows.Forms.CheckedListBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblGroups.AutoSize = true;
            this.lblGroups.Location = new System.Drawing.Point(12, 12);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Text = "گروه ها:";
            this.listGroups.CheckOnClick = true;
            this.listGroups.Location = new System.Drawing.Point(12, 32);
            this.listGroups.Name = "listGroups";
            this.listGroups.Size = new System.Drawing.Size(180, 200);
            this.listGroups.TabIndex = 0;
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(205, 12);
            this.lblText.Name = "lblText";
            this.lblText.Text = "متن پیامک:";
            this.txtText.Location = new System.Drawing.Point(205, 32);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(300, 170);
            this.txtText.TabIndex = 1;
            this.lblHint.Location = new System.Drawing.Point(205, 205);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(300, 30);
            this.lblHint.Text = "[SEX] عنوان، [FNAM] نام و [LNAM] نام خانوادگی هر شخص";
            this.btnSend.Location = new System.Drawing.Point(430, 245);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 28);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "ادامه";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "انصراف";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(517, 285);
            this.Controls.Add(this.lblGroups);
            this.Controls.Add(this.listGroups);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMSGroupSendForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ارسال گروهی پیامک";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
