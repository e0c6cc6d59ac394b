/*
 * Maps rows of the Banks table in an OleDb database to Bank objects and provides static reads,
 * writes, balance reports and delete checks. Reads pass each reader row through GetData, and
 * writes build a DBQueryField list in GetInsertFields that is handed to the Utils insert and
 * update helpers. Nearly every data method opens the shared connection with Utils.OpenConnection
 * and closes Utils.Cnn before returning, so calls run one after another on that single connection.
 * Balance queries compute Amount with correlated subqueries over PaymentDetails joined to
 * Payments. Deletion can be gated by CanDelete, which ORs together one flag for each kind of
 * record still referring to the bank.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    /// <summary>
    /// ID 0 gets special handling: the constructor changes its display name, and CanDelete always
    /// flags it as Default.
    /// </summary>
    public class Bank : IEntity
    {
        #region Properties

        public int ID { get; set; }
        public string Name { get; set; }
        public double FirstAmount { get; set; }
        public double Amount { get; set; }
        public string No { get; set; }
        public string Cart { get; set; }
        public string Shaba { get; set; }
        public string Desc { get; set; }
        /// <summary>
        /// 1 marks the default bank. SetDefault resets every row to 0 before marking one, every
        /// insert writes 1, and GetData reads a NULL column as 1.
        /// </summary>
        public int Default { get; set; }
        /// <summary>
        /// The parameterless and sort-only GetList overloads return only rows where this is true.
        /// </summary>
        public bool Status { get; set; }
        public DateTime RegTime { get; set; }
        public DateTime EditTime { get; set; }
        public User UserInfo { get; set; }
        public bool Deleted { get; set; }

        #endregion

        /// <summary>
        /// Not read by GetData. Only the Get...SumList report methods fill it, from their computed
        /// sum column, so it stays 0 on rows loaded any other way.
        /// </summary>
        public double SumPrice { get; set; }

        public Bank()
        { }

        /// <summary>
        /// For ID 0 the display name gets a space and MyLang.Default appended. GetInsertFields
        /// undoes this on save.
        /// </summary>
        public Bank(int id, string name)
        {
            ID = id;
            Name = name;
            if (ID == 0)
                Name = name + " " + MyLang.Default;
        }

        /// <summary>
        /// Builds the SELECT head for balance queries: every column of Banks alias c plus an Amount
        /// subquery correlated on c.ID. Callers append "FROM Banks c" and any filter or sort.
        /// </summary>
        private static string GetAmountField()
        {
            // Each PaymentDetails row adds only the columns whose same-named flag on its parent
            // Payment is set. For example, a Receive-only payment contributes just a.Receive.
            // Payments whose TransType is BankTransfer are left out of the sum.
            string field = @"SELECT c.*, (SELECT SUM( IIF(b.Stock, a.FirstAmount, 0) +
IIF(b.Receive, a.Receive, 0) +
IIF(b.Pay, a.Pay, 0) +
IIF(b.Cost, a.Cost, 0) +
IIF(b.Income, a.Income, 0) + 
IIF(b.Factor, a.Factor, 0)) FROM PaymentDetails a INNER JOIN Payments b ON a.PaymentID = b.ID WHERE b.TransType <> " + (int)ValdaLor.Classes.Constants.TransTypes.BankTransfer + @" AND a.BankID = c.ID) Amount";

            // Candidate sum terms, chosen by position through the indexes array below.
            string[] items = new string[]
            {
                ", (SELECT SUM(Amount) FROM Transfers WHERE c.ID = DesBankID) + (SELECT SUM(IIF(TransType= " + (int)ValdaLor.Classes.Constants.TransTypes.BankTransfer + ", Receive - Pay, 0)) FROM Payments WHERE c.ID = BankID)",
                ", (SELECT SUM(Amount) FROM Transfers WHERE c.ID = SourBankID) + (SELECT SUM(IIF(TransType= " + (int)ValdaLor.Classes.Constants.TransTypes.BankTransfer + ", Pay - Receive, 0)) FROM Payments WHERE c.ID = BankID)",
                ", (SELECT SUM(Pay) FROM Payments WHERE c.ID = BankID) - (SELECT SUM(Receive) FROM Payments WHERE c.ID = BankID)",
                ", (SELECT SUM(Cost) FROM Payments WHERE c.ID = BankID)",
                ", (SELECT SUM(Receive) FROM Payments WHERE c.ID = BankID)",
                ", (SELECT SUM(Income) FROM Payments WHERE c.ID = BankID)",
                ", (SELECT SUM(Factor) FROM Payments WHERE c.ID = BankID)",
                ", (SELECT SUM(Cost) FROM Payments WHERE c.ID = BankID)",
                ", (SELECT SUM(Income) FROM Payments WHERE c.ID = BankID)"
            };

            // Positions 0 to 6 by default. The Charge group swaps positions 5 and 6 for 7 and 8,
            // and the Club group stops after position 5.
            int[] indexes = new int[] { 0, 1, 2, 3, 4, 5, 6 };
            if (Spec.SoftwareGroup == ValdaLor.Classes.Constants.SoftwareGroups.Charge)
            {
                indexes = new int[] { 0, 1, 2, 3, 4, 7, 8 };
            }
            else if (Spec.SoftwareGroup == ValdaLor.Classes.Constants.SoftwareGroups.Club)
            {
                indexes = new int[] { 0, 1, 2, 3, 4, 5 };
            }

            // Starts from items[0] and the loop starts at 1, which matches every indexes array
            // beginning with 0. For Club this joins items 0 through 5 with " +".
            string formula = items[0];
            for (int i = 1; i < indexes.Length; i++)
                formula += " +" + items[indexes[i]];

            field = String.Format(field, formula);

            return field;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Active banks only, ordered by Default ascending.
        /// </summary>
        public static List<Bank> GetList()
        {
            return GetList("Default", true);
        }

        public static List<Bank> GetList(string sort, bool asc)
        {
            return GetList(new SearchFilter
            {
                Sort1 = sort,
                SortAsc1 = asc,
                Status = true
            });
        }

        /// <summary>
        /// A null sf.Status returns banks of any status. A value adds WHERE a.Status = True or
        /// False, because a bool formats as True or False.
        /// </summary>
        public static List<Bank> GetList(SearchFilter sf)
        {
            var list = new List<Bank>();
            Utils.OpenConnection();
            OleDbDataReader rdr = new OleDbCommand("SELECT a.* FROM Banks a " +
                (!sf.Status.HasValue ? "" : String.Format("WHERE a.{0} = {1}", "Status", sf.Status)) + ValdaLor.Code.SqlHelper.SortExpression("Default", true, sf), ValdaLor.Code.Utils.Cnn).ExecuteReader();
            while (rdr.Read())
                list.Add(GetData(rdr));
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return list;
        }

        /// <summary>
        /// Clearing every row first and then marking the given ID leaves at most that bank as
        /// default. Reversing the two statements would clear the new default as well. An ID with no
        /// row leaves no default at all.
        /// </summary>
        public static void SetDefault(int id)
        {
            Utils.OpenConnection();
            ValdaLor.Code.Utils.Execute("UPDATE Banks SET [Default] = 0");
            ValdaLor.Code.Utils.Execute("UPDATE Banks SET [Default] = 1 WHERE ID = " + id);
            ValdaLor.Code.Utils.Cnn.Close();
        }

        /// <summary>
        /// Per-bank total of Pay minus Receive over BankTransfer payments, returned in SumPrice.
        /// The select part, the FROM clause and the filter's date bounds are passed separately to
        /// Utils.GetDateCmd, which returns the command run here.
        /// </summary>
        public static List<Bank> GetPaySumList(SearchFilter sf)
        {
            var list = new List<Bank>();
            Utils.OpenConnection();
            OleDbDataReader rdr = Utils.GetDateCmd(@"SELECT ID, Name " + (!sf.BankID.HasValue ? "" : String.Format("AND ID = {0}", sf.BankID)) + 
                ", (SELECT SUM(Pay) FROM Payments WHERE TransType = " + (int)ValdaLor.Classes.Constants.TransTypes.BankTransfer + @" AND c.ID = BankID " +
                " ) - (SELECT SUM(Receive) FROM Payments WHERE TransType = " + (int)ValdaLor.Classes.Constants.TransTypes.BankTransfer + @" AND c.ID = BankID " +
                @" ) PaySum" + ValdaLor.Code.SqlHelper.SortExpression("Default", true, sf), @" FROM Banks c ", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (rdr.Read())
            {
                list.Add(new Bank((int)rdr["ID"], rdr["Name"].ToString())
                {
                    SumPrice = (double)rdr["PaySum"]
                });
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return list;
        }

        /// <summary>
        /// Same shape as GetPaySumList but with Receive minus Pay. The value is read from the
        /// RecieveSum alias, spelled exactly as in the query text.
        /// </summary>
        public static List<Bank> GetReceiveSumList(SearchFilter sf)
        {
            var list = new List<Bank>();
            Utils.OpenConnection();
            OleDbDataReader rdr = Utils.GetDateCmd(@"SELECT ID, Name " + (!sf.BankID.HasValue ? "" : String.Format("AND ID = {0}", sf.BankID)) +
                ", (SELECT SUM(Receive) FROM Payments WHERE TransType = " + (int)ValdaLor.Classes.Constants.TransTypes.BankTransfer + " AND c.ID = BankID " +
                " ) - (SELECT SUM(Pay) FROM Payments WHERE TransType = " + (int)ValdaLor.Classes.Constants.TransTypes.BankTransfer + @" AND c.ID = BankID " +
                @" ) RecieveSum" + ValdaLor.Code.SqlHelper.SortExpression("Default", true, sf), @" FROM Banks c ", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (rdr.Read())
            {
                list.Add(new Bank((int)rdr["ID"], rdr["Name"].ToString())
                {
                    SumPrice = (double)(rdr["RecieveSum"])
                });
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return list;
        }

        /// <summary>
        /// The Income subquery, limited to payments with TransType 0, is added only in the Charge
        /// group.
        /// </summary>
        public static List<Bank> GetCostSumList(SearchFilter sf)
        {
            var list = new List<Bank>();
            Utils.OpenConnection();
            string query = @"SELECT ID, Name ";
            if (Spec.SoftwareGroup == ValdaLor.Classes.Constants.SoftwareGroups.Charge)
                query += ", (SELECT SUM(Income) FROM Payments WHERE TransType = 0 AND '%' <> Name  ";
            query += !sf.BankID.HasValue ? "" : String.Format("AND ID = {0}", sf.BankID);            
            query += @") CostSum";
            query += ValdaLor.Code.SqlHelper.SortExpression("Default", true, sf);
            OleDbDataReader rdr = Utils.GetDateCmd(query, @" FROM Banks c ", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (rdr.Read())
            {
                list.Add(new Bank((int)rdr["ID"], rdr["Name"].ToString())
                {
                    SumPrice = (double)rdr["CostSum"]
                });
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return list;
        }

        public static List<Bank> GetIncomeSumList(SearchFilter sf)
        {
            var list = new List<Bank>();
            Utils.OpenConnection();
            OleDbDataReader rdr = Utils.GetDateCmd(@"SELECT ID, Name " + (!sf.BankID.HasValue ? "" : String.Format("AND ID = {0}", sf.BankID)) +                
                @") IncomeSum" + ValdaLor.Code.SqlHelper.SortExpression("Default", true, sf), @" FROM Banks c ", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (rdr.Read())
            {
                list.Add(new Bank((int)rdr["ID"], rdr["Name"].ToString())
                {
                    SumPrice = (double)rdr["IncomeSum"]
                });
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return list;
        }

        public static List<Bank> GetServiceSumList(SearchFilter sf)
        {
            var list = new List<Bank>();
            Utils.OpenConnection();
            OleDbDataReader rdr = Utils.GetDateCmd(@"SELECT ID, Name " + (!sf.BankID.HasValue ? "" : String.Format("AND ID = {0}", sf.BankID)) +
                ") ServiceSum" + ValdaLor.Code.SqlHelper.SortExpression("Default", true, sf), @" FROM Banks c ", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (rdr.Read())
            {
                list.Add(new Bank((int)rdr["ID"], rdr["Name"].ToString())
                {
                    SumPrice = (double)rdr["ServiceSum"]
                });
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return list;
        }

        /// <summary>
        /// Returns null when no row matches. Query.SelectAll is formatted with the table, the key
        /// column and the id.
        /// </summary>
        public static Bank Get(int id)
        {
            Bank bank = null;
            Utils.OpenConnection();
            OleDbDataReader rdr = new OleDbCommand(String.Format(Query.SelectAll, "Banks", "ID", id), ValdaLor.Code.Utils.Cnn).ExecuteReader();
            if (rdr.Read())
            {
                bank = GetData(rdr);
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return bank;
        }

        /// <summary>
        /// Returns the first row with Default = 1, or null if there is none. SetDefault keeps at
        /// most one such row.
        /// </summary>
        public static Bank GetDefault()
        {
            Bank bank = null;
            Utils.OpenConnection();
            OleDbDataReader rdr = new OleDbCommand("SELECT * FROM Banks WHERE [Default] = 1", ValdaLor.Code.Utils.Cnn).ExecuteReader();
            if (rdr.Read())
            {
                bank = GetData(rdr);
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return bank;
        }

        public static double GetAmount(int id)
        {
            Utils.OpenConnection();
            var cmd = new OleDbCommand(@"SELECT BB.Amount
FROM Banks AA
LEFT JOIN (SELECT b.ID BankID,
SUM( IIF(b.Stock, a.FirstAmount, 0) +
IIF(b.Receive, a.Receive, 0) +
IIF(b.Pay, a.Pay, 0) +
IIF(b.Cost, a.Cost, 0) +
IIF(b.Income, a.Income, 0) + 
IIF(b.Factor, a.Factor, 0)) Amount
FROM PaymentDetails a
INNER JOIN Payments b ON a.PaymentID = b.ID
WHERE b.TransType <> 3
GROUP BY b.BankID) BB ON AA.ID = BB.BankID
WHERE AA.ID = @ID", ValdaLor.Code.Utils.Cnn);
            cmd.Parameters.AddWithValue("@ID", id);
            double amount = (double)cmd.ExecuteScalar();
            ValdaLor.Code.Utils.Cnn.Close();
            return amount;
        }

        /// <summary>
        /// GetInsertFields adds Default = 1 here because edit is false, so each new bank is written
        /// as a default.
        /// </summary>
        public static int Insert(Bank item)
        {
            return ValdaLor.Code.Utils.ExecuteInsert(GetInsertFields(item), "Banks");
        }

        public static void InsertPartial(Bank item)
        {
            ValdaLor.Code.Utils.InsertPartial(GetInsertFields(item), "Banks");
        }

        /// <summary>
        /// edit = true leaves the stored Default untouched, so only SetDefault changes it on
        /// existing rows.
        /// </summary>
        public static int Update(Bank item)
        {
            return ValdaLor.Code.Utils.ExecuteUpdate(GetInsertFields(item, true), "Banks");
        }

        public static void UpdatePartial(Bank item)
        {
            ValdaLor.Code.Utils.UpdatePartial(GetInsertFields(item, true), "Banks");
        }

        /// <summary>
        /// Deletes without running CanDelete.
        /// </summary>
        public static void Delete(int id)
        {
            Delete(id, false);
        }

        /// <summary>
        /// With check false the row is deleted unconditionally. With check true, any flag set by
        /// CanDelete, including Default for ID 0, blocks the delete and is returned so the caller
        /// can tell why.
        /// </summary>
        public static BankDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            var result = BankDeleteState.OK;
            if (check)
                result = CanDelete(id);
            if (result == BankDeleteState.OK)
            {
                ValdaLor.Code.Utils.Execute(Query.Delete + " Banks WHERE ID = " + id);
            }
            ValdaLor.Code.Utils.Cnn.Close();
            return result;
        }

        public static bool CheckDuplicate(int id, string name)
        {
            return ValdaLor.Code.Utils.DupCheck("Banks", "Name", name.Trim(), "ID", id);
        }

        /// <summary>
        /// Without a filter, the list is ordered by ID ascending.
        /// </summary>
        public static List<Bank> GetListWithAmount()
        {
            return GetListWithAmount(new SearchFilter
            {
                Sort1 = "ID",
                SortAsc1 = true
            });
        }

        /// <summary>
        /// The Amount that GetData reads for each row comes from the subquery alias built by
        /// GetAmountField.
        /// </summary>
        public static List<Bank> GetListWithAmount(SearchFilter sf)
        {
            var list = new List<Bank>();
            Utils.OpenConnection();
            OleDbDataReader rdr = new OleDbCommand(GetAmountField() + " FROM Banks c" + ValdaLor.Code.SqlHelper.SortExpression("Default", true, sf), ValdaLor.Code.Utils.Cnn).ExecuteReader();
            while (rdr.Read())
            {
                list.Add(GetData(rdr));
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return list;
        }

        /// <summary>
        /// Returns null when no bank has this id. Otherwise Amount is the computed balance, as in
        /// GetListWithAmount.
        /// </summary>
        public static Bank GetWithAmount(int id)
        {
            Bank bank = null;
            Utils.OpenConnection();
            OleDbDataReader rdr = new OleDbCommand(GetAmountField() + " FROM Banks c WHERE c.ID = " + id, ValdaLor.Code.Utils.Cnn).ExecuteReader();
            if (rdr.Read())
            {
                bank = GetData(rdr);
            }
            rdr.Close();
            ValdaLor.Code.Utils.Cnn.Close();
            return bank;
        }

        public static void ChangeStatus(int id)
        {
            Utils.OpenConnection();
            ValdaLor.Code.Utils.Execute(String.Format(Query.ChangeStatus, "Banks", "Status", "ID", id));
            ValdaLor.Code.Utils.Cnn.Close();
        }

        /// <summary>
        /// Maps one reader row. Every column it reads, including Amount, must be in the SELECT, so
        /// it suits "SELECT *" and GetAmountField queries but not the sum-list queries. UserInfo
        /// carries only the user ID with an empty name.
        /// </summary>
        private static Bank GetData(OleDbDataReader rdr)
        {
            return new Bank((int)rdr["ID"], rdr["Name"].ToString())
            {
                FirstAmount = (double)rdr["FirstAmount"],
                Amount = (double)rdr["Amount"],
                No = rdr["No"].ToString(),
                Cart = rdr["Cart"].ToString(),
                Shaba = rdr["Shaba"].ToString(),
                Desc = rdr["Desc"].ToString(),
                Default = rdr["Default"] == DBNull.Value ? 1 : (int)rdr["Default"],
                Status = (bool)rdr["Status"],
                Deleted = (bool)rdr["Deleted"],
                RegTime = (DateTime)rdr["RegTime"],
                EditTime = (DateTime)rdr["EditTime"],
                UserInfo = new User((int)rdr["UserID"], "")
            };
        }

        /// <summary>
        /// Fields shared by insert and update. EditTime is stamped with the current time and UserID
        /// is taken from User.CurrentUser on every save. RegTime, Status and Deleted are never
        /// written here.
        /// </summary>
        private static List<DBQueryField> GetInsertFields(Bank item, bool edit = false)
        {
            var list = new List<DBQueryField>
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Name", item.Name.Replace(MyLang.Default, "%"), DBDataType.StringTrim),
                new DBQueryField("FirstAmount", item.FirstAmount, DBDataType.Double),
                new DBQueryField("No", item.No, DBDataType.StringTrim),
                new DBQueryField("Cart", item.Cart, DBDataType.StringTrim),
                new DBQueryField("Shaba", item.Shaba, DBDataType.StringTrim),
                new DBQueryField("Desc", item.Desc, DBDataType.String),
                new DBQueryField("EditTime", DateTime.Now, DBDataType.Now),
                new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer)
            };
            if (!edit)
            {
                list.Add(new DBQueryField("Default", 1, DBDataType.Integer));
            }
            return list;
        }

        /// <summary>
        /// Builds a BankDeleteState by OR-ing one flag per kind of use, so several reasons can come
        /// back together. For example, ID 5 with a positive Pay row and a transfer yields HasPay |
        /// HasTrans. Income is checked for the three Charge products and GameClub, and Factor only
        /// for GameClub. Release receives the value NoParaLock returned.
        /// </summary>
        public static BankDeleteState CanDelete(int id)
        {
            bool opened = ValdaLor.Code.DbLock.NoParaLock();
            var result = id == 0 ? BankDeleteState.Default : BankDeleteState.OK;
            result |= HasPay(id) ? BankDeleteState.HasPay : 0;
            result |= HasReceive(id) ? BankDeleteState.HasRec : 0;
            result |= HasCost(id) ? BankDeleteState.HasCost : 0;
            result |= HasTransfer(id) ? BankDeleteState.HasTrans : 0;
            switch (Spec.Software)
            {
                case Constants.Softwares.Charge:
                case Constants.Softwares.ChargePlus:
                case Constants.Softwares.ChargeNet:
                    result |= HasIncome(id) ? BankDeleteState.HasIncome : 0;
                    break;
                case Constants.Softwares.GameClub:
                    result |= HasIncome(id) ? BankDeleteState.HasIncome : 0;
                    result |= HasFactor(id) ? BankDeleteState.HasFactor : 0;
                    break;
            }
            ValdaLor.Code.DbLock.Release(opened);
            return result;
        }

        /// <summary>
        /// The Pay &gt; 0 condition travels inside the column argument, so only payments on this
        /// bank with a positive Pay count. HasReceive, HasCost, HasIncome and HasFactor follow the
        /// same pattern.
        /// </summary>
        public static bool HasPay(int id)
        {
            return ValdaLor.Code.Utils.IsIdUsed("Payments", "Pay > 0 AND BankID", id);
        }

        public static bool HasReceive(int id)
        {
            return ValdaLor.Code.Utils.IsIdUsed("Payments", "Receive > 0 AND BankID", id);
        }

        public static bool HasCost(int id)
        {
            return ValdaLor.Code.Utils.IsIdUsed("Payments", "Cost > 0 AND BankID", id);
        }

        /// <summary>
        /// Counts transfers in which the bank is either the source or the destination. The format
        /// uses {1} twice for that. Any count above zero means the bank is used.
        /// </summary>
        public static bool HasTransfer(int id)
        {
            bool opened = ValdaLor.Code.DbLock.NoParaLock();
            int count = (int)ValdaLor.Code.Utils.ExecuteScalar(string.Format("SELECT COUNT(*) FROM {0} WHERE SourBankID = {1} OR DesBankID = {1}", "Transfers", id));
            ValdaLor.Code.DbLock.Release(opened);
            return count > 0;
        }

        public static bool HasIncome(int id)
        {
            return ValdaLor.Code.Utils.IsIdUsed("Payments", "Income > 0 AND BankID", id);
        }

        public static bool HasFactor(int id)
        {
            return ValdaLor.Code.Utils.IsIdUsed("Payments", "Factor > 0 AND BankID", id);
        }

        /// <summary>
        /// Sort choices offered for banks. The third argument is false only for RegTime.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]
        {
            new SortItem("RegTime", "RegTime", false),
            new SortItem("Name", "Name", true),
            new SortItem("FirstAmount", "FirstAmount", true),
            new SortItem("No", "No", true),
            new SortItem("Cart", "Cart", true),
            new SortItem("Shaba", "Shaba", true),
            new SortItem("Desc", "Desc", true),
            new SortItem("Amount", "Amount", true),
        };
    }
}
