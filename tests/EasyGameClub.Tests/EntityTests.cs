/*
 * Runs the entity classes' static methods against a rebuilt database, one test per entity or per
 * related group. References to other rows are passed as stub objects that carry only an ID taken
 * from what Insert returned. Several tests create a row that refers to another and check that
 * Delete or CanDelete reports that dependency. Some then remove the dependent row and delete
 * again. Income type 1 and one bank already exist in the rebuilt database, and the tests use them
 * without inserting them.
 */
using System;
using System.Linq;
using ValdaLor.Classes;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// Each entity's job through its own methods on a fresh database: insert, edit, list, and
    /// delete with its delete-state checks.
    /// </summary>
    public class EntityTests
    {
        public EntityTests()
        {
            // Each test gets a new instance and so rebuilds the database. User.CurrentUser is
            // static, so it is set again here rather than carried over from another test.
            TestDb.Fresh();
            User.CurrentUser = new User(1, "admin");
        }

        [Fact]
        public void Unit_InsertEditListDelete()
        {
            // The name is passed with surrounding spaces and read back trimmed.
            var id = Unit.Insert(new Unit(0, " جعبه "));
            Assert.Equal("جعبه", Unit.Get(id).Name);
            // ID 0 matches no row, so this check sees the name as a duplicate. Passing the unit's
            // own ID on the next line leaves that row out.
            Assert.True(Unit.CheckDuplicate(0, "جعبه"));
            Assert.False(Unit.CheckDuplicate(id, "جعبه"));
            Unit.Update(new Unit(id, "بسته"));
            // A new unit reads back with Status true without it being set.
            Assert.Contains(Unit.GetList(), u => u.ID == id && u.Name == "بسته" && u.Status);
            var used = Unit.Insert(new Unit(0, "کیلو"));
            Product.Insert(new Product(0, "چای") { UnitInfo = new Unit(used, ""), Price = 10 });
            // A product that refers to the unit blocks its deletion, and Delete returns the
            // reason.
            Assert.Equal(UnitDeleteState.HasProduct, Unit.Delete(used));
            // CanDelete only reports a state. Unit 1 gets Unknown rather than OK.
            Assert.Equal(UnitDeleteState.Unknown, Unit.CanDelete(1));
            Assert.Equal(UnitDeleteState.OK, Unit.Delete(id));
            Assert.Null(Unit.Get(id));
        }

        [Fact]
        public void IncomeType_InsertEditToggleDelete()
        {
            IncomeType.Insert(new IncomeType(0, "پیش فرض"));
            var id = IncomeType.Insert(new IncomeType(0, "اجاره"));
            IncomeType.Update(new IncomeType(id, "اجاره سالن"));
            Assert.Equal("اجاره سالن", IncomeType.Get(id).Name);
            // ChangeStatus flips the active flag. After that, GetList(true) omits the type while
            // GetList(false) still lists it.
            IncomeType.ChangeStatus(id);
            Assert.DoesNotContain(IncomeType.GetList(true), t => t.ID == id);
            Assert.Contains(IncomeType.GetList(false), t => t.ID == id);
            Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(id, ""), Price = 500, Date = DateTime.Today, BankInfo = new Bank(0, "") });
            // The income just inserted refers to the type, so deletion is refused with
            // IncomeError. Type 1 is refused with IDError instead.
            Assert.Equal(IncomeTypeDeleteState.IncomeError, IncomeType.Delete(id, true));
            Assert.Equal(IncomeTypeDeleteState.IDError, IncomeType.CanDelete(1));
        }

        [Fact]
        public void CostType_InsertEditToggleDelete()
        {
            CostType.Insert(new CostType(0, "متفرقه"));
            var id = CostType.Insert(new CostType(0, "قبض"));
            CostType.Update(new CostType(id, "قبض برق"));
            Assert.Equal("قبض برق", CostType.Get(id).Name);
            Assert.True(CostType.CheckDuplicate(0, "قبض برق"));
            CostType.ChangeStatus(id);
            // The type reads back inactive after one ChangeStatus, so a new type starts active.
            Assert.False(CostType.Get(id).Status);
            var cost = Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(id, ""), Price = 120, Date = DateTime.Today, BankInfo = new Bank(0, "") });
            // While the cost refers to the type, Delete returns HasCost. Once Cost.Delete removes
            // the cost, the same call returns OK and the row is gone.
            Assert.Equal(CostTypeDeleteState.HasCost, CostType.Delete(id, true));
            Cost.Delete(cost);
            Assert.Equal(CostTypeDeleteState.OK, CostType.Delete(id, true));
            Assert.Null(CostType.Get(id));
        }

        [Fact]
        public void Cost_InsertEditListDelete()
        {
            var type = CostType.Insert(new CostType(0, "اجاره"));
            var id = Cost.Insert(new Cost(0, "") { CostTypeInfo = new CostType(type, ""), Price = 300, Date = DateTime.Today, Desc = "ماه اول", BankInfo = new Bank(0, "") });
            // Update writes back an object that was read by Get and changed in memory.
            var cost = Cost.Get(id);
            cost.Price = 350;
            Cost.Update(cost);
            Assert.Equal(350, Cost.Get(id).Price);
            // GetList fills CostTypeInfo.Name from the type row, not only its ID.
            Assert.Contains(Cost.GetList(), c => c.ID == id && c.CostTypeInfo.Name == "اجاره");
            Assert.Equal(DeleteStates.OK, Cost.Delete(id, true));
            Assert.DoesNotContain(Cost.GetList(), c => c.ID == id);
        }

        [Fact]
        public void Income_InsertEditListDelete()
        {
            // Income type 1 is not inserted here because it already exists in the rebuilt
            // database.
            var id = Income.Insert(new Income(0, "") { IncomeTypeInfo = new IncomeType(1, ""), Price = 70, Date = DateTime.Today, BankInfo = new Bank(0, ""), Desc = "اجاره" });
            var income = Income.Get(id);
            income.Price = 80;
            Income.Update(income);
            Assert.Equal(80, Income.Get(id).Price);
            Assert.Contains(Income.GetList(), i => i.ID == id);
            // With an empty filter, the sum covers every income of type 1. That is the one income
            // at its updated price, so 80 rather than 70.
            Assert.Equal(80, IncomeType.GetSumList(new SearchFilter()).Single(t => t.ID == 1).SumPrice);
            Income.Delete(id);
            Assert.DoesNotContain(Income.GetList(), i => i.ID == id);
        }

        [Fact]
        public void PersonGroupAndPerson_InsertEditListDelete()
        {
            var group = PersonGroup.Insert(new PersonGroup(0, "اعضا"));
            PersonGroup.Update(new PersonGroup(group, "اعضای ویژه"));
            Assert.Equal("اعضای ویژه", PersonGroup.Get(group).Name);
            var id = Person.Insert(new Person(0, "100", "علی", "علی", "رضایی", "0912") { GroupInfo = new PersonGroup(group, "") });
            var person = Person.Get(id);
            // Get reads the group's current name, the one set by the update above.
            Assert.Equal("اعضای ویژه", person.GroupInfo.Name);
            person.Mobile = "0935";
            Person.Update(person);
            Assert.Equal("0935", Person.GetList(group, "").Single().Mobile);
            // The duplicate check compares the value "100" that was passed second to the Person
            // constructor.
            Assert.True(Person.CheckDuplicate(0, "100"));
            // The new group is refused because it has a member, while group 1 is refused outright
            // with NOT_ALLOWED.
            Assert.Equal(PersonGroupDeleteState.HAS_PERSON, PersonGroup.Delete(group, true));
            Assert.Equal(PersonGroupDeleteState.NOT_ALLOWED, PersonGroup.CanDelete(1));
            Person.ChangeStatus(id);
            Assert.False(Person.Get(id).Status);
            // An inactive person can still be deleted. The list is empty afterwards, so the
            // rebuilt database holds no persons of its own.
            Assert.Equal(PersonDeleteState.OK, Person.Delete(id));
            Assert.Empty(Person.GetList());
        }

        [Fact]
        public void BankAndTransfer_InsertEditListDelete()
        {
            var a = Bank.Insert(new Bank(0, "") { Name = "ملت", FirstAmount = 1000 });
            var b = Bank.Insert(new Bank(0, "") { Name = "صادرات" });
            var bank = Bank.Get(a);
            bank.No = "1234";
            Bank.Update(bank);
            Assert.Equal("1234", Bank.Get(a).No);
            Assert.True(Bank.CheckDuplicate(0, "ملت"));
            Bank.SetDefault(b);
            Assert.Equal(b, Bank.GetDefault().ID);
            // Two inserted banks plus the one the rebuilt database already holds.
            Assert.Equal(3, Bank.GetList().Count);
            var t = Transfer.Insert(new Transfer(0, "") { Date = DateTime.Today, Amount = 200, SourceBank = new Bank(a, ""), DestinationBank = new Bank(b, "") });
            // Filtering on bank b finds the transfer whose destination is b.
            Assert.Single(Transfer.GetList(new SearchFilter { BankID = b }));
            // BankDeleteState combines flags. Bank a, which is only the source of one transfer,
            // reports both HasTrans and HasPay, and reports OK once the transfer is deleted.
            Assert.Equal(BankDeleteState.HasTrans | BankDeleteState.HasPay, Bank.Delete(a, true));
            Transfer.Delete(t);
            Assert.Equal(BankDeleteState.OK, Bank.Delete(a, true));
            Assert.Null(Bank.Get(a));
        }

        [Fact]
        public void GameTypeAndGame_InsertEditListDelete()
        {
            // The -1 values in the special and holiday-special fields are stored and read back as
            // given, as the next lines check.
            var type = GameType.Insert(new GameType(0, "بیلیارد") { ComputeType = "time", BasePrice = 600, MinTime = 10, SpecPrice = -1, HolidayPrice = 900, SpecFrom = -1, SpecTo = -1, HolidaySpecFrom = -1, HolidaySpecTo = -1, HolidaySpecPrice = -1 });
            var gt = GameType.Get(type);
            Assert.Equal(-1, gt.SpecPrice);
            Assert.Equal(900, gt.HolidayPrice);
            var price = GameTypePrice.Insert(new GameTypePrice(0, "دو نفره") { GameTypeInfo = gt, PersonCount = 2, Price = 800 });
            Assert.Equal(800, GameTypePrice.GetList(type).Single(p => p.PersonCount == 2).Price);
            // An edit keeps the price's registration time and notes its own (times are kept to the second).
            var registered = GameTypePrice.Get(price).RegTime;
            // Sleeping past one second lets a second-resolution EditTime come out later than
            // RegTime.
            System.Threading.Thread.Sleep(1100);
            GameTypePrice.Update(GameTypePrice.Get(price));
            Assert.Equal(registered, GameTypePrice.Get(price).RegTime);
            Assert.True(GameTypePrice.Get(price).EditTime > registered);
            // GetMaxOrder() + 1 places the new game after the existing ones in order.
            var game = Game.Insert(new Game(0, "میز 1") { GameTypeInfo = gt, MaxPlayerCount = 4, UseType = UseTypes.Public, Order = Game.GetMaxOrder() + 1 });
            Assert.Equal("بیلیارد", Game.Get(game).GameTypeInfo.Name);
            // The game that uses the type blocks its deletion with GameError.
            Assert.Equal(GameTypeDeleteState.GameError, GameType.Delete(type, true));
            Game.SetPlaying(game, true);
            Assert.True(Game.GameIsPlaying(game));
            // A game marked as playing is listed among the games that are not available.
            Assert.Contains(Game.GetNotAvailableGames(), g => g.ID == game);
            Game.ChangeStatus(game);
            // The game is deactivated first, and Delete still returns OK.
            Assert.Equal(GameDeleteState.OK, Game.Delete(game, true));
            Assert.Null(Game.Get(game));
            Assert.Equal(GameTypePriceDeleteState.OK, GameTypePrice.Delete(price));
            Assert.Empty(GameTypePrice.GetList(type));
        }

        [Fact]
        public void Reserve_InsertEditListDelete()
        {
            var type = GameType.Insert(new GameType(0, "پینگ پنگ") { ComputeType = "time" });
            // The game type carries only ComputeType, and every other field keeps its default.
            var game = Game.Insert(new Game(0, "میز 2") { GameTypeInfo = new GameType(type, "") });
            var person = Person.Insert(new Person(0, "7", "مریم", "مریم", "احمدی", ""));
            var at = DateTime.Today.AddDays(1);
            var id = Reserve.Insert(new Reserve { GameInfo = new Game(game, ""), PersonInfo = new Person(person, ""), Date = at, Time = 600 });
            var r = Reserve.Get(id);
            r.Time = 630;
            Reserve.Update(r);
            // Filters by game alone, with the other two arguments null.
            Assert.Equal(630, Reserve.GetList(null, game, null).Single().Time);
            // The list sorts by each of its sort items.
            Assert.All(Reserve.SortItems, s => Assert.Single(Reserve.GetList(s.DBName, false, null, null, null, null, null)));
            // The reservation for the person blocks their deletion with QueueError.
            Assert.Equal(PersonDeleteState.QueueError, Person.CanDelete(person));
            Reserve.ChangeStatus(id);
            Assert.False(Reserve.Get(id).Status);
            // An inactive reservation still deletes with OK, leaving the list empty.
            Assert.Equal(ReserveDeleteState.OK, Reserve.Delete(id));
            Assert.Empty(Reserve.GetList());
        }

        [Fact]
        public void ProductAndService_InsertEditToggleDelete()
        {
            var unit = Unit.Insert(new Unit(0, "عدد"));
            var p = Product.Insert(new Product(0, "نوشابه") { UnitInfo = new Unit(unit, ""), Price = 50, Serial = "s1" });
            var product = Product.Get(p);
            product.Price = 60;
            Product.Update(product);
            // GetLast returns the product just updated, with its new price.
            Assert.Equal(60, Product.GetLast().Price);
            Assert.True(Product.CheckDuplicateSerial(0, "s1"));
            Product.ChangeStatus(p);
            // After ChangeStatus, the inactive product drops out of GetList.
            Assert.DoesNotContain(Product.GetList(), x => x.ID == p);
            Assert.Equal(ProductDeleteState.OK, Product.Delete(p, true));
            Assert.Null(Product.Get(p));

            var s = ServiceGame.Insert(new ServiceGame(0, "اینترنت") { Price = 100 });
            ServiceGame.Update(new ServiceGame(s, "اینترنت پرسرعت") { Price = 150 });
            Assert.Equal(150, ServiceGame.Get(s).Price);
            ServiceGame.ChangeStatus(s);
            Assert.Empty(ServiceGame.GetList());
            Assert.Equal(ServiceDeleteState.OK, ServiceGame.Delete(s, true));
            // Deleting a service leaves its row readable with Deleted true, whereas a deleted
            // product reads back as null.
            Assert.True(ServiceGame.Get(s).Deleted);
        }

        [Fact]
        public void FactorWithItsLines_InsertEditListDelete()
        {
            var person = Person.Insert(new Person(0, "5", "رضا", "رضا", "کریمی", ""));
            var type = GameType.Insert(new GameType(0, "ایکس باکس") { ComputeType = "time", BasePrice = 100 });
            var game = Game.Insert(new Game(0, "میز 3") { GameTypeInfo = new GameType(type, ""), MaxPlayerCount = 2 });
            var unit = Unit.Insert(new Unit(0, "عدد"));
            var product = Product.Insert(new Product(0, "کیک") { UnitInfo = new Unit(unit, ""), Price = 30 });
            var service = ServiceGame.Insert(new ServiceGame(0, "شارژ دسته") { Price = 20 });

            var id = Factor.Insert(new Factor(0, "1001") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Type = "فاکتور فروش", Desc = "", BankInfo = new Bank(0, "") });
            // A stub holding only the factor ID is enough for the line rows to refer to it.
            var factor = new Factor(id, "");
            var gameInfo = Game.Get(game);
            // StartGame marks the game as playing. EndGame, called once the end fields are filled,
            // clears that mark.
            var fg = FactorGame.StartGame(new FactorGame(0, "") { FactorInfo = factor, GameInfo = gameInfo, StartDate = DateTime.Today, StartTime = 600, PlayerCount = 2 });
            Assert.True(Game.GameIsPlaying(game));
            var session = FactorGame.Get(fg);
            Assert.Equal("میز 3", session.GameInfo.Name);
            session.EndDate = DateTime.Today;
            session.EndTime = 660;
            session.Time = 60;
            // GamePrice and Price are both set to 100, and the session list then reports Price
            // 100.
            session.GamePrice = session.Price = 100;
            session.IsFinished = true;
            FactorGame.EndGame(session);
            Assert.False(Game.GameIsPlaying(game));
            Assert.Equal(100, FactorGame.GetList(id).Single().Price);

            var fp = FactorProduct.Insert(new FactorProduct(0, "") { FactorInfo = factor, ProductInfo = new Product(product, ""), Count = 2, UnitPrice = 30 });
            // Get fills nested references: the product's unit name here, and the factor's person
            // name two lines below.
            Assert.Equal("عدد", FactorProduct.Get(fp).ProductInfo.UnitInfo.Name);
            var fs = FactorService.Insert(new FactorService(0, "") { FactorInfo = factor, ServiceInfo = new ServiceGame(service, ""), Count = 1, UnitPrice = 20 });
            Assert.Equal("رضا", FactorService.Get(fs).FactorInfo.PersonInfo.Name);
            // The sold lines block deleting the product (HaveSale) and the game (FactorError).
            Assert.Equal(ProductDeleteState.HaveSale, Product.CanDelete(product));
            Assert.Equal(GameDeleteState.FactorError, Game.CanDelete(game));

            // Price is passed in and read back as given. Here 179 equals the lines' 100 + 2 × 30 +
            // 20, less the 10 discount, plus the 9 tax.
            Factor.Update(new Factor(id, "1001") { PersonInfo = new Person(person, ""), Date = DateTime.Today, Discount = 10, Tax = 9, Price = 179, Type = "فاکتور فروش", Desc = "", BankInfo = new Bank(0, "") });
            var read = Factor.Get(id);
            Assert.Equal("رضا", read.PersonInfo.Name);
            Assert.Equal(179, read.Price);
            Assert.Contains(Factor.GetList(), f => f.ID == id);
            // The factor's person is now refused with HasSale.
            Assert.Equal(PersonDeleteState.HasSale, Person.CanDelete(person));

            // All three kinds of line are removed before the factor, which then deletes with OK.
            // FactorProduct lines are removed by factor ID rather than by line ID.
            FactorService.Delete(fs);
            FactorProduct.DeleteByFactor(id);
            FactorGame.Delete(fg);
            Assert.Equal(DeleteStates.OK, Factor.Delete(id, true));
            Assert.Null(Factor.Get(id));
            Assert.Empty(FactorGame.GetList(id));
        }

        [Fact]
        public void PanelSettingsAndReminder_SaveAndReadBack()
        {
            // A rebuilt database reads back 3 as the number of panel rows.
            PanelSettings.Read();
            Assert.Equal(3, PanelSettings.Rows);
            PanelSettings.Rows = 5;
            PanelSettings.BackColor = System.Drawing.Color.FromArgb(30, 60, 90);
            PanelSettings.AlarmEnable = true;
            PanelSettings.Save();
            // Rows is set to zero so the assert shows that Read reloaded the saved 5 rather than
            // keeping the field's value.
            PanelSettings.Rows = 0;
            PanelSettings.Read();
            Assert.Equal(5, PanelSettings.Rows);
            // Only the blue component is checked, which is enough to show the color survived
            // saving.
            Assert.Equal(90, PanelSettings.BackColor.B);
            Assert.True(PanelSettings.AlarmEnable);

            var person = Person.Insert(new Person(0, "9", "کاوه", "کاوه", "", ""));
            Assert.False(Reminder.HasReminder());
            // A reminder two days ahead does not count. Once its date is moved to today, it does.
            var id = Reminder.Insert(new Reminder { PersonID = person, Name = "تولد", Date = DateTime.Today.AddDays(2), Status = true });
            Assert.False(Reminder.HasReminder());
            // Reminders are fetched by person ID and name, not by the ID that Insert returned.
            var reminder = Reminder.Get(person, "تولد");
            reminder.Date = DateTime.Today;
            Reminder.Update(reminder);
            Assert.True(Reminder.HasReminder());
            // The person's reminder blocks their deletion with ReminderError.
            Assert.Equal(PersonDeleteState.ReminderError, Person.CanDelete(person));
        }
    }
}
