/*
 * Reports the list of services in the shared report layout. Columns come from
 * ServiceGame.SortItems, and btnReport_Click runs both on Load and from the report button. It
 * fetches all services sorted by the two chosen keys and makes six values per service. Only the
 * checked columns are kept, and ExcelTool.HTMLTable renders the rows into the browser.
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
    public class ServiceGameReportForm : ReportForm
    {
        private IContainer components = null;

        public ServiceGameReportForm()
        {
            InitializeComponent();

            // Must come after InitializeComponent, which sets the this.Text passed here. The sort
            // lists start on entries 1 and 2.
            this.FillCheckedList(this.Text, ServiceGame.SortItems, SortByIndex1: 1, Sort1: true, SortByIndex2: 2, Sort2: true);

            Init(this);
        }

        private void ServiceGameReportForm_Load(object sender, EventArgs e)
        {
            // Shows the report immediately when the form loads.
            btnReport_Click(this, new EventArgs());
        }

        #region Rapor Butonu
        protected override void btnReport_Click(object sender, EventArgs e)
        {
            //Rapor almaya hazırız deyip, SearchFilter'i dolduruyoruz.
            if (BeginReport() == false)
                return;

            string FormName = "Hizmetler";

            var Result = ServiceGame.GetList(new SearchFilter()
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

                // Values follow the ServiceGame.SortItems order, because the loop below picks them
                // by checkbox index.
                string[] allData = new string[] {
                    No.ToString(),
                    item.RegTime.ToCommonTime(),
                    item.ID.ToString(),
                    item.Name,
                    item.Price.ToNumberString(true),
                    item.Desc,
                };

                int i = 0;
                string[] Data = new string[HeadersExcel.Count];

                // Checked entries are copied in order into Data; for example, checking 0, 3 and 4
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
            if (disposing && (components != null))
            {
                // components is never set in this class, so only the base disposal runs.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServiceGameReportForm));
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
            this.panel1.Margin = new Padding(4, 5, 4, 5);
            this.panel1.Size = new Size(670, 26);
            // 
            // ServiceGameReportForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(896, 402);
            this.DisplayDate = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "ServiceGameReportForm";
            this.Text = "Hizmetler Raporu";
            this.Load += new EventHandler(this.ServiceGameReportForm_Load);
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
