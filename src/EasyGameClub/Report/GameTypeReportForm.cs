/*
 * Builds the tariff report for game types. It reads the columns from GameType.SortItems, runs on
 * Load and on the report button, and fetches the sorted types. Each type becomes twelve values,
 * one of which is an HTML fragment listing its special and holiday prices. The checked columns are
 * then copied into rows for ExcelTool.HTMLTable, and the result is shown in webBrowser1.
 */
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    //Rapor çerçevemizden inheritance yapıyoruz
    public class GameTypeReportForm : ReportForm
    {
        private IContainer components = null;

        public GameTypeReportForm()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which sets the this.Text passed here. The sort
            // lists start on SortItems entries 1 and 2.
            this.FillCheckedList(this.Text, GameType.SortItems, SortByIndex1: 1, Sort1: true, SortByIndex2: 2, Sort2: true);

            Init(this);
        }

        private void GameTypeReportForm_Load(object sender, EventArgs e)
        {
            // Produces the report as soon as the form loads.
            btnReport_Click(this, new EventArgs());
        }

        #region Rapor Butonu
        protected override void btnReport_Click(object sender, EventArgs e)
        {
            //Rapor almaya hazırız deyip, SearchFilter'i dolduruyoruz.
            if (BeginReport() == false)
                return;

            string FormName = "Oyun Tarifeleri";

            var Result = GameType.GetList(new SearchFilter()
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

                // Saat holds table markup rather than plain text. A price of -1 means that price
                // is absent, while any value of 0 or more, including 0, counts as set.
                string Saat = "";

                if (item.SpecPrice > -1)
                {
                    // The special price gets one full row of three cells: start time, end time and
                    // price.
                    Saat += " <tr>  <td>";
                    Saat += Zaman.GetTime(item.SpecFrom) + "</td>  <td>" + Zaman.GetTime(item.SpecTo) + "</td>  <td>";
                    Saat += item.SpecPrice.ToNumberString(true) + "</td> </tr>";
                }

                // Either holiday value opens one shared row that begins with an empty cell, and
                // the two blocks below fill its following cells in order.
                if (item.HolidayPrice > -1 || item.HolidaySpecPrice > -1)
                {
                    Saat += " <tr><td></td>  <td>";
                }

                if (item.HolidayPrice > -1)
                {
                    Saat += item.HolidayPrice.ToNumberString(true) + "</td>  <td>";
                }

                // Example: with HolidayPrice 5000 and HolidaySpecPrice -1, only the formatted 5000
                // and an opened cell are added. If both are set, the "from - to" range and its
                // price follow the holiday price.
                if (item.HolidaySpecPrice > -1)
                {
                    Saat += Zaman.GetTime(item.HolidaySpecFrom) + " - " + Zaman.GetTime(item.HolidaySpecTo) + "</td>  <td>";
                    Saat += item.HolidaySpecPrice.ToNumberString(true);
                }

                // Twelve entries in GameType.SortItems order. The two entries after BasePrice are
                // filled for the kinds priced by time (every kind but "Number"), and are empty otherwise.
                string[] allData = new string[] {
                    No.ToString(),
                    item.RegTime.ToCommonTime(),
                    item.ID.ToString(),
                    item.Name,
                    item.ComputeType,
                    item.BasePrice.ToNumberString(true),
                    item.ComputeType != "Number" ? item.MinTime.ToString() : "",
                    item.ComputeType != "Number" ? item.MinTime.ToString() : "",
                    item.MinPlayerCount.ToString(),
                    item.IncreasePercent.ToString(),
                    Saat,
                    item.Desc,
                };

                int i = 0;
                string[] Data = new string[HeadersExcel.Count];

                // Entry k of chkListItems selects allData[k], so both must keep the SortItems
                // order. The checked values are written side by side from Data[0] onward.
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

            // Every collected row plus the headers become one HTML table in A4 layout.
            webBrowser1.DocumentText = ExcelTool.HTMLTable(FormName, HeadersExcel, DataExcel, null, A4);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components stays null here, so only the base class disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GameTypeReportForm));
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
            // GameTypeReportForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(896, 402);
            this.DisplayDate = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "GameTypeReportForm";
            this.Text = "Oyun Tarifeleri Raporu";
            this.Load += new EventHandler(this.GameTypeReportForm_Load);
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
