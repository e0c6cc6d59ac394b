/*
 * Builds four invoice-based reports (all invoices, game rows, product sales, service sales) and
 * shows them as HTML in webBrowser1, adding the same rows to DataExcel. On load, the report-kind
 * combo is filled and set to its first entry. That fires the change handler, which shows the
 * filters for that report and fills the column checklist. FillFilters loads the lookup lists whose
 * positions turn combo indexes into record IDs. The report button then picks a builder. Each
 * builder turns the on-screen filters into a SearchFilter, fetches the rows, writes only the
 * checked columns and can add a total row.
 */
using System;
using System.Collections.Generic;
using EasyGameClub.Classes;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    public partial class FactorReportForm : ReportForm
    {
        #region Variable
        /// <summary>
        /// Each report reads these lists with the matching combo's SelectedIndex, so an item's
        /// position here must match its position in the combo.
        /// </summary>
        private List<Person> listPersons;
        private List<Bank> listBanks;
        private List<Game> listGames;
        private List<Product> listProducts;
        private List<ServiceGame> listServices;
        #endregion

        #region Constructor and Event
        public FactorReportForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the controls the base form works with already
            // exist when Init receives this form.
            Init(this);
        }

        private void ReportForm_Load(object sender, EventArgs e)
        {
            // Gives the factor-type combo a valid index before any report runs. Report_Factors
            // uses this index directly into a five-element array, so an index of -1 would throw.
            cmbFactorType.SelectedIndex = 0;
            // The handler is attached before the items are added and the index is set. Setting
            // SelectedIndex to 0 on the next line therefore raises it once, which builds the first
            // report's column list and filter visibility.
            cmbReports.SelectedIndexChanged += cmbView_SelectedIndexChanged;
            // The order of these entries fixes the index values that btnReport_Click and
            // cmbView_SelectedIndexChanged switch on. Reordering them means changing both
            // switches.
            cmbReports.Items.AddRange(new object[] { Lang.نمایش_فاکتور, Lang.فاکتور_بازی, Lang.فاکتور_فروش, Lang.فاکتور_خدمات });
            cmbReports.SelectedIndex = 0;
        }
        #endregion

        #region Method
        protected override void FillFilters()
        {
            listPersons = Person.GetList();
            // Each list is kept in a field before it fills its combo, because the report builders
            // later map a combo's SelectedIndex back into the same list to get the ID.
            Extensions.FillByPerson(ref cmbPerson, listPersons);

            listBanks = Bank.GetList();
            Extensions.FillCompletionList(listBanks, ref cmbBank);

            listGames = Game.GetList();
            Extensions.FillCompletionList(listGames, ref cmbGame);

            listProducts = Product.GetList();
            Extensions.FillCompletionList(listProducts, ref cmbProduct);

            listServices = ServiceGame.GetList();
            Extensions.FillCompletionList(listServices, ref cmbService);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            // Dispatches on the report combo's index in the order the items were added in
            // ReportForm_Load. Any index outside 0 to 3 builds no report.
            switch (cmbReports.SelectedIndex)
            {
                case 0:
                    Report_Factors();
                    break;
                case 1:
                    Report_FactorGames();
                    break;
                case 2:
                    Report_FactorProducts();
                    break;
                case 3:
                    Report_FactorServices();
                    break;
            }
        }

        private void cmbView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides every report-specific filter first, so only the ones the chosen case turns
            // back on stay visible. The person filter is never hidden. A hidden combo keeps its
            // selection, but only its own report reads it.
            lblBank.Visible = cmbBank.Visible = false;
            lblFactorType.Visible = cmbFactorType.Visible = false;
            lblGame.Visible = cmbGame.Visible = false;
            lblProduct.Visible = cmbProduct.Visible = false;
            lblService.Visible = cmbService.Visible = false;

            switch (cmbReports.SelectedIndex)
            {
                case 0:
                    lblBank.Visible = cmbBank.Visible = true;
                    lblFactorType.Visible = cmbFactorType.Visible = true;
                    // Only the invoice report offers the bank and factor-type filters, which are
                    // the only ones Report_Factors reads besides person and dates.
                    FillCheckedList(Lang.فاکتور, Factor.SortItems, 4, false, 1);
                    break;
                case 1:
                    FillCheckedList(Lang.فاکتور_بازی, FactorGame.SortItems, 4, false, 1);
                    // Relabels checklist positions 10 and 12. In Report_FactorGames' data array
                    // these hold the formatted start time and end time, which follow the start and
                    // end dates at 9 and 11.
                    chkListItems.Items[10] = Lang.زمان;
                    chkListItems.Items[12] = Lang.زمان;
                    lblGame.Visible = cmbGame.Visible = true;
                    break;
                case 2:
                    FillCheckedList(Lang.فاکتور_فروش, FactorProduct.SortItems, 4, false, 1);
                    lblProduct.Visible = cmbProduct.Visible = true;
                    break;
                case 3:
                    FillCheckedList(Lang.فاکتور_خدمات, FactorService.SortItems, 4, false, 1);
                    lblService.Visible = cmbService.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// The title always starts with the invoice-sales caption. The person name is added only
        /// when a person is selected, then the from and to dates as long Persian dates, each only
        /// when set.
        /// </summary>
        private string GetSearchTitle()
        {
            string person = "";
            if (cmbPerson.SelectedIndex > -1)
            {
                person = Lang.شخص + cmbPerson.SelectedItem?.ToString();
            }
            var title = Lang.فاکتور_فروش + person;
            if (faDateFrom.Value.HasValue)
            {
                title += Lang.از + faDateFrom.Value.Value.ToPersian().ToLongDate();
            }
            if (faDateTo.Value.HasValue)
            {
                title += Lang.تا + faDateTo.Value.Value.ToPersian().ToLongDate();
            }

            return title;
        }

        private void Report_Factors()
        {
            // BeginReport decides whether a report may be built. When it returns false, nothing
            // below runs and the browser keeps its current content.
            if (!BeginReport())
            {
                return;
            }
            // info[0] holds the title, spanning as many columns as are checked. info[1] holds one
            // header per checked column. Because of these two rows, data row n lands at info[n +
            // 1].
            List<List<LineItem>> info = new List<List<LineItem>> { new List<LineItem>() };
            info[0].Add(new LineItem(GetSearchTitle(), ReportCssClass.subTitle, chkListItems.CheckedItems.Count));

            info.Add(new List<LineItem>());
            foreach (object item in chkListItems.CheckedItems)
            {
                info[1].Add(new LineItem(item.ToString(), ReportCssClass.rowHeader));
            }

            // Slot 0 holds the total label. Slots 1 to 4 will hold the sum-price, discount, tax
            // and price totals, each left empty unless its column is checked.
            var SumDetail = new[] { Lang.جمع_کل, "", "", "", "" };

            SearchFilter sf = new SearchFilter
            {
                Sort1 = SelectedSort1.DBName,
                SortAsc1 = Asc1,
                Sort2 = SelectedSort2.DBName,
                SortAsc2 = Asc2,
                DateFrom = faDateFrom.Value,
                DateTo = faDateTo.Value,
                PersonID = cmbPerson.SelectedIndex < 0 ? (int?)null : listPersons[cmbPerson.SelectedIndex].ID,
                BankID = cmbBank.SelectedIndex < 0 ? (int?)null : listBanks[cmbBank.SelectedIndex].ID,
                // All, short and long credit, cash, card: as the bill list's all, credit, cash, card.
                ReceiveType = new[] { 0, 4, 4, 1, 2 }[cmbFactorType.SelectedIndex],
                FactorType = FactorType.Factor
            };
            // For the factor-type combo, index 3 gives ReceiveType 1, and indexes 1 and 2 both
            // give 4.
            var list = Factor.GetList(sf);
            double the_sumPrice = 0, the_Discount = 0, the_Tax = 0, the_Price = 0;
            int row = 0;
            foreach (var item in list)
            {
                row++;
                // These 13 values are in checklist order. Cell i is shown only when checklist item
                // i is checked, so the checklist built for this report must line up with this
                // array and must not be longer.
                var data = new[] { row.ToString(), item.RegTime.TimeShort(), item.ID.ToString(), item.Number, item.PersonInfo.Name, item.Date.ToPersian(), item.PayType.ReceiveType(), item.BankInfo.Name, item.Desc, item.SumPrice.ToNumberString(true), item.Discount.ToNumberString(true), item.Tax.ToNumberString(true), item.Price.ToNumberString(true) };

                info.Add(new List<LineItem>());
                int excelColumn = 0;
                // Sized by HeadersExcel.Count, but filled from the left with checked cells only.
                // Any slots past the last checked column stay null.
                string[] dataExcel = new string[HeadersExcel.Count];
                for (int i = 0; i < chkListItems.Items.Count; i++)
                {
                    if (chkListItems.GetItemChecked(i))
                    {
                        // row is already incremented, so the first record goes to info[2], right
                        // after the title and header rows.
                        info[row + 1].Add(new LineItem(data[i], ReportCssClass.tdText, 1));
                        dataExcel[excelColumn++] = data[i];
                    }
                }
                DataExcel.Add(dataExcel);

                the_sumPrice += item.SumPrice;
                the_Discount += item.Discount;
                the_Tax += item.Tax;
                the_Price += item.Price;
            }

            var checkedTotals = 0;
            // The last four checklist items are taken to be sum price, discount, tax and price,
            // matching data[9] to data[12]. Each checked one fills its total slot and is counted.
            if (chkListItems.GetItemChecked(chkListItems.Items.Count - 4))
            {
                SumDetail[1] = the_sumPrice.ToNumberString(true);
                checkedTotals++;
            }
            if (chkListItems.GetItemChecked(chkListItems.Items.Count - 3))
            {
                SumDetail[2] = the_Discount.ToNumberString(true);
                checkedTotals++;
            }
            if (chkListItems.GetItemChecked(chkListItems.Items.Count - 2))
            {
                SumDetail[3] = the_Tax.ToNumberString(true);
                checkedTotals++;
            }
            if (chkListItems.GetItemChecked(chkListItems.Items.Count - 1))
            {
                SumDetail[4] = the_Price.ToNumberString(true);
                checkedTotals++;
            }
            // No total row is added when no total column is checked, when Count is 1 or less, or
            // when there is at most one data row, since a single row is its own total.
            if (checkedTotals == 0 || Count <= 1 || row <= 1)
            {
                SumDetail = null;
            }
            else
            {
                info.Add(new List<LineItem>());
                // The label cell spans the columns that are not totals. With Count 6 and two
                // totals checked, it spans 4 and the row ends with the two total cells. When every
                // column is a total, the label is left out.
                if (Count - checkedTotals > 0)
                {
                    // info[row + 2] is the list just added, one past the last data row at info[row
                    // + 1].
                    info[row + 2].Add(new LineItem(SumDetail[0], ReportCssClass.rowHeader, Count - checkedTotals));
                }

                for (int i = 1; i < SumDetail.Length; i++)
                {
                    // Empty slots belong to unchecked total columns and are skipped, so the total
                    // row has no cell for them.
                    if (SumDetail[i] != "")
                    {
                        info[row + 2].Add(new LineItem(SumDetail[i], ReportCssClass.rowHeader));
                    }
                }
            }

            webBrowser1.DocumentText = HtmlReport.GetHtml(info, Paper);
        }

        /// <summary>
        /// Same as GetSearchTitle, but with the general report caption and an optional game part
        /// after the person part.
        /// </summary>
        private string GetSearchTitleGame()
        {
            string person = "";
            if (cmbPerson.SelectedIndex > -1)
            {
                person = Lang.شخص + cmbPerson.SelectedItem?.ToString();
            }
            string game = "";
            if (cmbGame.SelectedIndex > -1)
            {
                game = Lang.بازی + cmbGame.SelectedItem?.ToString();
            }
            var title = Lang.گزارش + person + game;
            if (faDateFrom.Value.HasValue)
            {
                title += Lang.از + faDateFrom.Value.Value.ToPersian().ToLongDate();
            }
            if (faDateTo.Value.HasValue)
            {
                title += Lang.تا + faDateTo.Value.Value.ToPersian().ToLongDate();
            }

            return title;
        }

        private void Report_FactorGames()
        {
            if (!BeginReport())
            {
                return;
            }
            List<List<LineItem>> info = new List<List<LineItem>> { new List<LineItem>() };
            info[0].Add(new LineItem(GetSearchTitleGame(), ReportCssClass.subTitle, chkListItems.CheckedItems.Count));

            info.Add(new List<LineItem>());
            foreach (object item in chkListItems.CheckedItems)
            {
                info[1].Add(new LineItem(item.ToString(), ReportCssClass.rowHeader));
            }

            var the_Price = (double)0;

            SearchFilter sf = new SearchFilter
            {
                Sort1 = SelectedSort1.DBName,
                SortAsc1 = Asc1,
                Sort2 = SelectedSort2.DBName,
                SortAsc2 = Asc2,
                DateFrom = faDateFrom.Value,
                DateTo = faDateTo.Value,
                PersonID = cmbPerson.SelectedIndex < 0 ? (int?)null : listPersons[cmbPerson.SelectedIndex].ID,
                GameID = cmbGame.SelectedIndex < 0 ? (int?)null : listGames[cmbGame.SelectedIndex].ID,
                FactorType = FactorType.Game
            };
            var list = FactorGame.GetList(sf);
            int row = 0;
            foreach (var item in list)
            {
                row++;
                // These 16 values are in checklist order. A missing end date or end time becomes
                // an empty cell instead of being formatted. Time is cast to int before
                // Zaman.GetTime formats it.
                var data = new[] { row.ToString(), item.RegTime.TimeShort(), item.ID.ToString(), item.FactorInfo.Number, item.PersonInfo.Name, item.FactorInfo.Date.ToPersian(), item.GameInfo.GameName, item.GameInfo.Name, item.PlayerCount.ToString(), item.StartDate.ToPersian(), Zaman.GetTime(item.StartTime), item.EndDate == null ? "" : item.EndDate.Value.ToPersian(), item.EndTime == null ? "" : Zaman.GetTime(item.EndTime.Value), Zaman.GetTime((int)item.Time), item.Count.ToString(), item.Price.ToNumberString(true) };

                info.Add(new List<LineItem>());
                int excelColumn = 0;
                string[] dataExcel = new string[HeadersExcel.Count];

                for (int i = 0; i < chkListItems.Items.Count; i++)
                {
                    if (chkListItems.GetItemChecked(i))
                    {
                        info[row + 1].Add(new LineItem(data[i], ReportCssClass.tdText, 1));
                        dataExcel[excelColumn++] = data[i];
                    }
                }
                DataExcel.Add(dataExcel);

                // Only the price is summed, because the price column is the only one that gets a
                // total in this report.
                the_Price += item.Price;
            }

            // A total row is added only when the last checklist item, the price, is checked and
            // there are at least two rows. The label spans HeadersExcel.Count - 1 columns, and the
            // sum fills the last cell.
            if (chkListItems.GetItemChecked(chkListItems.Items.Count - 1) && row > 1)
            {
                info.Add(new List<LineItem>());
                info[info.Count - 1].Add(new LineItem(Lang.جمع_کل, ReportCssClass.rowHeader, HeadersExcel.Count - 1));
                info[info.Count - 1].Add(new LineItem(the_Price.ToNumberString(true), ReportCssClass.rowHeader));
            }

            webBrowser1.DocumentText = HtmlReport.GetHtml(info, Paper);
        }

        /// <summary>
        /// Builds the sales title from the sales caption, an optional person, an optional product
        /// and the optional date range, in that order.
        /// </summary>
        private string GetSearchTitleProduct()
        {
            string person = "";
            if (cmbPerson.SelectedIndex > -1)
            {
                person = Lang.شخص + cmbPerson.SelectedItem?.ToString();
            }
            string product = "";
            if (cmbProduct.SelectedIndex > -1)
            {
                product = Lang.محصول + cmbProduct.SelectedItem?.ToString();
            }
            var title = Lang.گزارش_فروش + person + product;
            if (faDateFrom.Value.HasValue)
            {
                title += Lang.از + faDateFrom.Value.Value.ToPersian().ToLongDate();
            }
            if (faDateTo.Value.HasValue)
            {
                title += Lang.تا + faDateTo.Value.Value.ToPersian().ToLongDate();
            }

            return title;
        }

        private void Report_FactorProducts()
        {
            if (!BeginReport())
            {
                return;
            }
            List<List<LineItem>> info = new List<List<LineItem>> { new List<LineItem>() };
            info[0].Add(new LineItem(GetSearchTitleProduct(), ReportCssClass.subTitle, chkListItems.CheckedItems.Count));

            info.Add(new List<LineItem>());
            foreach (object item in chkListItems.CheckedItems)
            {
                info[1].Add(new LineItem(item.ToString(), ReportCssClass.rowHeader));
            }

            var the_Price = (double)0;

            SearchFilter sf = new SearchFilter
            {
                Sort1 = SelectedSort1.FaName,
                SortAsc1 = Asc1,
                Sort2 = SelectedSort2.FaName,
                SortAsc2 = Asc2,
                DateFrom = faDateFrom.Value,
                DateTo = faDateTo.Value,
                PersonID = cmbPerson.SelectedIndex < 0 ? (int?)null : listPersons[cmbPerson.SelectedIndex].ID,
                ProductID = cmbProduct.SelectedIndex < 0 ? (int?)null : listProducts[cmbProduct.SelectedIndex].ID,
                FactorType = FactorType.Product
            };
            var list = FactorProduct.GetList(sf);
            int row = 0;
            foreach (var item in list)
            {
                row++;
                // The ID and number columns come from the parent invoice, not from the line
                // itself. The line total is UnitPrice times Count, so a unit price of 2500 with a
                // count of 3 shows 7500.
                var data = new[] { row.ToString(), item.RegTime.TimeShort(), item.FactorInfo.ID.ToString(), item.FactorInfo.Number, item.FactorInfo.PersonInfo.Name, item.FactorInfo.Date.ToPersian(), item.ProductInfo.Name, item.UnitPrice.ToNumberString(true), item.Count.ToNumberString(), (item.UnitPrice * item.Count).ToNumberString(true) };

                info.Add(new List<LineItem>());
                int excelColumn = 0;
                string[] dataExcel = new string[HeadersExcel.Count];

                for (int i = 0; i < chkListItems.Items.Count; i++)
                {
                    if (chkListItems.GetItemChecked(i))
                    {
                        info[row + 1].Add(new LineItem(data[i], ReportCssClass.tdText, 1));
                        dataExcel[excelColumn++] = data[i];
                    }
                }
                DataExcel.Add(dataExcel);

                // Adds the same product that the row's last cell shows, so the grand total equals
                // the sum of the displayed line totals.
                the_Price += item.UnitPrice * item.Count;
            }

            // As in the game report, the total needs the last checklist column checked and at
            // least two rows, and it fills the final cell after a label spanning the rest.
            if (chkListItems.GetItemChecked(chkListItems.Items.Count - 1) && row > 1)
            {
                info.Add(new List<LineItem>());
                info[info.Count - 1].Add(new LineItem(Lang.جمع_کل, ReportCssClass.rowHeader, HeadersExcel.Count - 1));
                info[info.Count - 1].Add(new LineItem(the_Price.ToNumberString(true), ReportCssClass.rowHeader));
            }

            webBrowser1.DocumentText = HtmlReport.GetHtml(info, Paper);
        }

        /// <summary>
        /// Builds the service-sales title from its caption, an optional person, an optional service
        /// and the optional date range.
        /// </summary>
        private string GetSearchTitleService()
        {
            string person = "";
            if (cmbPerson.SelectedIndex > -1)
            {
                person = Lang.شخص + cmbPerson.SelectedItem?.ToString();
            }
            string service = "";
            if (cmbService.SelectedIndex > -1)
            {
                service = Lang.خدمات + cmbService.SelectedItem?.ToString();
            }
            var title = Lang.گزارش_فروش_خدمات + person + service;
            if (faDateFrom.Value.HasValue)
            {
                title += Lang.از + faDateFrom.Value.Value.ToPersian().ToLongDate();
            }
            if (faDateTo.Value.HasValue)
            {
                title += Lang.تا + faDateTo.Value.Value.ToPersian().ToLongDate();
            }

            return title;
        }

        private void Report_FactorServices()
        {
            if (!BeginReport())
            {
                return;
            }
            List<List<LineItem>> info = new List<List<LineItem>> { new List<LineItem>() };
            info[0].Add(new LineItem(GetSearchTitleService(), ReportCssClass.subTitle, chkListItems.CheckedItems.Count));

            info.Add(new List<LineItem>());
            foreach (object item in chkListItems.CheckedItems)
            {
                info[1].Add(new LineItem(item.ToString(), ReportCssClass.rowHeader));
            }

            var the_Price = (double)0;

            SearchFilter sf = new SearchFilter
            {
                Sort1 = SelectedSort1.DBName,
                SortAsc1 = Asc1,
                Sort2 = SelectedSort2.DBName,
                SortAsc2 = Asc2,
                DateFrom = faDateFrom.Value,
                DateTo = faDateTo.Value,
                PersonID = cmbPerson.SelectedIndex < 0 ? (int?)null : listPersons[cmbPerson.SelectedIndex].ID,
                ServiceID = cmbService.SelectedIndex < 0 ? (int?)null : listServices[cmbService.SelectedIndex].ID,
                FactorType = FactorType.Service
            };
            var list = FactorService.GetList(sf);
            int row = 0;
            foreach (var item in list)
            {
                row++;
                // Same layout as the product report, with the service name in place of the product
                // name. The last cell is UnitPrice times Count.
                var data = new[] { row.ToString(), item.RegTime.TimeShort(), item.FactorInfo.ID.ToString(), item.FactorInfo.Number, item.FactorInfo.PersonInfo.Name, item.FactorInfo.Date.ToPersian(), item.ServiceInfo.Name, item.UnitPrice.ToNumberString(true), item.Count.ToNumberString(), (item.UnitPrice * item.Count).ToNumberString(true) };

                info.Add(new List<LineItem>());
                int excelColumn = 0;
                string[] dataExcel = new string[HeadersExcel.Count];

                for (int i = 0; i < chkListItems.Items.Count; i++)
                {
                    if (chkListItems.GetItemChecked(i))
                    {
                        info[row + 1].Add(new LineItem(data[i], ReportCssClass.tdText, 1));
                        dataExcel[excelColumn++] = data[i];
                    }
                }
                DataExcel.Add(dataExcel);

                the_Price += item.UnitPrice * item.Count;
            }

            // The total row follows the same rule as the other line reports: the last column is
            // checked and there are at least two data rows.
            if (chkListItems.GetItemChecked(chkListItems.Items.Count - 1) && row > 1)
            {
                info.Add(new List<LineItem>());
                info[info.Count - 1].Add(new LineItem(Lang.جمع_کل, ReportCssClass.rowHeader, HeadersExcel.Count - 1));
                info[info.Count - 1].Add(new LineItem(the_Price.ToNumberString(true), ReportCssClass.rowHeader));
            }

            // Replaces the whole browser document with the HTML built from info. The paper setting
            // comes from Paper.
            webBrowser1.DocumentText = HtmlReport.GetHtml(info, Paper);
        }
        #endregion
    }
}
