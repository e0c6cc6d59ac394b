/*
 * Shows one stored bill as an HTML page in a browser control and lets the user print it, preview
 * it, set up the page or export it to PDF. GetData loads the bill and passes a shared list of rows
 * through the builder methods in a fixed order: heading, games, products, services and then the
 * money block. Each row holds cells whose widths are column spans, and most rows span ten units.
 * PageGenerator.GetAnnounceHtml turns the finished list into the page. Which parts and columns
 * appear depends on the display settings, where the value 2 turns a part on, and on the paper
 * kind; the first render happens when Load selects a paper-box entry.
 */
namespace EasyGameClub.Management {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ValdaLor.Classes;
	using ValdaLor.Code;
	using ValdaLor.Controls;
	using ValdaLor.Forms;
	using EasyGameClub.Classes;
	using EasyGameClub.Kernel;
	using EasyGameClub.Management.Control;

	/// <summary>
	/// The bill key and paper kind come only through the constructor, and every later render reads
	/// FactorID and the current paper field.
	/// </summary>
	public class FactorPrintForm : LocalForm {

		/// <summary>
		/// Key of the bill. GetData loads the bill by it, and games, products and services each
		/// load their own lines by it.
		/// </summary>
		int FactorID;

		/// <summary>
		/// Paper kind used by the current render. It starts from the constructor, and later only
		/// the paper box handler changes it, setting A4 or A5.
		/// </summary>
		PrintTypes paper;

		private IContainer components;
		private ToolStripButton btPrintPreview;
		private WebBrowser webBrowser;
		private ToolStripButton btPrint;
		private ToolStripButton btPageSetup;
		private ToolStrip toolStrip;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripComboBox cbPaper;
		private ToolStripButton btPdf;

		public FactorPrintForm(int id, PrintTypes paper) {
			InitializeComponent();
			FactorID = id;
			this.paper = paper;
			// A thermal page gets a narrow window and no visible paper box. Load still sets the
			// box's index, and that index change leaves a thermal paper as it is.
			if (this.paper == PrintTypes.Thermal) {
				Size = new Size(430, 600);
				cbPaper.Visible = false;
				btPdf.Text = BaseLang.Export + " " + "Pdf";
			}
		}

		/// <summary>
		/// Setting SelectedIndex moves it off -1, so the change handler runs and draws the first
		/// page. A5 selects entry 1; every other paper selects entry 0.
		/// </summary>
		private void FactorPrintForm_Load(object sender, EventArgs e) {
			cbPaper.SelectedIndex = this.paper == PrintTypes.A5 ? 1 : 0;
			// The browser fills the form and receives the keys, so Escape is caught on the browser
			// to close the form.
			webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(Esc);
		}

		void Esc(object sender, PreviewKeyDownEventArgs e) {
			if (e.KeyCode == Keys.Escape) {
				Close();
			}
		}

		/// <summary>
		/// Writes the heading rows. Its first write goes into data[0], the empty row that GetData
		/// seeds. Every later row is added before it is written, so i always indexes the row being
		/// filled. Thermal puts each item on its own full-width row; other papers pair labels of
		/// span 2 with their values.
		/// </summary>
		private void Info(Factor factor, DisplayInfo di, ref List<List<DisplayData>> data, PrintTypes paper) {
			int i = 0;

			string person = PageGenerator.GetFullInfo(factor.PersonInfo.FullName, factor.PersonInfo.Tel, factor.PersonInfo.Mobile, factor.PersonInfo.Address, paper);

			// Replaces pairs of spaces in one pass, so four spaces become two, not one. The
			// changed text stays on the factor object and is what calc prints as the description.
			factor.Desc = factor.Desc.Replace(" " + " ", " ");

			data[i++].Add(new DisplayData(BaseLang.Factor, DisplayFont.Large, 10));

			if (paper == PrintTypes.Thermal) {
				if (di.FactorNumber == 2) {
					data.Add(new List<DisplayData>());
					data[i++].Add(new DisplayData(BaseLang.FactorNumber + " " + factor.Number, DisplayFont.Normal, 10));
				}

				if (di.FactorDate == 2) {
					data.Add(new List<DisplayData>());
					data[i++].Add(new DisplayData(BaseLang.Date + " " + Persian.GetDate(factor.Date), DisplayFont.Normal, 10));
				}

				data.Add(new List<DisplayData>());
				data[i++].Add(new DisplayData(BaseLang.Client + " " + person, DisplayFont.Normal, 10));
			} else {
				// Span example: with both number and date on, the row is 2+3+2+3 = 10. With only
				// one on, its value widens to 8, giving 2+8 = 10.
				if (di.FactorNumber == 2 || di.FactorDate == 2) {
					data.Add(new List<DisplayData>());
					int labelWidth = 2;
					int valueWidth = 3;
					if (di.FactorDate != 2) {
						valueWidth = 8;
					}
					if (di.FactorNumber != 2) {
						valueWidth = 8;
					}
					if (di.FactorNumber == 2) {
						data[i].Add(new DisplayData(BaseLang.FactorNumber, DisplayFont.Normal, labelWidth));
						data[i].Add(new DisplayData(factor.Number, DisplayFont.Normal, valueWidth));
					}
					if (di.FactorDate == 2) {
						data[i].Add(new DisplayData(BaseLang.Date, DisplayFont.Normal, labelWidth));
						data[i].Add(new DisplayData(Persian.GetDate(factor.Date), DisplayFont.Normal, valueWidth));
					}
					i++;
				}

				data.Add(new List<DisplayData>());
				data[i].Add(new DisplayData(BaseLang.Client, DisplayFont.Normal, 2));
				data[i++].Add(new DisplayData(person, DisplayFont.Normal, 8));
			}
		}

		/// <summary>
		/// Appends the games section, or nothing when the bill has no games. The section is a blank
		/// spacer row, a title, a header row, one row per game and an optional total. i starts at
		/// data.Count, so each new row is added first and then filled at data[i].
		/// </summary>
		private void games(DisplayInfo di, ref List<List<DisplayData>> data, PrintTypes paper) {
			int i = data.Count;
			List<FactorGame> gameList = FactorGame.GetList(FactorID);
			if (gameList.Count <= 0) {
				return;
			}

			data.Add(new List<DisplayData>());
			data[i++].Add(new DisplayData("", DisplayFont.None, 10));

			data.Add(new List<DisplayData>());
			data[i++].Add(new DisplayData(BaseLang.GameOrTask, DisplayFont.Large, 10));

			DisplayFont font;
			string[] aliases;
			if (paper == PrintTypes.Thermal) {
				font = DisplayFont.Small;
				aliases = new string[] { BaseLang.Name, BaseLang.RowTitle, BaseLang.Table, BaseLang.Count, BaseLang.Start, BaseLang.End, BaseLang.Calc, BaseLang.Price };
			} else {
				font = DisplayFont.Normal;
				aliases = new string[] { BaseLang.RowTitle, BaseLang.Name, BaseLang.Row, BaseLang.PersonCount, BaseLang.Start, BaseLang.End, BaseLang.Calc, BaseLang.Price + " (" + CurrencyLabel.Currency + ")" };
			}

			// Column spans in the order of the items below, summing to 10. Each hidden column
			// drops to 0 and its span of 1 moves to the name column, so the sum stays 10. For
			// example, hiding row and table gives {0,4,0,1,1,1,1,2}.
			int[] widths = new int[] { 1, 2, 1, 1, 1, 1, 1, 2 };
			if (di.FactorRow != 2) {
				widths[0] = 0;
				widths[1] += 1;
			}
			if (di.FactorTableNo != 2) {
				widths[2] = 0;
				widths[1] += 1;
			}
			if (di.PersonCount != 2) {
				widths[3] = 0;
				widths[1] += 1;
			}
			if (di.FactorStartTime != 2) {
				widths[4] = 0;
				widths[1] += 1;
			}
			if (di.FactorEndTime != 2) {
				widths[5] = 0;
				widths[1] += 1;
			}
			if (di.FactorDuration != 2) {
				widths[6] = 0;
				widths[1] += 1;
			}

			data.Add(new List<DisplayData>());
			// Columns with span 0 are skipped here and in the item rows, so header and items line
			// up through the same widths array.
			for (int i2 = 0; i2 < widths.Length; i2++) {
				if (widths[i2] > 0) {
					data[i].Add(new DisplayData(aliases[i2], DisplayFont.Bold, widths[i2]));
				}
			}
			i++;

			double sumPrice = 0;
			double sumTime = 0;
			double sumCount = 0;

			int index = 0;

			foreach (FactorGame fg in gameList) {
				index++;

				// One cell per column, in the same order as widths. The calc column shows a
				// duration for time-priced games, and for Number games the count followed by the
				// minute label.
				string[] items = {
					index.ToString(),
					fg.GameInfo.GameName + (di.FactorTableName == 2 ? " (" + fg.GameInfo.GameTypeInfo.Name + ")" : ""),
					fg.GameInfo.Name,
					fg.PlayerCount.ToString(),
					Zaman.GetTime(fg.StartTime),
					Zaman.GetTime(fg.EndTime.Value),
					fg.GameInfo.GameTypeInfo.ComputeType != "Number" ? Zaman.GetTime((int)fg.Time) : fg.Count.ToString() + " " + BaseLang.Min,
					Utils.ToNumberString(fg.GamePrice, true)
				};

				sumPrice += fg.GamePrice;
				// Games priced by time (every kind but "Number", as FactorGameAddForm prices them) add to
				// the time total and "Number" games to the count total.
				sumTime += fg.GameInfo.GameTypeInfo.ComputeType != "Number" ? fg.Time : 0;
				sumCount += fg.GameInfo.GameTypeInfo.ComputeType == "Number" ? fg.Count : 0;

				data.Add(new List<DisplayData>());
				for (int i2 = 0; i2 < widths.Length; i2++) {
					if (widths[i2] > 0) {
						data[i].Add(new DisplayData(items[i2], font, widths[i2]));
					}
				}
				i++;
			}

			// A total row appears only when there is more than one game and FactorEarnest is on.
			if (gameList.Count > 1 && di.FactorEarnest == 2) {
				data.Add(new List<DisplayData>());
				// Because == binds tighter than ^, this is true when exactly one total is zero.
				// Two time games give sumTime > 0 and sumCount = 0, so the total duration is shown
				// with spans 7+1+2. A mix of both kinds falls to the price-only total with spans
				// 8+2.
				if (sumTime == 0 ^ sumCount == 0 && di.FactorDuration == 2) {
					data[i].Add(new DisplayData(BaseLang.Calc + " " + BaseLang.Sum + " : ", DisplayFont.SumTitle, 7));
					if (sumTime > 0) {
						data[i].Add(new DisplayData(Zaman.GetTime((int)sumTime), DisplayFont.Bold, 1));
					} else {
						data[i].Add(new DisplayData(sumCount.ToString(), DisplayFont.Bold, 1));
					}
				} else {
					data[i].Add(new DisplayData(BaseLang.SumPrice + " : ", DisplayFont.SumTitle, 8));
				}
				data[i++].Add(new DisplayData(Utils.ToNumberString(sumPrice, true), DisplayFont.Bold, 2));
			}
		}

		/// <summary>
		/// Builds the product section the same way as games. Each line price is count times unit
		/// price, and these are summed into sumPrice.
		/// </summary>
		private void products(DisplayInfo di, ref List<List<DisplayData>> data, PrintTypes paper) {
			int i = data.Count;
			List<FactorProduct> factorProductList = FactorProduct.GetList(FactorID);
			if (factorProductList.Count <= 0) {
				return;
			}

			data.Add(new List<DisplayData>());
			data[i++].Add(new DisplayData("", DisplayFont.None, 10));

			data.Add(new List<DisplayData>());
			data[i++].Add(new DisplayData(BaseLang.ProductAndService, DisplayFont.Large, 10));

			DisplayFont font;
			string[] aliases;
			if (paper == PrintTypes.Thermal) {
				font = DisplayFont.Small;
				aliases = new string[] { BaseLang.Name, BaseLang.Product, BaseLang.Unit, BaseLang.Count, BaseLang.UnitPrice, BaseLang.Price };
			} else {
				font = DisplayFont.Normal;
				aliases = new string[] { BaseLang.Row, BaseLang.Product, BaseLang.Unit, BaseLang.Count, BaseLang.UnitPrice + " (" + CurrencyLabel.Currency + ")", BaseLang.Price + " (" + CurrencyLabel.Currency + ")" };
			}

			// Spans for row, product, unit, count, unit price and price. Each hidden column drops
			// to 0, and the product column gains 1 for each one hidden.
			int[] widths = new int[] { 1, 3, 1, 1, 2, 2 };
			if (di.FactorRow != 2) {
				widths[0] = 0;
				widths[1] += 1;
			}
			if (di.FactorUnit != 2) {
				widths[2] = 0;
				widths[1] += 1;
			}
			if (di.FactorCount != 2) {
				widths[3] = 0;
				widths[1] += 1;
			}
			if (di.FactorAmountFi != 2) {
				widths[4] = 0;
				widths[1] += 1;
			}

			data.Add(new List<DisplayData>());
			for (int i2 = 0; i2 < widths.Length; i2++) {
				if (widths[i2] > 0) {
					data[i].Add(new DisplayData(aliases[i2], DisplayFont.Bold, widths[i2]));
				}
			}
			i++;

			double sumPrice = 0;
			double sumCount = 0;
			// unit keeps the first product's unit name. singleUnit turns false once any later
			// product has a different unit name, and that turns off the count total below.
			string unit = "";
			bool singleUnit = true;

			int index = 0;

			foreach (FactorProduct fp in factorProductList) {
				index++;

				string[] items = {
					index.ToString(),
					fp.ProductInfo.Name,
					fp.ProductInfo.UnitInfo.Name,
					fp.Count.ToString(),
					Utils.ToNumberString(fp.UnitPrice, true),
					Utils.ToNumberString(fp.Count * fp.UnitPrice, true)
				};

				sumPrice += fp.Count * fp.UnitPrice;
				sumCount += fp.Count;

				if (unit == "") {
					unit = fp.ProductInfo.UnitInfo.Name;
				} else if (unit != fp.ProductInfo.UnitInfo.Name) {
					singleUnit = false;
				}

				data.Add(new List<DisplayData>());
				for (int i2 = 0; i2 < widths.Length; i2++) {
					if (widths[i2] > 0) {
						data[i].Add(new DisplayData(items[i2], font, widths[i2]));
					}
				}
				i++;
			}

			if (factorProductList.Count > 1 && di.FactorEarnest == 2) {
				data.Add(new List<DisplayData>());
				// The count total needs a single shared unit and the count column on. With unit
				// price also on, the row is 5+1+2+2; without it, 7+1+2; with no count total, 8+2.
				if (singleUnit && di.FactorCount == 2) {
					if (di.FactorAmountFi == 2) {
						data[i].Add(new DisplayData(BaseLang.Count + " " + BaseLang.Sum + " : ", DisplayFont.SumTitle, 5));
						data[i].Add(new DisplayData(sumCount.ToString(), DisplayFont.Bold, 1));
						data[i].Add(new DisplayData(BaseLang.SumPrice + " : ", DisplayFont.Bold, 2));
					} else {
						data[i].Add(new DisplayData(BaseLang.Count + " " + BaseLang.Sum + " : ", DisplayFont.SumTitle, 7));
						data[i].Add(new DisplayData(sumCount.ToString(), DisplayFont.Bold, 1));
					}
				} else {
					data[i].Add(new DisplayData(BaseLang.SumPrice + " : ", DisplayFont.SumTitle, 8));
				}
				data[i++].Add(new DisplayData(Utils.ToNumberString(sumPrice, true), DisplayFont.Bold, 2));
			}
		}

		/// <summary>
		/// Same layout as products, but the count total depends only on FactorServiceCount, with no
		/// unit check.
		/// </summary>
		private void services(DisplayInfo di, ref List<List<DisplayData>> data, PrintTypes paper) {
			int i = data.Count;
			List<FactorService> factorServiceList = FactorService.GetList(FactorID);
			if (factorServiceList.Count <= 0) {
				return;
			}

			data.Add(new List<DisplayData>());
			data[i++].Add(new DisplayData("", DisplayFont.None, 10));

			data.Add(new List<DisplayData>());
			data[i++].Add(new DisplayData(BaseLang.Service, DisplayFont.Large, 10));

			DisplayFont font;
			string[] aliases;
			if (paper == PrintTypes.Thermal) {
				font = DisplayFont.Small;
				aliases = new string[] { BaseLang.Name, BaseLang.Service, BaseLang.Count, BaseLang.UnitPrice, BaseLang.Price };
			} else {
				font = DisplayFont.Normal;
				aliases = new string[] { BaseLang.Row, BaseLang.Name, BaseLang.Count, BaseLang.UnitPrice + " (" + CurrencyLabel.Currency + ")", BaseLang.Price + " (" + CurrencyLabel.Currency + ")" };
			}

			// Spans for row, service, count, unit price and price. Each hidden column gives 1 to
			// the service column.
			int[] widths = new int[] { 1, 4, 1, 2, 2 };
			if (di.FactorRow != 2) {
				widths[0] = 0;
				widths[1] += 1;
			}
			if (di.FactorServiceCount != 2) {
				widths[2] = 0;
				widths[1] += 1;
			}
			if (di.FactorServiceFi != 2) {
				widths[3] = 0;
				widths[1] += 1;
			}

			data.Add(new List<DisplayData>());
			for (int i2 = 0; i2 < widths.Length; i2++) {
				if (widths[i2] > 0) {
					data[i].Add(new DisplayData(aliases[i2], DisplayFont.Bold, widths[i2]));
				}
			}
			i++;

			double sumPrice = 0;
			double sumCount = 0;

			int index = 0;

			foreach (FactorService fs in factorServiceList) {
				index++;

				string[] items = {
					index.ToString(),
					fs.ServiceInfo.Name,
					fs.Count.ToString(),
					Utils.ToNumberString(fs.UnitPrice, true),
					Utils.ToNumberString(fs.Count * fs.UnitPrice, true)
				};

				sumPrice += fs.Count * fs.UnitPrice;
				sumCount += fs.Count;

				data.Add(new List<DisplayData>());
				for (int i2 = 0; i2 < widths.Length; i2++) {
					if (widths[i2] > 0) {
						data[i].Add(new DisplayData(items[i2], font, widths[i2]));
					}
				}
				i++;
			}

			if (factorServiceList.Count > 1 && di.FactorEarnest == 2) {
				data.Add(new List<DisplayData>());
				if (di.FactorServiceCount == 2) {
					if (di.FactorServiceFi == 2) {
						data[i].Add(new DisplayData(BaseLang.Count + " " + BaseLang.Sum + " : ", DisplayFont.SumTitle, 5));
						data[i].Add(new DisplayData(sumCount.ToString(), DisplayFont.Bold, 1));
						data[i].Add(new DisplayData(BaseLang.SumPrice + " : ", DisplayFont.Bold, 2));
					} else {
						data[i].Add(new DisplayData(BaseLang.Count + " " + BaseLang.Sum + " : ", DisplayFont.SumTitle, 7));
						data[i].Add(new DisplayData(sumCount.ToString(), DisplayFont.Bold, 1));
					}
				} else {
					data[i].Add(new DisplayData(BaseLang.SumPrice + " : ", DisplayFont.SumTitle, 8));
				}
				data[i++].Add(new DisplayData(Utils.ToNumberString(sumPrice, true), DisplayFont.Bold, 2));
			}
		}

		/// <summary>
		/// Appends the money block: subtotal, discount and tax lines when present, the final price
		/// and its amount in words, the person's balance, the descriptions and a closing footer
		/// row.
		/// </summary>
		private void calc(Factor factor, DisplayInfo di, ref List<List<DisplayData>> data, PrintTypes paper) {
			int i = data.Count;

			data.Add(new List<DisplayData>());
			data[i++].Add(new DisplayData("", DisplayFont.None, 10));

			// The subtotal line is printed only alongside a discount or tax line.
			if (factor.Discount > 0 || factor.Tax > 0) {
				data.Add(new List<DisplayData>());
				data[i].Add(new DisplayData(BaseLang.Calc + " " + BaseLang.Sum + " " + BaseLang.AllProduct + " (" + CurrencyLabel.Currency + ")" + " : ", DisplayFont.SumTitle, 8));
				data[i++].Add(new DisplayData(Utils.ToNumberString(factor.SumPrice, true), DisplayFont.Bold, 2));
			}

			if (factor.Discount > 0) {
				data.Add(new List<DisplayData>());
				data[i].Add(new DisplayData(BaseLang.Discount + " (" + CurrencyLabel.Currency + ")" + " " + BaseLang.All + " " + BaseLang.Factor + " : ", DisplayFont.HighlightTitle, 8));
				data[i++].Add(new DisplayData(Utils.ToNumberString(factor.Discount, true), DisplayFont.Highlight, 2));
			}

			if (factor.Tax > 0) {
				data.Add(new List<DisplayData>());
				data[i].Add(new DisplayData(Utils.DisplayData.TaxText + " " + BaseLang.All + " " + BaseLang.Factor + " (" + CurrencyLabel.Currency + ")" + " : ", DisplayFont.HighlightTitle, 8));
				data[i++].Add(new DisplayData(Utils.ToNumberString(factor.Tax, true), DisplayFont.Highlight, 2));
			}

			data.Add(new List<DisplayData>());
			// factor.Price, not SumPrice, is the amount printed here in large type and spelled out
			// in words below.
			data[i].Add(new DisplayData(BaseLang.SumPrice + " (" + CurrencyLabel.Currency + ")" + " : ", DisplayFont.LargeTitle, 8));
			data[i++].Add(new DisplayData(Utils.ToNumberString(factor.Price, true), DisplayFont.Large, 2));

			// Thermal drops the word label prefix; other papers put it before the amount in words.
			if (di.FactorAmountLetter == 2) {
				data.Add(new List<DisplayData>());
				data[i++].Add(new DisplayData((paper == PrintTypes.Thermal ? "" : BaseLang.Word + " : ") + Persian.NumToString(factor.Price) + " " + CurrencyLabel.Currency, DisplayFont.Large, 10));
			}

			if (di.FactorDebtor == 2) {
				// The person's own entry of the balance list. A bill with no person has none, and
				// then prints no balance, as a zero balance does.
				DebtorCreditor dc = DebtorCreditor.GetList(new int?(factor.PersonInfo.ID), 0).FirstOrDefault() ?? new DebtorCreditor();
				string balanceText;
				string balanceWords;
				// A negative SumAll prints as its absolute value with no mark. Zero or positive
				// prints as is, with " -" after it on thermal and the Received label in the words.
				// For example, SumAll = -5000 prints the text for 5000, and SumAll = 5000 prints
				// that text plus " -" on thermal.
				if (dc.SumAll < 0) {
					balanceText = Utils.ToNumberString(dc.SumAll * -1, true);
					balanceWords = Persian.NumToString(dc.SumAll * -1) + " " + BaseLang.Or + " " + CurrencyLabel.Currency;
				} else {
					balanceText = Utils.ToNumberString(dc.SumAll, true) + (paper == PrintTypes.Thermal ? " -" : "");
					balanceWords = Persian.NumToString(dc.SumAll) + " " + BaseLang.Or + " " + CurrencyLabel.Currency + " " + BaseLang.Received;
				}

				// A zero balance adds no rows at all. The words row also needs FactorDebtorLetter
				// to be on.
				if (dc.SumAll != 0) {
					if (di.FactorDebtor == 2) {
						data.Add(new List<DisplayData>());
						data[i].Add(new DisplayData(BaseLang.RemaningAccount + " " + CurrencyLabel.Currency + " :  ", DisplayFont.LargeTitle, 8));
						data[i++].Add(new DisplayData(balanceText, DisplayFont.Large, 2));
					}

					if (di.FactorDebtorLetter == 2) {
						data.Add(new List<DisplayData>());
						data[i++].Add(new DisplayData((paper == PrintTypes.Thermal ? "" : BaseLang.Word + " : ") + balanceWords, DisplayFont.Large, 10));
					}
				}
			}

			if (di.FactorDesc == 2 && !string.IsNullOrEmpty(factor.Desc)) {
				data.Add(new List<DisplayData>());
				data[i++].Add(new DisplayData(BaseLang.Desc + " : " + factor.Desc, DisplayFont.Description, 10));
			}

			// The fixed description from the settings gets a blank row above it.
			if (di.FactorConstDesc == 2 && !string.IsNullOrEmpty(di.ConstDesc)) {
				data.Add(new List<DisplayData>());
				data[i++].Add(new DisplayData("", DisplayFont.None, 10));

				data.Add(new List<DisplayData>());
				data[i++].Add(new DisplayData(di.ConstDesc, DisplayFont.Description, 10));
			}

			// The footer row always closes the page, even when the bill has no lines.
			data.Add(new List<DisplayData>());
			data[i++].Add(new DisplayData("", DisplayFont.Footer, 10));
		}

		/// <summary>
		/// Rebuilds the whole page from stored data on each call. data starts with one empty row
		/// for Info's title. The sections then append in this order, each starting at data.Count,
		/// so Info must run first and calc last. Setting DocumentText replaces any earlier page.
		/// </summary>
		private void GetData() {
			DisplayInfo di = Utils.DisplayData;

			List<List<DisplayData>> data = new List<List<DisplayData>> { new List<DisplayData>() };

			Factor factor = Factor.Get(FactorID);

			Info(factor, di, ref data, paper);
			games(di, ref data, paper);
			products(di, ref data, paper);
			services(di, ref data, paper);
			calc(factor, di, ref data, paper);

			webBrowser.DocumentText = PageGenerator.GetAnnounceHtml(data, paper);
		}

		/// <summary>
		/// Print, preview and page setup each open the browser's own dialog on the page that
		/// GetData last loaded.
		/// </summary>
		private void btPrint_Click(object sender, EventArgs e) {
			webBrowser.ShowPrintDialog();
		}

		private void btPrintPreview_Click(object sender, EventArgs e) {
			webBrowser.ShowPrintPreviewDialog();
		}

		private void btPageSetup_Click(object sender, EventArgs e) {
			webBrowser.ShowPageSetupDialog();
		}

		/// <summary>
		/// DocumentText stays empty until the first GetData, so an export before any render shows
		/// an error box and stops.
		/// </summary>
		private void btPdf_Click(object sender, EventArgs e) {
			if (webBrowser.DocumentText == "") {
				MessageBoxFa.Show(BaseLang.Null, BaseLang.Error, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			}
			Utils.ExportPdf(webBrowser);
		}

		private void cbPaper_SelectedIndexChanged(object sender, EventArgs e) {
			// The box chooses A4 or A5; a roll or thermal page keeps its paper until A5 is chosen.
			if (cbPaper.SelectedIndex == 1 || paper == PrintTypes.A5) {
				paper = cbPaper.SelectedIndex == 1 ? PrintTypes.A5 : PrintTypes.A4;
			}
			// Every index change rebuilds the page, including the change Load causes. For example,
			// a thermal paper with index 0 fails the test above, stays Thermal and renders the
			// receipt.
			GetData();
		}

		/// <summary>
		/// Releases the designer components when disposing, then lets the base form release its
		/// own.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar and a browser that fills the area under it. The paper box lists A4
		/// then A5, which are indices 0 and 1 as Load and the change handler expect.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FactorPrintForm));
			btPrintPreview = new ToolStripButton();
			webBrowser = new WebBrowser();
			btPrint = new ToolStripButton();
			btPageSetup = new ToolStripButton();
			toolStrip = new ToolStrip();
			toolStripSeparator1 = new ToolStripSeparator();
			cbPaper = new ToolStripComboBox();
			btPdf = new ToolStripButton();
			toolStrip.SuspendLayout();
			SuspendLayout();
			// 
			// btPrintPreview
			// 
			btPrintPreview.Image = EasyGameClub.Properties.Resources.PrintPreview_16;
			btPrintPreview.ImageTransparentColor = Color.Magenta;
			btPrintPreview.Name = "btPrintPreview";
			btPrintPreview.Size = new Size(87, 22);
			btPrintPreview.Text = "Print Preview";
			btPrintPreview.Click += new EventHandler(btPrintPreview_Click);
			// 
			// webBrowser
			// 
			webBrowser.Dock = DockStyle.Fill;
			webBrowser.Location = new Point(0, 25);
			webBrowser.MinimumSize = new Size(20, 20);
			webBrowser.Name = "webBrowser";
			webBrowser.Size = new Size(735, 368);
			webBrowser.TabIndex = 6;
			// 
			// btPrint
			// 
			btPrint.Image = EasyGameClub.Properties.Resources.Print_16;
			btPrint.ImageTransparentColor = Color.Magenta;
			btPrint.Name = "btPrint";
			btPrint.Size = new Size(49, 22);
			btPrint.Text = "Print";
			btPrint.Click += new EventHandler(btPrint_Click);
			// 
			// btPageSetup
			// 
			btPageSetup.Image = EasyGameClub.Properties.Resources.PrintSetup_16;
			btPageSetup.ImageTransparentColor = Color.Magenta;
			btPageSetup.Name = "btPageSetup";
			btPageSetup.Size = new Size(101, 22);
			btPageSetup.Text = "Page Setup";
			btPageSetup.Click += new EventHandler(btPageSetup_Click);
			// 
			// toolStrip
			// 
			toolStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			toolStrip.Items.AddRange(new ToolStripItem[] { btPrint, btPrintPreview, btPageSetup, cbPaper, toolStripSeparator1, btPdf });
			toolStrip.Location = new Point(0, 0);
			toolStrip.Name = "toolStrip";
			toolStrip.Size = new Size(735, 25);
			toolStrip.TabIndex = 5;
			toolStrip.Text = "toolStrip";
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 25);
			// 
			// cbPaper
			// 
			cbPaper.DropDownStyle = ComboBoxStyle.DropDownList;
			cbPaper.FlatStyle = FlatStyle.Standard;
			cbPaper.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cbPaper.Items.AddRange(new object[] { "A4", "A5" });
			cbPaper.Name = "cbPaper";
			cbPaper.Size = new Size(80, 25);
			cbPaper.SelectedIndexChanged += new EventHandler(cbPaper_SelectedIndexChanged);
			// 
			// btPdf
			// 
			btPdf.Image = EasyGameClub.Properties.Resources.Pdf_16;
			btPdf.ImageTransparentColor = Color.Magenta;
			btPdf.Name = "btPdf";
			btPdf.Size = new Size(92, 22);
			btPdf.Text = "Export Pdf";
			btPdf.Click += new EventHandler(btPdf_Click);
			// 
			// FactorPrintForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(735, 393);
			Controls.Add(webBrowser);
			Controls.Add(toolStrip);
			Icon = ((Icon)(resources.GetObject("$this.Icon")));
			Name = "FactorPrintForm";
			Text = "Print Factor";
			Load += new EventHandler(FactorPrintForm_Load);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
