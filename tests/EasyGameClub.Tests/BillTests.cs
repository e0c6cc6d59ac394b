/*
 * Exercises the bill forms on a fresh database that the constructor seeds with one person, one
 * unit, two products priced 30000 and 15000, and one service at 20000, with admin set as the
 * current user. Forms are shown non-modally and driven through their private controls, which Get
 * reads by reflection. A dialog that a click opens modally is handled by Drive's timer, and Pump
 * waits for answers that arrive later, such as a card terminal's. Terminals are TcpListeners on
 * the loopback address that record the amount line each sale sends. Results are checked in the
 * saved rows, the total boxes, the list view and the printed HTML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EasyGameClub.Management;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// The bill jobs through their forms: product and service lines, settling with a discount and
    /// a card terminal, browsing, editing and deleting bills, and printing (the temporary bills: MainWindowTests).
    /// </summary>
    public class BillTests
    {
        /// <summary>
        /// Seed row ids, used for bill lines and to find combo indices.
        /// </summary>
        private readonly int person, cake, drink, service;
        private readonly string db;

        public BillTests()
        {
            db = TestDb.Fresh();
            // Set directly, without a login.
            User.CurrentUser = new User(1, "admin");
            Utils.DisplayData.Read();
            // The same currency in the settings and on CurrencyLabel.
            Utils.DisplayData.Currency = CurrencyLabel.Currency = "ریال";
            person = Person.Insert(new Person(0, "5", "رضا کریمی", "رضا", "کریمی", "0912"));
            var unit = Unit.Insert(new Unit(0, "عدد"));
            cake = Product.Insert(new Product(0, "کیک") { UnitInfo = new Unit(unit, ""), Price = 30000 });
            drink = Product.Insert(new Product(0, "نوشابه") { UnitInfo = new Unit(unit, ""), Price = 15000 });
            service = ServiceGame.Insert(new ServiceGame(0, "شارژ دسته") { Price = 20000 });
        }

        /// <summary>
        /// Walks up the base types because a private field declared in a base class is not returned
        /// for the derived type. Throws MissingFieldException if no type in the chain has the
        /// field.
        /// </summary>
        private static T Get<T>(object form, string name)
        {
            for (var t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(name);
        }

        private static void Pump(Func<bool> done)
        {
            // At most 300 rounds of 20 ms, about six seconds. It gives up silently and leaves the
            // caller's asserts to fail.
            for (var i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs the action; each modal window it opens goes to the handler once.</summary>
        private static void Drive(Action action, Action<Form> handler)
        {
            // Each form is handled once, even though it stays open across ticks. Unlike
            // BackupTests' Drive, every modal form goes to the one handler in any order, and
            // nothing checks that one came.
            var seen = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // A copy of OpenForms, since the handler may close forms while the loop runs.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form.Modal && seen.Add(form))
                            handler(form);
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Accepts the dialog through its accept button.
        /// </summary>
        private static void Yes(Form form) => ((Button)form.AcceptButton).PerformClick();

        /// <summary>A bill with two cakes, a drink and a service line, 95000 in all.</summary>
        private int Bill(string type = "فاکتور فروش")
        {
            // The lines are inserted directly: 2 × 30000 + 15000 + 20000 = 95000, with no discount
            // or tax.
            var id = Factor.Insert(new Factor(0, "1001") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Type = type, Desc = "", BankInfo = new Bank(0, "") });
            FactorProduct.Insert(new FactorProduct(0, "") { FactorInfo = new Factor(id), ProductInfo = new Product(cake, ""), Count = 2, UnitPrice = 30000 });
            FactorProduct.Insert(new FactorProduct(0, "") { FactorInfo = new Factor(id), ProductInfo = new Product(drink, ""), Count = 1, UnitPrice = 15000 });
            FactorService.Insert(new FactorService(0, "") { FactorInfo = new Factor(id), ServiceInfo = new ServiceGame(service, ""), Count = 1, UnitPrice = 20000 });
            return id;
        }

        [Fact]
        public void ProductLines_AddedInTheDialog_AreTheBillsProducts_AndOneLineIsEdited()
        {
            // A temporary bill for the line dialog to work on.
            var id = Factor.InsertTemp(new Factor(0, "7") { Type = ExtLanguage.Factor, Date = DateTime.Today });
            using (var form = new FactorProductAddForm(0, id))
            {
                form.Show();
                var combo = Get<ComboBox>(form, "_productNameComboB");
                // The combo lists products in Product.GetList order, so the index is found there.
                combo.SelectedIndex = Product.GetList().FindIndex(p => p.ID == cake);
                // Choosing the cake fills the final price with its 30000.
                Assert.Equal("30000", Get<TextBox>(form, "_final").Text);
                Get<TextBox>(form, "_countTextBox").Text = "2";
                // Each Add puts a line in the dialog's list; OK saves the list to the bill.
                Get<Button>(form, "_addButton").PerformClick();
                combo.SelectedIndex = Product.GetList().FindIndex(p => p.ID == drink);
                Get<Button>(form, "_addButton").PerformClick();
                Get<Button>(form, "_okButton").PerformClick();
            }
            var line = FactorProduct.GetList(id).Single(l => l.ProductInfo.ID == cake);
            Assert.Equal(new[] { 2.0, 30000 }, new[] { line.Count, line.UnitPrice });
            // Opened with the cake line's id, the dialog edits that line alone.
            using (var form = new FactorProductAddForm(line.ID, id))
            {
                form.Show();
                Get<TextBox>(form, "_countTextBox").Text = "3";
                // The one-line dialog has an empty list, so it asks whether to save without lines.
                Drive(() => Get<Button>(form, "_okButton").PerformClick(), Yes);
            }
            // The cake, inserted first and so lower in ID, now counts 3; the drink keeps 1.
            Assert.Equal(new[] { 3.0, 1 }, FactorProduct.GetList(id).OrderBy(l => l.ProductInfo.ID).Select(l => l.Count));
        }

        [Fact]
        public void ServiceLines_AddedInTheDialog_AreTheBillsServices()
        {
            var id = Factor.InsertTemp(new Factor(0, "7") { Type = ExtLanguage.Factor, Date = DateTime.Today });
            using (var form = new FactorServiceAddForm(0, id))
            {
                form.Show();
                // Index 0 is the only service.
                Get<ComboBox>(form, "ComboService").SelectedIndex = 0;
                // Its price of 20000 is filled in.
                Assert.Equal("20000", Get<TextBox>(form, "TextPrice").Text);
                Get<TextBox>(form, "TextCount").Text = "3";
                Get<Button>(form, "ButtonAdd").PerformClick();
                Get<Button>(form, "ButtonSave").PerformClick();
            }
            var line = FactorService.GetList(id).Single();
            Assert.Equal(new[] { 3.0, 20000 }, new[] { line.Count, line.UnitPrice });
        }

        [Fact]
        public void PrintedBill_InEachLayout_ShowsItsLinesAndTotals()
        {
            var id = Bill();
            // A discount of 5000 off the 95000 of lines gives the stored price of 90000.
            Factor.Update(new Factor(id, "1001") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Discount = 5000, Price = 90000, Type = "فاکتور فروش", Desc = "", BankInfo = new Bank(0, "") });
            Utils.DisplayData.FactorDebtor = 1;
            // Each of the four layouts is checked for its content, page width, print request and
            // paper switch.
            foreach (var paper in new[] { PrintTypes.A4, PrintTypes.A5, PrintTypes.Roll, PrintTypes.Thermal })
                using (var form = new FactorPrintForm(id, paper))
                {
                    form.Show();
                    // The browser stand-in keeps the document (its type shares System.Windows.Forms's name).
                    var browser = Get<object>(form, "webBrowser");
                    var html = (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
                    Assert.Contains("نوشابه", html);
                    Assert.Contains("شارژ دسته", html);
                    Assert.Contains("رضا کریمی", html);
                    // 75,000 is the product lines' sum, 2 × 30000 + 15000; 90,000 is the price
                    // after the discount.
                    Assert.Contains("75,000", html);
                    Assert.Contains("90,000", html);
                    // Page width per layout: A4 190mm, A5 138mm, roll and thermal 220px.
                    Assert.Contains(paper == PrintTypes.A4 ? "190mm" : paper == PrintTypes.A5 ? "138mm" : "220px", html);
                    Get<ToolStripButton>(form, "btPrint").PerformClick();
                    // Print goes to the print dialog, recorded once in the browser's Requests;
                    // Print itself is not called.
                    Assert.Equal(new[] { "ShowPrintDialog" }, (List<string>)browser.GetType().GetField("Requests").GetValue(browser));
                    // The paper box turns an A4 page to A5.
                    Get<ToolStripComboBox>(form, "cbPaper").SelectedIndex = paper == PrintTypes.A4 ? 1 : 0;
                    // Roll and thermal keep 220px whichever index is chosen; A5 goes to 190mm.
                    Assert.Contains(paper == PrintTypes.A4 ? "138mm" : paper == PrintTypes.A5 ? "190mm" : "220px", (string)browser.GetType().GetProperty("DocumentText").GetValue(browser));
                }
        }

        [Fact]
        public void PrintedBill_ExportedAsPdf_WithTheBalanceLine()
        {
            var id = Bill();
            Utils.DisplayData.FactorDebtor = 2;
            // A unique file in the temp folder, deleted after the check.
            var pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            using (var form = new FactorPrintForm(id, PrintTypes.A4))
            {
                form.Show();
                // The save dialog gets the file's name in its name box and is accepted.
                Drive(() => Get<ToolStripButton>(form, "btPdf").PerformClick(), dialog =>
                {
                    // The save dialog's editable combo, the one with DropDown style, is its name
                    // box.
                    Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pdf;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
            }
            // A PDF file starts with "%PDF".
            Assert.Equal("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            File.Delete(pdf);
        }

        private static IEnumerable<Control> Controls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));

        [Fact]
        public void Terminal_ApprovesASaleItReaches_AndRefusesOtherwise()
        {
            // Port 0 lets the system pick a free port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string amount = null;
            // Accepts one connection only and keeps the first line read from it: the amount sent.
            var reader = new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                    amount = new StreamReader(client.GetStream()).ReadLine();
            });
            reader.Start();
            var answers = new List<string>();
            // The zero amount gets its own answer; only the first sale's line is read.
            foreach (var price in new[] { 78480.0, 0 })
            {
                var pos = new Pos(0, "") { MethodID = 1, DeviceID = 5, ConType = 1, IP = "127.0.0.1:" + port };
                pos.ResultReceived += answers.Add;
                pos.PosSend(price);
                // Wait for this price's answer: the first, then the second.
                Pump(() => answers.Count > (price > 0 ? 0 : 1));
            }
            // Once stopped, the port refuses connections, so the third sale can't reach a
            // terminal.
            listener.Stop();
            reader.Join(1000);
            var closed = new Pos(0, "") { MethodID = 1, DeviceID = 5, ConType = 1, IP = "127.0.0.1:" + port };
            closed.ResultReceived += answers.Add;
            closed.PosSend(1000);
            Pump(() => answers.Count > 2);

            // The amount is sent as whole-number text.
            Assert.Equal("78480", amount);
            // In order: the approved sale, the refused zero amount and the unreachable terminal.
            Assert.Equal(new[] { "پرداخت با موفقیت انجام شد", "مبلغ پرداخت نادرست است", "ارتباط با دستگاه کارتخوان برقرار نشد" },
                answers.Select(Constant.PosMessage));
        }

        /// <summary>A card terminal on this machine: the amount lines it was sent.</summary>
        private static TcpListener Terminal(List<string> amounts)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Serves connections one after another, reading one amount line from each.
                    // Stop makes AcceptTcpClient throw SocketException, which ends the thread.
                    while (true)
                        using (var client = listener.AcceptTcpClient())
                            lock (amounts) amounts.Add(new StreamReader(client.GetStream()).ReadLine());
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            // Saved as an active terminal (Status true, Default 1) at the listener's port, which
            // the bill form's pay button then reaches.
            Pos.Insert(new Pos(0, "کارتخوان") { MethodID = 1, DeviceID = 5, ConType = 1, IP = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port, Com = "", Terminal = "", Status = true, Default = 1 });
            return listener;
        }

        [Fact]
        public void NewBill_SettledWithADiscount_AndPaidByCardThroughTheTerminal()
        {
            var amounts = new List<string>();
            var terminal = Terminal(amounts);
            var bank = Bank.Insert(new Bank(0, "") { Name = "ملت" });
            using (var form = new FactorAddForm(0))
            {
                form.Show();
                // One service line of 20000, added through the dialog the toolbar button opens.
                Drive(() => Get<ToolStripButton>(form, "tsbAddService").PerformClick(), dialog =>
                {
                    Get<ComboBox>(dialog, "ComboService").SelectedIndex = 0;
                    Get<Button>(dialog, "ButtonAdd").PerformClick();
                    Get<Button>(dialog, "ButtonSave").PerformClick();
                });
                Get<TextBox>(form, "txtNumber").Text = "1001";
                Get<ComboBox>(form, "cmbPerson").SelectedIndex = 0;
                // 20000 less 5000 leaves 15,000.
                Get<TextBox>(form, "txtDiscount").Text = "5000";
                Assert.Equal("15,000", Get<TextBox>(form, "txtTotal").Text);

                var tip = Get<ToolTip>(form, "easyToolTip");
                var pay = Get<Button>(form, "btnPos1");
                // The answer comes later; Pump waits until it shows in the button's tooltip and
                // the button is enabled again.
                pay.PerformClick();
                Pump(() => tip.GetToolTip(pay) != "" && pay.Enabled);
                Assert.Equal("پرداخت با موفقیت انجام شد", tip.GetToolTip(pay));

                // Box index 1 is saved as PayType 2, as the assert below shows, together with the
                // chosen bank.
                Get<ComboBox>(form, "cmbPayType").SelectedIndex = 1;
                Get<ComboBox>(form, "cmbBank").SelectedIndex = Bank.GetList().FindIndex(b => b.ID == bank);
                // Unchecked so OK saves without opening the printed bill.
                Get<CheckBox>(form, "chkPrint").Checked = false;
                Get<Button>(form, "btnOK").PerformClick();
            }
            terminal.Stop();
            // The terminal got one sale, for the total after the discount.
            Assert.Equal(new[] { "15000" }, amounts);
            var bill = Factor.GetList(new SearchFilter()).Single();
            Assert.Equal(new object[] { "1001", "فاکتور فروش", 5000.0, 15000.0, 2, bank }, new object[] { bill.Name, bill.Type, bill.Discount, bill.Price, bill.PayType, bill.BankInfo.ID });
            // Settling also stored a receipt for the bill's 15000, linked through ReceiveID.
            Assert.Equal(15000, Receive.Get(bill.ReceiveID).Price);
        }

        [Fact]
        public void BillTotal_IsItsLinesLessTheDiscountPlusTheTax_AndADiscountOverTheSumIsRefused()
        {
            var id = Bill();
            using (var form = new FactorAddForm(id))
            {
                form.Show();
                // A 10% discount and 9% tax; the form works out the amounts.
                Get<TextBox>(form, "txtDiscountPercent").Text = "10";
                Get<TextBox>(form, "txtTaxPercent").Text = "9";
                // 95000 of lines, 9500 off, 9% of the 85500 left.
                Assert.Equal(new[] { "9500", "7695", "93,195" }, new[] { "txtDiscount", "txtTax", "txtTotal" }.Select(n => Get<TextBox>(form, n).Text));
                Get<CheckBox>(form, "chkPrint").Checked = false;
                // 96000 is more than the 95000 of lines, so OK refuses and nothing is saved; the
                // stored discount stays 0.
                Get<TextBox>(form, "txtDiscount").Text = "96000";
                Get<Button>(form, "btnOK").PerformClick();
                Assert.Equal(0, Factor.Get(id).Discount);
                Get<TextBox>(form, "txtDiscount").Text = "9500";
                // The valid discount saves the figures shown.
                Get<Button>(form, "btnOK").PerformClick();
            }
            Assert.Equal(new[] { 9500, 7695, 93195.0 }, new[] { Factor.Get(id).Discount, Factor.Get(id).Tax, Factor.Get(id).Price });
        }

        [Fact]
        public void BillList_BrowsesEditsAndDeletesBills()
        {
            Bill();
            // Two equal bills; the second is edited, then deleted.
            var id = Bill();
            using (var list = new FactorListForm(""))
            {
                list.Show();
                var view = Get<ObjectListView>(list, "listView1");
                Assert.Equal(2, view.Items.Count);
                // The row is found by the bill behind it, not by its position.
                view.Items.Cast<ListViewItem>().First(i => ((Factor)((OLVListItem)i).RowObject).ID == id).Selected = true;
                // Edit opens the bill form modally; 5000 off brings the bill to 90000.
                Drive(() => Get<ToolStripButton>(list, "btnEdit").PerformClick(), form =>
                {
                    Get<TextBox>(form, "txtDiscount").Text = "5000";
                    Get<CheckBox>(form, "chkPrint").Checked = false;
                    Get<Button>(form, "btnOK").PerformClick();
                });
                Assert.Equal(90000, Factor.Get(id).Price);
                Assert.Contains("90,000", Get<ToolStripStatusLabel>(list, "statusSum").Text);

                view.Items.Cast<ListViewItem>().First(i => ((Factor)((OLVListItem)i).RowObject).ID == id).Selected = true;
                // Delete asks first, and Yes confirms.
                Drive(() => Get<ToolStripButton>(list, "btnDelete").PerformClick(), Yes);
                Assert.Equal(1, view.Items.Count);
            }
            Assert.Null(Factor.Get(id));
            // The next new bill takes the deleted bill's number and holds only its own line.
            using (var form = new FactorAddForm(0))
            {
                form.Show();
                Assert.Equal(id, Get<int>(form, "_ID"));
                Drive(() => Get<ToolStripButton>(form, "tsbAddService").PerformClick(), dialog =>
                {
                    Get<ComboBox>(dialog, "ComboService").SelectedIndex = 0;
                    Get<Button>(dialog, "ButtonAdd").PerformClick();
                    Get<Button>(dialog, "ButtonSave").PerformClick();
                });
                // Only the new service line counts: none of the deleted bill's lines came along.
                Assert.Equal("20,000", Get<TextBox>(form, "txtTotal").Text);
            }
        }

        [Fact]
        public void BillList_PayTypeFilters_FindTheCashAndTheCardBill_AndTheColumnsShowTheirValues()
        {
            var bank = Bank.Insert(new Bank(0, "") { Name = "ملت" });
            var cash = Bill();
            var card = Bill();
            // Settled through the bill form with 9% tax: one in cash, one by card into the bank.
            foreach (var id in new[] { cash, card })
                using (var form = new FactorAddForm(id))
                {
                    form.Show();
                    // 9% of 95000 is 8550, for a total of 103,550.
                    Get<TextBox>(form, "txtTaxPercent").Text = "9";
                    if (id == card)
                    {
                        Get<ComboBox>(form, "cmbPayType").SelectedIndex = 1;
                        Get<ComboBox>(form, "cmbBank").SelectedIndex = Bank.GetList().FindIndex(b => b.ID == bank);
                        Get<TextBox>(form, "txtDesc").Text = "کارت";
                    }
                    Get<CheckBox>(form, "chkPrint").Checked = false;
                    Get<Button>(form, "btnOK").PerformClick();
                }
            using (var list = new FactorListForm(""))
            {
                list.Show();
                var view = Get<ObjectListView>(list, "listView1");
                // Row 1 is the card bill, the second one made.
                var cells = view.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToList();
                // Columns: Persian date, person, line sum, total, tax rate, bank, description.
                Assert.Equal(new[] { DateTime.Today.ToPersian(), "رضا کریمی", "95,000", "103,550", "9%", "ملت", "کارت" },
                    new[] { 1, 3, 5, 8, 9, 10, 11 }.Select(i => cells[i]));
                // Column 2 is the time, in hours and minutes.
                Assert.Matches(@"^\d\d:\d\d$", cells[2]);
                // All, cash, card, cash and card, credit.
                var found = Enumerable.Range(0, 5).Select(i =>
                {
                    Get<ToolStripComboBox>(list, "cbxReceiveType").SelectedIndex = i;
                    Get<ToolStripButton>(list, "btnShow").PerformClick();
                    return view.Objects.Cast<Factor>().Select(f => f.ID).ToArray();
                }).ToList();
                Assert.Equal(new[] { new[] { cash, card }, new[] { cash }, new[] { card }, new[] { cash, card }, new[] { cash } }, found);
            }
            // The bills report's cash and card entries (its third and fourth).
            foreach (var (entry, bill) in new[] { (3, cash), (4, card) })
                using (var report = new EasyGameClub.Report.FactorReportForm())
                {
                    report.Show();
                    Get<ToolStripComboBox>(report, "cmbFactorType").SelectedIndex = entry;
                    Get<ToolStripButton>(report, "btnReport").PerformClick();
                    var browser = Get<object>(report, "webBrowser1");
                    var page = (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
                    // The card bill's description appears only in its own entry's page.
                    Assert.Equal(bill == card, page.Contains("کارت"));
                }
        }
    }
}
