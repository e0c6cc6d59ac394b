/*
 * Loads, lists, saves and deletes the bills kept in Tb_Factor and its related tables over an OleDb
 * connection, and moves open bills from the temp tables into the permanent ones. Reads go through
 * CreateInstance, which turns one reader row into a Factor. Writes go through createQueryFields,
 * which turns a Factor into the field list DataAccess inserts or updates. Most static methods open
 * DataAccess.Connection with Utils.OpenConnection and close it before returning. The played-table
 * helpers and HasTempFactor bracket their work with GetThreadCN and FreeCN instead, and GetList
 * calls one of them while its own connection is still open.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    using DataAccess = EasyGameClub.Data.DataAccess;
    using DB = ValdaLor.Code.Utils;
    using SearchQuery = ValdaLor.Code.Utils;

    public class Factor : IEntity
    {
        #region Variables And Properties
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Always returns Name; the private setter does nothing, so Number can never differ from
        /// Name.
        /// </summary>
        public string Number
        {
            get { return Name; }
            private set { }
        }

        private Person _personInfo;
        public Person PersonInfo
        {
            get { return _personInfo; }
            set { _personInfo = value; }
        }

        private DateTime _date;
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        private double _discount;
        public double Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        private double _tax;
        public double Tax
        {
            get { return _tax; }
            set { _tax = value; }
        }

        private double _price;
        public double Price
        {
            get { return _price; }
            set { _price = value; }
        }
		
		private string _type;
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _desc;
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        private int _payType; //نوع پرداخت
        public int PayType
        {
            get { return _payType; }
            set { _payType = value; }
        }

        private Bank _bank;
        public Bank BankInfo
        {
            get { return _bank; }
            set { _bank = value; }
        }

        private int _receiveId;
        /// <summary>
        /// شناسه رسید صندوق مربوط به این فاکتور
        /// </summary>
        public int ReceiveID
        {
            get { return _receiveId; }
            set { _receiveId = value; }
        }

        private DateTime _regTime;
        public DateTime RegTime
        {
            get { return _regTime; }
            set { _regTime = value; }
        }

        private DateTime _editTime;
        public DateTime EditTime
        {
            get { return _editTime; }
            set { _editTime = value; }
        }

        private User _userInfo;
        public User UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        private bool _deleted;
        public bool Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        private double _sumPrice;
        public double SumPrice
        {
            get { return _sumPrice; }
            set { _sumPrice = value; }
        }

        private string _playedTablesNo;
        public string PlayedTablesNo
        {
            get { return _playedTablesNo; }
            set { _playedTablesNo = value; }
        }

        // The bill list's columns: the time the bill was saved, its person, the tax as a percent
        // of the sum after the discount (as the bill form takes it), its bank and description.
        public string Time { get { return RegTime.TimeShort(); } }
        /// <summary>
        /// PersonInfo and BankInfo are dereferenced without a null check. CreateInstance always
        /// fills both, so these two columns only fail on a Factor built by hand without them.
        /// </summary>
        public string PersonName { get { return PersonInfo.Name; } }
        /// <summary>
        /// Example: SumPrice 1000, Discount 200 and Tax 72 give 72 * 100 / 800 = 9. When the
        /// discount equals the sum, the result is 0 rather than a division by zero.
        /// </summary>
        public double TaxPercent { get { return SumPrice - Discount == 0 ? 0 : Tax * 100 / (SumPrice - Discount); } }
        public string BankName { get { return BankInfo.Name; } }
        public string Description { get { return Desc; } }

        #endregion

        public Factor() { }

        /// <summary>
        /// Chains to the two-argument constructor with an empty name, so Name is "" rather than
        /// null.
        /// </summary>
        public Factor(int id) : this(id, "") { }

        public Factor(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        /// <summary>
        /// Returns Name, which is null for a Factor made with the parameterless constructor and
        /// never assigned a name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// With no arguments the list is limited to Sell bills, and no date bounds are passed.
        /// </summary>
        public static List<Factor> GetList()
        {
            return GetList(new SearchFilter() { FactorType = Constants.FactorPatterns.Sell.Text() });
        }

        public static List<Factor> GetList(DateTime? from, DateTime? to)
        {
            return GetList(new SearchFilter() { DateFrom = from, DateTo = to, FactorType = Constants.FactorPatterns.Sell.Text() });
        }

        /// <summary>
        /// factorType is compared in GetList against the Sell and Buy pattern texts and
        /// ExtLanguage.Factor. Any other value lists bills of every type.
        /// </summary>
        public static List<Factor> GetList(DateTime? from, DateTime? to, string factorType)
        {
            return GetList(new SearchFilter() { DateFrom = from, DateTo = to, FactorType = factorType });
        }

        /// <summary>
        /// نوع پرداخت
        /// The bill list's entries (all, cash, card, cash and card, credit) as the PayType the bill
        /// form writes: 0 cash or credit (no receipt), 1 the cash box, 2 a bank.
        /// </summary>
        private static string PayTypeText(int payTypeFilter)
        {
            // Example: filter 3 yields " And PayType In (0,1,2)". The value 0 and any value
            // outside 1 to 4 add no condition, so every pay type is listed.
            switch (payTypeFilter)
            {
                case 1:
                    return " And PayType In (0,1)";
                case 2:
                    return " And PayType=2";
                case 3:
                    return " And PayType In (0,1,2)";
                case 4:
                    return " And PayType=0";
                default:
                    return "";
            }
        }

        /// <summary>
        /// جستجوی فاکتور ها
        /// </summary>
        public static List<Factor> GetList(SearchFilter sf)
        {
            // Fills one Factor per matching row through CreateInstance, then attaches the played
            // table numbers from a single read of tb_FactorPlayedTableNo. Factors with no entry
            // there keep PlayedTablesNo as null.
            var result = new List<Factor>();

            Utils.OpenConnection();

            // The Person, Bank and pay type filters add to the Where clause. GetDateCmd
            // adds the date condition before Order By, with its parameters from DateFrom and DateTo.
            var rd = Utils.GetDateCmd("Select * From Tb_Factor" +
                                      ((sf.FactorType == Constants.FactorPatterns.Sell.Text() ||
                                        sf.FactorType == Constants.FactorPatterns.Buy.Text())
                                           ? " Where Type='" + sf.FactorType + "'"
                                           : sf.FactorType == ExtLanguage.Factor ? " Where ID In (Select ID From Tb_FactorTemp)" : " Where 1=1") +
                                      (!sf.PersonID.HasValue
                                           ? ""
                                           : string.Format(" And Person={0}", sf.PersonID)) +
                                      (!sf.BankID.HasValue ? "" : string.Format(" And Bank={0}", sf.BankID)) +
                                      PayTypeText(sf.ReceiveType) +
                                      " Order By ID" +
                                      SearchQuery.GetCondition("Date", false, sf), "Date", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (rd.Read())
            {
                result.Add(CreateInstance(rd));
            }
            rd.Close();

            //بدلیل این که این جستجو داخل یک حلقه بین تمام فاکتورها انجام می شود بهتر است که به صورت مجزا انجام شود
            var playedTables = GetPlayedTablesNoList();
            foreach (var factor in result)
            {
                // FindIndex scans the whole played-table list for each factor, so the matching
                // cost grows with both list sizes.
                var index = playedTables.FindIndex(x => x.ID == factor.ID);
                if (index >= 0)
                    factor.PlayedTablesNo = playedTables[index].Name;
            }

            // Closes the connection opened above only after the played-table read, which ran on
            // that same connection.
            DataAccess.Connection.Close();

            return result;
        }

        /// <summary>
        /// Returns one Entity per factor, with ID set to the FactorTemp value and Name holding that
        /// factor's table numbers joined by "-".
        /// </summary>
        public static List<Entity> GetPlayedTablesNoList()
        {
            var result = new List<Entity>();
            var opened = DB.GetThreadCN();
            var rd = new OleDbCommand("select * from tb_FactorPlayedTableNo", DataAccess.Connection).ExecuteReader();
            while (rd.Read())
            {
                var factorId = (int)rd["FactorTemp"];
                // Rows are merged only when they arrive next to each other in reader order,
                // because the check looks at the last entry alone. Example: rows (5,'3'), (5,'7'),
                // (6,'1') give 5:"3-7" and 6:"1".
                if (result.Count > 0 && result[result.Count - 1].ID == factorId)
                {
                    result[result.Count - 1].Name += "-" + rd["PlayedTableNo"];
                }
                else
                {
                    result.Add(new Entity(factorId, rd["PlayedTableNo"].ToString()));
                }
            }
            rd.Close();
            // Hands back the value from GetThreadCN so the connection state is restored as it was
            // before this call.
            DB.FreeCN(opened);
            return result;
        }

        /// <summary>
        /// Unlike GetPlayedTablesNoList, this joins the numbers with Constants.Separator and reads
        /// only the rows of one factor.
        /// </summary>
        public static string GetPlayedTablesNo(int factorID)
        {
            var opened = DB.GetThreadCN();
            var result = "";
            var rd = new OleDbCommand("select * from tb_FactorPlayedTableNo where FactorTemp=" + factorID, DataAccess.Connection).
                ExecuteReader();
            while (rd.Read())
            {
                result += rd["PlayedTableNo"]?.ToString() + Constants.Separator;
            }
            rd.Close();
            // Cuts the last three characters, which are the trailing Constants.Separator the loop
            // added. This leaves only the numbers as long as that separator is three characters
            // long. With no rows the result stays "".
            if (result != "")
                result = result.Substring(0, result.Length - 3);
            DB.FreeCN(opened);
            return result;
        }

        /// <summary>
        /// دریافت فاکتور
        /// </summary>
        /// <param name="id">شماره فاکتور</param>
        public static Factor Get(int id)
        {
            // Returns null when no row has this ID. Delete relies on that to treat a missing bill
            // as already gone.
            Factor factorInfo = null;

            Utils.OpenConnection();

            // Only the third format argument, id, appears in the string. The first two arguments
            // are not used.
            var rd = new OleDbCommand(string.Format("Select * From tb_Factor " +
                                                 "Where tb_Factor.ID={2}", "Name", Constants.TableNames.Person, id), DataAccess.Connection).ExecuteReader();
            if (rd.Read())
            {
                factorInfo = CreateInstance(rd);
            }
            rd.Close();

            DataAccess.Connection.Close();

            return factorInfo;
        }

        /// <summary>
        /// آیا فاکتور موقت وجود دارد
        /// </summary>
        public static bool HasTempFactor()
        {
            var opened = DB.GetThreadCN();
            // Any row in Tb_FactorTemp counts as an open bill.
            var cnt = (int)DataAccess.ExecuteScalar("Select Count(*) From Tb_FactorTemp");
            DB.FreeCN(opened);
            return cnt > 0;
        }

        /// <summary>
        /// دریافت بالاترین شماره فاکتور
        /// </summary>
        public static int GetMaxID()
        {
            Utils.OpenConnection();

            var cmd = new OleDbCommand("Select Max(ID) From tb_Factor", DataAccess.Connection);
            //شروع شماره فاکتور ها
            var result = 1;

            try
            {
                // Example: if the highest ID is 41, this returns 42. On an empty table Max returns
                // a database null, the int cast throws, and the catch keeps the starting value 1.
                result = (int)cmd.ExecuteScalar() + 1;
            }
            catch
            {
            }

            DataAccess.Connection.Close();

            return result;
        }

        /// <summary>
        /// دریافت نام شخص
        /// </summary>
        /// <param name="factorID">شماره فاکتور</param>
        public static string GetPerson(int factorID)
        {
            // Returns "" when the bill does not exist or has no matching person, because the inner
            // join then yields no row.
            var result = "";
            Utils.OpenConnection();

            var rd = new OleDbCommand(string.Format("Select tb_Person.Name," + Constants.TableNames.Person + ".ID From (" + Constants.TableNames.Factor + " Inner Join " + Constants.TableNames.Person + " On " + Constants.TableNames.Person + ".ID=" + Constants.TableNames.Factor + ".Person) Where " + Constants.TableNames.Factor + ".ID={0}", factorID), DataAccess.Connection).ExecuteReader();

            if (rd.Read())
            {
                result = rd["Name"].ToString();
            }
            rd.Close();

            DataAccess.Connection.Close();
            return result;
        }

        /// <summary>
        /// گرفتن شماره فاکتور
        /// </summary>
        public static string GetFactorNumber()
        {
            Utils.OpenConnection();

            // Delegates the number format to DataAccess.GetFactorNumber, passing the Factor
            // table's ID, Date and Name columns and the Sell pattern.
            var result = DataAccess.GetFactorNumber(Constants.TableNames.Factor, "ID", "Date", "Name", Constants.FactorPatterns.Sell);

            DataAccess.Connection.Close();

            return result;
        }

        /// <summary>
        /// Reads the FactorType column, not Type. If no row matches, an empty string is compared
        /// instead of a stored value.
        /// </summary>
        public static bool IsTemp(int id)
        {
            var factorType = "";

            Utils.OpenConnection();

            var rd = new OleDbCommand(string.Format("Select FactorType From tb_Factor Where ID={0}", id), DataAccess.Connection).ExecuteReader();
            if (rd.Read())
            {
                factorType = rd["FactorType"].ToString();
            }
            rd.Close();

            DataAccess.Connection.Close();

            return factorType != Constants.FactorPatterns.Sell.Text();
        }

        public static void SetFactorType(int id, string type)
        {
            Utils.OpenConnection();

            // Doubling single quotes keeps the value inside the SQL literal. A null type becomes
            // the empty literal ''.
            DataAccess.ExecuteNonQuery($"Update Tb_Factor Set Type='{type?.Replace("'", "''")}' Where ID={id}");

            DataAccess.Connection.Close();
        }

        /// <summary>
        /// اضافه کردن فاکتور جدید
        /// </summary>
        public static int Insert(Factor item)
        {
            // The field list comes from createQueryFields, so PersonInfo, BankInfo and a non-null
            // Name are needed here just as for Update.
            return DataAccess.ExecuteInsert(
                createQueryFields(item, false), Constants.TableNames.Factor);
        }

        /// <summary>
        /// اضافه کردن فاکتور جدید بدون مکانیزم تشخیص کامل بودن داده های ورودی
        /// </summary>
        public static void InsertPartial(Factor item)
        {
            DataAccess.Insert(createQueryFields(item, false), Constants.TableNames.Factor);
        }

        /// <summary>
        /// Writes only ID, Name, Date, Type and User to the Factor table. No other column is set by
        /// this insert, and Name must not be null because it is trimmed.
        /// </summary>
        public static int InsertTemp(Factor item)
        {
            return DataAccess.ExecuteInsert(new List<DBQueryField> { 
               
				new DBQueryField("ID",item.ID, DBDataType.Integer)
                , new DBQueryField("Name", item.Name.Trim(), DBDataType.String)
                , new DBQueryField("Date", item.Date, DBDataType.Date)
				, new DBQueryField("Type", item.Type, DBDataType.String)
				, new DBQueryField("User", User.CurrentUser.ID, DBDataType.Integer)
            }, Constants.TableNames.Factor);

        }
        /// <summary>
        /// اصلاح فاکتور
        /// </summary>
        public static int Update(Factor item)
        {
            // Uses the same field list as Insert. The target row is located by DataAccess, since
            // ID is part of the fields passed in.
            return DataAccess.ExecuteUpdate(
                createQueryFields(item, true), Constants.TableNames.Factor);
        }

        /// <summary>
        /// اصلاح فاکتور بدون مکانیزم تشخیص کامل بودن داده های ورودی
        /// </summary>
        public static void UpdatePartial(Factor item)
        {
            DataAccess.Update(createQueryFields(item, true), Constants.TableNames.Factor);
        }

        /// <summary>
        /// حذف فاکتور
        /// </summary>
        /// <param name="id">شماره فاکتور</param>
        public static void Delete(int id)
        {
            // Passes check as false, so CanDelete is skipped and the returned state is discarded.
            Factor.Delete(id, false);
        }

        public static DeleteStates Delete(int id, bool check)
        {
            // The bill is loaded first so its ReceiveID is available. A bill that does not exist
            // is reported as OK without touching the database further.
            var factor = Get(id);
            if (factor == null) return DeleteStates.OK;

            Utils.OpenConnection();

            DeleteStates state = DeleteStates.OK;
            if (check) state = CanDelete(id);
            if (state == DeleteStates.OK)
            {
                //حذف رسید صندوق مربوط به فاکتور
                DataAccess.ExecuteNonQuery(string.Format("Delete From " + Constants.TableNames.Receive + " Where FactorID={0}", id));
                // A bill with no receipt has ReceiveID -1 from CreateInstance, so this statement
                // then matches no row.
                DataAccess.ExecuteNonQuery(string.Format("Delete From Receive Where ID={0}", factor.ReceiveID));
                var rd = new OleDbCommand(string.Format("Select ID From tb_Receive Where FactorID={0}", id), DataAccess.Connection).ExecuteReader();
                var receiptIds = new List<int>();
                while (rd.Read())
                {
                    receiptIds.Add((int)rd["ID"]);
                }
                rd.Close();
                foreach (var i in receiptIds)
                    DataAccess.ExecuteNonQuery(string.Format("Delete From " + Constants.TableNames.Numbers + " Where ID={0}", i)); //اضافه کردن شماره رسید به اعداد آزاد صندوق
                //پایان حذف رسید صندوق مربوط به فاکتور
                DataAccess.ExecuteNonQuery(string.Format("Delete From " + Constants.TableNames.FactorInfo + " Where Factor={0}", id));
                // The detail rows in FactorInfo and FactorNosheh are deleted before the bill row,
                // which is removed last.
                DataAccess.ExecuteNonQuery(string.Format("Delete From " + Constants.TableNames.FactorNosheh + " Where Factor={0}", id));

                DataAccess.ExecuteNonQuery(string.Format("Delete From " + Constants.TableNames.Factor + " Where ID={0}", id));
            }

            DataAccess.Connection.Close();

            return state;
        }

        public static void DeleteAllTemp()
        {
            // CopyDB with GroupDelete runs before any row is removed.
            Utils.CopyDB(Utils.CopyDBTypes.GroupDelete);
            Utils.OpenConnection();

            var tempTable = "Tb_FactorTemp";
            // Child rows are deleted through a join with Tb_FactorTemp. Tb_FactorTemp itself must
            // be emptied last, because once it is empty these joins match nothing and the child
            // rows would remain.
            DataAccess.ExecuteNonQuery("DELETE f.* FROM " + Constants.TableNames.FactorInfoTemp + " As f INNER JOIN " + tempTable + " As f2 ON f.Factor = f2.ID");

            DataAccess.ExecuteNonQuery("DELETE f.* FROM " + Constants.TableNames.FactorNoshehTemp + " As f INNER JOIN " + tempTable + " As f2 ON f.Factor = f2.ID");

            DataAccess.ExecuteNonQuery("DELETE f.* FROM " + Constants.TableNames.FactorDayanTemp + " As f INNER JOIN " + tempTable + " As f2 ON f.Factor = f2.ID");

            DataAccess.ExecuteNonQuery("Delete From " + tempTable);

            DataAccess.Connection.Close();
        }

        /// <summary>
        /// The open bills (Tb_FactorTemp) become finished sales. The other temp tables are not
        /// cleared here; clearing them is left to DeleteAllTemp.
        /// </summary>
        public static void ConvertAllTempToPermanent()
        {
            // CopyDB with GroupEdit runs before the copy, mirroring DeleteAllTemp.
            Utils.CopyDB(Utils.CopyDBTypes.GroupEdit);
            Utils.OpenConnection();

            //موقتی های جدید
            DataAccess.ExecuteNonQuery("INSERT INTO " + Constants.TableNames.FactorInfo + " SELECT f.* FROM " + Constants.TableNames.FactorInfoTemp + " as f left join " + Constants.TableNames.FactorInfo + " as f2 on f.Factor=f2.Factor where f2.Factor is null" );
            DataAccess.ExecuteNonQuery("INSERT INTO " + Constants.TableNames.FactorNosheh + " SELECT f.* FROM " + Constants.TableNames.FactorNoshehTemp + " as f left join " + Constants.TableNames.FactorNosheh + " as f2 on f.Factor=f2.Factor where f2.Factor is null" );
            DataAccess.ExecuteNonQuery("INSERT INTO " + Constants.TableNames.FactorDayan + " SELECT f.* FROM " + Constants.TableNames.FactorDayanTemp + " as f left join " + Constants.TableNames.FactorDayan + " as f2 on f.Factor=f2.Factor where f2.Factor is null");
            // The columns are listed explicitly and the insert names no target columns. Their
            // order must therefore match the Receive table's own column order. Rows are skipped
            // when their FactorID already has a receipt.
            DataAccess.ExecuteNonQuery("INSERT INTO " + Constants.TableNames.Receive + " SELECT f.ID,f.AccountID,f.KasriID,f.[Type],f.PersonID,f.PersonAccount,f.TotalPrice,f.PlusOrMinus,f.Num1,f.Num2,f.Num3,f.Num4,f.Text1,f.Text2,f.Text3,f.Text4,f.Date,f.RegTime,f.EditTime,f.[User],f.FactorID,f.Deleted,f.BankName,f.BranchName,f.ReceiveDate FROM " + Constants.TableNames.ReceiveTemp + " as f left join " + Constants.TableNames.Receive + " as f2 on f.FactorID=f2.FactorID where f2.FactorID is null" );
            // Every row left in Tb_FactorTemp gets the Sell type, passed as a parameter. The rows
            // themselves are not deleted here.
            var cmd = new OleDbCommand("Update Tb_FactorTemp Set Type=?", DataAccess.Connection);
            cmd.Parameters.AddWithValue("@Type", Constants.FactorPatterns.Sell.Text());
            cmd.ExecuteNonQuery();
            DataAccess.Connection.Close();
        }

        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed before the check, so a null name throws and names differing only
            // by surrounding spaces count as the same.
            return DataAccess.CheckDuplicate(Constants.TableNames.Factor, "", name.Trim(), "ID", id);
        }

        private static Factor CreateInstance(OleDbDataReader rd)
        {
            // The reader must carry PersonName, Tel, Mobile, Address and Bank.Name besides the
            // bill's own columns, or the indexer throws. Null Person gives Person(0,""), null Bank
            // gives Bank(-1,""), null ReceiveID gives -1, and null amounts give 0. Date, Deleted,
            // RegTime, EditTime and User are cast directly, so a null there throws.
            var factor = new Factor((int)rd["ID"], rd["Name"].ToString())
            {
                PersonInfo = rd["Person"] != DBNull.Value
                    ? new Person((int)rd["Person"], rd["PersonName"].ToString())
                    {
                        FullName = rd["PersonName"].ToString(),
                        Tel = rd["Tel"].ToString(),
                        Mobile = rd["Mobile"].ToString(),
                        Address = rd["Address"].ToString()
                    }
                    : new Person(0, ""),
                Date = (DateTime)rd["Date"],
                Discount = rd["Discount"] == DBNull.Value ? 0 : (double)rd["Discount"],
                Tax = rd["Tax"] == DBNull.Value ? 0 : (double)rd["Tax"],
                Price = rd["Price"] == DBNull.Value ? 0 : (double)rd["Price"],
                Type = rd["Type"].ToString(),
                Desc = rd["Description"].ToString(),
                PayType = rd["PayType"] == DBNull.Value ? 0 : (int)rd["PayType"],
                BankInfo = rd["Bank"] == DBNull.Value ? new Bank(-1, "") : new Bank((int)rd["Bank"], rd["Bank.Name"].ToString()),
                ReceiveID = rd["ReceiveID"] == DBNull.Value ? -1 : (int)rd["ReceiveID"],
                SumPrice = rd["SumPrice"] == DBNull.Value ? 0 : (double)rd["SumPrice"],
                Deleted = (bool)rd["Deleted"],
                RegTime = (DateTime)rd["RegTime"],
                EditTime = (DateTime)rd["EditTime"],
                UserInfo = new User((int)rd["User"], "")
            };
            return factor;
        }

        /// <summary>
        /// edit is not read; Insert and Update build the same field list, and EditTime is always
        /// set to the current time.
        /// </summary>
        private static List<DBQueryField> createQueryFields(Factor item, bool edit)
        {
            // Name is trimmed, and PersonInfo and BankInfo are dereferenced, so none of them may
            // be null. RegTime and Deleted are not written, and User always comes from
            // User.CurrentUser rather than item.UserInfo.
            return new List<DBQueryField> {
                new DBQueryField("ID", item.ID, DBDataType.Integer)
                , new DBQueryField("Name", item.Name.Trim(), DBDataType.String)
                , new DBQueryField("Person", item.PersonInfo.ID, DBDataType.Integer)
                , new DBQueryField("Date", item.Date, DBDataType.Date)
                , new DBQueryField("Discount", item.Discount, DBDataType.Double)
                , new DBQueryField("Tax", item.Tax, DBDataType.Double)
                , new DBQueryField("Price", item.Price, DBDataType.Double)
				, new DBQueryField("Type", item.Type, DBDataType.String)
                , new DBQueryField("Description", item.Desc, DBDataType.String)
                , new DBQueryField("PayType", item.PayType, DBDataType.Integer)
                , new DBQueryField("Bank", item.BankInfo.ID, DBDataType.Integer)
                , new DBQueryField("ReceiveID", item.ReceiveID, DBDataType.Integer)
                , new DBQueryField("EditTime",DateTime.Now , DBDataType.Now)
                , new DBQueryField("User", User.CurrentUser.ID, DBDataType.Integer)
            };
        }

        /// <summary>
        /// آیا فاکتور فروش قابل حذف است
        /// </summary>
        public static DeleteStates CanDelete(int id)
        {
            // Always OK, so Delete(id, true) behaves the same as Delete(id, false).
            return DeleteStates.OK;
        }

        /// <summary>
        /// Each entry pairs a column of the bill query with its Persian caption; the Tax caption
        /// comes from DisplayData.TaxText. RegTime is the only entry whose third argument is false.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]
        {
            new SortItem("RegTime", "زمان ثبت", false),
            new SortItem("ID", "شماره فاکتور", true),
            new SortItem("Name", "شماره", true),
            new SortItem("Person.Name", "نام شخص", true),
            new SortItem("Date", "تاریخ ایجاد", true),
            new SortItem("PayType", "نوع پرداخت", true),
            new SortItem("Bank.Name", "بانک", true),
            new SortItem("Description", "توضیحات", true),
            new SortItem("Price", "اضافات", true),
            new SortItem("Discount", "تخفیف", true),
            new SortItem("Tax", ValdaLor.Code.Utils.DisplayData.TaxText, true),
            new SortItem("SumPrice", "جمع", true)
        };
    }
}
