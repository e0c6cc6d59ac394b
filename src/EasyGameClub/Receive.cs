/*
 * Represents a received payment (person, group, date, amount, type, bank, recording user) and
 * provides static access to the Receive table through OleDb. List and single-record reads open the
 * shared Utils connection, map each row with GetFromReader, and then close it. Inserts and updates
 * send the field list built by InitiateQueries. Deletion can first check dependent records, and
 * which ones depends on the software edition. Group insertion and Excel import both number new
 * rows from the current maximum ReceiveId. Group insertion also fills the SMS template of section
 * 2 to build one message per person.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using ValdaLor.Classes;
using System.Data.OleDb;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Forms;
using App = ValdaLor.Code.Utils;
using SortHelper = ValdaLor.Code.Utils;

namespace EasyGameClub
{
    /// <summary>
    /// App and SortHelper are both aliases of Utils, so every connection call in this class acts on
    /// the same Utils.Conn.
    /// </summary>
    public class Receive : IEntity 
    {
        #region Properties

        #region ID
        int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        #endregion

        #region Name
        string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        #endregion

        #region Date
        DateTime _Date;
        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        #endregion

        #region PersonGroupInfo
        PersonGroup _PersonGroupInfo;
        public PersonGroup PersonGroupInfo
        {
            get { return _PersonGroupInfo; }
            set { _PersonGroupInfo = value; }
        }
        #endregion

        #region PersonInfo
        /// <summary>
        /// InitiateQueries reads PersonInfo.ID without a null check, so this must be set before
        /// Insert or Update.
        /// </summary>
        Person _PersonInfo;
        public Person PersonInfo
        {
            get { return _PersonInfo; }
            set { _PersonInfo = value; }
        }
        #endregion

        #region Price
        double _Price;
        public double Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        #endregion

        #region Desc
        string _Desc;
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        #endregion

        #region Type
        /// <summary>
        /// GetFromReader takes this from column 6, and the Excel import writes 1 or 2 here.
        /// </summary>
        int _Type;
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        #endregion

        #region BankInfo
        /// <summary>
        /// When the bank name column is DBNull, GetFromReader stores a Bank with ID -1 here.
        /// Because InitiateQueries dereferences BankInfo, it must be non-null before saving.
        /// </summary>
        Bank _BankInfo;
        public Bank BankInfo
        {
            get { return _BankInfo; }
            set { _BankInfo = value; }
        }
        #endregion

        #region RegTime
        /// <summary>
        /// Only GetFromReader fills this value, from column 15. InitiateQueries never writes it.
        /// </summary>
        DateTime _RegTime;
        public DateTime RegTime
        {
            get { return _RegTime; }
            set { _RegTime = value; }
        }
        #endregion

        #region EditTime
        /// <summary>
        /// On save, InitiateQueries writes DateTime.Now to ReceiveEditTime and ignores this
        /// property.
        /// </summary>
        DateTime _EditTime;
        public DateTime EditTime
        {
            get { return _EditTime; }
            set { _EditTime = value; }
        }
        #endregion

        #region UserInfo
        /// <summary>
        /// On save, the UserInfoId column comes from User.CurrentUser, not from this property.
        /// </summary>
        User _UserInfo;
        public User UserInfo
        {
            get { return _UserInfo; }
            set { _UserInfo = value; }
        }
        #endregion

        #region Deleted
        bool _Deleted;
        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }
        #endregion

        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every reference property null, so PersonInfo and BankInfo must be assigned before
        /// InitiateQueries runs.
        /// </summary>
        public Receive() 
        {
        }

        public Receive(int id, string name)
        {
            ID = id;
            Name = name;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rows loaded through GetFromReader get an empty Name, so they display as empty text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// دریافت فهرست همه آیتم ها
        /// </summary>
        /// <returns></returns>
        public static List<Receive> GetList()
        {
            return GetList(new SearchFilter());
        }

        /// <summary>
        /// Either bound may be null, and the null is passed through unchanged to the filter.
        /// </summary>
        public static List<Receive> GetList(DateTime? from, DateTime? to)
        {
            return GetList(new SearchFilter() { DateFrom = from, DateTo = to });
        }

        public static List<Receive> GetList(string sort, bool asc)
        {
            return GetList(new SearchFilter() { Sort1 = sort, SortAsc1 = asc });
        }

        public static List<Receive> GetList(string sort, bool asc, DateTime? from, DateTime? to)
        {
            return GetList(new SearchFilter() { Sort1 = sort, SortAsc1 = asc, DateFrom = from, DateTo = to });
        }

        /// <summary>
        /// Always starts with Deleted = false and appends an "and ..." clause for each filter ID
        /// that has a value. For example, PersonID 5 with no bank or group gives "... where Deleted
        /// = false and PersonInfoId = 5 ". The sort text from GetSort follows, with ReceiveDate as
        /// its default column, and GetDateCmd receives the date column and range.
        /// </summary>
        public static List<Receive> GetList(SearchFilter sf)
        {
            List<Receive> list = new List<Receive>();

            // The connection must be open before GetDateCmd builds its command, and it is closed
            // again after the reader is closed.
            Utils.OpenConnection();
            OleDbDataReader reader = Utils.GetDateCmd(
                "select * from Receive where Deleted = false " +
                (!sf.PersonID.HasValue ? "" : string.Format("and PersonInfoId = {0} ", sf.PersonID)) +
                (!sf.BankID.HasValue ? "" : string.Format("and BankInfoId = {0} ", sf.BankID)) +
                (!sf.PersonGroupID.HasValue ? "" : string.Format("and PersonGroupInfoId = {0} ", sf.PersonGroupID)) +
                SortHelper.GetSort("ReceiveDate", false, sf), "ReceiveDate", sf.DateFrom, sf.DateTo).
                ExecuteReader();

            while (reader.Read())
            {
                list.Add(GetFromReader(reader));
            }
            reader.Close();
            App.Conn.Close();
            return list;
        }

        /// <summary>
        /// Returns null when no row matches. Unlike GetList, this query does not filter on Deleted,
        /// so deleted rows are returned too.
        /// </summary>
        public static Receive Get(int id)
        {
            Receive item = null;

            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("select * from Receive where ReceiveID=" + id.ToString(),
                App.Conn).ExecuteReader();
            if (reader.Read())
            {
                item = GetFromReader(reader);
            }

            reader.Close();
            App.Conn.Close();
            return item;
        }

        /// <summary>
        /// Columns are read by position, so the select * column order must match these indices: 0
        /// is the ID, 2 and 7–9 are person data, 10–11 are the group, and 12–13 are the bank. The
        /// casts throw InvalidCastException if a column holds a different type or DBNull, except
        /// the bank, which checks column 13 for DBNull.
        /// </summary>
        private static Receive GetFromReader(OleDbDataReader reader)
        {
            return new Receive((int)reader[0], "")
            {
                PersonGroupInfo = new PersonGroup((int)reader[10], reader[11].ToString()),
                PersonInfo = new Person((int)reader[2], reader[7].ToString(), reader[8].ToString(), "", "", reader[9].ToString()),
                Date = (DateTime)reader[3],
                Price = (double)reader[4],
                Desc = reader[5].ToString(),
                Type = (int)reader[6],
                BankInfo = reader[13] == DBNull.Value ? new Bank(-1, "") : new Bank((int)reader[12], reader[13].ToString()),
                Deleted = (bool)reader[14],
                RegTime = (DateTime)reader[15],
                EditTime = (DateTime)reader[16],
                UserInfo = new User((int)reader[17], "")
            };
        }

        /// <summary>
        /// Returns the value from App.InsertCmd for the table. The NoId variant below discards any
        /// result.
        /// </summary>
        public static int Insert(Receive item)
        {
            return App.InsertCmd(InitiateQueries(item, false), "Receive");
        }

        public static void InsertPartial(Receive item)
        {
            App.InsertCmdNoId(InitiateQueries(item, false), "Receive");
        }

        /// <summary>
        /// The same receive object is reused for every person, so after the call it holds the last
        /// person and the last assigned ID. For example, with a current maximum ReceiveId of 40 and
        /// three people, the rows get 41, 42 and 43.
        /// </summary>
        public static void InsertGroup(List<Person> people, Receive receive)
        {
            List<SMSMessage> smsList = new List<SMSMessage>();
            SMSSection section = Array.Find<SMSSection>(Spec.SMSSectionList, s => s.ID == 2);
            Utils.OpenConnection();
            int lastId = 1;
            try
            {
                // If the max query throws, numbering falls back to 1.
                lastId = (int)App.MaxFieldCmd("ReceiveId from Receive") + 1;
            }
            catch
            { }
            foreach (Person person in people)
            {
                receive.PersonInfo = person;
                receive.ID = lastId;
                lastId++;
                InsertPartial(receive);
                // The message is built from the template of the section whose ID is 2, after
                // PersonInfo has been set to the current person.
                string smsText = CreateSMS(receive, section.Text);
                smsList.Add(new SMSMessage(person.Name, person.Mobile, smsText));
            }

            App.Conn.Close();

            // The sending form is shown only after the connection is closed and every row is
            // inserted, with all messages collected in one list.
            if (section.AutoSend)
            {
                new EasyGameClub.Tools.SMSSendingForm(smsList).ShowDialog();
            }
        }

        public static int Update(Receive item)
        {
            return App.UpdateCmd(InitiateQueries(item, true), "Receive");
        }

        public static void UpdatePartial(Receive item)
        {
            App.UpdateCmdNoId(InitiateQueries(item, true), "Receive");
        }

        public static void Delete(int id)
        {
            Delete(id, false);
        }

        /// <summary>
        /// Opens the connection before CanDelete runs, so CanDelete sees it as open and leaves it
        /// open. Only the final Conn.Close here closes it. Without check, the row is deleted
        /// unconditionally.
        /// </summary>
        public static ReceiveDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            ReceiveDeleteState state = ReceiveDeleteState.OK;
            if (check)
            {
                state = CanDelete(id);
            }
            if (state == ReceiveDeleteState.OK)
            {
                App.DeleteCmd("Receive where ReceiveID=" + id.ToString());
            }
            App.Conn.Close();
            return state;
        }

        public static bool CheckDuplicate(int id, string name)
        {
            // Trims name before passing it on, so a null name throws NullReferenceException here.
            return App.CheckDuplicate("Receive", "", name.Trim(), "ReceiveID", id);
        }

        /// <summary>
        /// Both insert and update send ReceiveID and the same nine columns. Group, Deleted and
        /// RegTime are never written from this list.
        /// </summary>
        private static List<DBQueryField> InitiateQueries(Receive item, bool edit)
        {
            List<DBQueryField> fields = new List<DBQueryField>();
            fields.Add(new DBQueryField("ReceiveID", item.ID, DBDataType.Integer));
            fields.Add(new DBQueryField("PersonInfoId", item.PersonInfo.ID, DBDataType.Integer));            
            fields.Add(new DBQueryField("ReceiveDate", item.Date, DBDataType.Date));

            fields.Add(new DBQueryField("ReceivePrice", item.Price, DBDataType.Double));
            fields.Add(new DBQueryField("ReceiveType", item.Type, DBDataType.Integer));
            fields.Add(new DBQueryField("BankInfoId", item.BankInfo.ID, DBDataType.Integer));

            fields.Add(new DBQueryField("ReceiveDesc", item.Desc, DBDataType.String));

            fields.Add(new DBQueryField("ReceiveEditTime", DateTime.Now, DBDataType.Now));
            fields.Add(new DBQueryField("UserInfoId", User.CurrentUser.ID, DBDataType.Integer));            
            return fields;
        }

        /// <summary>
        /// بررسی می شود که آیا اقلام دریافت نقدی استفاده شده است و یا نه
        /// </summary>
        /// <param name="id">شماره دریافت</param>
        /// <returns>وضعیت امکان حذف</returns>
        public static ReceiveDeleteState CanDelete(int id)
        {
            // Records whether the connection was already open and passes that to CloseConnection
            // at the end, so a caller's open connection is handed back in the same state.
            bool open = App.IsConnOpen;
            ReceiveDeleteState state = ReceiveDeleteState.OK;
            // Flags are combined with bitwise OR, so several blockers can be reported at once. For
            // example, under Club a receipt with both a service and a class instalment yields
            // Service | ClassInstalment, and Delete skips it. Under any edition not listed, the
            // state stays OK.
            switch (Spec.Software)
            {
                case Softwares.Club:
                case Softwares.Fitness:
                    state |= (HasService(id) ? ReceiveDeleteState.Service : ReceiveDeleteState.OK);
                    state |= (HasPersonClassDetail(id) ? ReceiveDeleteState.ClassInstalment : ReceiveDeleteState.OK);
                    break;
                case Softwares.GameClub:
                    state |= (HasFactor(id) ? ReceiveDeleteState.Factor : ReceiveDeleteState.OK);
                    break;
            }
            App.CloseConnection(open);
            return state;
        }

        /// <summary>
        /// Each Has method asks App.HasRecord with a different key and reference column, using the
        /// receipt ID as the value.
        /// </summary>
        public static bool HasFactor(int id)
        {
            return App.HasRecord("FactorId", "ReceiveID", id);
        }

        public static bool HasService(int id)
        {
            return App.HasRecord("ServiceId", "ReceiveInfoID", id);
        }

        public static bool HasPersonClassDetail(int id)
        {
            return App.HasRecord("PersonClassDetailId", "PersonReceiveID", id);
        }

        /// <summary>
        /// ارسال پیامک
        /// </summary>
        /// <param name="id">شماره شخص</param>
        /// <param name="auto">در صورتی که مقدار برابر درست باشد تنها در صورتی 
        /// ارسال سراسری فعال شده باشد پیامک ارسال می شود
        /// در صورتی که مقدار نادرست باشد بررسی محدودیت بدون تاثیر است</param>
        /// <returns></returns>
        public static bool SendSMS(int id, bool auto)
        {
            // Passed to the SMS helper alongside the query for section 2.
            string[] groups = 
            {
                "Key", "First", "Last", "Sex", "Price"
            };
            // Person id 1 above yields a query that selects that person's sex title as SexText and
            // the mobile the message goes to. The group names are passed along with it to the SMS helper.
            string query = "Select {0} As SexText, Per_MBL From Person Where PersonId={1}";
            query = string.Format(query, Person.GetSexTitleDB(), id.ToString());
            if (!auto)
            {
                return SMS.SendSectionSMS(2, query, groups);
            }
            else
            {
                string error;
                // The error text from the auto path is discarded, and only the boolean result is
                // returned.
                return SMS.SendAutoSectionSMS(2, query, groups, out error);
            }
        }

        public static bool SendSMS(string mobile, string text, bool auto)
        {
            if (!auto)
            {
                return SMS.SendSectionSMS(2, mobile, text);
            }
            else
            {
                string error;
                return SMS.SendAutoSectionSMS(2, mobile, text, out error);
            }
        }

        /// <summary>
        /// Starts a separate thread and returns at once. The send result is discarded, and the
        /// caller cannot wait for completion.
        /// </summary>
        public static void SendSMSAsync(string mobile, string text, bool auto)
        {
            System.Threading.Thread thread = new System.Threading.Thread(() => SendSMS(mobile, text, auto));
            thread.Start();
        }

        public static string CreateSMS(Receive receive)
        {
            SMSSection section = Array.Find<SMSSection>(Spec.SMSSectionList, s => s.ID == 2);
            return CreateSMS(receive, section.Text);
        }

        /// <summary>
        /// Replaces the placeholders &amp;NUM; (formatted price) and &amp;DATE; (Shamsi date). The
        /// person placeholders &amp;SEX;, &amp;FL; and &amp;LL; are replaced only when PersonInfo
        /// is set, otherwise they stay in the text. For example, "&amp;FL; paid &amp;NUM;" becomes
        /// the first name followed by the formatted price.
        /// </summary>
        public static string CreateSMS(Receive receive, string pattern)
        {
            string sms = pattern.Replace("&NUM;", Utils.ToNumberString(receive.Price, true));
            sms = sms.Replace("&DATE;", Utils.MiladiToShamsi(receive.Date));
            if (receive.PersonInfo != null)
            {
                sms = sms.Replace("&SEX;", Person.GetSexTitle(receive.PersonInfo.Sex));
                sms = sms.Replace("&FL;", receive.PersonInfo.FirstName);
                sms = sms.Replace("&LL;", receive.PersonInfo.LastName);
            }
            return sms;
        }

        public static void ImportExcel()
        {
            string nameCol = "NAME";
            // The Club, Fitness and Academy editions use the NAME_FL column key for the first
            // field, and the other editions use NAME.
            if (Spec.Software == Softwares.Club || Spec.Software == Softwares.Fitness || Spec.Software == Softwares.Academy)
            {
                nameCol = "NAME_FL";
            }
            // The first array row holds the column keys, the second holds the Persian captions,
            // and the third holds per-column codes. The wizard calls back into the private
            // ImportExcel overload with the parsed rows.
            new ValdaLor.Forms.ExcelImportWizardForm(
                new ExcelData(new string[,] 
                {
                    { nameCol, "RECEIVE_DATE", "RECEIVE_PRICE", "RECEIVE_TYPE", "RECEIVE_BANK", "RECEIVE_DESC"}, 
                       {"نام", "تاریخ", "مبلغ", "نوع", "بانک", "توضیحات"},
                    { "m", "c", "c", "m", "a", "a"}
                }, new Func<List<ExcelRow>, bool, bool>(ImportExcel))
                { Fields = 
                { 
                    new ExcelField(nameCol, false, "", null, ExcelDataType.String, ""),
                    new ExcelField("RECEIVE_DATE", false, "تاریخ", null, ExcelDataType.Date, DateTime.Today),
                    new ExcelField("RECEIVE_PRICE", false, "مبلغ", null, ExcelDataType.Double, ""),
                    new ExcelField("RECEIVE_TYPE", true, "نوع", null, ExcelDataType.String, ""),
                    new ExcelField("RECEIVE_BANK", true, "بانک", null, ExcelDataType.String, ""),
                    new ExcelField("RECEIVE_DESC", true, "", null, ExcelDataType.String, "")
                }}, false).ShowDialog();
        }

        /// <summary>
        /// Loads every bank and person before opening the connection, then inserts only rows marked
        /// IsValid. Each row gets its own AddResult and Desc. The method returns true whatever the
        /// outcome of the individual rows.
        /// </summary>
        private static bool ImportExcel(List<ExcelRow> rows, bool firstAddOrUpdate)
        {
            List<Bank> bankList = Bank.GetList();
            List<Person> personList = Person.GetList();
            Utils.OpenConnection();
            int lastId = 1;
            try
            {
                // As in InsertGroup, numbering continues from the current maximum ID, or starts at
                // 1 if the query throws.
                lastId = (int)App.MaxFieldCmd("ReceiveId from Receive") + 1;
            }
            catch
            { }
            foreach (var row in rows.Where(t => t.IsValid))
            {
                try
                {
                    // The first cell is compared with Person.Code, not the name, after trimming.
                    string code = row.Values[0].ToString().Trim();
                    int personIndex = personList.FindIndex(p => p.Code == code);
                    if (personIndex == -1)
                    {
                        row.AddResult = AddDBResult.Fail;
                        row.Desc = "شخصی با این کد پیدا نشد";
                        continue;
                    }
                    string bankName = row.Values[4].ToString().Trim();
                    string type = row.Values[3].ToString().Trim();
                    int typeIndex;
                    int bankId = -1;
                    // Only two type texts are accepted. Cash stores type 1 with bank id 0 and an
                    // empty bank name. Cheque stores type 2 and requires a bank whose name equals
                    // the cell text exactly.
                    switch (type)
                    {
                        case "نقدی":
                            typeIndex = 1;
                            bankId = 0;
                            bankName = "";
                            break;
                        case "چک":
                            typeIndex = 2;
                            int bankIndex = bankList.FindIndex(b => b.Name == bankName);
                            if (bankIndex == -1)
                            {
                                row.AddResult = AddDBResult.Fail;
                                row.Desc = "بانک با این نام وجود ندارد";
                                continue;
                            }
                            else
                            {
                                bankId = bankList[bankIndex].ID;
                            }
                            break;
                        default:
                            row.AddResult = AddDBResult.Fail;
                            row.Desc = "نوع پرداخت ناشناخته";
                            continue;
                    }
                    // The ID is taken from lastId and increased only after a successful insert.
                    // For example, with a maximum of 10 and rows A valid, B with an unknown code
                    // and C valid, A gets 11 and C gets 12.
                    InsertPartial(new Receive(0, "")
                    {
                        PersonInfo = new Person(personList[personIndex].ID, ""),
                        Date = (DateTime)row.Values[1],
                        Price = (double)row.Values[2],
                        Desc = row.Values[5].ToString(),
                        Type = typeIndex,
                        BankInfo = new Bank(bankId, bankName),
                        ID = lastId
                    });
                    lastId++;
                    row.AddResult = AddDBResult.Insert;
                }
                catch
                {
                    row.AddResult = AddDBResult.Fail;
                    row.Desc = "درج با خطا مواجه شد. لطفا سطر را بازیبینی کنید";
                }
            }
            App.Conn.Close();
            return true;
        }

        #endregion

        /// <summary>
        /// Each entry pairs a sort key with a Persian caption and a flag. A key with an ASC or DESC
        /// suffix selects the reverse of its base key.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]{
            new SortItem("PersonInfoId", "نام شخص یا تامین کننده (ا-ی)", false),
            new SortItem("PersonInfo", "نام شخص یا تامین کننده (ی-ا)", false),
            new SortItem("ReceiveDate", "تاریخ دریافت (۹-۰)", true),
            new SortItem("ReceiveDate ASC", "تاریخ دریافت (۰-۹)", true),
            new SortItem("BankInfoId", "بانک (ا-ی)", false),
            new SortItem("BankInfoId DESC", "بانک (ی-ا)", true),
            new SortItem("PersonGroupInfoId", "گروه", true),
            new SortItem("PersonGroupInfoId DESC", "گروه(ر)", true),
            new SortItem("ReceivePrice", "مبلغ (۹-۰)", true),
            new SortItem("ReceivePrice ASC", "مبلغ (۰-۹)", true)
        };

        /// <summary>
        /// Sort options for per-person sums, keyed on a Sum column.
        /// </summary>
        public static SortItem[] SortItemsPersonSum = new SortItem[]{
            new SortItem("Sum", "جمع(۹-۰)", true),
            new SortItem("Sum DESC", "جمع(۰-۹)", true)
        };

        /// <summary>
        /// Sort options for per-bank sums, keyed on BankInfo.Name.
        /// </summary>
        public static SortItem[] SortItemsBankSum = new SortItem[]{
            new SortItem("BankInfo.Name", "بانک(ا-ی)", true),
            new SortItem("BankInfo.Name DESC", "بانک(ی-ا)", true)
        };
    }
}
