using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using ValdaLor.Code;

using ValdaLor.Forms;
using EasyGameClub.Code;
using ValdaLor.Classes;
using SortHelper = ValdaLor.Code.Utils;

namespace EasyGameClub
{
    /// <summary>
    /// بهای ورزشکار
    /// </summary>
    public class Pay : IEntity
    {
        /// <summary>
        /// شماره
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// نام
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// تاریخ پرداخت
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// گروه ورزشکار
        /// </summary>
        public PersonGroup PersonGroupInfo { get; set; }

        /// <summary>
        /// ورزشکار
        /// </summary>
        public Person PersonInfo { get; set; }

        /// <summary>
        /// مبلغ
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// شرح
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// نوع پرداخت
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// بانک
        /// </summary>
        public Bank BankInfo { get; set; }

        /// <summary>
        /// زمان ثبت
        /// </summary>
        public DateTime RegTime { get; set; }

        /// <summary>
        /// زمان ویرایش
        /// </summary>
        public DateTime EditTime { get; set; }

        /// <summary>
        /// کاربر ثبت کننده
        /// </summary>
        public User UserInfo { get; set; }

        /// <summary>
        /// حذف
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// مقداردهی اولیه
        /// </summary>
        public Pay()
        {

        }

        /// <summary>
        /// مقداردهی اولیه
        /// </summary>
        /// <param name="id">شماره</param>
        /// <param name="name">نام</param>
        public Pay(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        /// <summary>
        /// نمایش نام
        /// </summary>
        /// <returns>نام</returns>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// دریافت لیست
        /// </summary>
        /// <returns>لیست</returns>
        public static List<Pay> GetList()
        {
            return GetList(new SearchFilter());
        }

        /// <summary>
        /// دریافت فهرست
        /// </summary>
        /// <param name="sort">ستون مرتب سازی</param>
        /// <param name="asc">نحوه مرتب سازی</param>
        /// <returns>لیست</returns>
        public static List<Pay> GetList(string sort, bool asc)
        {
            return GetList(new SearchFilter() { Sort1 = sort, SortAsc1 = asc });
        }

        /// <summary>
        /// دریافت لیست
        /// </summary>
        /// <param name="from">دوره زمانی - از</param>
        /// <param name="to">دوره زمانی - تا</param>
        /// <returns>لیست</returns>
        public static List<Pay> GetList(DateTime? from, DateTime? to)
        {
            return GetList(new SearchFilter() { DateFrom = from, DateTo = to });
        }

        /// <summary>
        /// دریافت فهرست
        /// </summary>
        /// <param name="sf">فیلتر جستجو</param>
        /// <returns>لیست</returns>
        public static List<Pay> GetList(SearchFilter sf)
        {
            List<Pay> items = new List<Pay>();
            Utils.OpenConnection();
            // The date range is not part of this text: GetDateCmd receives Pay_DAT with DateFrom
            // and DateTo and applies them. Person, bank and group filters are added only when they
            // have a value, and the default order is Pay_DAT descending.
            OleDbDataReader reader = Utils.GetDateCmd("SELECT Pay.ID, Person.*, Pay_DAT, Pay_PRC, Pay_DSC, Pay_TYP, PBnk.*, Pay_DEL, Pay_TRG, Pay_TME, Pay_USR FROM BankLoc AS PBnk INNER JOIN (Pay INNER JOIN Person ON Pay.Per_ID=Person.ID) ON PBnk.BnkLoc_ID=Pay.BnkLoc_ID " +
            "WHERE 1=1" + (sf.PersonID.HasValue ? " AND Pay.Per_ID=" + sf.PersonID.Value : "") + (sf.BankID.HasValue ? " AND Pay.BnkLoc_ID=" + sf.BankID.Value : "") + (sf.PersonGroupID.HasValue ? " AND Person.PerGrp_ID=" + sf.PersonGroupID.Value : "") +
            SortHelper.GetOrderBy("Pay_DAT", false, sf), "Pay_DAT", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (reader.Read())
            {
                items.Add(ReadItem(reader));
            }
            reader.Close();
            Utils.Connection.Close();
            return items;
        }

        /// <summary>
        /// دریافت آیتم
        /// </summary>
        /// <param name="id">شماره</param>
        /// <returns>آیتم</returns>
        public static Pay Get(int id)
        {
            Pay item = null;
            Utils.OpenConnection();
            // The id is formatted into the SQL text as an integer. When no row matches, null is
            // returned.
            OleDbDataReader reader = new OleDbCommand("SELECT Pay.ID, Person.*, Pay_DAT, Pay_PRC, Pay_DSC, Pay_TYP, PBnk.*, Pay_DEL, Pay_TRG, Pay_TME, Pay_USR FROM BankLoc AS PBnk INNER JOIN (Pay INNER JOIN Person ON Pay.Per_ID=Person.ID) ON PBnk.BnkLoc_ID=Pay.BnkLoc_ID WHERE Pay.ID={0}".FormatWith(id),
                Utils.Connection).ExecuteReader();
            if (reader.Read())
            {
                //بارگذاری مشخصات
                item = ReadItem(reader);
            }
            reader.Close();
            Utils.Connection.Close();
            return item;
        }

        /// <summary>
        /// درج
        /// </summary>
        /// <param name="item">آیتم</param>
        /// <returns>شماره درج شده</returns>
        public static int Insert(Pay item)
        {
            List<DBQueryField> fields = LoadFields(item, false);
            return Utils.Insert(fields, "Pay");
        }

        /// <summary>
        /// درج جزئی
        /// </summary>
        /// <param name="item">آیتم</param>
        public static void InsertPartial(Pay item)
        {
            List<DBQueryField> fields = LoadFields(item, false);
            Utils.InsertPartial(fields, "Pay");
        }

        /// <summary>
        /// درج تعدادی
        /// </summary>
        /// <param name="people">لیست افراد</param>
        /// <param name="pay">پرداختی</param>
        public static void InsertGroup(List<Person> people, Pay pay)
        {
            List<SMSMessage> messages = new List<SMSMessage>();
            //بارگذاری قانون پیامک پرداخت
            SMSSection section = Array.Find(Spec.SMSSectionList, s => s.ID == 1);
            //بازگشایی ارتباط
            Utils.OpenConnection();
            //دریافت شماره آیتم جدید
            int newId = 1;
            try
            {
                // An empty Pay table makes MAX(ID) return a null value, so the cast throws and the
                // catch keeps newId at 1; ids are then handed out here rather than by the
                // database.
                newId = (int)Utils.GetConnectionCmd("SELECT MAX(ID) FROM Pay") + 1;
            }
            catch
            {

            }
            // The same Pay instance is reused for every person: only PersonInfo and ID change per
            // pass, so all rows share date, price, type, bank and description. For example, with
            // MAX(ID) = 40 and three people, the rows get ids 41, 42 and 43.
            foreach (Person person in people)
            {
                //تنظیم نسخه
                pay.PersonInfo = person;
                //تنظیم شماره
                pay.ID = newId;
                newId++;
                //درج مشخصات
                InsertPartial(pay);
                //ایجاد متن پیامک
                string smsText = CreateSMS(pay, section.Text);
                messages.Add(new SMSMessage(person.Name, person.Mobile, smsText));
            }
            Utils.Connection.Close();
            //در صورت بودن بارگذاری فرم ارسال پیامک
            if (section.AutoSend)
            {
                new Tools.SMSSendingForm(messages).ShowDialog();
            }
        }

        /// <summary>
        /// بروزرسانی
        /// </summary>
        /// <param name="item">آیتم</param>
        /// <returns>تعدادی که بروزرسانی شده است</returns>
        public static int Update(Pay item)
        {
            List<DBQueryField> fields = LoadFields(item, true);
            return Utils.Update(fields, "Pay");
        }

        /// <summary>
        /// بروزرسانی جزئی
        /// </summary>
        /// <param name="item">آیتم</param>
        public static void UpdatePartial(Pay item)
        {
            List<DBQueryField> fields = LoadFields(item, true);
            Utils.UpdatePartial(fields, "Pay");
        }

        /// <summary>
        /// حذف
        /// </summary>
        /// <param name="id">شماره</param>
        public static void Delete(int id)
        {
            Delete(id, false);
        }

        /// <summary>
        /// حذف
        /// </summary>
        /// <param name="id">شماره</param>
        /// <param name="check">بررسی</param>
        public static DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();
            DeleteStates state = DeleteStates.OK;
            if (check)
            {
                state = CanDelete(id);
            }
            if (state == DeleteStates.OK)
            {
                // Rows are removed from the table, not flagged through Pay_DEL.
                Utils.Execute("DELETE FROM Pay WHERE ID={0}".FormatWith(id));
            }
            Utils.Connection.Close();
            return state;
        }

        /// <summary>
        /// بررسی تکراری بودن
        /// </summary>
        /// <param name="id">شماره</param>
        /// <param name="name">نام</param>
        /// <returns>تکراری</returns>
        public static bool CheckDuplicate(int id, string name)
        {
            // Duplicates are checked against the description column, using the trimmed text; name
            // must not be null.
            return Utils.CheckDuplicate("Pay", "", name.Trim(), "Pay_DSC", id);
        }

        #region روالهای داخلی

        /// <summary>
        /// بارگذاری آیتم
        /// </summary>
        /// <param name="reader">رابط خواندن بانک اطلاعاتی</param>
        /// <returns>آیتم</returns>
        private static Pay ReadItem(OleDbDataReader reader)
        {
            // Column names must match the select list above, including the table-qualified names
            // such as Pay.ID. A null bank id becomes Bank(-1, ""). The user is
            // loaded with an id only.
            return new Pay((int)reader["Pay.ID"], "") { PersonGroupInfo = new PersonGroup((int)reader["PerGrp_ID"], reader["PerGrp_NAM"].ToString()), PersonInfo = new Person((int)reader["Per_ID"], reader["Per_COD"].ToString(), reader["Per_NAM"].ToString(), "", "", reader["Per_MBL"].ToString()), Date = (DateTime)reader["Pay_DAT"], Price = (double)reader["Pay_PRC"], Desc = reader["Pay_DSC"].ToString(), Type = (int)reader["Pay_TYP"], BankInfo = reader["BnkLoc_ID"] == DBNull.Value ? new Bank(-1, "") : new Bank((int)reader["BnkLoc_ID"], reader["BnkLoc_NAM"].ToString()), Deleted = (bool)reader["Pay_DEL"], RegTime = (DateTime)reader["Pay_TRG"], EditTime = (DateTime)reader["Pay_TME"], UserInfo = new User((int)reader["Pay_USR"], "") };
        }

        /// <summary>
        /// بارگذاری مقادیر
        /// </summary>
        /// <param name="item">آیتم</param>
        /// <param name="edit">ویرایش</param>
        /// <returns>مقادیر</returns>
        private static List<DBQueryField> LoadFields(Pay item, bool edit)
        {
            return new List<DBQueryField>()
            {
                new DBQueryField("Pay.ID", item.ID, DBDataType.Integer),
                new DBQueryField("Per_ID", item.PersonInfo.ID, DBDataType.Integer),
                new DBQueryField("Pay_DAT", item.Date, DBDataType.Date),
                new DBQueryField("Pay_PRC", item.Price, DBDataType.Double),
                new DBQueryField("Pay_TYP", item.Type, DBDataType.Integer),
                new DBQueryField("BnkLoc_ID", item.BankInfo.ID, DBDataType.Integer),
                new DBQueryField("Pay_DSC", item.Desc, DBDataType.String),
                new DBQueryField("Pay_TME", DateTime.Now, DBDataType.Now),
                new DBQueryField("Pay_USR", ValdaLor.Classes.User.CurrentUser.ID, DBDataType.Integer)
            };
        }

        /// <summary>
        /// بررسی جذف
        /// </summary>
        /// <param name="id">شماره</param>
        /// <returns>حالت حذف</returns>
        public static DeleteStates CanDelete(int id)
        {
            // Every payment may be deleted, so Delete with check still removes the row.
            return DeleteStates.OK;
        }

        #endregion

        #region متن پیامک
        /// <summary>
        /// ارسال پیامک
        /// </summary>
        /// <param name="id">شماره</param>
        /// <param name="auto">خودکار</param>
        /// <returns>موفقیت</returns>
        public static bool SendSMS(int id, bool auto)
        {
            string[] variables = { "DATE", "NUM", "SEX", "LNAM", "FNAM" };
            // The sex title comes from an SQL expression built by Person, so the query returns a
            // text title instead of a code. The order of the selected columns pairs with the
            // variables array above.
            string query = "SELECT Pay_DAT, Pay_PRC, Per_MBL, {0} AS Per_SEX, Per_LNM, Per_FNM FROM Pay INNER JOIN Person ON Pay.Per_ID=Person.ID WHERE Pay.ID={1}".FormatWith(Person.GetSexTitleDB(), id);
            if (!auto)
            {
                // Section 1 is the payment message rule used throughout this class.
                return SMS.SendSectionSMS(1, query, variables);
            }
            string message;
            return SMS.SendAutoSectionSMS(1, query, variables, out message);
        }

        /// <summary>
        /// ارسال پیامک
        /// </summary>
        /// <param name="mobile">تلفن همراه</param>
        /// <param name="text">متن</param>
        /// <param name="auto">خودکار</param>
        /// <returns>موفقیت</returns>
        public static bool SendSMS(string mobile, string text, bool auto)
        {
            if (!auto)
            {
                return SMS.SendSectionSMS(1, mobile, text);
            }

            string message;
            return SMS.SendAutoSectionSMS(1, mobile, text, out message);
        }

        /// <summary>
        /// ارسال پیامک - نخ
        /// </summary>
        /// <param name="mobile">تلفن همراه</param>
        /// <param name="text">متن</param>
        /// <param name="auto">خودکار</param>
        public static void SendSMSAsync(string mobile, string text, bool auto)
        {
            // A separate thread keeps the caller from waiting on the send; its result is dropped,
            // and any exception on that thread is not caught here.
            System.Threading.Thread thread = new System.Threading.Thread(delegate() { SendSMS(mobile, text, auto); });
            thread.Start();
        }

        /// <summary>
        /// ایجاد متن پیامک براساس قانون پیامک پرداخت
        /// </summary>
        /// <param name="pay">پرداخت</param>
        /// <returns>متن پیامک</returns>
        public static string CreateSMS(Pay pay)
        {
            SMSSection section = Array.Find(Spec.SMSSectionList, s => s.ID == 1);
            return CreateSMS(pay, section.Text);
        }

        /// <summary>
        /// ایجاد متن پیامک براساس قانون
        /// </summary>
        /// <param name="pay">پرداخت</param>
        /// <param name="pattern">قانون</param>
        /// <returns>متن پیامک</returns>
        public static string CreateSMS(Pay pay, string pattern)
        {
            // Placeholders are replaced as plain text, so every occurrence is filled. Person
            // fields are filled only when PersonInfo is set; otherwise [SEX], [FNAM] and [LNAM]
            // stay in the text unchanged.
            string sms = pattern.Replace("[NUM]", Utils.ToNumberString(pay.Price, true));
            sms = sms.Replace("[DATE]", pay.Date.ToPersian());
            if (pay.PersonInfo != null)
            {
                sms = sms.Replace("[SEX]", Person.GetSexTitle(pay.PersonInfo.Sex));
                sms = sms.Replace("[FNAM]", pay.PersonInfo.FirstName);
                sms = sms.Replace("[LNAM]", pay.PersonInfo.LastName);
            }
            return sms;
        }
        #endregion

        #region ورود اطلاعات از اکسل

        /// <summary>
        /// ورود اطلاعات از اکسل
        /// </summary>
        public static void ImportExcel()
        {
            string personTitle = "کد کارمند";
            // Club, fitness and academy builds identify people by membership code; all other
            // builds use the staff code heading.
            if (Spec.Software == Constants.Softwares.Club || Spec.Software == Constants.Softwares.Fitness || Spec.Software == Constants.Softwares.Academy)
            {
                personTitle = "کد عضویت";
            }
            // The three rows of this array are the column headings, a short note for each column,
            // and one sample row.
            new ValdaLor.Forms.ExcelImportWizardForm(new ExcelData(new string[,] { { personTitle, "تاریخ", "مبلغ پرداختی", "نوع پرداخت", "بانک", "توضیحات" }, { "کد عضویت/پرسنلی", "تاریخ شمسی", "میزان پرداخت به تومان", "نقدی/کارت به کارت/پوز/فیش", "یکی از بانک های حسابی", "" }, { "0100", "1395/01/01", "100000", "نقدی", "ملت", "" } }, Code_ImportPayFromExcel)
            {
                // The field order must match the Values indexes read in Code_ImportPayFromExcel: 0
                // code, 1 date, 2 amount, 3 method, 4 bank, 5 description.
                Fields = 
			    {
					new ExcelField(personTitle, false, "", null, ExcelDataType.String, ""),
					new ExcelField("تاریخ", false, "", null, ExcelDataType.Date, DateTime.Today),
					new ExcelField("مبلغ پرداختی", false, "", null, ExcelDataType.Double, ""),
					new ExcelField("نوع پرداخت", true, "", null, ExcelDataType.String, ""),
                    new ExcelField("بانک", true, "", null, ExcelDataType.String, ""),
					new ExcelField("توضیحات", true, "", null, ExcelDataType.String, "")
				}
            }, false).ShowDialog();
        }

        /// <summary>
        /// کد درج اطلاعات اکسل
        /// </summary>
        /// <param name="rows">سطرها</param>
        /// <param name="update">تازه سازی</param>
        static bool Code_ImportPayFromExcel(List<ExcelRow> rows, bool update)
        {
            List<Bank> banks = Bank.GetList();
            List<Person> people = Person.GetList();
            Utils.OpenConnection();
            //دریافت شماره آیتم جدید
            int newId = 1;
            try
            {
                // Same id rule as in InsertGroup: an empty table leaves newId at 1. newId grows
                // only after a successful insert, so failed rows use up no id.
                newId = (int)Utils.GetConnectionCmd("SELECT MAX(ID) FROM Pay") + 1;
            }
            catch
            {

            }
            // Rows the wizard marked invalid are skipped without any result being set. Each
            // remaining row gets Insert or Fail plus a reason in Desc.
            foreach (ExcelRow row in rows.Where(t => t.IsValid))
            {
                //درج مشخصات
                try
                {
                    //بارگذاری شخص
                    string personCode = row.Values[0].ToString().Trim();
                    int personCodeIndex = people.FindIndex(p => p.Code == personCode);
                    if (personCodeIndex == -1)
                    {
                        row.AddResult = AddDBResult.Fail;
                        row.Desc = "شخص پیدا نشد";
                        continue;
                    }
                    //بارگذاری نوع
                    int payType = -1;
                    int bankId = -1;
                    string bankName = row.Values[4].ToString().Trim();
                    string methodEntry = row.Values[3].ToString().Trim();
                    // Only the listed payment-method words are accepted. Cash stores type 1 with
                    // bank id 0 and no bank name. The others (the template's card-to-card, POS and
                    // slip, and وجه) store type 2 and need a bank whose name matches column 4
                    // exactly. Any other text fails the row.
                    switch (methodEntry)
                    {
                        case "نقدی":
                            payType = 1;
                            bankId = 0;
                            bankName = "";
                            break;
                        case "کارت به کارت":
                        case "پوز":
                        case "فیش":
                        case "وجه":
                            payType = 2;
                            int bankIndex = banks.FindIndex(b => b.Name == bankName);
                            if (bankIndex == -1)
                            {
                                row.AddResult = AddDBResult.Fail;
                                row.Desc = "بانک پیدا نشد";
                                continue;
                            }
                            bankId = banks[bankIndex].ID;
                            break;
                        default:
                            row.AddResult = AddDBResult.Fail;
                            row.Desc = "مقدار روش پرداخت نامتعارف";
                            continue;
                    }
                    //درج رکورد
                    InsertPartial(new Pay(0, "") { PersonInfo = new Person(people[personCodeIndex].ID, ""), Date = (DateTime)row.Values[1], Price = (double)row.Values[2], Desc = row.Values[5].ToString(), Type = payType, BankInfo = new Bank(bankId, bankName), ID = newId });
                    newId++;
                    row.AddResult = AddDBResult.Insert;
                }
                catch
                {
                    row.AddResult = AddDBResult.Fail;
                    row.Desc = "خطا در درج اطلاعات";
                }
            }
            Utils.Connection.Close();
            // Always returns true; per-row success is reported through each row's AddResult.
            return true;
        }
        #endregion

        #region مرتب سازی

        /// <summary>
        /// فهرست مرتب سازی
        /// </summary>
        public static SortItem[] SortItems = new SortItem[] 
        { 
            new SortItem("تاریخ پرداخت", "Pay_DAT", false),
            new SortItem("نام و نام خانوادگی", "Person.Per_NAM", false),
            new SortItem("مانده پرداخت", "Amount", true),
            new SortItem("کد عضویت/پرسنلی", "Per_COD", true),
            new SortItem("بانک", "BnkLoc_NAM", false),
            new SortItem("مبلغ پرداخت", "Pay_PRC", true),
            new SortItem("کد پرداخت", "Pay.ID", true),
            new SortItem("نوع پرداخت", "Pay_TYP", true),
            new SortItem("توضیحات پرداخت", "Pay_DSC", true),
            new SortItem("تاریخ عضویت", "Per_REG", true)
        };

        /// <summary>
        /// فهرست مرتب سازی مجموع پرداخت به تفکیک اعضا
        /// </summary>
        public static SortItem[] SortItemsPersonSum = new SortItem[] 
        {
             new SortItem("نام و نام خانوادگی", "Per_NAM", true),
            new SortItem("کد عضویت/پرسنلی", "Per_COD", true)
        };

        /// <summary>
        /// فهرست مرتب سازی مجموع پرداخت به تفکیک بانک 
        /// </summary>
        public static SortItem[] SortItemsBankSum = new SortItem[]
        {
            new SortItem("بانک", "BnkLoc_NAM", true),
            new SortItem("بانک", "BnkLoc_NAM", true)
        };
        #endregion
    }
}
