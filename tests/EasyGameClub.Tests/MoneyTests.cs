/*
 * Drives the money forms (costs, incomes, transfers, payments and receipts) through their lists
 * and add dialogs, then checks list rows, bank balances, printed vouchers and sent SMS texts. The
 * constructor gives every test a fresh database with one cost type, one income type and one named
 * bank, and records where that bank and the cash box (ID 0) sit in Bank.GetList so a dialog's bank
 * combo can be set by index. Drive runs a toolbar click and passes each modal window it opens once
 * to a handler, usually from Save, which fills a dialog's fields in a fixed order and saves. A
 * dialog still open after its handler counts as refused and its name is returned, so an empty
 * result means every dialog was accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyGameClub.Financial;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// The money jobs through their lists and dialogs: costs, incomes, transfers, payments and
    /// receipts, and the voucher.
    /// </summary>
    public class MoneyTests
    {
        /// <summary>
        /// Indices into Bank.GetList, used as SelectedIndex on the bank combos, which the tests
        /// expect to list banks in the same order.
        /// </summary>
        private readonly int bank, bankIndex, cashIndex;

        public MoneyTests()
        {
            TestDb.Fresh();
            User.CurrentUser = new User(1, "admin");
            CostType.Insert(new CostType(0, "قبض"));
            IncomeType.Insert(new IncomeType(0, "اجاره"));
            bank = Bank.Insert(new Bank(0, "") { Name = "ملت" });
            var banks = Bank.GetList();
            bankIndex = banks.FindIndex(b => b.ID == bank);
            cashIndex = banks.FindIndex(b => b.ID == 0);
            SmsGateway.Gateway.Sent.Clear();
            // Every SMS template is blanked and automatic sending turned off, so only the tests
            // that set a template send anything, and the gateway's sent list starts empty.
            foreach (var section in Spec.SMSSectionList) { section.Text = ""; section.AutoSend = false; }
        }

        /// <summary>
        /// Looks only at fields declared on the form's own class, not on base classes; an unknown
        /// name makes GetField return null and the call then throws.
        /// </summary>
        internal static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Click(object form, string button)
        {
            Get<ToolStripItem>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs the action; each modal window it opens goes to the handler once. A dialog the
        /// handler leaves open (refused by its checks) is closed and its errors are returned.
        /// </summary>
        internal static List<string> Drive(Action action, Action<Form> handler)
        {
            // Forms already handed to the handler are kept here, so each modal window is handled
            // once even though later ticks see it still open.
            var seen = new HashSet<Form>();
            var refused = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                // The timer is not stopped while a form is handled; a message box opened by save
                // pumps messages, the next tick finds it as a new modal form, and the handler
                // answers it.
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form.Modal && seen.Add(form))
                        {
                            handler(form);
                            if (!form.IsDisposed && form.Visible)
                            {
                                // The form's Name is recorded, which is its class name in the
                                // assertions, and closing it lets the blocked ShowDialog return.
                                refused.Add(form.Name);
                                form.Close();
                            }
                        }
                };
                timer.Start();
                action();
            }
            return refused;
        }

        /// <summary>
        /// Fills a money dialog (first combo, date (today unless given), amount, second combo,
        /// description) and saves; answers Yes to a question box.
        /// </summary>
        internal static Action<Form> Save(string first, int firstIndex, double price, string second, int secondIndex, string desc = "", DateTime? date = null)
        {
            // The same handler also answers a confirmation box with Yes, so a dialog that asks
            // before saving still completes.
            return form =>
            {
                if (form is MessageBoxFa)
                {
                    Yes(form);
                    return;
                }
                Get<ComboBox>(form, first).SelectedIndex = firstIndex;
                Get<EasyDateTime>(form, "dtDate").Value = date ?? DateTime.Today;
                // The amount is typed as text; zero is passed as is, so the dialog's own checks
                // decide whether to accept it.
                Get<NumericTextBox>(form, "txtPrice").Text = price.ToString();
                Get<ComboBox>(form, second).SelectedIndex = secondIndex;
                Get<TextBox>(form, "txtDesc").Text = desc;
                Get<Button>(form, "btnSave").PerformClick();
            };
        }

        /// <summary>
        /// If no button is captioned Yes, nothing is pressed and Drive closes the box and records
        /// it as refused.
        /// </summary>
        private static void Yes(Form form)
        {
            foreach (Button b in Buttons(form))
                if (b.Text == "بله")
                {
                    b.PerformClick();
                    return;
                }
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button b) yield return b;
                foreach (Button inner in Buttons(c)) yield return inner;
            }
        }

        /// <summary>
        /// The rows are the objects the list view holds, in the order it shows them.
        /// </summary>
        private static List<T> Rows<T>(ListForm list)
        {
            return Get<ObjectListView>(list, "listView1").Objects.Cast<T>().ToList();
        }

        /// <summary>
        /// Unlike a full reselect, existing selection is not cleared; the tests select right after
        /// the list refreshes.
        /// </summary>
        private static void Select(ListForm list, int index)
        {
            var view = Get<ObjectListView>(list, "listView1");
            view.Items[index].Selected = true;
        }

        private static string Voucher(int id, FinanceTypes type, PrintTypes print)
        {
            using (var form = new FinancialPrintForm(id, print, type))
            {
                form.Show();
                // DoEvents lets the shown form finish loading its voucher before the browser's
                // text is read.
                Application.DoEvents();
                // The browser is the program's stand-in (System.Forms has one of the same name).
                object browser = Get<object>(form, "Webview_chpa");
                // The field's type is only known at runtime here, so DocumentText is read by
                // reflection.
                return (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
            }
        }

        [Fact]
        public void Cost_RecordedEditedAndDeletedThroughItsList()
        {
            using (var list = new CostListForm())
            {
                list.Show();
                // Paying from the bank stores Type 2, and the edit below moves the cost to the
                // cash box, which stores Type 1.
                Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbType", 0, 1250000, "cbBank", bankIndex, "قبض آب")));
                var cost = Assert.Single(Rows<Cost>(list));
                Assert.Equal(1250000, cost.Price);
                Assert.Equal(bank, cost.BankInfo.ID);
                Assert.Equal(2, cost.Type);

                Select(list, 0);
                Assert.Empty(Drive(() => Click(list, "tsbEdit"), Save("cbType", 0, 900, "cbBank", cashIndex)));
                cost = Assert.Single(Rows<Cost>(list));
                Assert.Equal(900, cost.Price);
                Assert.Equal(1, cost.Type);

                Select(list, 0);
                // The delete confirmation is answered with Yes, and the cost is gone from both the
                // list and the database.
                Drive(() => Click(list, "tsbDelete"), Yes);
                Assert.Empty(Rows<Cost>(list));
                Assert.Null(Cost.Get(cost.ID));
            }
        }

        [Fact]
        public void Income_RecordedAndCopiedThroughItsList()
        {
            using (var list = new IncomeListForm())
            {
                list.Show();
                Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbType", 0, 500, "cbBank", cashIndex, "اجاره سالن")));
                Select(list, 0);
                // The copy dialog opens filled from the selected income, so pressing save as is
                // adds a second income of 500.
                Assert.Empty(Drive(() => Click(list, "tsbCopy"), form => Get<Button>(form, "btnSave").PerformClick()));
                var rows = Rows<Income>(list);
                Assert.Equal(2, rows.Count);
                Assert.All(rows, i => Assert.Equal("اجاره سالن", i.Desc));
                // The status bar sums the two rows, 500 plus 500, formatted with a thousands
                // separator.
                Assert.Equal("مجموع 1,000 " + CurrencyLabel.Currency, Get<ToolStripStatusLabel>(list, "statusSum").Text);
            }
        }

        [Fact]
        public void Transfer_RecordedThroughItsList_AndOneBankToItselfIsRefused()
        {
            using (var list = new TransferListForm())
            {
                list.Show();
                // The same bank as source and destination is refused; the dialog's name is
                // returned and no row is added.
                Assert.Equal(new[] { "TransferAddForm" }, Drive(() => Click(list, "tsbAdd"), Save("cbSource", bankIndex, 300, "cbDestination", bankIndex)));
                Assert.Empty(Rows<Transfer>(list));
                // From the cash box, whose ID is 0, to the named bank is accepted.
                Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbSource", cashIndex, 300, "cbDestination", bankIndex, "واریز")));
                var t = Assert.Single(Rows<Transfer>(list));
                Assert.Equal(0, t.SourceBank.ID);
                Assert.Equal(bank, t.DestinationBank.ID);
                Assert.Equal(300, t.Amount);
            }
        }

        [Fact]
        public void Dialog_RefusesAZeroAmount()
        {
            using (var list = new CostListForm())
            {
                list.Show();
                // An amount of 0 is refused the same way.
                Assert.Equal(new[] { "CostAddForm" }, Drive(() => Click(list, "tsbAdd"), Save("cbType", 0, 0, "cbBank", cashIndex)));
                Assert.Empty(Rows<Cost>(list));
            }
        }

        [Fact]
        public void Voucher_OfACost_ShowsItsAmountInFiguresAndWords()
        {
            int id = Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(1, ""), Date = new DateTime(2026, 3, 21), Price = 1250000, Type = 2, BankInfo = new Bank(bank, ""), Desc = "قبض آب" });
            string html = Voucher(id, FinanceTypes.Cost, PrintTypes.A4);
            Assert.Contains("فاکتور مخارج", html);
            Assert.Contains("1405/01/01", html);
            Assert.Contains("1,250,000", html);
            // The voucher shows the amount both with separators and in words followed by the
            // currency label.
            Assert.Contains("یک میلیون و دویست و پنجاه هزار " + CurrencyLabel.Currency, html);
            Assert.Contains("قبض آب", html);
            Assert.Contains("ملت", html);
        }

        [Fact]
        public void Voucher_OfAnIncome_OnARoll_JoinsTheAmountAndItsWords()
        {
            int id = Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(1, ""), Date = DateTime.Today, Price = 500, Type = 1, BankInfo = new Bank(0, ""), Desc = "" });
            string html = Voucher(id, FinanceTypes.Income, PrintTypes.Thermal);
            // The thermal layout is 72mm wide and joins the figure and the words with a dash.
            Assert.Contains("width:72mm", html);
            Assert.Contains("500 - پانصد " + CurrencyLabel.Currency, html);
        }

        [Fact]
        public void Balance_FollowsEachMovement_AndADeleteTakesItBack()
        {
            // Traced balance of the second bank: 1000 opening, minus the 300 cost is 700, plus the
            // 500 income is 1200, minus the 200 transfer is 1000 while the first bank goes from 0
            // to 200.
            int other = Bank.Insert(new Bank(0, "") { Name = "صادرات", FirstAmount = 1000 });
            Func<int, double> balance = id => Bank.GetWithAmount(id).Amount;
            Assert.Equal(1000, balance(other));
            int cost = Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(1, ""), Date = DateTime.Today, Price = 300, Type = 2, BankInfo = new Bank(other, ""), Desc = "" });
            Assert.Equal(700, balance(other));
            Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(1, ""), Date = DateTime.Today, Price = 500, Type = 2, BankInfo = new Bank(other, ""), Desc = "" });
            Assert.Equal(1200, balance(other));
            int transfer = Transfer.Insert(new Transfer(0, "") { Date = DateTime.Today, Amount = 200, SourceBank = new Bank(other, ""), DestinationBank = new Bank(bank, ""), Desc = "" });
            Assert.Equal(1000, balance(other));
            Assert.Equal(200, balance(bank));
            // Deleting the transfer restores 1200 and 0, and deleting the cost adds the 300 back,
            // giving 1500.
            Transfer.Delete(transfer);
            Assert.Equal(1200, balance(other));
            Assert.Equal(0, balance(bank));
            Cost.Delete(cost);
            Assert.Equal(1500, balance(other));
        }

        [Fact]
        public void Pay_TwoForAPersonAndOneForHisGroup_ThroughItsList()
        {
            int person = Person.Insert(new Person(0, "علی رضایی") { Code = "1", Mobile = "09120000000" });
            int personIndex = Person.GetList().FindIndex(p => p.ID == person);
            // Group 1 is the fresh database's default group, which the new person is expected to
            // join.
            int groupIndex = PersonGroup.GetList().FindIndex(g => g.ID == 1);
            using (var list = new PayListForm())
            {
                list.Show();
                Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbPerson", personIndex, 1000, "cbBank", bankIndex, "پیش پرداخت")));
                Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbPerson", personIndex, 2000, "cbBank", cashIndex)));
                // The group payment of 50 goes to every member of group 1, here only the new
                // person, so all three rows carry that person.
                Assert.Empty(Drive(() => Click(list, "tsbGroup"), Save("cbPerson", groupIndex, 50, "cbBank", cashIndex)));
                var rows = Rows<Pay>(list);
                Assert.Equal(3, rows.Count);
                Assert.All(rows, p => Assert.Equal(person, p.PersonInfo.ID));
                Assert.Equal(new[] { 50d, 1000, 2000 }, rows.Select(p => p.Price).OrderBy(x => x));
            }
            // Payments lower a balance: the bank paid 1000, and the cash box paid 2000 plus 50,
            // giving -2050.
            Assert.Equal(-1000, Bank.GetWithAmount(bank).Amount);
            Assert.Equal(-2050, Bank.GetWithAmount(0).Amount);
        }

        [Fact]
        public void Receive_TwoForAPerson_ThroughItsList_AndOneDeleted()
        {
            int person = Person.Insert(new Person(0, "علی رضایی") { Code = "1", Mobile = "09120000000" });
            int personIndex = Person.GetList().FindIndex(p => p.ID == person);
            using (var list = new ReceiveListForm())
            {
                list.Show();
                Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbPerson", personIndex, 3000, "cbBank", bankIndex, "شهریه")));
                Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbPerson", personIndex, 400, "cbBank", bankIndex)));
                // Receipts raise the bank balance, 3000 plus 400; deleting the 400 receipt brings
                // it back to 3000.
                Assert.Equal(3400, Bank.GetWithAmount(bank).Amount);
                Select(list, Rows<Receive>(list).FindIndex(r => r.Price == 400));
                Drive(() => Click(list, "tsbDelete"), Yes);
                var receipt = Assert.Single(Rows<Receive>(list));
                Assert.Equal("شهریه", receipt.Desc);
            }
            Assert.Equal(3000, Bank.GetWithAmount(bank).Amount);
        }

        [Fact]
        public void Receive_ThatABillWasSettledWith_IsNotDeleted()
        {
            int person = Person.Insert(new Person(0, "علی رضایی") { Code = "1" });
            int id = Receive.Insert(new Receive(0, "") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Price = 700, Type = 1, BankInfo = new Bank(0, ""), Desc = "" });
            // A sales bill settled with this receipt refers to it through ReceiveID.
            Factor.Insert(new Factor(0, "1") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Type = "فاکتور فروش", PayType = 1, BankInfo = new Bank(0, ""), ReceiveID = id });
            using (var list = new ReceiveListForm())
            {
                list.Show();
                Select(list, 0);
                // The first button of the box is pressed, whatever it offers; the receipt still
                // stays in the list and in the database.
                Drive(() => Click(list, "tsbDelete"), form => Buttons(form).First().PerformClick());
                Assert.Single(Rows<Receive>(list));
            }
            Assert.NotNull(Receive.Get(id));
        }

        [Fact]
        public void PayImport_TakesEachPaymentMethodThatItsTemplateOffers()
        {
            Person.Insert(new Person(0, "علی رضایی") { Code = "0100" });
            // One import row per payment method, each paying 100 from the named bank for the
            // person with code 0100; the row numbers start at 2 as if row 1 were the header.
            var rows = new[] { "نقدی", "کارت به کارت", "پوز", "فیش", "چک" }
                .Select((method, i) => new ExcelRow { Number = i + 2, Values = new object[] { "0100", DateTime.Today, 100d, method, "ملت", "" } }).ToList();
            // The import routine is private and static, so it is invoked by reflection with the
            // rows and a false flag.
            typeof(Pay).GetMethod("Code_ImportPayFromExcel", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { rows, false });
            Assert.Equal(new[] { AddDBResult.Insert, AddDBResult.Insert, AddDBResult.Insert, AddDBResult.Insert, AddDBResult.Fail }, rows.Select(r => r.AddResult).ToArray());
            // Four rows are inserted and the last fails; three of the inserted payments reach the
            // bank, giving -300, and one reaches the cash box, giving -100.
            Assert.Equal(-300, Bank.GetWithAmount(bank).Amount);
            Assert.Equal(-100, Bank.GetWithAmount(0).Amount);
        }

        [Fact]
        public void Voucher_OfAPayment_NamesThePersonAndTheBank()
        {
            int person = Person.Insert(new Person(0, "علی رضایی") { Code = "1" });
            int id = Pay.Insert(new Pay(0, "") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Price = 2500, Type = 2, BankInfo = new Bank(bank, ""), Desc = "بیعانه" });
            string html = Voucher(id, FinanceTypes.Pay, PrintTypes.A5);
            Assert.Contains("فاکتور پرداخت", html);
            Assert.Contains("<th>تحویل گیر :</th><td>علی رضایی</td>", html);
            Assert.Contains("<th>پرداخت کننده : </th><td>ملت</td>", html);
            // The A5 layout is 148mm wide, and the voucher names the person as receiver and the
            // bank as payer.
            Assert.Contains("width:148mm", html);
            Assert.Contains("دو هزار و پانصد " + CurrencyLabel.Currency, html);
        }

        [Fact]
        public void PayAndReceiveLists_ExcelOpensTheirImport_AndSMSSendsToTheRowsPerson()
        {
            int person = Person.Insert(new Person(0, "علی رضایی") { Code = "1", Mobile = "09121111111", FirstName = "علی", LastName = "رضایی" });
            int personIndex = Person.GetList().FindIndex(p => p.ID == person);
            // The payment template uses bracket tokens and the receipt template ampersand tokens,
            // so each text shows which section was used.
            Spec.SMSSectionList[0].Text = "[FNAM] عزیز، [NUM] پرداخت شد";
            Spec.SMSSectionList[1].Text = "دریافت &NUM; در &DATE; از &FL; &LL;";
            foreach (ListForm list in new ListForm[] { new PayListForm(), new ReceiveListForm() })
                using (list)
                {
                    list.Show();
                    var columns = new List<string>();
                    // The Excel button opens the import dialog; its sample view's headers are
                    // collected and must number six for each list.
                    Drive(() => Click(list, "tsbExcel"), form => columns.AddRange(Get<ListView>(form, "lvSample").Columns.Cast<ColumnHeader>().Select(c => c.Text)));
                    Assert.Equal(6, columns.Count);
                    Drive(() => Click(list, "tsbAdd"), Save("cbPerson", personIndex, 1000, "cbBank", cashIndex));
                    Select(list, 0);
                    Click(list, "tsbSMS");
                }
            // Expected texts: the amount is unformatted in the payment text and formatted with a
            // separator in the receipt text, and the date appears in the Persian calendar; both go
            // to the person's mobile.
            Assert.Equal(new[] { "علی عزیز، 1000 پرداخت شد", "دریافت 1,000 در " + Utils.MiladiToShamsi(DateTime.Today) + " از علی رضایی" }, SmsGateway.Gateway.Sent.Select(m => m.Text));
            Assert.All(SmsGateway.Gateway.Sent, m => Assert.Equal("09121111111", m.Number));
        }

        [Fact]
        public void PayAndReceive_ASingleEntry_SendsItsSMSWhenTheSectionSendsByItself()
        {
            int person = Person.Insert(new Person(0, "علی رضایی") { Code = "1", Mobile = "09121111111", FirstName = "علی", LastName = "رضایی", Sex = SexTypes.Male });
            int personIndex = Person.GetList().FindIndex(p => p.ID == person);
            Spec.SMSSectionList[0].Text = "[SEX] [LNAM]، [NUM] پرداخت شد";
            Spec.SMSSectionList[1].Text = "&FL; عزیز، &NUM; دریافت شد";
            // With automatic sending on, saving a single entry sends its SMS without pressing the
            // SMS button.
            Spec.SMSSectionList[0].AutoSend = Spec.SMSSectionList[1].AutoSend = true;
            foreach (ListForm list in new ListForm[] { new PayListForm(), new ReceiveListForm() })
                using (list)
                {
                    list.Show();
                    Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbPerson", personIndex, 2500, "cbBank", cashIndex)));
                }
            // For a male person the sex token becomes a title before the last name, and both texts
            // show the amount as 2,500.
            Assert.Equal(new[] { "جناب آقای رضایی، 2,500 پرداخت شد", "علی عزیز، 2,500 دریافت شد" }, SmsGateway.Gateway.Sent.Select(m => m.Text));
            Assert.All(SmsGateway.Gateway.Sent, m => Assert.Equal("09121111111", m.Number));
        }

        [Fact]
        public void Voucher_OfAPaymentFromTheCashBox_NamesItAsTheListDoes()
        {
            Person.Insert(new Person(0, "علی رضایی") { Code = "1" });
            using (var list = new PayListForm())
            {
                list.Show();
                // Index 0 of the person combo is the only person, and the payment is taken from
                // the cash box.
                Assert.Empty(Drive(() => Click(list, "tsbAdd"), Save("cbPerson", 0, 700, "cbBank", cashIndex)));
                var pay = Assert.Single(Rows<Pay>(list));
                // The payer cell must carry the same name the list row shows for the cash box.
                Assert.Contains("<th>پرداخت کننده : </th><td>" + pay.BankInfo.Name + "</td>", Voucher(pay.ID, FinanceTypes.Pay, PrintTypes.A5));
            }
        }
    }
}
