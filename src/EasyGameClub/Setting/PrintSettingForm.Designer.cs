namespace EasyGameClub.Setting
{
    partial class PrintSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblItems = new System.Windows.Forms.Label();
            this.lstItems = new System.Windows.Forms.CheckedListBox();
            this.lblPaper = new System.Windows.Forms.Label();
            this.cmbPaper = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblItems
            // 
            this.lblItems.AutoSize = true;
            this.lblItems.Location = new System.Drawing.Point(12, 9);
            this.lblItems.Name = "lblItems";
            this.lblItems.Text = "موارد چاپ فاکتور:";
            // 
            // lstItems
            // 
            this.lstItems.CheckOnClick = true;
            this.lstItems.Location = new System.Drawing.Point(12, 28);
            this.lstItems.MultiColumn = true;
            this.lstItems.ColumnWidth = 170;
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(360, 244);
            this.lstItems.TabIndex = 0;
            // 
            // lblPaper
            // 
            this.lblPaper.AutoSize = true;
            this.lblPaper.Location = new System.Drawing.Point(12, 284);
            this.lblPaper.Name = "lblPaper";
            this.lblPaper.Text = "کاغذ چاپ:";
            // 
            // cmbPaper
            // 
            this.cmbPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaper.Items.AddRange(new object[] { "A4", "رول" });
            this.cmbPaper.Location = new System.Drawing.Point(90, 281);
            this.cmbPaper.Name = "cmbPaper";
            this.cmbPaper.Size = new System.Drawing.Size(121, 21);
            this.cmbPaper.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "تایید";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "انصراف";
            // 
            // PrintSettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 350);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.lstItems);
            this.Controls.Add(this.lblPaper);
            this.Controls.Add(this.cmbPaper);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تنظیمات چاپ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.CheckedListBox lstItems;
        private System.Windows.Forms.Label lblPaper;
        private System.Windows.Forms.ComboBox cmbPaper;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
