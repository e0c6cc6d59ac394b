-- The program's database, in SQLite form (the System.Data.OleDb stand-in in stubs/OleDb runs this
-- script when it opens a database file that does not exist yet). Declared types give the .NET
-- types the code casts to: INTEGER -> Int32, DOUBLE -> Double, BIT -> Boolean, DATETIME ->
-- DateTime, TEXT -> String. IDs are given by the program (Max + 1), never by the engine.
-- Where one table stands under several names, the entity class that writes it names it.

CREATE TABLE Users (ID INTEGER PRIMARY KEY, UserName TEXT, Password TEXT, Name TEXT, txtUsername TEXT, txtPatterns TEXT,
  Status BIT DEFAULT 1, Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')),
  USR_ID INTEGER AS (ID), USR_NAM TEXT AS (UserName));
-- Pattern.ReadDB/SaveDB keep the bill-number patterns in the row whose txtUsername is 'wali'.
INSERT INTO Users (ID, UserName, Password, txtUsername) VALUES (1, 'admin', '', 'wali');

CREATE TABLE Config (ID INTEGER PRIMARY KEY, UserName TEXT, Password TEXT, URL TEXT, Company TEXT, CompanySlogan TEXT, Picture TEXT);
INSERT INTO Config (ID, UserName, Password) VALUES (1, 'admin', '');

CREATE TABLE Info (Version TEXT, LRNum TEXT DEFAULT 'free', LRDate DATETIME);
INSERT INTO Info (Version) VALUES ('1.0.0.0');

-- DisplayInfo.Read reads every row by its position, the value in column 1 (Field2) and the last backup date in column 2;
-- the Tax and Signs rows split on Utils.SepRows (a line break).
CREATE TABLE Display (Field1 TEXT, Field2 TEXT, Field3 TEXT);
INSERT INTO Display (Field1, Field2) VALUES ('Name', ''), ('Tel', ''), ('Address', ''),
  ('Font', 'Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt#35/35#25/25#20/15#220'),
  ('Backup', 'False#3#'), ('Round', '1000#1000'), ('Currency', ''), ('ConstDesc', ''), ('Line', '1 1 1 #7b9ebd #deeaff #ffffff #fefefe'),
  ('ShowValue', '2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2##################################################'),
  ('Tax', char(13,10,13,10,13,10)),
  ('Signs', '2' || char(13,10,13,10,13,10,13,10,13,10,13,10,13,10,13,10)), ('Back', '0#123#210#215#0'), ('LastCheckUpdate', '1400/01/01'),
  ('SoftwareFontIndex', '0'), ('SearchCount', '0'), ('TaxText', ''), ('ExtraFont', ''),
  ('ManualBackupPath', ''), ('PrivateKey', '');

CREATE TABLE Server (Path TEXT, State BIT DEFAULT 0);
CREATE TABLE LocalServer (Path TEXT, State BIT DEFAULT 0);
CREATE TABLE Software_Version (ID INTEGER PRIMARY KEY, Version TEXT);
CREATE TABLE MonetaryUnit (ID INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Class_CodingDate (ID INTEGER PRIMARY KEY, Description TEXT);
-- The game panel's settings (PanelSettings): rows#cols#red#green#blue#back image#image layout#alarm.
INSERT INTO Class_CodingDate (ID, Description) VALUES (4, '3#4#255#255#255#False#0#False');
CREATE TABLE App (HS TEXT, AppCode TEXT);
INSERT INTO App (HS) VALUES ('');
CREATE TABLE GeneralHolidays (Name TEXT, BeginDate DATETIME, EndDate DATETIME);
CREATE TABLE Hoquq_Masdud (ArzeshID TEXT, Active BIT DEFAULT 0, KarbarID INTEGER);
CREATE TABLE Pos (ID INTEGER PRIMARY KEY, Name TEXT, Method INTEGER, PSPID INTEGER, DeviceID INTEGER, ConType INTEGER, Com TEXT,
  IP TEXT, Bank INTEGER, Terminal TEXT, [Default] INTEGER DEFAULT 0, Status BIT DEFAULT 1);
CREATE TABLE Log (ID INTEGER PRIMARY KEY, Name TEXT, Type INTEGER, [Desc] TEXT, UserID INTEGER, DateAndTime DATETIME);
CREATE TABLE Periods (ID INTEGER PRIMARY KEY, TimeBegin INTEGER, TimeEnd TEXT);
CREATE TABLE PersonSessions (ID INTEGER PRIMARY KEY, AdvancedHostingExpense DOUBLE);

CREATE TABLE Banks (ID INTEGER PRIMARY KEY, Name TEXT, FirstAmount DOUBLE DEFAULT 0, Amount DOUBLE DEFAULT 0, No TEXT, Cart TEXT,
  Shaba TEXT, [Desc] TEXT, [Default] INTEGER, EditTime DATETIME, UserID INTEGER, Status BIT DEFAULT 1, Deleted BIT DEFAULT 0,
  RegTime DATETIME DEFAULT (datetime('now','localtime')));
INSERT INTO Banks (ID, Name, [Default], EditTime, UserID) VALUES (0, '%', 1, datetime('now','localtime'), 1);
CREATE TABLE Transfers (ID INTEGER PRIMARY KEY, Name TEXT, [Date] DATETIME, Amount DOUBLE, SourBankID INTEGER, DesBankID INTEGER,
  [Desc] TEXT, EditTime DATETIME, UserID INTEGER, RegTime DATETIME DEFAULT (datetime('now','localtime')));

CREATE TABLE Persons (ID INTEGER PRIMARY KEY, Code TEXT, Name TEXT, FirstName TEXT, LastName TEXT, Sex TEXT, Tel TEXT, Mobile TEXT,
  Address TEXT, Birthday DATETIME, PersonType TEXT, PersonGroupID INTEGER DEFAULT 1, PreDebt DOUBLE DEFAULT 0, [Desc] TEXT, EditTime DATETIME, UserID INTEGER, Status BIT DEFAULT 1,
  Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')), PRS_ID INTEGER AS (ID), PRS_NAM TEXT AS (Name));
CREATE TABLE tbl_PersonGroup (ID INTEGER PRIMARY KEY, Name TEXT, EditTime DATETIME, UserID INTEGER, Status BIT DEFAULT 1,
  RegTime DATETIME DEFAULT (datetime('now','localtime')));
INSERT INTO tbl_PersonGroup (ID, Name, EditTime, UserID) VALUES (1, 'التصنيف الافتراضي', datetime('now','localtime'), 1);
CREATE TABLE Reminders (ID INTEGER PRIMARY KEY, Name TEXT, PersonID INTEGER, [Date] DATETIME, [Desc] TEXT, Status BIT DEFAULT 1);
-- The phone book (TellListForm) and the SMS patterns of Spec.SMSSectionList (EasyGameClub.SMS).
CREATE TABLE Tells (ID INTEGER PRIMARY KEY, Name TEXT, Tel TEXT, Mobile TEXT, Address TEXT, [Desc] TEXT);
CREATE TABLE SMSSections (ID INTEGER PRIMARY KEY, [Text] TEXT, AutoSend BIT DEFAULT 0);

CREATE TABLE Factor (ID INTEGER PRIMARY KEY, Name TEXT, Person INTEGER, Date DATETIME, Discount DOUBLE, Tax DOUBLE, Price DOUBLE,
  Type TEXT, Description TEXT, PayType INTEGER, Bank INTEGER, ReceiveID INTEGER,
  EditTime DATETIME DEFAULT (datetime('now','localtime')),
  [User] INTEGER, Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')), Struct2 INTEGER);
-- The invoices are read with their person and bank; FactorType is their Type (SetFactorType writes Type, IsTemp reads FactorType).
-- SumPrice is the sum of the bill's game, product and service lines before discount and tax (Price is the total).
CREATE VIEW Tb_Factor AS SELECT f.ID, f.Name, f.Person, f.Date, f.Discount, f.Tax, f.Price,
  ifnull((SELECT SUM(Price) FROM FactorGame WHERE FactorID = f.ID AND Deleted = 0), 0.0)
  + ifnull((SELECT SUM(FTP_CNT * FTP_UNT_PRC) FROM FactorProducts WHERE FTP_FCT_ID = f.ID AND FTP_DEL = 0), 0.0)
  + ifnull((SELECT SUM(Count * UnitPrice) FROM FactorService WHERE FactorID = f.ID AND Deleted = 0), 0.0) AS SumPrice,
  f.Type, f.Type AS FactorType, f.Description, f.PayType, f.Bank, f.ReceiveID, f.EditTime, f.[User], f.Deleted, f.RegTime, f.Struct2,
  p.Name AS PersonName, p.Tel, p.Mobile, p.Address, b.Name AS [Bank.Name]
  FROM Factor f LEFT JOIN Persons p ON p.ID = f.Person LEFT JOIN Banks b ON b.ID = f.Bank;
CREATE TRIGGER Tb_Factor_Type INSTEAD OF UPDATE OF Type ON Tb_Factor BEGIN UPDATE Factor SET Type = NEW.Type WHERE ID = OLD.ID; END;
-- The bills still open (Factor.IsTemp: not yet a finished sale): a new bill left with its lines, a session's bill.
-- Deleting one deletes the bill (its lines go with it); setting its Type finishes it, its total (the lines less the
-- discount, plus the tax) as its Price.
CREATE VIEW Tb_FactorTemp AS SELECT * FROM Tb_Factor WHERE ifnull(Type, '') <> 'فاکتور فروش';
CREATE TRIGGER Tb_FactorTemp_Delete INSTEAD OF DELETE ON Tb_FactorTemp BEGIN DELETE FROM Factor WHERE ID = OLD.ID; END;
CREATE TRIGGER Tb_FactorTemp_Type INSTEAD OF UPDATE OF Type ON Tb_FactorTemp BEGIN UPDATE Factor SET Type = NEW.Type,
  Price = OLD.SumPrice - ifnull(OLD.Discount, 0) + ifnull(OLD.Tax, 0) WHERE ID = OLD.ID; END;
CREATE TABLE tb_FactorPlayedTableNo (FactorTemp INTEGER, PlayedTableNo INTEGER);
CREATE TABLE FactorInfo (Factor INTEGER);
CREATE TABLE FactorInfoTemp (Factor INTEGER);
CREATE TABLE FactorNosheh (Factor INTEGER);
CREATE TABLE FactorNoshehTemp (Factor INTEGER);
CREATE TABLE FactorDayan (Factor INTEGER);
CREATE TABLE FactorDayanTemp (Factor INTEGER);
CREATE TABLE Numbers (ID INTEGER PRIMARY KEY);

CREATE TABLE GameType (ID INTEGER PRIMARY KEY, Name TEXT, ComputeType TEXT, ComputeByPlayer BIT DEFAULT 0, BasePrice DOUBLE DEFAULT 0,
  MinTime INTEGER DEFAULT 0, MinPlayerCount INTEGER DEFAULT 0, IncreasePercent DOUBLE DEFAULT 0, SpecPrice DOUBLE, SpecFrom INTEGER,
  SpecTo INTEGER, HolidayPrice DOUBLE, HolidaySpecPrice DOUBLE, HolidaySpecFrom INTEGER, HolidaySpecTo INTEGER, [Desc] TEXT,
  EditTime DATETIME, UserID INTEGER, Status BIT DEFAULT 1, RegTime DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE gameTypePrice (id INTEGER PRIMARY KEY, gameTypeID INTEGER, personCount INTEGER, price DOUBLE, name TEXT, [desc] TEXT,
  regTime DATETIME DEFAULT (datetime('now','localtime')), editTime DATETIME, userID INTEGER);
CREATE TABLE games (ID INTEGER PRIMARY KEY, Name TEXT, GameTypeID INTEGER, GameName TEXT, MaxPlayerCount INTEGER, PlayerCount INTEGER,
  UseType TEXT, [order] INTEGER, [Desc] TEXT, EditTime DATETIME, UserID INTEGER, FactorID INTEGER, IsPlaying BIT DEFAULT 0,
  DeActive BIT DEFAULT 0, Status BIT DEFAULT 1, Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')),
  ZoneID INTEGER DEFAULT 0, Description TEXT AS ([Desc]), ReserveTime INTEGER, Price DOUBLE, Time INTEGER, BoardNumber INTEGER,
  Type TEXT, TypeBazi TEXT, MemberPrice DOUBLE, MemberHours INTEGER, Visiable BIT, ColorStr TEXT, RowHeight INTEGER);
-- Description (the Desc) and the columns after it, and GameTypes, are what the sales performance by game reads and groups by.
CREATE VIEW GameTypes AS SELECT ID, Name, Status AS Active FROM GameType;
CREATE TABLE FactorGame (ID INTEGER PRIMARY KEY, FactorID INTEGER, GameID INTEGER, C_ComputeType TEXT, C_MinPlayerCount INTEGER,
  C_MinTime INTEGER, C_IncreasePercent DOUBLE, C_BasePrice DOUBLE, IsHollyday BIT DEFAULT 0, StartDate DATETIME, StartTime INTEGER,
  EndDate DATETIME, EndTime INTEGER, EndCondition TEXT, Time DOUBLE DEFAULT 0, Count DOUBLE DEFAULT 0, GamePrice DOUBLE DEFAULT 0,
  IncreasePrice DOUBLE DEFAULT 0, Price DOUBLE DEFAULT 0, PlayerCount INTEGER, IsFinished BIT DEFAULT 0,
  EditTime DATETIME DEFAULT (datetime('now','localtime')), RegTime DATETIME DEFAULT (datetime('now','localtime')),
  UserID INTEGER, Deleted BIT DEFAULT 0);
CREATE VIEW VW_FactorGame AS SELECT fg.*, f.Date AS G_FactorDate, f.Person AS F_PersonID, p.Name AS F_PersonName,
  f.Person AS PersonID, g.Name AS GameName, g.GameName AS GameNameForeign, g.IsPlaying AS IsPlaying,
  g.MaxPlayerCount AS MaxPlayerCount, g.UseType AS TypeUse, g.GameTypeID AS G_GameID, t.Name AS GT_GameName,
  t.ComputeType AS GT_ComputeType, t.ComputeByPlayer AS GT_ComputeByPlayer, t.BasePrice AS GT_BasePrice, t.MinTime AS GT_MinTime,
  t.MinPlayerCount AS GT_MinPlayerCount, t.IncreasePercent AS GT_IncreasePercent, t.SpecPrice AS GT_SpecPrice,
  t.SpecFrom AS GT_SpecFrom, t.SpecTo AS GT_SpecTo, t.HolidayPrice AS GT_HolidayPrice, t.HolidaySpecPrice AS GT_HolidaySpecPrice,
  t.HolidaySpecFrom AS GT_HolidaySpecFrom, t.HolidaySpecTo AS GT_HolidaySpecTo, t.[Desc] AS GT_Desc
  FROM FactorGame fg LEFT JOIN Tb_Factor f ON f.ID = fg.FactorID LEFT JOIN Persons p ON p.ID = f.Person
  LEFT JOIN games g ON g.ID = fg.GameID LEFT JOIN GameType t ON t.ID = g.GameTypeID;

CREATE TABLE ServiceGames (ID INTEGER PRIMARY KEY, Name TEXT, Price DOUBLE DEFAULT 0, [Desc] TEXT, PC TEXT, EditTime DATETIME,
  UserInfo INTEGER, Status BIT DEFAULT 1, Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')),
  GameType INTEGER, Description TEXT AS ([Desc]));
-- GameType (the club's services have none) and Description (the Desc) are what the sales performance by service groups
-- by and reads.
CREATE TABLE FactorService (ID INTEGER PRIMARY KEY, FactorID INTEGER, ServiceID INTEGER, Count DOUBLE, UnitPrice DOUBLE,
  EditTime DATETIME, UserID INTEGER, Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')),
  FactorName TEXT, Date DATETIME, PersonID INTEGER, PersonName TEXT, ServiceName TEXT);
-- A service line is read with its invoice's number, date and person, and its service's name.
CREATE TRIGGER FactorService_Names AFTER INSERT ON FactorService BEGIN UPDATE FactorService SET
  FactorName = (SELECT Name FROM Factor WHERE ID = NEW.FactorID), Date = (SELECT Date FROM Factor WHERE ID = NEW.FactorID),
  PersonID = (SELECT Person FROM Factor WHERE ID = NEW.FactorID), PersonName = (SELECT PersonName FROM Tb_Factor WHERE ID = NEW.FactorID),
  ServiceName = (SELECT Name FROM ServiceGames WHERE ID = NEW.ServiceID) WHERE ID = NEW.ID; END;
CREATE TRIGGER FactorService_Names_Edit AFTER UPDATE OF FactorID, ServiceID ON FactorService BEGIN UPDATE FactorService SET
  FactorName = (SELECT Name FROM Factor WHERE ID = NEW.FactorID), Date = (SELECT Date FROM Factor WHERE ID = NEW.FactorID),
  PersonID = (SELECT Person FROM Factor WHERE ID = NEW.FactorID), PersonName = (SELECT PersonName FROM Tb_Factor WHERE ID = NEW.FactorID),
  ServiceName = (SELECT Name FROM ServiceGames WHERE ID = NEW.ServiceID) WHERE ID = NEW.ID; END;
CREATE TRIGGER Factor_ServiceLines AFTER UPDATE ON Factor BEGIN UPDATE FactorService SET FactorName = NEW.Name, Date = NEW.Date,
  PersonID = NEW.Person, PersonName = (SELECT Name FROM Persons WHERE ID = NEW.Person) WHERE FactorID = NEW.ID; END;
CREATE TRIGGER ServiceGames_Name AFTER UPDATE OF Name ON ServiceGames BEGIN UPDATE FactorService SET ServiceName = NEW.Name WHERE ServiceID = NEW.ID; END;
CREATE TABLE Units (ID INTEGER PRIMARY KEY, Name TEXT, EditTime DATETIME, EditUserID INTEGER, Status BIT DEFAULT 1,
  RegTime DATETIME DEFAULT (datetime('now','localtime')), UNT_ID INTEGER AS (ID), UNT_NAM TEXT AS (Name));
INSERT INTO Units (ID, Name, EditTime, EditUserID) VALUES (1, 'عدد', datetime('now','localtime'), 1);
CREATE TABLE Products (Id INTEGER PRIMARY KEY, Name TEXT, UnitId INTEGER, Serial TEXT, Price DOUBLE DEFAULT 0, [Desc] TEXT,
  EditTime DATETIME, UserId INTEGER, Status BIT DEFAULT 1, Deleted BIT DEFAULT 0, regtime DATETIME DEFAULT (datetime('now','localtime')),
  UnitName TEXT, PDT_ID INTEGER AS (Id), PDT_NAM TEXT AS (Name), Description TEXT AS ([Desc]),
  ItemNumber TEXT, UpdatePrice DOUBLE, ColorStr TEXT, Active BIT, Display BIT, VisiablePricechr TEXT);
-- A product is read with the name of its unit; Description (the Desc) and the columns after it are what the sales
-- performance by product reads and groups by.
CREATE TRIGGER Products_UnitName AFTER INSERT ON Products
  BEGIN UPDATE Products SET UnitName = (SELECT Name FROM Units WHERE ID = NEW.UnitId) WHERE Id = NEW.Id; END;
CREATE TRIGGER Products_UnitName_Edit AFTER UPDATE OF UnitId ON Products
  BEGIN UPDATE Products SET UnitName = (SELECT Name FROM Units WHERE ID = NEW.UnitId) WHERE Id = NEW.Id; END;
CREATE TRIGGER Units_Name AFTER UPDATE OF Name ON Units BEGIN UPDATE Products SET UnitName = NEW.Name WHERE UnitId = NEW.ID; END;
CREATE TABLE FactorProducts (FTP_ID INTEGER PRIMARY KEY, FTP_FCT_ID INTEGER, FTP_PDT_ID INTEGER, FTP_UNT_ID INTEGER, FTP_NAM TEXT,
  FTP_CNT DOUBLE, FTP_UNT_PRC DOUBLE, FTP_EDT_TIM DATETIME, FTP_USR_ID INTEGER, FTP_DEL BIT DEFAULT 0,
  FTP_RGT_TIM DATETIME DEFAULT (datetime('now','localtime')));
-- A product line is in the unit of its product.
CREATE TRIGGER FactorProducts_Unit AFTER INSERT ON FactorProducts WHEN NEW.FTP_UNT_ID IS NULL
  BEGIN UPDATE FactorProducts SET FTP_UNT_ID = (SELECT UnitId FROM Products WHERE Id = NEW.FTP_PDT_ID) WHERE FTP_ID = NEW.FTP_ID; END;
-- A bill's lines go with it, as Access cascades them through its relationships.
CREATE TRIGGER Factor_Lines AFTER DELETE ON Factor BEGIN DELETE FROM FactorGame WHERE FactorID = OLD.ID;
  DELETE FROM FactorProducts WHERE FTP_FCT_ID = OLD.ID; DELETE FROM FactorService WHERE FactorID = OLD.ID; END;
CREATE TABLE Reserves (ID INTEGER PRIMARY KEY, GameID INTEGER, PersonID INTEGER, Date DATETIME, Time INTEGER, [Desc] TEXT,
  EditDate DATETIME, EditUser INTEGER, Status BIT DEFAULT 1, RegDate DATETIME DEFAULT (datetime('now','localtime')),
  RegUser INTEGER, DelDate DATETIME);
-- The one who registers a reservation is the one who writes it first.
CREATE TRIGGER Reserves_RegUser AFTER INSERT ON Reserves WHEN NEW.RegUser IS NULL
  BEGIN UPDATE Reserves SET RegUser = NEW.EditUser WHERE ID = NEW.ID; END;

CREATE TABLE tbl_incomeTypes (ID INTEGER PRIMARY KEY, Name TEXT, EditTime DATETIME, UserID INTEGER, Status BIT DEFAULT 1,
  RegTime DATETIME DEFAULT (datetime('now','localtime')));
INSERT INTO tbl_incomeTypes (ID, Name, EditTime, UserID) VALUES (1, '', datetime('now','localtime'), 1);
CREATE TABLE incomes (ID INTEGER PRIMARY KEY, Type INTEGER, Date DATETIME, Price DOUBLE, IncomeType INTEGER, BankInfo INTEGER,
  IncomeDesc TEXT, EditTime DATETIME, RegUser INTEGER, Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')),
  Title TEXT, BankTitle TEXT);
-- An income is read with the names of its type and bank.
CREATE TRIGGER incomes_Titles AFTER INSERT ON incomes BEGIN UPDATE incomes SET Title = (SELECT Name FROM tbl_incomeTypes WHERE ID = NEW.Type),
  BankTitle = (SELECT Name FROM Banks WHERE ID = NEW.BankInfo) WHERE ID = NEW.ID; END;
CREATE TRIGGER incomes_Titles_Edit AFTER UPDATE OF Type, BankInfo ON incomes BEGIN UPDATE incomes SET Title = (SELECT Name FROM tbl_incomeTypes WHERE ID = NEW.Type),
  BankTitle = (SELECT Name FROM Banks WHERE ID = NEW.BankInfo) WHERE ID = NEW.ID; END;
CREATE TRIGGER tbl_incomeTypes_Name AFTER UPDATE OF Name ON tbl_incomeTypes BEGIN UPDATE incomes SET Title = NEW.Name WHERE Type = NEW.ID; END;
CREATE TRIGGER Banks_Name AFTER UPDATE OF Name ON Banks BEGIN UPDATE incomes SET BankTitle = NEW.Name WHERE BankInfo = NEW.ID; END;
CREATE TABLE ct_CostType (ID INTEGER PRIMARY KEY, Name TEXT, EditTime DATETIME, OperUserID INTEGER, Status BIT DEFAULT 1,
  Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE Cost (ID INTEGER PRIMARY KEY, CostTypeID INTEGER, Date DATETIME, Price DOUBLE, Type INTEGER, BankID INTEGER,
  [Desc] TEXT, EditTime DATETIME, EditUserID INTEGER, UserID INTEGER, Deleted BIT DEFAULT 0,
  RegTime DATETIME DEFAULT (datetime('now','localtime')));
-- A cost is read with the user who registered it: the one who writes it first.
CREATE TRIGGER Cost_UserID AFTER INSERT ON Cost WHEN NEW.UserID IS NULL BEGIN UPDATE Cost SET UserID = NEW.EditUserID WHERE ID = NEW.ID; END;
CREATE TABLE Pay (ID INTEGER PRIMARY KEY, Per_ID INTEGER, Pay_DAT DATETIME, Pay_PRC DOUBLE, Pay_TYP INTEGER, BnkLoc_ID INTEGER,
  Pay_DSC TEXT, Pay_TME DATETIME, Pay_USR INTEGER, Pay_DEL BIT DEFAULT 0, Pay_TRG DATETIME DEFAULT (datetime('now','localtime')));
-- Pay.cs reads its person and its bank under these names (Receive.SendSMS the person as PersonId).
CREATE VIEW Person AS SELECT p.ID, p.ID AS Per_ID, p.ID AS PersonId, p.Code AS Per_COD, p.Name AS Per_NAM, p.FirstName AS Per_FNM, p.LastName AS Per_LNM,
  p.Mobile AS Per_MBL, p.Sex, p.RegTime AS Per_REG, p.PersonGroupID AS PerGrp_ID, g.Name AS PerGrp_NAM
  FROM Persons p LEFT JOIN tbl_PersonGroup g ON p.PersonGroupID = g.ID;
CREATE VIEW BankLoc AS SELECT ID AS BnkLoc_ID, Name AS BnkLoc_NAM FROM Banks;
-- Receive.cs reads "select * from Receive" by column position, so the columns stand in that order.
CREATE TABLE Receive (ReceiveID INTEGER PRIMARY KEY, ReceiveNo TEXT, PersonInfoId INTEGER, ReceiveDate DATETIME, ReceivePrice DOUBLE,
  ReceiveDesc TEXT, ReceiveType INTEGER, PersonCode TEXT, PersonName TEXT, PersonMobile TEXT, PersonGroupInfoId INTEGER,
  PersonGroupName TEXT, BankInfoId INTEGER, BankName TEXT, Deleted BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')),
  ReceiveEditTime DATETIME, UserInfoId INTEGER, FactorID INTEGER, ID INTEGER AS (ReceiveID));
-- Receive.cs reads the receipt's person, group and bank names from its own row: they are kept there.
CREATE TRIGGER Receive_Names AFTER INSERT ON Receive BEGIN UPDATE Receive SET
  PersonCode = (SELECT Code FROM Persons WHERE ID = NEW.PersonInfoId), PersonName = (SELECT Name FROM Persons WHERE ID = NEW.PersonInfoId),
  PersonMobile = (SELECT Mobile FROM Persons WHERE ID = NEW.PersonInfoId),
  PersonGroupInfoId = ifnull((SELECT PersonGroupID FROM Persons WHERE ID = NEW.PersonInfoId), 0),
  PersonGroupName = (SELECT g.Name FROM Persons p JOIN tbl_PersonGroup g ON p.PersonGroupID = g.ID WHERE p.ID = NEW.PersonInfoId),
  BankName = (SELECT Name FROM Banks WHERE ID = NEW.BankInfoId) WHERE ReceiveID = NEW.ReceiveID; END;
CREATE TRIGGER Receive_Names_Edit AFTER UPDATE OF PersonInfoId, BankInfoId ON Receive BEGIN UPDATE Receive SET
  PersonCode = (SELECT Code FROM Persons WHERE ID = NEW.PersonInfoId), PersonName = (SELECT Name FROM Persons WHERE ID = NEW.PersonInfoId),
  PersonMobile = (SELECT Mobile FROM Persons WHERE ID = NEW.PersonInfoId),
  PersonGroupInfoId = ifnull((SELECT PersonGroupID FROM Persons WHERE ID = NEW.PersonInfoId), 0),
  PersonGroupName = (SELECT g.Name FROM Persons p JOIN tbl_PersonGroup g ON p.PersonGroupID = g.ID WHERE p.ID = NEW.PersonInfoId),
  BankName = (SELECT Name FROM Banks WHERE ID = NEW.BankInfoId) WHERE ReceiveID = NEW.ReceiveID; END;
-- Receive.HasFactor asks for a bill that holds the receipt under this name.
CREATE VIEW FactorId AS SELECT ReceiveID FROM Factor WHERE Deleted = 0;
-- The cash-box receipts of the invoices (Factor.cs), and those of the temporary invoices, in the same column order.
CREATE TABLE tb_Receive (ID INTEGER PRIMARY KEY, AccountID INTEGER, KasriID INTEGER, Type INTEGER, PersonID INTEGER,
  PersonAccount INTEGER, TotalPrice DOUBLE, PlusOrMinus INTEGER, Num1 DOUBLE, Num2 DOUBLE, Num3 DOUBLE, Num4 DOUBLE, Text1 TEXT,
  Text2 TEXT, Text3 TEXT, Text4 TEXT, Date DATETIME, RegTime DATETIME DEFAULT (datetime('now','localtime')), EditTime DATETIME,
  [User] INTEGER, FactorID INTEGER, Deleted BIT DEFAULT 0, BankName TEXT, BranchName TEXT, ReceiveDate DATETIME);
CREATE TABLE ReceiveTemp (ID INTEGER PRIMARY KEY, AccountID INTEGER, KasriID INTEGER, Type INTEGER, PersonID INTEGER,
  PersonAccount INTEGER, TotalPrice DOUBLE, PlusOrMinus INTEGER, Num1 DOUBLE, Num2 DOUBLE, Num3 DOUBLE, Num4 DOUBLE, Text1 TEXT,
  Text2 TEXT, Text3 TEXT, Text4 TEXT, Date DATETIME, RegTime DATETIME DEFAULT (datetime('now','localtime')), EditTime DATETIME,
  [User] INTEGER, FactorID INTEGER, Deleted BIT DEFAULT 0, BankName TEXT, BranchName TEXT, ReceiveDate DATETIME);

-- Other names of the tables above, as their readers name them (the table has the name its writer uses).
CREATE VIEW [user] AS SELECT * FROM Users;
CREATE VIEW tbl_Person AS SELECT * FROM Persons;
CREATE VIEW tbl_incomes AS SELECT ID, Type AS IncomeTypeID, Date, Price, BankInfo, Deleted FROM incomes;
CREATE VIEW tblCost AS SELECT * FROM Cost;
CREATE VIEW ct_Cost AS SELECT CostTypeID, Price AS PayPrice, Date FROM Cost;
CREATE VIEW tblCostType AS SELECT ID, Name, OperUserID AS UserID, Deleted FROM ct_CostType;
CREATE VIEW tblBank AS SELECT ID, Name, Deleted FROM Banks;
-- The cost list joins the bank of a cost through the user of its cost type: here any user works with any bank.
CREATE VIEW tblUser AS SELECT u.ID, b.ID AS BankID, u.UserName AS Username, u.Deleted FROM Users u, Banks b;
CREATE VIEW game_types AS SELECT *, ComputeByPlayer AS ComputeByPerson, SpecPrice IS NOT NULL AS HaveSpec,
  HolidayPrice IS NOT NULL AS HaveHoliday, HolidaySpecPrice IS NOT NULL AS HaveHolidaySpec FROM GameType;
CREATE VIEW Game AS SELECT * FROM games;
CREATE TRIGGER Game_DeActive INSTEAD OF UPDATE OF DeActive ON Game BEGIN UPDATE games SET DeActive = NEW.DeActive WHERE ID = OLD.ID; END;
CREATE VIEW GameAccount AS SELECT ID, GameTypeID FROM games WHERE Deleted = 0;
CREATE VIEW FactorDetails AS SELECT FTP_ID AS ID, FTP_FCT_ID AS FactorID, FTP_PDT_ID AS ProductId FROM FactorProducts;
CREATE VIEW Factors AS SELECT ID AS FCT_ID, Date AS FCT_DAT, Person AS FCT_PRS_ID, Type AS FCT_TYP FROM Factor;
CREATE VIEW factor_games AS SELECT *, GameID AS GID FROM FactorGame;
-- The bills' service lines as the sales performance by service reads them (amount and bill date).
CREATE VIEW detailTemp AS SELECT ServiceID, Count * UnitPrice AS ServicePrice, Date AS TarikhKharid FROM FactorService WHERE Deleted = 0;
-- The bills' product lines as the sales performance by product reads them (amount and bill date).
CREATE VIEW BuyDetails AS SELECT FTP_PDT_ID AS ProductID, FTP_CNT * FTP_UNT_PRC AS DetailPrice, f.Date AS DateIn
  FROM FactorProducts INNER JOIN Factor f ON f.ID = FTP_FCT_ID WHERE FTP_DEL = 0 AND f.Deleted = 0;

-- The money of the bank accounts: one row for each movement (the opening amount, a receipt, a payment, a cost, an
-- income, a sale, either side of a transfer), with its amount in the column of its kind (a transfer is paid out of
-- one account and received by the other). In PaymentDetails the amounts that leave the account are negative, and a
-- sale has none: the money of a bill paid into an account comes in by the receipt that its form writes.
CREATE VIEW Payments AS
  SELECT ID, ID AS BankID, 0 AS TransType, Name, 0.0 AS Pay, 0.0 AS Receive, 0.0 AS Cost, 0.0 AS Income, 0.0 AS Factor,
    1 AS Stock, FirstAmount FROM Banks
  UNION ALL SELECT 1000000 + ReceiveID, BankInfoId, 0, PersonName, 0.0, ReceivePrice, 0.0, 0.0, 0.0, 0, 0.0 FROM Receive WHERE Deleted = 0
  UNION ALL SELECT 2000000 + ID, BnkLoc_ID, 0, Pay_DSC, Pay_PRC, 0.0, 0.0, 0.0, 0.0, 0, 0.0 FROM Pay WHERE Pay_DEL = 0
  UNION ALL SELECT 3000000 + ID, BankID, 0, [Desc], 0.0, 0.0, Price, 0.0, 0.0, 0, 0.0 FROM Cost WHERE Deleted = 0
  UNION ALL SELECT 4000000 + ID, BankInfo, 0, IncomeDesc, 0.0, 0.0, 0.0, Price, 0.0, 0, 0.0 FROM incomes WHERE Deleted = 0
  UNION ALL SELECT 5000000 + ID, Bank, 0, Name, 0.0, 0.0, 0.0, 0.0, Price, 0, 0.0 FROM Factor WHERE Deleted = 0
  UNION ALL SELECT 6000000 + ID, SourBankID, 0, Name, Amount, 0.0, 0.0, 0.0, 0.0, 0, 0.0 FROM Transfers
  UNION ALL SELECT 7000000 + ID, DesBankID, 0, Name, 0.0, Amount, 0.0, 0.0, 0.0, 0, 0.0 FROM Transfers;
CREATE VIEW PaymentDetails AS SELECT ID AS PaymentID, BankID, FirstAmount, Receive, -Pay AS Pay, -Cost AS Cost, Income, 0.0 AS Factor
  FROM Payments;

-- The persons' accounts as the debtors and creditors list reads them: money received from a person (kind 1), paid
-- to him (kind 2), and his bills (kind 3). Each person has a zero row of every kind, so that his sums are
-- money (a Double) even when he has no movement. The list puts a person's Name before his first and last name, so
-- its Name is what of the stored whole name is not those two.
CREATE VIEW TbPersons AS SELECT ID, Code AS PersonCode, PersonType,
  CASE Name WHEN trim(FirstName || ' ' || LastName) THEN '' ELSE Name END AS Name, FirstName, LastName, Sex, Tel, Mobile, '' AS Fax,
  '' AS Email, Address, [Desc], PreDebt, PersonGroupID, Status AS State, RegTime AS RecordTime FROM Persons WHERE Deleted = 0;
CREATE VIEW TbPersonGroups AS SELECT ID, Name FROM tbl_PersonGroup;
CREATE VIEW TbPersonPayments AS
  SELECT PersonInfoId AS PersonID, ReceivePrice AS SumAmount, 1 AS FactorKind FROM Receive WHERE Deleted = 0
  UNION ALL SELECT Per_ID, Pay_PRC, 2 FROM Pay WHERE Pay_DEL = 0
  UNION ALL SELECT Person, Price, 3 FROM Factor WHERE Deleted = 0
  UNION ALL SELECT ID, 0.0, 1 FROM Persons UNION ALL SELECT ID, 0.0, 2 FROM Persons UNION ALL SELECT ID, 0.0, 3 FROM Persons;
CREATE VIEW TbClassPersons AS SELECT ID AS PersonID, 0.0 AS ClassPrice FROM Persons;
CREATE VIEW TbPersonCommerces AS SELECT ID AS PersonID, 0.0 AS QuantityValue, 0.0 AS MoneyValue, 0 AS FactorKind FROM Persons
  UNION ALL SELECT ID, 0.0, 0.0, 1 FROM Persons;

-- The game club's revenue as its brief reads it: each game session, product line and service line of a bill, with
-- the bill's ID and date.
CREATE VIEW V_GameClub_Price AS
  SELECT f.ID, g.Name, fg.Price, f.Date AS ServiceDate FROM FactorGame fg INNER JOIN Factor f ON f.ID = fg.FactorID
    INNER JOIN games g ON g.ID = fg.GameID WHERE fg.Deleted = 0 AND f.Deleted = 0
  UNION ALL SELECT f.ID, p.Name, fp.FTP_CNT * fp.FTP_UNT_PRC, f.Date FROM FactorProducts fp INNER JOIN Factor f ON f.ID = fp.FTP_FCT_ID
    INNER JOIN Products p ON p.Id = fp.FTP_PDT_ID WHERE fp.FTP_DEL = 0 AND f.Deleted = 0
  UNION ALL SELECT f.ID, s.Name, fs.Count * fs.UnitPrice, f.Date FROM FactorService fs INNER JOIN Factor f ON f.ID = fs.FactorID
    INNER JOIN ServiceGames s ON s.ID = fs.ServiceID WHERE fs.Deleted = 0 AND f.Deleted = 0;

-- The book that the profit lists read: the game tables are its footpaths, and each game session of a bill is an
-- entry of its table, of the bill's date, noted as a game.
CREATE VIEW tbl_Footpath AS SELECT ID, Name AS Title FROM games;
CREATE VIEW tbl_BookKeeper AS SELECT fg.ID, fg.GameID AS FootpathID, fg.Price AS Debit, 'بازی' AS Note, f.Date AS RegTime
  FROM FactorGame fg INNER JOIN Factor f ON f.ID = fg.FactorID WHERE fg.Deleted = 0 AND f.Deleted = 0;

-- The money movements of the accounts, as the financial status, its chart and the account ledger read them: first each
-- account's own row (its opening amount, with no date or RegTime, so it is never listed; Finance reads it before the
-- account's movements), then each receipt, payment, cost, income and either side of a transfer, with its amount in Price
-- (negative when it leaves the account), its account in TypeID (Type 'بانک', the account's name in FullName), its kind in
-- Brief and the person, type or other account in Name. Code is the voucher's number.
CREATE VIEW v_Finance_all AS SELECT *, ID % 1000000 AS Code, 'دریافت/پرداخت' AS OperationType, Date AS f_Date, Price AS Total,
  'بانک' AS Type, (SELECT Name FROM Banks WHERE ID = TypeID) AS FullName FROM (
  SELECT 0 AS ID, ID AS TypeID, Name, NULL AS Date, '' AS Brief, 0 AS PayType, '' AS [Desc], FirstAmount AS Price, NULL AS RegTime FROM Banks
  UNION ALL SELECT 1000000 + ReceiveID, BankInfoId, PersonName, ReceiveDate, 'دریافت', ReceiveType, ReceiveDesc, ReceivePrice, RegTime
    FROM Receive WHERE Deleted = 0
  UNION ALL SELECT 2000000 + ID, BnkLoc_ID, (SELECT Name FROM Persons WHERE ID = Per_ID), Pay_DAT, 'پرداخت', Pay_TYP, Pay_DSC, -Pay_PRC,
    Pay_TRG FROM Pay WHERE Pay_DEL = 0
  UNION ALL SELECT 3000000 + ID, BankID, (SELECT Name FROM ct_CostType WHERE ID = CostTypeID), Date, 'هزینه', Type, [Desc], -Price, RegTime
    FROM Cost WHERE Deleted = 0
  UNION ALL SELECT 4000000 + ID, BankInfo, Title, Date, 'درآمد', IncomeType, IncomeDesc, Price, RegTime FROM incomes WHERE Deleted = 0
  UNION ALL SELECT 5000000 + ID, SourBankID, (SELECT Name FROM Banks WHERE ID = DesBankID), [Date], 'انتقال', 2, [Desc], -Amount, RegTime FROM Transfers
  UNION ALL SELECT 6000000 + ID, DesBankID, (SELECT Name FROM Banks WHERE ID = SourBankID), [Date], 'انتقال', 2, [Desc], Amount, RegTime FROM Transfers);
-- The account ledger's accounts (of type 'T') and their entries: money in as Creditor, out as Debt; an account's own row is
-- not confirmed, so it is no entry, and every row carries the account's opening amount as Remain.
CREATE VIEW class_Moeen AS SELECT ID, Name, 'T' AS Type FROM Banks;
CREATE VIEW rec_Hesabdari AS SELECT ID, TypeID AS MoeenID, Date, Date AS Date_, Code AS DocNo, Brief || ' ' || Name AS [Desc],
  max(Price, 0.0) AS Creditor, max(-Price, 0.0) AS Debt, ID > 0 AS IsConfirmed, (SELECT FirstAmount FROM Banks WHERE ID = TypeID) AS Remain
  FROM v_Finance_all;

-- Saved queries read by the reports whose sources the code does not name: their shape only.
CREATE VIEW V_Bronze_Price AS SELECT 0 AS ID, '' AS Name, 0.0 AS Price, NULL AS ServiceDate WHERE 0;
CREATE VIEW V_Silver_Price AS SELECT 0 AS ID, '' AS Name, 0.0 AS Price, NULL AS ServiceDate WHERE 0;
CREATE VIEW V_Gold_Price AS SELECT 0 AS ID, '' AS Name, 0.0 AS Price, NULL AS ServiceDate WHERE 0;
CREATE VIEW V_Club_Price AS SELECT 0 AS ID, '' AS Name, 0.0 AS Price, NULL AS ServiceDate WHERE 0;
CREATE VIEW V_Academy_Price AS SELECT 0 AS ID, '' AS Name, 0.0 AS Price, NULL AS Date WHERE 0;
