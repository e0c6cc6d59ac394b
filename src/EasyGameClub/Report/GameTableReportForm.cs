/*
 * Builds a printable list of game tables on top of the shared report form. The constructor loads
 * the column choices from Game.SortItems, and both the Load event and the report button run
 * btnReport_Click. That method fetches all games sorted by the two chosen keys and turns each game
 * into a fixed row of seven values. It keeps only the checked columns and passes the rows to
 * ExcelTool.HTMLTable, whose HTML is shown in the embedded browser.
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
    public class GameTableReportForm : ReportForm
    {
        private IContainer components = null;

        public GameTableReportForm()
        {
            InitializeComponent();

            // This call must come after InitializeComponent, because it passes this.Text, which
            // InitializeComponent sets. The two sort lists start on SortItems entries 1 and 3.
            this.FillCheckedList(this.Text, Game.SortItems, SortByIndex1: 1, Sort1: true, SortByIndex2: 3, Sort2: true);

            Init(this);
        }

        private void GameTableReportForm_Load(object sender, EventArgs e)
        {
            // Runs the report once while the form loads, so data appears without pressing the
            // button.
            btnReport_Click(this, new EventArgs());
        }

        #region Rapor Butonu
        protected override void btnReport_Click(object sender, EventArgs e)
        {
            //Rapor almaya hazırız deyip, SearchFilter'i dolduruyoruz.
            if (BeginReport() == false)
                return;

            string FormName = "Oyun Tabları (TarifeTür)";

            var Result = Game.GetList(new SearchFilter()
            {
                Sort1 = SelectedSort1.DBName,
                SortAsc1 = Asc1,
                Sort2 = SelectedSort2.DBName,
                SortAsc2 = Asc2,

                //Oyun durumuna dokunmuyoruz
                Status = null,

                //Oyunun boş veya dolu olması durumuna göre de filtre uygulamıyoruz.
                GameAvailable = null,
            });

            int No = 0;

            foreach (var item in Result)
            {
                // Row numbers start at 1, so the third game gets "3".
                No++;

                string[] allData = new string[] {
                    No.ToString(),
                    item.Order.ToString(),
                    item.GameTypeInfo.Name,
                    item.GameName,
                    item.MaxPlayerCount.ToString(),
                    item.Status ? "فعال" : "غیرفعال",
                    item.ID.ToString(),
                };

                int i = 0;
                string[] Data = new string[HeadersExcel.Count];

                // Entry k of chkListItems picks allData[k], so the checked list must keep the same
                // order as allData. Checked values are packed left to right into Data; for
                // example, checking 0, 2 and 3 gives {No, type name, game name}.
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
            // Nothing in this class ever assigns components, so the check skips it and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GameTableReportForm));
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
            // GameTableReportForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(896, 402);
            this.DisplayDate = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "GameTableReportForm";
            this.Text = "Oyun Tabları Raporu";
            this.Load += new EventHandler(this.GameTableReportForm_Load);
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
