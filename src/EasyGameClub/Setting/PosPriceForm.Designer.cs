namespace EasyGameClub.Setting
{
    partial class PosPriceForm
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ListView listPrices;
        private System.Windows.Forms.ColumnHeader colKind;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colPrice;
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
            this.listPrices = new System.Windows.Forms.ListView();
            this.colKind = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.listPrices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colKind, this.colName, this.colPrice });
            this.listPrices.FullRowSelect = true;
            this.listPrices.Location = new System.Drawing.Point(12, 12);
            this.listPrices.Name = "listPrices";
            this.listPrices.Size = new System.Drawing.Size(420, 350);
            this.listPrices.TabIndex = 0;
            this.listPrices.View = System.Windows.Forms.View.Details;
            this.colKind.Text = "نوع";
            this.colKind.Width = 70;
            this.colName.Text = "نام";
            this.colName.Width = 220;
            this.colPrice.Text = "قیمت";
            this.colPrice.Width = 110;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(357, 372);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "بستن";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(444, 410);
            this.Controls.Add(this.listPrices);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosPriceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "لیست قیمت";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
