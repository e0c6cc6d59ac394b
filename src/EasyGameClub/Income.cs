/*
 * Maps the incomes table to Income objects and back for reads, inserts, updates and deletes. Each
 * GetList overload fills only its own fields of a SearchFilter and passes it to
 * GetList(SearchFilter), which builds the query. Reading opens the shared Utils connection, turns
 * each row into an entity through FillEntity, then closes the reader and the connection. Writes
 * send the column list built by GetDBQueryFields to Utils. The SortItem arrays are static tables
 * kept alongside the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    //درآمد
    public class Income : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public IncomeType IncomeTypeInfo { get; set; }
        public DateTime Date { get; set; }
        public double Price { get; set; }
        public string Desc { get; set; }
        public int Type { get; set; }
        public Bank BankInfo { get; set; }
        public DateTime RegTime { get; set; }
        public DateTime EditTime { get; set; }
        public ValdaLor.Classes.User UserInfo { get; set; }
        public bool Deleted { get; set; }
        public Income() { }
        public Income(int id, string name) { ID = id; Name = name; }
        public override string ToString()
        {
            return Name;
        }

        public static List<Income> GetList()
        {
            return GetList(new SearchFilter());
        }
        public static List<Income> GetList(DateTime? from, DateTime? to)
        {
            return GetList(new SearchFilter() { DateFrom = from, DateTo = to });
        }
        public static List<Income> GetList(string sort, bool asc)
        {
            return GetList(new SearchFilter() { Sort1 = sort, SortAsc1 = asc });
        }
        public static List<Income> GetList(string sort, bool asc, DateTime? from, DateTime? to)
        {
            return GetList(new SearchFilter() { Sort1 = sort, SortAsc1 = asc, DateFrom = from, DateTo = to });
        }
        public static List<Income> GetList(DateTime? from, DateTime? to, int? incomeTypeID, int? bankID)
        {
            return GetList(new SearchFilter() { DateFrom = from, DateTo = to, IncomeTypeID = incomeTypeID, BankID = bankID });
        }
        /// <summary>
        /// The fixed "1=1" lets every optional clause start with AND. For example, IncomeTypeID 3
        /// with a null BankID gives "WHERE 1=1 AND Type=3" followed by the date expression, while a
        /// null filter value leaves its clause out.
        /// </summary>
        public static List<Income> GetList(SearchFilter sf)
        {
            var list = new List<Income>();

            Utils.OpenConnection();
            // The category filter compares the Type column, not IncomeType.
            OleDbDataReader dr = Utils.GetDateCmd("SELECT * FROM incomes WHERE 1=1 " +
                (sf.IncomeTypeID == null ? "" : string.Format(" AND Type={0} ", sf.IncomeTypeID)) +
                (sf.BankID == null ? "" : string.Format(" AND BankInfo={0} ", sf.BankID))
                + Utils.GetStringFilterExpress("Date", false, sf), "Date", sf.DateFrom, sf.DateTo).ExecuteReader();

            while (dr.Read())
            {
                list.Add(FillEntity(dr));
            }

            // The reader is closed before the shared connection it reads from.
            dr.Close();
            Utils.DB.Close();
            return list;
        }

        /// <summary>
        /// Returns null when no row has the given ID.
        /// </summary>
        public static Income Get(int id)
        {
            Income income = null;

            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT * FROM incomes WHERE ID=" + id.ToString(), Utils.DB).ExecuteReader();
            if (dr.Read())
            {
                income = FillEntity(dr);
            }

            dr.Close();
            Utils.DB.Close();
            return income;
        }
        /// <summary>
        /// Both item.IncomeTypeInfo and item.BankInfo must be set, because GetDBQueryFields reads
        /// their ID without a null check.
        /// </summary>
        public static int Insert(Income item)
        {
            return ValdaLor.Code.Utils.Insert(GetDBQueryFields(item, false), "incomes");
        }
        public static int Update(Income item)
        {
            return ValdaLor.Code.Utils.Update(GetDBQueryFields(item, true), "incomes");
        }

        public static void UpdatePartial(Income item)
        {
            ValdaLor.Code.Utils.UpdatePartial(GetDBQueryFields(item, true), "incomes");
        }

        public static void Delete(int id)
        {
            Delete(id, false);
        }
        /// <summary>
        /// With check false, CanDelete is skipped and the row is deleted right away. The
        /// Delete(int) overload above drops the returned state.
        /// </summary>
        public static ValdaLor.Classes.DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();

            ValdaLor.Classes.DeleteStates result = ValdaLor.Classes.DeleteStates.OK;

            if (check)
            {
                result = CanDelete(id);
            }

            if (result == ValdaLor.Classes.DeleteStates.OK)
            {
                ValdaLor.Code.Utils.DBExecute("DELETE FROM incomes WHERE ID=" + id.ToString());
            }

            Utils.DB.Close();

            return result;
        }

        /// <summary>
        /// The name is trimmed before the comparison, so a null name throws here.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return ValdaLor.Code.Utils.CheckDuplicationString("incomes", "", name.Trim(), "Name", id);
        }

        /// <summary>
        /// Name is left empty, and UserInfo carries only the RegUser ID. The Title and BankTitle
        /// columns are read along with the incomes columns, so the source must return them. A null
        /// BankInfo column becomes a Bank built with -1 and an empty title, so BankInfo is never
        /// null after a read.
        /// </summary>
        private static Income FillEntity(OleDbDataReader dr)
        {
            return new Income((int)dr["ID"], "")
            {
                IncomeTypeInfo = new IncomeType((int)dr["Type"], dr["Title"].ToString()),
                Date = (DateTime)dr["Date"],
                Price = (double)dr["Price"],
                Desc = dr["IncomeDesc"].ToString(),
                Type = (int)dr["IncomeType"],
                BankInfo = dr["BankInfo"] == DBNull.Value ? new Bank(-1, "") : new Bank((int)dr["BankInfo"], dr["BankTitle"].ToString()),
                Deleted = (bool)dr["Deleted"],
                RegTime = (DateTime)dr["RegTime"],
                EditTime = (DateTime)dr["EditTime"],
                UserInfo = new ValdaLor.Classes.User((int)dr["RegUser"], "")
            };
        }

        /// <summary>
        /// RegTime is not in the list, and EditTime is always stamped with the current time.
        /// RegUser comes from User.CurrentUser rather than item.UserInfo, so saving a record
        /// records whoever is logged in. The Type column takes the IncomeTypeInfo ID, while the
        /// IncomeType column takes the Type property, matching how FillEntity reads them back.
        /// </summary>
        private static List<DBQueryField> GetDBQueryFields(Income item, bool updateEditTime)
        {
            return new List<DBQueryField>() {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Type", item.IncomeTypeInfo.ID, DBDataType.Integer),
                new DBQueryField("Date", item.Date, DBDataType.Date),
                new DBQueryField("Price", item.Price, DBDataType.Double),
                new DBQueryField("IncomeType", item.Type, DBDataType.Integer),
                new DBQueryField("BankInfo", item.BankInfo.ID, DBDataType.Integer),
                new DBQueryField("IncomeDesc", item.Desc, DBDataType.String),
                new DBQueryField("EditTime", DateTime.Now, DBDataType.Now),
                new DBQueryField("RegUser", User.CurrentUser.ID, DBDataType.Integer)
            };
        }
        /// <summary>
        /// Always returns OK, so a checked delete goes ahead for every id.
        /// </summary>
        public static DeleteStates CanDelete(int id)
        {
            return DeleteStates.OK;
        }

        /// <summary>
        /// The Type, Bank and RegUser entries refer to Title, BankTitle and FullName instead of the
        /// stored ID columns.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[] {
            new SortItem("ID", "i.ID", false),
            new SortItem("Type", "Title", false),
            new SortItem("Date", "Date", true),
            new SortItem("IncomeDesc", "IncomeDesc", true),
            new SortItem("Price", "Price", true),
            new SortItem("Bank", "BankTitle", true),
            new SortItem("RegTime", "RegTime", true),
            new SortItem("RegUser", "FullName", true)
        };

        /// <summary>
        /// Same entries as SortItemsBankSum: Title and Price.
        /// </summary>
        public static SortItem[] SortItemsTypeSum = new SortItem[] {
            new SortItem("Title", "Title", true),
            new SortItem("Price", "Price", true)
        };

        public static SortItem[] SortItemsBankSum = new SortItem[] {
            new SortItem("Title", "Title", true),
            new SortItem("Price", "Price", true)
        };
    }
}
