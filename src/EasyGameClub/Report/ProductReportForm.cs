/*
 * Lists products in the shared report layout. The constructor loads the selectable columns from
 * Product.SortItems, and btnReport_Click runs on Load and from the report button. It fetches all
 * products sorted by the two chosen keys and builds eight values per product. The checked columns
 * go into DataExcel, and the rows are rendered by ExcelTool.HTMLTable into the browser pane.
 */
using ValdaLor.Code;
using ValdaLor.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    //Rapor çerçevemizden inheritance yapıyoruz
    public class ProductReportForm : ReportForm
    {
        private IContainer components = null;

        public ProductReportForm()
        {
            InitializeComponent();

            // Uses this.Text, which InitializeComponent sets, so the order of these calls matters.
            // The sort lists start on entries 1 and 2.
            this.FillCheckedList(this.Text, Product.SortItems, SortByIndex1: 1, Sort1: true, SortByIndex2: 2, Sort2: true);

            Init(this);
        }

        private void ProductReportForm_Load(object sender, EventArgs e)
        {
            // Runs the report at load time so the form opens filled.
            btnReport_Click(this, new EventArgs());
        }

        #region Rapor Butonu
        protected override void btnReport_Click(object sender, EventArgs e)
        {
            //Rapor almaya hazırız deyip, SearchFilter'i dolduruyoruz.
            if (BeginReport() == false)
                return;

            string FormName = "Oyun Tablarına Konan Ürünler";

            var Result = Product.GetList(new SearchFilter()
            {
                Sort1 = SelectedSort1.DBName,
                SortAsc1 = Asc1,
                Sort2 = SelectedSort2.DBName,
                SortAsc2 = Asc2,
            });

            int No = 0;

            foreach (var item in Result)
            {
                No++;

                // The order here must match Product.SortItems, because the checked-column loop
                // indexes this array by checkbox position. Status maps true and false to two fixed
                // labels.
                string[] allData = new string[] {
                    No.ToString(),
                    item.ID.ToString(),
                    item.Name,
                    item.UnitInfo.Name,
                    item.Serial,
                    item.Price.ToNumberString(true),
                    item.Desc,
                    item.Status ? "فعال" : "غیرفعال",
                };

                int i = 0;
                string[] Data = new string[HeadersExcel.Count];

                // Checked positions are packed left to right; for example, checking 0, 2 and 5
                // gives {No, name, price}.
                for (int k = 0; k < chkListItems.Items.Count; k++)
                {
                    if (chkListItems.GetItemChecked(k))
                    {
                        Data[i] = allData[k];
                        i++;
                    }
                }

                //Her satır DataExcel'e ekleniyor.
                DataExcel.Add(Data);
            }

            webBrowser1.DocumentText = ExcelTool.HTMLTable(FormName, HeadersExcel, DataExcel, null, A4);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so this branch does not run and only base.Dispose
            // releases the inherited controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProductReportForm));
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupOperations.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Margin = new Padding(4, 5, 4, 5);
            this.splitContainer1.Size = new Size(896, 402);
            this.splitContainer1.SplitterWidth = 6;
            // 
            // groupOperations
            // 
            this.groupOperations.Margin = new Padding(2);
            this.groupOperations.Padding = new Padding(2);
            // 
            // chkListOperations
            // 
            this.chkListOperations.Location = new Point(2, 16);
            this.chkListOperations.Margin = new Padding(4, 5, 4, 5);
            this.chkListOperations.Size = new Size(216, 68);
            // 
            // chkListItems
            // 
            this.chkListItems.Margin = new Padding(6, 8, 6, 8);
            this.chkListItems.Size = new Size(220, 164);
            // 
            // panel1
            // 
            this.panel1.Margin = new Padding(2);
            this.panel1.Size = new Size(670, 26);
            // 
            // ProductReportForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(896, 402);
            this.DisplayDate = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "ProductReportForm";
            this.Text = "Ürünler Raporu";
            this.Load += new EventHandler(this.ProductReportForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.groupOperations.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
