/*
 * A sales report form, built on ReportForm, with three report types: by game, by product and by
 * service. Choosing a type swaps the column list and shows that type's filter combo. The report
 * button sends control to one of three builders. Each builder makes a title row, a header row and
 * one row per Performance record with only the checked columns, plus an optional grand total row.
 * It renders this as HTML in the web browser and also appends each record's cells to DataExcel.
 * The game, product and service lists loaded by FillFilters stay in fields so that a combo's
 * selected index can be mapped back to an item ID.
 */
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EasyGameClub.Report
{
    public class PerformanceReportForm : ReportForm
    {
        private ToolStripLabel GameLabel;
        EasyCompletionToolStripComboBox cmbGame;
        /// <summary>
        /// Kept after FillFilters so GameReports can turn cmbGame.SelectedIndex into a game ID;
        /// _lstProduct and _lstService play the same role for their combos.
        /// </summary>
        List<Game> _lstGame;
        private ToolStripLabel ProductLabel;
        EasyCompletionToolStripComboBox cmbProduct;
        List<Product> _lstProduct;
        private ToolStripLabel ServiceLabel;
        EasyCompletionToolStripComboBox cmbService;
        List<ServiceGame> _lstService;
        private ToolStripLabel TypeLabel;
        ToolStripComboBox cmbType;
        ToolStrip toolStrip1;

        #region Constractor

        public PerformanceReportForm()
        {
            // Init receives the form only after InitializeComponent has created its controls.
            InitializeComponent();
            Init(this);
        }

        private void FactorReportForm_Load(object sender, EventArgs e)
        {
            // The handler is attached before the items are added, so setting SelectedIndex at the
            // end of Load fires it and sets up the game columns and filter for the first view.
            cmbType.SelectedIndexChanged +=new EventHandler(cmbType_SelectedIndexChanged);
            this.cmbType.Items.AddRange(new object[] {
            "گزارش فروش به تفکیک بازی",
            "گزارش فروش به تفکیک کالا",
            "گزارش فروش به تفکیک خدمت"});
            
            this.cmbType.SelectedIndex = 0;
        }

        #endregion

        protected override void FillFilters()
        {
            _lstGame = Game.GetList();
            // Each combo is filled from a list that is also kept, because the report builders
            // index these lists with the combo's SelectedIndex.
            ControlUtils.FillCombo<Game>(_lstGame, ref this.cmbGame);
            _lstProduct = Product.GetList();
            ControlUtils.FillCombo<Product>(_lstProduct, ref this.cmbProduct);
            _lstService = ServiceGame.GetList();
            ControlUtils.FillCombo<ServiceGame>(_lstService, ref this.cmbService);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            // Any index outside 0 to 2, such as -1 when nothing is selected, builds no report.
            switch (cmbType.SelectedIndex)
            {
                case 0:
                    GameReports();
                    break;
                case 1:
                    ProductReports();
                    break;
                case 2:
					ServiceReports();
                    break;
            }
        }

        #region Eventha

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
			// All three filter pairs are hidden first, so exactly one pair is visible after a
			// valid choice and none for any other index.
			this.GameLabel.Visible = this. cmbGame.Visible = false;
			this.ProductLabel.Visible = this.cmbProduct.Visible = false;
			this.ServiceLabel.Visible = this.cmbService.Visible = false;

			switch(this.cmbType.SelectedIndex)
			{
				case 0:       
				// The caption and sort items passed here define the checked list's columns, whose
				// order must match the row arrays built in the matching report method.
				this.FillCheckedList("بازی", Performance.GameSortItems, 1, true, 2, true);
				this.GameLabel.Visible = this.cmbGame.Visible = true;
					break;
				case 1:
					this.FillCheckedList("کالا", Performance.ProductSortItems, 1, true, 2, true);
				this.ProductLabel.Visible = this.cmbProduct.Visible = true;
					break;
				case 2:
				this.FillCheckedList("خدمت", Performance.ServiceSortItems, 1, true, 2, true);
				this.ServiceLabel.Visible = this.cmbService.Visible = true;
					break;
			}
        }

        #endregion

        string GetGamesTitle()
        {
            string mGameTitle = "";
            if (this.cmbGame.SelectedIndex > -1)
            {
                // With no selection the title has no item part and goes straight from the fixed
                // text to the date parts.
                mGameTitle += SepratorTitle +  "  " + this.cmbGame.SelectedItem.ToString();
            }
            string title = "گزارش فروش به تفکیک بازی " +mGameTitle;
            if (this.faDateFrom.Value.HasValue)
            {
                // Each date bound is added only when set, converted to a Persian calendar string
                // and preceded by two separators.
                title += SepratorTitle + SepratorTitle + "از تاریخ : " + PersianCalendar.GetString(PersianCalendar.FromDateTime(this.faDateFrom.Value.Value));
            }
            if (this.faDateTo.Value.HasValue)
            {
                title += SepratorTitle + SepratorTitle + "تا تاریخ : " + PersianCalendar.GetString(PersianCalendar.FromDateTime(this.faDateTo.Value.Value));
            }
            return title;
        }

        void GameReports()
        {
            // Nothing is built when BeginReport returns false.
            if (!BeginReport())
                return;
            List<List<ReportItem>> data = new List<List<ReportItem>>() { new List<ReportItem>() };
            // The title cell spans one column per checked item; with 4 columns checked it spans 4.
            data[0].Add(new ReportItem(this.GetGamesTitle(), fontSizeEnum.small12, this.chkListItems.CheckedItems.Count));
            data.Add(new List<ReportItem>());
            foreach (object checkedItem in this.chkListItems.CheckedItems)
            {
                // The header row lists the checked column captions in checked list order.
                data[1].Add(new ReportItem(checkedItem.ToString(), fontSizeEnum.small10, 1));
            }

            double SumGame = 0;

            SearchFilter filter = new SearchFilter()
            {
                Sort1 = this.SelectedSort1.DBName,
                SortAsc1 = this.Asc1,
                Sort2 = this.SelectedSort2.DBName,
                SortAsc2 = this.Asc2,
                DateFrom = this.faDateFrom.Value,
                DateTo = this.faDateTo.Value,
                GameID = (this.cmbGame.SelectedIndex >= 0 ? _lstGame[cmbGame.SelectedIndex].ID : (int?)null)
            };

            List<Performance> performances = Performance.GetGamesPerformance(filter);

            int i = 0;

            foreach (Performance p in performances)
            {
                i++;
                // Cell j of this array is shown only when item j of the checked list is checked,
                // so the array must follow the checked list's item order.
                string[] row = { 
                    i.ToString(),
                    p.GameInfo.GameTypeInfo.ID.ToString(),
                    p.GameInfo.GameTypeInfo.Name,
                    p.GameInfo.ID.ToString(),
                    p.GameInfo.Name,
                    Utils.ToNumberString(p.SumPrice, true)};

                data.Add(new List<ReportItem>());
                int Last = 0;
                string[] DataX = new string[HeadersExcel.Count];
                // Only checked columns are copied. If items 0, 2 and 5 are checked, DataX gets
                // row[0], row[2] and row[5] in slots 0 to 2, and the record's row gets the same
                // three cells.
                for (int j = 0; j < this.chkListItems.Items.Count; j++)
                {
                    if (this.chkListItems.GetItemChecked(j))
                    {
                        // Record i, counted from 1, lands in data[i + 1] because data[0] is the
                        // title and data[1] the header; the first record goes to data[2].
                        data[i + 1].Add(new ReportItem(row[j], fontSizeEnum.small9, 1));
                        DataX[Last] = row[j];
                        Last++;		
                    }
                }
                // DataX is sized by HeadersExcel.Count and filled from the left, so any slots past
                // the checked columns stay null.
                this.DataExcel.Add(DataX);
                // The total adds up every record's SumPrice, whether or not any column is checked.
                SumGame += p.SumPrice;
            }
            // The grand total row is added only when the last checked list item is checked and
            // there are at least two records; a single record gets no total row.
            if (this.chkListItems.GetItemChecked(this.chkListItems.Items.Count - 1) && i > 1)
            {
                data.Add(new List<ReportItem>());
                // The label spans HeadersExcel.Count - 1 cells and the sum fills the last one;
                // with a count of 5 that is 4 plus 1.
                data[data.Count - 1].Add(new ReportItem("جمع کل", fontSizeEnum.small10, HeadersExcel.Count-1));
                data[data.Count - 1].Add(new ReportItem(Utils.ToNumberString(SumGame, true), fontSizeEnum.small10, 1));
            }
            // Setting DocumentText replaces what the browser showed before with the new report.
            this.webBrowser1.DocumentText = Report.PerformanceReport.ToHTML(data, this.Paper);
        }

        string GetProductsTitle()
        {
            string pTitle = "";
            if (this.cmbProduct.SelectedIndex > -1)
            {
                pTitle += SepratorTitle + "  " + this.cmbProduct.SelectedItem.ToString();
            }
            string title = "گزارش فروش به تفکیک کالا " + pTitle;
            if (this.faDateFrom.Value.HasValue)
            {
                title += SepratorTitle + SepratorTitle + "از تاریخ : " + PersianCalendar.GetString(PersianCalendar.FromDateTime(this.faDateFrom.Value.Value));
            }
            if (this.faDateTo.Value.HasValue)
            {
                title += SepratorTitle + SepratorTitle + "تا تاریخ : " + PersianCalendar.GetString(PersianCalendar.FromDateTime(this.faDateTo.Value.Value));
            }
            return title;
        }

        /// <summary>
        /// Same layout as the game report, with product columns, in the order of their captions:
        /// index, ID, name, unit and sum of price.
        /// </summary>
        void ProductReports()
        {
            // Nothing is built when BeginReport returns false; after that, the title and header
            // rows are built exactly as in the game report.
            if (!BeginReport())
                return;
            List<List<ReportItem>> data = new List<List<ReportItem>>() { new List<ReportItem>() };
            data[0].Add(new ReportItem(this.GetProductsTitle(), fontSizeEnum.small12, this.chkListItems.CheckedItems.Count));
            data.Add(new List<ReportItem>());
            foreach (object checkedItem in this.chkListItems.CheckedItems)
            {
                data[1].Add(new ReportItem(checkedItem.ToString(), fontSizeEnum.small10, 1));
            }

            double SumProduct = 0;

            SearchFilter filter = new SearchFilter()
            {
                Sort1 = this.SelectedSort1.DBName,
                SortAsc1 = this.Asc1,
                Sort2 = this.SelectedSort2.DBName,
                SortAsc2 = this.Asc2,
                DateFrom = this.faDateFrom.Value,
                DateTo = this.faDateTo.Value,
                ProductID = (this.cmbProduct.SelectedIndex >= 0 ? _lstProduct[cmbProduct.SelectedIndex].ID : (int?)null)
            };

            List<Performance> performances = Performance.GetProductsPerformance(filter);
            
            int i = 0;
            foreach (Performance p in performances)
            {
                i++;
                // These five cells must follow the product checked list's item order, because
                // row[j] is paired with checked list item j below.
                string[] row =
                {
                    i.ToString(),
                    p.ProductInfo.ID.ToString(),
                    p.ProductInfo.Name,
                    p.ProductInfo.UnitInfo.Name,
                    Utils.ToNumberString(p.SumPrice, true)
                };

                data.Add(new List<ReportItem>());
                int Last = 0;
                string[] DataX = new string[HeadersExcel.Count];
                // Checked cells go both into the HTML row data[i + 1] and, packed from the left,
                // into DataX for DataExcel.
                for (int j = 0; j < this.chkListItems.Items.Count; j++)
                {
                    if (this.chkListItems.GetItemChecked(j))
                    {
                        data[i + 1].Add(new ReportItem(row[j], fontSizeEnum.small9, 1));
                        DataX[Last] = row[j];
                        Last++;    
                    }
                }
                this.DataExcel.Add(DataX);
                SumProduct += p.SumPrice;
            }
            // As in the game report, a total row needs the last checked list item checked and more
            // than one record.
            if (this.chkListItems.GetItemChecked(this.chkListItems.Items.Count - 1) && i > 1) // نمایش جمع کل کالاها
            {
                data.Add(new List<ReportItem>());
                data[data.Count - 1].Add(new ReportItem("جمع کل", fontSizeEnum.small10, HeadersExcel.Count - 1));
                data[data.Count - 1].Add(new ReportItem(Utils.ToNumberString(SumProduct, true), fontSizeEnum.small10, 1));
            }
            this.webBrowser1.DocumentText = Report.PerformanceReport.ToHTML(data, this.Paper);
        }

        string GetServiceTitle()
        {
            string title = "";
            if (this.cmbService.SelectedIndex > -1)
            {
                title += SepratorTitle + "  " + this.cmbService.SelectedItem.ToString();
            }
            string title2 = "گزارش فروش به تفکیک خدمت " + title;
            if (this.faDateFrom.Value.HasValue)
            {
                title2 += SepratorTitle + SepratorTitle + "از تاریخ : " + PersianCalendar.GetString(PersianCalendar.FromDateTime(this.faDateFrom.Value.Value));
            }
            if (this.faDateTo.Value.HasValue)
            {
                title2 += SepratorTitle + SepratorTitle + "تا تاریخ : " + PersianCalendar.GetString(PersianCalendar.FromDateTime(this.faDateTo.Value.Value));
            }
            return title2;
        }

        /// <summary>
        /// Same layout as the game report, with service columns: index, ID, name and sum of price.
        /// </summary>
        void ServiceReports()
        {
            // Nothing is built when BeginReport returns false; after that, the service report
            // follows the same steps as the other two with its own title and filter.
            if (!BeginReport())
                return;
            List<List<ReportItem>> data = new List<List<ReportItem>>() { new List<ReportItem>() };
            data[0].Add(new ReportItem(this.GetServiceTitle(), fontSizeEnum.small12, this.chkListItems.CheckedItems.Count));
            data.Add(new List<ReportItem>());

            foreach (object checkedItem in this.chkListItems.CheckedItems)
            {
                data[1].Add(new ReportItem(checkedItem.ToString(), fontSizeEnum.small10, 1));
            }

            double SumService = 0;

            SearchFilter filter = new SearchFilter()
            {
                Sort1 = this.SelectedSort1.DBName,
                SortAsc1 = this.Asc1,
                Sort2 = this.SelectedSort2.DBName,
                SortAsc2 = this.Asc2,
                DateFrom = this.faDateFrom.Value,
                DateTo = this.faDateTo.Value,
                ServiceID = (this.cmbService.SelectedIndex >= 0 ? _lstService[cmbService.SelectedIndex].ID : (int?)null)
            };

            List<Performance> performances = Performance.GetServicePerformance(filter);

            int i = 0;

            foreach (Performance p in performances)
            {
                i++;
                // The four service cells must match the order of the service checked list, since
                // row[j] pairs with checked list item j.
                string[] row = { 
                    i.ToString(),
                    p.ServiceInfo.ID.ToString(),
                    p.ServiceInfo.Name,
                    Utils.ToNumberString(p.SumPrice, true)};

                data.Add(new List<ReportItem>());
                int Last = 0;
                string[] DataX = new string[HeadersExcel.Count];
                for (int j = 0; j < this.chkListItems.Items.Count; j++)
                {
                    if (this.chkListItems.GetItemChecked(j))
                    {
                        data[i + 1].Add(new ReportItem(row[j], fontSizeEnum.small9, 1));
                        DataX[Last] = row[j];
                        Last++;     
                    }
                }
                this.DataExcel.Add(DataX);
                SumService += p.SumPrice;
            }
            // The label cell spans HeadersExcel.Count - 1 cells so that the service sum lines up
            // under the last column.
            if (this.chkListItems.GetItemChecked(this.chkListItems.Items.Count - 1) && i > 1) // نمایش جمع کل خدمات
            {
                data.Add(new List<ReportItem>());
                data[data.Count - 1].Add(new ReportItem("جمع کل", fontSizeEnum.small10, HeadersExcel.Count-1));
                data[data.Count - 1].Add(new ReportItem(Utils.ToNumberString(SumService, true), fontSizeEnum.small10, 1));
            }

            this.webBrowser1.DocumentText = Report.PerformanceReport.ToHTML(data, this.Paper);
        }

        #region InitializeComponent
		/// <summary>
		/// Builds the toolbar, a type label and combo followed by the game, product and service
		/// label and combo pairs, inside the inherited panel1. It adjusts the layout of the
		/// inherited controls and attaches the Load handler. All filter pairs start visible until
		/// the type handler hides the ones not in use.
		/// </summary>
		private void InitializeComponent()
		{
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorReportForm));
        	this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        	this.TypeLabel = new System.Windows.Forms.ToolStripLabel();
        	this.cmbType = new System.Windows.Forms.ToolStripComboBox();
        	this.GameLabel = new System.Windows.Forms.ToolStripLabel();
        	this.cmbGame = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
        	this.ProductLabel = new System.Windows.Forms.ToolStripLabel();
        	this.cmbProduct = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
        	this.ServiceLabel = new System.Windows.Forms.ToolStripLabel();
        	this.cmbService = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
        	this.splitContainer1.Panel1.SuspendLayout();
        	this.splitContainer1.Panel2.SuspendLayout();
        	this.splitContainer1.SuspendLayout();
        	this.groupOperations.SuspendLayout();
        	this.panel1.SuspendLayout();
        	this.toolStrip1.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// chkListItems
        	// 
        	this.chkListItems.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
        	this.chkListItems.Size = new System.Drawing.Size(220, 260);
        	// 
        	// splitContainer1
        	// 
        	this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        	this.splitContainer1.Size = new System.Drawing.Size(1108, 547);
        	this.splitContainer1.SplitterWidth = 6;
        	// 
        	// groupOperations
        	// 
        	this.groupOperations.Margin = new System.Windows.Forms.Padding(2);
        	this.groupOperations.Padding = new System.Windows.Forms.Padding(2);
        	// 
        	// chkListOperations
        	// 
        	this.chkListOperations.Location = new System.Drawing.Point(2, 16);
        	this.chkListOperations.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        	this.chkListOperations.Size = new System.Drawing.Size(216, 68);
        	// 
        	// panel1
        	// 
        	this.panel1.Controls.Add(this.toolStrip1);
        	this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        	this.panel1.Size = new System.Drawing.Size(882, 25);
        	// 
        	// toolStrip1
        	// 
        	this.toolStrip1.CanOverflow = false;
        	this.toolStrip1.Font = new System.Drawing.Font("B Nazanin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
        	this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.TypeLabel,
			this.cmbType,
			this.GameLabel,
			this.cmbGame,
			this.ProductLabel,
			this.cmbProduct,
			this.ServiceLabel,
			this.cmbService});
        	this.toolStrip1.Location = new System.Drawing.Point(0, 0);
        	this.toolStrip1.Name = "toolStrip1";
        	this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
        	this.toolStrip1.Size = new System.Drawing.Size(882, 25);
        	this.toolStrip1.TabIndex = 0;
        	// 
        	// TypeLabel
        	// 
        	this.TypeLabel.Name = "TypeLabel";
        	this.TypeLabel.Size = new System.Drawing.Size(63, 22);
        	this.TypeLabel.Text = "نوع گزارش :";
        	// 
        	// cmbType
        	// 
        	this.cmbType.DropDownHeight = 120;
        	this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cmbType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        	this.cmbType.Font = new System.Drawing.Font("B Nazanin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbType.IntegralHeight = false;
        	this.cmbType.Name = "cmbType";
        	this.cmbType.Size = new System.Drawing.Size(150, 25);
        	// 
        	// GameLabel
        	// 
        	this.GameLabel.Name = "GameLabel";
        	this.GameLabel.Size = new System.Drawing.Size(63, 22);
        	this.GameLabel.Text = "بازی :";
        	// 
        	// cmbGame
        	// 
        	this.cmbGame.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        	this.cmbGame.Font = new System.Drawing.Font("B Nazanin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbGame.HighlightMatches = false;
        	this.cmbGame.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
        	this.cmbGame.Name = "cmbGame";
        	this.cmbGame.Size = new System.Drawing.Size(130, 25);
        	// 
        	// ProductLabel
        	// 
        	this.ProductLabel.Name = "ProductLabel";
        	this.ProductLabel.Size = new System.Drawing.Size(28, 22);
        	this.ProductLabel.Text = "کالا :";
        	// 
        	// cmbProduct
        	// 
        	this.cmbProduct.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        	this.cmbProduct.Font = new System.Drawing.Font("B Nazanin", 9F);
        	this.cmbProduct.HighlightMatches = false;
        	this.cmbProduct.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
        	this.cmbProduct.Name = "cmbProduct";
        	this.cmbProduct.Size = new System.Drawing.Size(170, 25);
        	// 
        	// ServiceLabel
        	// 
        	this.ServiceLabel.Font = new System.Drawing.Font("B Nazanin", 9F);
        	this.ServiceLabel.Name = "ServiceLabel";
        	this.ServiceLabel.Size = new System.Drawing.Size(46, 22);
        	this.ServiceLabel.Text = "خدمت :";
        	// 
        	// cmbService
        	// 
        	this.cmbService.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        	this.cmbService.Font = new System.Drawing.Font("B Nazanin", 9F);
        	this.cmbService.HighlightMatches = false;
        	this.cmbService.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
        	this.cmbService.Name = "cmbService";
        	this.cmbService.Size = new System.Drawing.Size(170, 25);
        	// 
        	// PerformanceReportForm
        	// 
        	this.ActivateEnable = true;
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(1108, 547);
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        	this.Name = "PerformanceReportForm";
        	this.Text = "گزارش های فروش";
        	this.Load += new System.EventHandler(this.FactorReportForm_Load);
        	this.splitContainer1.Panel1.ResumeLayout(false);
        	this.splitContainer1.Panel1.PerformLayout();
        	this.splitContainer1.Panel2.ResumeLayout(false);
        	this.splitContainer1.Panel2.PerformLayout();
        	this.splitContainer1.ResumeLayout(false);
        	this.groupOperations.ResumeLayout(false);
        	this.panel1.ResumeLayout(false);
        	this.panel1.PerformLayout();
        	this.toolStrip1.ResumeLayout(false);
        	this.toolStrip1.PerformLayout();
        	this.ResumeLayout(false);
		}
		#endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The components container is disposed only when disposing is true and it was created; the
        /// base class always gets the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
