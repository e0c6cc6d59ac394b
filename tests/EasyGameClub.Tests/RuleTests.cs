/*
 * Checks the entity classes' static data methods directly against a fresh database, with no forms
 * involved. Each test inserts people, banks, tariffs and bills through Insert and Update, then
 * asserts on what Get, GetList, GetAmount, CanDelete and the other queries return. The last test
 * also writes rows with raw SQL through Utils to set up receipt tables, and counts rows the same
 * way. The constructor sets the current user without a login.
 */
using System;
using System.Linq;
using EasyGameClub.Data;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// The rules the entities' jobs rest on: tariffs, a bill's total, a bank's balance, debtors and
    /// creditors, profit, and the status toggles.
    /// </summary>
    public class RuleTests
    {
        public RuleTests()
        {
            TestDb.Fresh();
            // CurrentUser is assigned directly, so no password check runs before the tests.
            User.CurrentUser = new User(1, "admin");
        }

        private static int Bill(int person, int bank, double discount, double tax)
        {
            // The bill is inserted first, and its discount and tax are written by the Update that
            // follows; the ID returned by Insert is what the tests use.
            var id = Factor.Insert(new Factor(0, "2001") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Type = "", Desc = "", BankInfo = new Bank(bank, "") });
            Factor.Update(new Factor(id, "2001") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Type = "", Desc = "", BankInfo = new Bank(bank, ""), Discount = discount, Tax = tax });
            return id;
        }

        private static void Sql(string sql)
        {
            Utils.ExecuteNonQuery(sql);
        }

        [Fact]
        public void GameType_TariffsByTimeAndHolidayAndPlayers_TravelWithTheSession()
        {
            // -1 in a price or range leaves that part of the tariff absent. This tariff has a
            // special price with its range and a holiday price, but no holiday special price.
            var night = GameType.Insert(new GameType(0, "بیلیارد") { ComputeType = "time", BasePrice = 600, SpecPrice = 800, SpecFrom = 1080, SpecTo = 1320, HolidayPrice = 900, HolidaySpecPrice = -1, HolidaySpecFrom = -1, HolidaySpecTo = -1 });
            var plain = GameType.Insert(new GameType(0, "فوتبال دستی") { ComputeType = "time", BasePrice = 300, SpecPrice = -1, SpecFrom = -1, SpecTo = -1, HolidayPrice = -1, HolidaySpecPrice = -1, HolidaySpecFrom = -1, HolidaySpecTo = -1 });
            // Per-player prices for 2 and 4 players; the session below starts with 4 players, so
            // its price row is 1000.
            GameTypePrice.Insert(new GameTypePrice(0, "") { GameTypeInfo = new GameType(night, ""), PersonCount = 2, Price = 700 });
            GameTypePrice.Insert(new GameTypePrice(0, "") { GameTypeInfo = new GameType(night, ""), PersonCount = 4, Price = 1000 });
            var game = Game.Insert(new Game(0, "میز 1") { GameTypeInfo = new GameType(night, "") });
            var bill = Bill(Person.Insert(new Person(0, "1", "علی", "علی", "", "")), -1, 0, 0);
            var session = FactorGame.Get(FactorGame.StartGame(new FactorGame(0, "") { FactorInfo = new Factor(bill, ""), GameInfo = Game.Get(game), StartDate = DateTime.Today, StartTime = 1100, PlayerCount = 4 }));

            // The tariff is read back through the session's game, so a session fetched by Get
            // carries its game type's tariff fields.
            var tariff = session.GameInfo.GameTypeInfo;
            Assert.True(tariff.HaveSpec);
            Assert.Equal(new[] { 1080, 1320 }, new[] { tariff.SpecFrom, tariff.SpecTo });
            Assert.Equal(800, tariff.SpecPrice);
            Assert.True(tariff.HaveHoliday);
            Assert.False(tariff.HaveHolidaySpec);
            Assert.Equal(-1, tariff.HolidaySpecPrice);
            Assert.Equal(1000, GameTypePrice.GetList(night).Single(p => p.PersonCount == session.PlayerCount).Price);
            var other = GameType.Get(plain);
            // The plain tariff keeps -1 for the parts it lacks and has no per-player prices.
            Assert.Equal(new double[] { -1, -1 }, new[] { other.SpecPrice, other.HolidayPrice });
            Assert.Empty(GameTypePrice.GetList(plain));
        }

        [Fact]
        public void Bill_SumIsItsLinesBeforeDiscountAndTax_PriceIsTheTotal()
        {
            var person = Person.Insert(new Person(0, "2", "سارا", "سارا", "", ""));
            var bill = Bill(person, -1, 10, 9);
            var factor = new Factor(bill, "");
            var unit = Unit.Insert(new Unit(0, "عدد"));
            var product = Product.Insert(new Product(0, "کیک") { UnitInfo = new Unit(unit, ""), Price = 30 });
            var service = ServiceGame.Insert(new ServiceGame(0, "شارژ") { Price = 20 });
            var type = GameType.Insert(new GameType(0, "پلی استیشن") { ComputeType = "time" });
            var game = Game.Insert(new Game(0, "میز 2") { GameTypeInfo = new GameType(type, "") });
            var session = FactorGame.Get(FactorGame.StartGame(new FactorGame(0, "") { FactorInfo = factor, GameInfo = Game.Get(game), StartDate = DateTime.Today, StartTime = 600, PlayerCount = 1 }));
            // A running session adds nothing to the bill's sum until EndGame stores its price.
            Assert.Equal(0, Factor.Get(bill).SumPrice);

            session.Price = 100;
            FactorGame.EndGame(session);
            FactorProduct.Insert(new FactorProduct(0, "") { FactorInfo = factor, ProductInfo = new Product(product, ""), Count = 2, UnitPrice = 30 });
            var line = FactorService.Insert(new FactorService(0, "") { FactorInfo = factor, ServiceInfo = new ServiceGame(service, ""), Count = 1, UnitPrice = 20 });
            // 100 from the session + 2 × 30 + 1 × 20 = 180.
            Assert.Equal(100 + 2 * 30 + 20, Factor.Get(bill).SumPrice);
            FactorService.Delete(line);
            // After the service line is deleted the sum is 160. Price is written as 160 - 10 + 9 =
            // 159, and both values are read back from the list.
            Factor.Update(new Factor(bill, "2001") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Type = "", Desc = "", BankInfo = new Bank(-1, ""), Discount = 10, Tax = 9, Price = 160 - 10 + 9 });
            var read = Factor.GetList(new SearchFilter()).Single();
            Assert.Equal(new[] { 160.0, 159.0 }, new[] { read.SumPrice, read.Price });
        }

        [Fact]
        public void BillList_FiltersBySellerAndPayType()
        {
            var sara = Person.Insert(new Person(0, "2", "سارا", "سارا", "", ""));
            var ali = Person.Insert(new Person(0, "3", "علی", "علی", "", ""));
            Factor.Insert(new Factor(0, "1") { PersonInfo = new Person(sara, ""), Date = DateTime.Today, Type = "", Desc = "", BankInfo = new Bank(0, ""), PayType = 1 });
            var card = Factor.Insert(new Factor(0, "2") { PersonInfo = new Person(sara, ""), Date = DateTime.Today, Type = "", Desc = "", BankInfo = new Bank(0, ""), PayType = 2 });
            Factor.Insert(new Factor(0, "3") { PersonInfo = new Person(ali, ""), Date = DateTime.Today, Type = "", Desc = "", BankInfo = new Bank(0, ""), PayType = 2 });
            // Person, pay type and today's date together leave only the second bill; the bill with
            // PayType 1 is excluded by ReceiveType 2.
            Assert.Equal(card, Factor.GetList(new SearchFilter { PersonID = sara, ReceiveType = 2, DateFrom = DateTime.Today, DateTo = DateTime.Today }).Single().ID);
            // Without the pay-type filter, both of that person's bills match and the other
            // person's bill does not.
            Assert.Equal(2, Factor.GetList(new SearchFilter { PersonID = sara }).Count);
        }

        [Fact]
        public void Bank_BalanceFromOpeningIncomesCostsAndTransfers()
        {
            var a = Bank.Insert(new Bank(0, "") { Name = "ملت", FirstAmount = 1000 });
            var b = Bank.Insert(new Bank(0, "") { Name = "صادرات" });
            Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(1, ""), Price = 200, Date = DateTime.Today, BankInfo = new Bank(a, "") });
            var costType = CostType.Insert(new CostType(0, "قبض"));
            Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(costType, ""), Price = 150, Date = DateTime.Today, BankInfo = new Bank(a, "") });
            Transfer.Insert(new Transfer(0, "") { Date = DateTime.Today, Amount = 300, SourceBank = new Bank(a, ""), DestinationBank = new Bank(b, "") });
            var bill = Bill(Person.Insert(new Person(0, "3", "مینا", "مینا", "", "")), a, 0, 0);
            // The bill is tied to bank a with a price of 179, which the balance below leaves out.
            Factor.Update(new Factor(bill, "2001") { PersonInfo = new Person(0, ""), Date = DateTime.Today, Type = "", Desc = "", BankInfo = new Bank(a, ""), Price = 179 });

            // The bill's own amount is no money of the account (a paid bill's comes in by its receipt), but the bill uses it.
            Assert.Equal(1000 + 200 - 150 - 300, Bank.GetAmount(a));
            // Bank a holds 1000 + 200 - 150 - 300 = 750. Bank b holds only the 300 transferred in,
            // and the cash box (ID 0) has no movements.
            Assert.Equal(300, Bank.GetAmount(b));
            Assert.Equal(0, Bank.GetAmount(0));
            // The list gives the cash box first with 0, then the banks as inserted, with 750 and
            // 300.
            Assert.Equal(new double[] { 0, 750, 300 }, Bank.GetListWithAmount().Select(x => x.Amount));
            Assert.Equal(750, Bank.GetWithAmount(a).Amount);
            // Money leaving by a transfer counts as paid out of the account.
            Assert.Equal(BankDeleteState.HasPay | BankDeleteState.HasCost | BankDeleteState.HasTrans | BankDeleteState.HasIncome | BankDeleteState.HasFactor, Bank.CanDelete(a));
            // Delete with true returns the flags for what still refers to bank b: the incoming
            // transfer, which also counts as a receipt.
            Assert.Equal(BankDeleteState.HasTrans | BankDeleteState.HasRec, Bank.Delete(b, true));
        }

        [Fact]
        public void DebtorsAndCreditors_ByTheirBillsAndOpeningBalance()
        {
            var debtor = Person.Insert(new Person(0, "10", "بهرام", "بهرام", "", ""));
            // A negative PreDebt opening balance makes this person a creditor without any bill.
            var creditor = Person.Insert(new Person(0, "11", "نادر", "نادر", "", "") { PreDebt = -50 });
            var settled = Person.Insert(new Person(0, "12", "لیلا", "لیلا", "", ""));
            var bill = Bill(debtor, -1, 0, 0);
            Factor.Update(new Factor(bill, "2001") { PersonInfo = new Person(debtor, ""), Date = DateTime.Today, Type = "", Desc = "", BankInfo = new Bank(-1, ""), Price = 179 });

            var all = DebtorCreditor.GetList();
            Assert.Equal(179, all.Single(d => d.ID == debtor).SumAll);
            // The second argument picks debtors (1), people with a zero balance (2) or creditors
            // (3); null covers every person.
            Assert.Equal(new[] { debtor }, DebtorCreditor.GetList(null, 1).Select(d => d.ID));
            Assert.Equal(new[] { settled }, DebtorCreditor.GetList(null, 2).Select(d => d.ID));
            Assert.Equal(new[] { creditor }, DebtorCreditor.GetList(null, 3).Select(d => d.ID));
            // One person's balance, as the printed bill asks for it.
            Assert.Equal(-50, DebtorCreditor.GetList(creditor, 0).Single().SumAll);
            Assert.Equal(-50, all.Single(d => d.ID == creditor).SumAll);
        }

        [Fact]
        public void StatusToggles_HideFromTheActiveListsAndComeBack()
        {
            var bank = Bank.Insert(new Bank(0, "") { Name = "تجارت" });
            var type = IncomeType.Insert(new IncomeType(0, "اجاره"));
            var cost = CostType.Insert(new CostType(0, "حقوق"));
            var game = Game.Insert(new Game(0, "میز 5") { GameTypeInfo = new GameType(GameType.Insert(new GameType(0, "دارت")), "") });

            // Each ChangeStatus flips the status, so the first round hides the records from the
            // active lists and the second brings them back.
            Bank.ChangeStatus(bank);
            IncomeType.ChangeStatus(type);
            CostType.ChangeStatus(cost);
            Game.ChangeStatus(game);
            Assert.DoesNotContain(Bank.GetList(), x => x.ID == bank);
            Assert.DoesNotContain(IncomeType.GetList(true), x => x.ID == type);
            Assert.DoesNotContain(CostType.GetList(true), x => x.ID == cost);
            Assert.DoesNotContain(Game.GetList(true), x => x.ID == game);

            Bank.ChangeStatus(bank);
            IncomeType.ChangeStatus(type);
            CostType.ChangeStatus(cost);
            Game.ChangeStatus(game);
            Assert.Contains(Bank.GetList(), x => x.ID == bank);
            Assert.Contains(IncomeType.GetList(true), x => x.ID == type);
            Assert.Contains(CostType.GetList(true), x => x.ID == cost);
            Assert.Contains(Game.GetList(true), x => x.ID == game);
        }

        [Fact]
        public void GameName_TakenByAnotherTable_IsADuplicate()
        {
            var game = Game.Insert(new Game(0, "میز 7") { GameTypeInfo = new GameType(GameType.Insert(new GameType(0, "پینگ پنگ")), "") });
            // A leading space still matches the stored name, and ID 0 excludes no record, so this
            // counts as a duplicate.
            Assert.True(Game.CheckDuplicate(0, " میز 7"));
            // Passing the table's own ID excludes that table, so its own name is not a duplicate.
            Assert.False(Game.CheckDuplicate(game, "میز 7"));
        }

        [Fact]
        public void Invoice_FinishedSaleIsListedAsSell_AnOrderStaysTemporary()
        {
            var order = Bill(Person.Insert(new Person(0, "1", "علی", "علی", "", "")), -1, 0, 0);
            var sale = Bill(Person.Insert(new Person(0, "2", "رضا", "رضا", "", "")), -1, 0, 0);
            // The order type keeps the bill temporary and the sale type makes it permanent; only
            // the permanent bill comes back from GetList.
            Factor.SetFactorType(order, "سفارش فروش");
            Factor.SetFactorType(sale, "فاکتور فروش");
            Assert.True(Factor.IsTemp(order));
            Assert.False(Factor.IsTemp(sale));
            Assert.Equal(new[] { sale }, Factor.GetList().Select(f => f.ID));
        }

        [Fact]
        public void Invoice_TempReceiptsTurnPermanent_AndLeaveWithTheirInvoice()
        {
            // Spec.DBName is set to the fresh database file, and both current directories are set
            // to its folder.
            Spec.DBName = TestDb.Fresh();
            Spec.CurrentDirectory = Spec.CurrentDirectoryLocal = System.IO.Path.GetDirectoryName(Spec.DBName);
            var bill = Bill(Person.Insert(new Person(0, "1", "علی", "علی", "", "")), -1, 0, 0);
            // A temporary receipt with ID 5 for 100 on the bill, a Receive row with ID 9 for 100,
            // and the bill linked to receipt 9.
            Sql("INSERT INTO ReceiveTemp (ID, TotalPrice, FactorID) VALUES (5, 100, " + bill + ")");
            Sql("INSERT INTO Receive (ReceiveID, ReceivePrice) VALUES (9, 100)");
            Sql("UPDATE Factor SET ReceiveID = 9 WHERE ID = " + bill);

            // Called twice, and the second call must not add another tb_Receive row, so the count
            // for the bill stays 1.
            Factor.ConvertAllTempToPermanent();
            Factor.ConvertAllTempToPermanent();
            Assert.Equal(1, Count("tb_Receive WHERE FactorID = " + bill));

            // Deleting the bill removes its tb_Receive and Receive rows with it.
            Factor.Delete(bill, false);
            Assert.Equal(0, Count("tb_Receive"));
            Assert.Equal(0, Count("Receive"));
        }

        /// <summary>
        /// The argument is appended after FROM, so it may carry a WHERE clause, as in the calls
        /// above.
        /// </summary>
        private static int Count(string from) => Convert.ToInt32(Utils.ExecuteScalar("SELECT COUNT(*) FROM " + from));
    }
}
