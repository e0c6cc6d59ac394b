/*
 * Builds a per-person account balance list by assembling one nested SQL query over the persons
 * table and its payment, class and commerce tables, running it through an OleDb command, and
 * turning each row into a DebtorCreditor. The GetList overloads all pass down to the one that
 * takes a SearchFilter and a list of person IDs. That method picks date-filter fragments by the
 * running software kind and adds person, group, type and balance-sign conditions. It then opens
 * the shared connection, reads every row and closes the reader and the connection. The net balance
 * is worked out in SQL, not in C#.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using UtilsProg = ValdaLor.Code.Utils;

namespace EasyGameClub
{
    /// <summary>
    /// نمای بدهکار و بستانکار کامل اشخاص
    /// </summary>
    public class DebtorCreditor : ValdaLor.Classes.IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string GroupName { get; set; }
        public string PersonCode { get; set; }
        public string PersonType { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Sex { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Desc { get; set; }
        public double PreDebt { get; set; }  // باقیمانده قبل از تصفیه
        /// <summary>
        /// Filled from SQL as SumReceive + SumCharge_g + SumClass_c + SumService_s.
        /// </summary>
        public double SumDebtor { get; set; }  // جمع بدهکاری تا
        /// <summary>
        /// Filled from SQL as SumPay + SumFactor_f.
        /// </summary>
        public double SumCreditor { get; set; }  // جمع بستانکاری تا
        public double SumPay { get; set; }  // جمع دریافت ها
        public double SumReceive { get; set; }  // جمع پرداخت ها
        public double SumCharge { get; set; }  // جمع فاکتور شارژ
        public double SumClass { get; set; }  // جمع فاکتور کلاس
        public double SumService { get; set; }  // جمع فاکتور خدمات
        public double SumFactor { get; set; }  // جمع فاکتور خرید
        public string State { get; set; }
        /// <summary>
        /// Filled from SQL as PreDebt + SumDebtor - SumCreditor; its sign decides which
        /// DebtorCreditorState selects the row.
        /// </summary>
        public double SumAll { get; set; }  // باقیمانده های صورت حساب

        /// <summary>
        /// Used by the object initializer in BringDebtorCreditor.
        /// </summary>
        public DebtorCreditor() { }

        /// <summary>
        /// Sets only ID and Name; every sum stays 0 and every other string stays null.
        /// </summary>
        public DebtorCreditor(int id, string name)
        {
            ID = id;
            Name = name;
        }

        #region --> Query

        /// <summary>
        /// Each entry pairs a property name of this class with a Persian display label; the names
        /// must match properties here to be usable for sorting.
        /// </summary>
        public static ValdaLor.Code.SortItem[] SortItems =
        {
            new ValdaLor.Code.SortItem("Name", "نام شخص", false),
            new ValdaLor.Code.SortItem("FirstName", "نام چندم شخص", false),
            new ValdaLor.Code.SortItem("LastName", "نام خانوادگی شخص", false),
            new ValdaLor.Code.SortItem("SumAll", "باقیمانده های صورت حساب به تومان", true),
            new ValdaLor.Code.SortItem("Sex", "جنسیت", false),
            new ValdaLor.Code.SortItem("PreDebt", "باقیمانده قبل از تصفیه", false),
            new ValdaLor.Code.SortItem("SumDebtor", "جمع بدهکاری تاریخ", false),
            new ValdaLor.Code.SortItem("SumCreditor", "جمع بستانکاری تاریخ", false),
            new ValdaLor.Code.SortItem("SumPay", "جمع دریافت ها", false),
            new ValdaLor.Code.SortItem("SumReceive", "جمع پرداخت ها", false),
            new ValdaLor.Code.SortItem("SumCharge", "جمع فاکتور شارژ", false),
            new ValdaLor.Code.SortItem("PersonCode", "کد شخص", true),
            new ValdaLor.Code.SortItem("Tel", "شماره تماس", true),
            new ValdaLor.Code.SortItem("Mobile", "شماره موبایل", true),
            new ValdaLor.Code.SortItem("Fax", "شماره فکس", true),
            new ValdaLor.Code.SortItem("Email", "آدرس پست الکترونیکی", true),
            new ValdaLor.Code.SortItem("Address", "آدرس کامل شخص", true),
        };

        /// <summary>
        /// Each group of three holds the SQL fragments GetList splices into the inner query for one
        /// family of software kinds: the Filter one always, then ToNow or Range depending on
        /// whether DateFrom is set.
        /// </summary>
        static string ClubDateFilter = "";
        static string ClubDateToNow = "";
        static string ClubDateRange = "";

        static string GameClubDateFilter = "";
        static string GameClubDateToNow = "";
        static string GameClubDateRange = "";

        static string ChargeDateFilter = "";
        static string ChargeDateToNow = "";
        static string ChargeDateRange = "";

        public static List<DebtorCreditor> GetList()
        {
            // State 0 means no balance-sign condition, so every person is returned.
            return GetList(new SearchFilter { DebtorCreditorState = 0 });
        }

        public static List<DebtorCreditor> GetList(int? personID, int state)
        {
            // A null personID leaves the person list empty, which means no restriction by ID.
            return GetList(new SearchFilter { PersonID = personID, DebtorCreditorState = state });
        }

        public static List<DebtorCreditor> GetList(SearchFilter sf)
        {
            var persons = new List<int>();

            // Without a PersonID the list stays empty and the ID clause is skipped.
            if (sf.PersonID.HasValue) persons.Add(sf.PersonID.Value);

            return GetList(sf, persons);
        }

        public static List<DebtorCreditor> GetList(SearchFilter sf, List<int> persons)
        {
            var debtorCreditors = new List<DebtorCreditor>();

            string dateRange = "";
            string dateToNow = "";
            string filterByDate = "";

            // A software kind not listed here leaves all three fragments empty, so no date
            // condition is added.
            switch (ValdaLor.Code.Spec.Software)
            {
                case ValdaLor.Classes.Constants.Softwares.Academy:
                case ValdaLor.Classes.Constants.Softwares.Fitness:
                case ValdaLor.Classes.Constants.Softwares.Club:
                    dateRange = ClubDateRange;
                    dateToNow = ClubDateToNow;
                    filterByDate = ClubDateFilter;
                    break;

                case ValdaLor.Classes.Constants.Softwares.GameClub:
                    dateRange = GameClubDateRange;
                    dateToNow = GameClubDateToNow;
                    filterByDate = GameClubDateFilter;
                    break;

                case ValdaLor.Classes.Constants.Softwares.Apartment:
                case ValdaLor.Classes.Constants.Softwares.Building:
                case ValdaLor.Classes.Constants.Softwares.Charge:
                    dateRange = ChargeDateRange;
                    dateToNow = ChargeDateToNow;
                    filterByDate = ChargeDateFilter;
                    break;
            }

            // The person-ID clause starts with " where ", so it opens the where clause directly
            // after the join.
            var andPersonId = persons.Count == 0 ? "" : " where [p].[ID] in (";  // فیلتر انتخاب شخص

            // Each ID is written as a literal number into the SQL text, not as a parameter.
            foreach (var i in persons) andPersonId += string.Format("{0},   ", i);

            // Trims the trailing ",   " (four characters) left by the loop, then closes the list.
            // For persons 3 and 7 this gives " where [p].[ID] in (3,   7) ".
            andPersonId = persons.Count == 0 ? "" : andPersonId.Substring(0, andPersonId.Length - 4) + ") ";

            // The group ID is concatenated into the SQL as a literal.
            if (sf.PersonGroupID != null)  // فقط شخص های این گروه
            {
                // Adds " where " only when no person filter came before it. The person-ID fragment
                // itself always begins with " where ", so it opens the where clause itself.
                andPersonId += andPersonId == "" ? " where " : " and ";
                andPersonId += "[p].[PersonGroupID] = " + sf.PersonGroupID;
            }

            // The literal value shown here is treated like an empty type and adds no condition.
            if (!string.IsNullOrEmpty(sf.PersonType) && sf.PersonType != "همه")
            {
                andPersonId += andPersonId == "" ? " where " : " and ";
                andPersonId += Person.GetPersonTypeQueryFilter(sf.PersonType);
            }

            // Indexed by DebtorCreditorState: 1 keeps positive balances, 2 zero, 3 negative, 0
            // adds nothing; for example, state 3 gives " where [SumAll] < 0 ".
            var states = new[] { "", "[SumAll] > 0 ", "[SumAll] = 0 ", "[SumAll] < 0 " };  // بدهکارها ، بستانکارها

            // Any state outside 0 to 3 throws IndexOutOfRangeException here, before any query
            // runs.
            var containsState = sf.DebtorCreditorState == 0 ? "" : " where " + states[sf.DebtorCreditorState];

            // With no DateFrom the query uses the fragment for totals up to now; otherwise it uses
            // the range fragment, which matches the @d parameter added below.
            var andDateTime = sf.DateFrom == null ? dateToNow : dateRange;  // تاریخ دلخواه / حال

            // The order is date filter, then date clause, then the person, group and type clause,
            // all placed right after the join in the innermost select.
            var innerQuery = filterByDate + andDateTime + andPersonId + "";

            // The innermost select gets each total from a correlated subquery wrapped in isnull(…,
            // 0), so a person with no rows gets 0 rather than null. The next level derives
            // SumDebtor and SumCreditor, the next SumAll, and the outer level applies the state
            // condition and the automated query for alias [p]. Example: PreDebt 100, SumReceive
            // 50, SumCharge_g 20, SumService_s 30, SumPay 120, SumFactor_f 10 give SumDebtor 100,
            // SumCreditor 130 and SumAll 70, so the row passes state 1.
            var query = @"select *" +
                        @" from (" +
                        @"select *" +
                        @", [PreDebt] + [SumDebtor] - [SumCreditor] as [SumAll]" +  // باقیمانده های صورت حساب
                        @" from (" +
                        @"select *" +
                        @", [SumReceive] + [SumCharge_g] + [SumClass_c] + [SumService_s] as [SumDebtor]" +  // بدهکاری بذات خود شخص
                        @", [SumPay] + [SumFactor_f] as [SumCreditor]" +  // بستانکاری بابت واریزی و فاکتور خرید
                        @" from (" +
                        @"select [P].[ID]" +
                        @", [PG].[Name] as [GroupName] " +
                        @", [PersonCode] " +
                        @", [PersonType] " +
                        @", [P].[Name] + ' ' + [FirstName] + ' ' + [LastName] as [Name]" +
                        @", [FirstName] " +
                        @", [LastName] " +
                        @", [Sex] " +
                        @", [Tel] " +
                        @", [Mobile] " +
                        @", [Fax] " +
                        @", [Email] " +
                        @", [Address] " +
                        @", [P].[Desc] " +
                        @", [P].[PreDebt] " +
                        @", isnull((select sum([SumAmount]) from [TbPersonPayments] where [PersonID] = [P].[ID] and [FactorKind] = 1), 0) as [SumPay]" +  // دریافت وجه
                        @", isnull((select sum([SumAmount]) from [TbPersonPayments] where [PersonID] = [P].[ID] and [FactorKind] = 2), 0) as [SumReceive]" +  // پرداخت وجه
                        @", isnull((select sum([SumAmount]) from [TbPersonPayments] where [PersonID] = [P].[ID] and [FactorKind] = 3), 0) as [SumCharge_g]" +  // فروش شارژ
                        @", isnull((select sum([ClassPrice]) from [TbClassPersons] where [PersonID] = [P].[ID]), 0) as [SumClass_c]" +  // فاکتور فروش کلاس
                        @", isnull((select sum([QuantityValue] * [MoneyValue]) from [TbPersonCommerces] where [PersonID] = [P].[ID] and [FactorKind] = 1), 0) as [SumService_s]" +  // فروش ارائه خدمات
                        @", isnull((select sum([QuantityValue] * [MoneyValue]) from [TbPersonCommerces] where [PersonID] = [P].[ID] and [FactorKind] = 0), 0) as [SumFactor_f]" +  // فاکتور خرید
                        @", [P].[State]" +
                        @" from [TbPersons] as [P]" +
                        @" left join [TbPersonGroups] as [PG] on [PG].[ID] = [P].[PersonGroupID]" +
                        innerQuery +
                        @") as [s]" +
                        @") as [t]" +
                        @") as [fn]" +
                        containsState +
                        ValdaLor.Code.Spec.GetAutomatedQuery(@"[p]", true, sf);

            // The connection opened here is the same one closed after reading.
            ValdaLor.Code.Utils.OpenConnection();

            // The record-time column and the filter dates are passed along with the finished query
            // text.
            var command = ValdaLor.Code.Utils.GetDateCmd(query, @"[p].[RecordTime]", sf.DateFrom, sf.DateTo);

            // Only the date part of DateFrom is bound to @d, and only when the range fragment was
            // chosen.
            if (sf.DateFrom != null) command.Parameters.AddWithValue("@d", sf.DateFrom.Value.Date);

            // Every row read is mapped through BringDebtorCreditor before the reader is closed.
            var sqlDataReader = command.ExecuteReader();

            while (sqlDataReader.Read()) debtorCreditors.Add(BringDebtorCreditor(sqlDataReader));

            // The reader is closed before the shared connection.
            sqlDataReader.Close();

            // The returned list is complete here and no longer depends on the connection.
            UtilsProg.SqlConnection.Close();

            return debtorCreditors;
        }

        /// <summary>
        /// Maps one reader row by column name. ID and the sum columns are unboxed directly, so
        /// their database types must be int and double or the cast throws. PreDebt goes through
        /// ToString and double.Parse, so it can convert from other numeric types. The sums cannot
        /// be DBNull because of the isnull wrappers. Name is the SQL concatenation of the person's
        /// name, FirstName and LastName separated by spaces.
        /// </summary>
        private static DebtorCreditor BringDebtorCreditor(OleDbDataReader reader)
        {
            return new DebtorCreditor
            {
                ID = (int)reader["ID"],
                GroupName = reader["GroupName"].ToString(),
                PersonCode = reader["PersonCode"].ToString(),
                PersonType = reader["PersonType"].ToString(),
                Name = reader["Name"].ToString(),  // نام
                FirstName = reader["FirstName"].ToString(),  // نام چندم
                LastName = reader["LastName"].ToString(),  // نام خانوادگی
                Sex = reader["Sex"].ToString(),
                Tel = reader["Tel"].ToString(),
                Mobile = reader["Mobile"].ToString(),
                Fax = reader["Fax"].ToString(),
                Email = reader["Email"].ToString(),
                Address = reader["Address"].ToString(),
                Desc = reader["Desc"].ToString(),  // توضیحات
                PreDebt = double.Parse(reader["PreDebt"].ToString()),  // باقیمانده قبل از تصفیه
                SumPay = (double)reader["SumPay"],  // دریافت وجه
                SumReceive = (double)reader["SumReceive"],  // پرداخت وجه
                SumDebtor = (double)reader["SumDebtor"],  // بدهکاری بذات خود شخص
                SumCreditor = (double)reader["SumCreditor"],  // بستانکاری بابت بدهکاری شخص
                SumCharge = (double)reader["SumCharge_g"],  // فروش شارژ
                SumClass = (double)reader["SumClass_c"],  // فاکتور فروش کلاس
                SumService = (double)reader["SumService_s"],  // فروش ارائه خدمات
                SumFactor = (double)reader["SumFactor_f"],  // فاکتور خرید
                State = reader["State"].ToString(),  // وضعیت فعال یا غیر فعال
                SumAll = (double)reader["SumAll"],  // باقیمانده های صورت حساب
            };
        }

        #endregion
    }
}
