/*
 * Reads finance rows from the v_Finance_all view into Finance objects for a list. GetList picks a
 * column set and an opening-sum query by Spec.Software, optionally works out an opening value for
 * one bank before the start date, then builds a SELECT from the checked column indices, adds the
 * person, bank and time filters, and reads each row. It opens the shared Utils.Connection itself
 * and closes the reader and then the connection before returning. SortItems pairs sort keys with
 * view columns.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using static ValdaLor.Classes.Constants;

namespace EasyGameClub
{
    /// <summary>
    /// ID is not read from the view; GetList sets it to 0 on every row.
    /// </summary>
    public class Finance:ValdaLor.Classes.IEntity
    {
        public int ID { get; set; }
        /// <summary>
        /// نام
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// کد 
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// نوع عملیات مالی
        /// </summary>
        public string OperationType { get; set; }
        /// <summary>
        /// تاریخ 
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// شرح
        /// </summary>
        public string Brief { get; set; }
        /// <summary>
        /// نوع  پرداخت
        /// </summary>
        public string PayType { get; set; }
        /// <summary>
        /// توضیحات
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// مبلغ
        /// </summary>
        public double Price { get; set; }
        /// <summary>
        /// زمان ثبت
        /// </summary>
        public DateTime RegTime { get; set; }
        /// <summary>
        /// preValue is always reset to 0 and only gets a value when computePreValue is true and a
        /// bank is chosen. Each checked index picks an entry of the fields array chosen for the
        /// software, so for Club the indices {0, 2} give "SELECT Name,PayType".
        /// </summary>
        public static List<Finance> GetList(SearchFilter sf, System.Windows.Forms.CheckedListBox.CheckedIndexCollection indices, bool computePreValue, ref double preValue) {
            List<Finance> finances = new List<Finance>();
            string[] fields = null;
            string preCmdText="";
            // Each case fixes the column order that the checked indices refer to and the
            // OperationType values summed for the opening value.
            switch (Spec.Software)
            { 
                case Softwares.Club:
                case Softwares.Academy:
                case Softwares.Fitness:
                    fields= new string[]{ NameField, CodeField, PayTypeField, OperationTypeField, BriefField, DescField, PriceField, RegTimeField, DateField };
                    // The text ends with AND so that the date and TypeID condition appended below
                    // completes the WHERE.
                    preCmdText = "SELECT SUM(Price) FROM v_Finance_all where OperationType=N'افزایش موجودی' AND";
                  break;
                case Softwares.GameClub:
                    fields = new string[] { NameField, BriefField, OperationTypeField, FullNameField, DescField, TotalField, DateField, CodeField, PayTypeField, PriceField, RegTimeField };
                    // Only this variant wraps the sum in isnull, so when no rows match it returns
                    // 0.
                    preCmdText = "SELECT isnull(SUM(Price),0) FROM v_Finance_all where (OperationType=N'دریافت/پرداخت' or OperationType=N'فاکتور خرید از' or OperationType=N'فاکتور فروش به') AND";
                    break;
                case Softwares.Charge:
                    fields = new string[] { NameField, CodeField, OperationTypeField, TypeField, TypeIDField, DescField, PriceField, DateField, BankNameField, BankDateField };
                    preCmdText = "SELECT SUM(Price) FROM v_Finance_all where OperationType=N'کارت موبایل' AND";
                    break;
                case Softwares.Apartment:
                case Softwares.Building:
                    fields = new string[] { NameField, OperationTypeField, TypeField, TypeIDField, DescField, DateField, BankNameField, BankDateField };
                    preCmdText = "SELECT SUM(Price) FROM v_Finance_all where (OperationType=N'ورودی' or OperationType=N'خروجی') AND";
                    break;
                case Softwares.Queue:
                case Softwares.Factor:
                case Softwares.AS:
                    break;
            }
            Utils.OpenConnection();
            //محاسبه مبلغ قبلی
            preValue = 0;
            if (computePreValue) {
                if (sf.BankID.HasValue) {
                    // The starting value is the Price of the view row whose Type is the bank value
                    // and whose TypeID is the chosen bank.
                    preValue = (double)Utils.GetScalarValue(string.Format("SELECT Price FROM v_Finance_all Where Type=N'بانک' AND TypeID={0}", sf.BankID));
                    if (sf.DateFrom != null) {
                        // OleDb binds "?" placeholders by position, so the date parameter must be
                        // added before TypeID. The parameter names play no part in binding.
                        OleDbCommand cmd = new OleDbCommand(preCmdText + " f_date<? AND TypeID=?", Utils.Connection);
                        // .Date drops the time part, so only rows dated before the start day are
                        // added to the opening value.
                        cmd.Parameters.AddWithValue("f_date<", sf.DateFrom.Value.Date);
                        cmd.Parameters.AddWithValue("TypeID", sf.BankID);
                        preValue += (double)cmd.ExecuteScalar();
                    }
                }
            }
            //ادامه کار
            string cmdText="";
            cmdText = "SELECT "; 
            foreach (int col in indices)
            {
                cmdText += fields[col] + ",";
                 
            }
            // Cuts the trailing comma off the column list.
            cmdText = cmdText.Substring(0, cmdText.Length - 1);
            cmdText += " FROM  ";
            cmdText += " v_Finance_all ";
            // Person and bank filters each end with AND, so the text after them has to supply the
            // following condition.
            cmdText += "Where";
            // With PersonID 5 this adds "  TypeID =5 AND". If a bank is also set, both TypeID
            // tests are joined by AND.
            cmdText += sf.PersonID!=null ? string.Format("  TypeID ={0} AND", sf.PersonID) : "";
            cmdText += sf.BankID != null ? string.Format(" Type =N'بانک'  AND TypeID ={0} AND", sf.BankID) : "";
            cmdText += Utils.GetBetweenForRegTimeAndDate("RegTime", false, sf);
            // The Date range from the filter is passed with the column name, and the returned
            // command is the one that is executed.
            OleDbCommand listCmd = Utils.GetDateCmd(cmdText, "Date",  sf.DateFrom, sf.DateTo);
            OleDbDataReader reader = listCmd.ExecuteReader();
            while (reader.Read()) {
                // The reader looks up all of these columns by name, so the checked columns must
                // include every one of them. RegTime, Date, PayType and Price are cast directly,
                // so they must be non-null and of type DateTime, DateTime, int and double.
                Finance finance = new Finance() { ID = 0, Name = reader["Name"].ToString(), RegTime = (DateTime)reader["RegTime"], Code = reader["Code"].ToString(), OperationType = reader["OperationType"].ToString(), Date = (DateTime)reader["Date"], Brief = reader["Brief"].ToString(), PayType = Utils.GetPayType((int)reader["PayType"]), Desc= reader["Desc"].ToString(), Price = (double)reader["Price"]};
                finances.Add(finance);
            }
            // The reader is closed before the shared connection.
            reader.Close();
            Utils.Connection.Close();
            return finances;
        }
        #region Feilds
        /// <summary>
        /// Each value is a column name of v_Finance_all and is used as-is in the SELECT list.
        /// </summary>
        private static string NameField = "Name";
        private static string OperationTypeField = "OperationType";
        private static string CodeField = "Code";
        private static string BankNameField = "BankName";
        private static string PayTypeField = "PayType";
        private static string RegTimeField = "RegTime";
        private static string DateField = "Date";
        private static string BankDateField = "BankDate";
        private static string BriefField = "Brief";
        private static string TypeField = "Type";
        private static string TypeIDField = "TypeID";
        private static string FullNameField = "FullName";
        private static string TotalField = "Total";
        private static string PriceField = "Price";
        private static string DescField = "Desc";
        #endregion

        /// <summary>
        /// Each item pairs a key with a view column, and the trailing numbers mark the positions.
        /// The third argument is true for the text columns and false for the date columns and
        /// PayType.
        /// </summary>
        public static SortItem[] SortItems = {
                                              new SortItem("Date","f_Date",false),//0
                                              new SortItem("RegTime","RegTime",false),//1
                                              new SortItem("NameEn","Name",true),//2
                                              new SortItem("CodeEn","Code",true),//3
                                              new SortItem("OperationTypeEn","OperationType",true),//4
                                              new SortItem("BankDateEn","BankDate",false),//5
                                              new SortItem("BriefEn","Brief",true),//6
                                              new SortItem("PayTypeEn","PayType",false),//7
                                              new SortItem("Desc","Desc",true)//8
                                          };
    }
}
