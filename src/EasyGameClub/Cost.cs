/*
 * Represents a recorded expense and provides static data access for it against an OleDb database
 * through the shared Utils connection helpers. Every GetList overload builds a SearchFilter and
 * hands it to GetList(SearchFilter), which joins each cost to its cost type, the cost type's user
 * and the bank, and maps each row through CreateEntity. Insert and Update variants turn an
 * instance into a DBQueryField list with GetQueryFields, then pass it to Utils with the table name
 * "Cost". Get, GetList and Delete each open Utils.CurrentConnection at the start and close it
 * before returning.
 */
using System;
using System.Collections.Generic;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace EasyGameClub
{
    /// <summary>
    /// هزینه
    /// </summary>
    public class Cost:IEntity
    {
        private int id;
        private string name;
        /// <summary>
        /// After a read, this holds only the cost type's ID and the name from the joined
        /// CostTypeName column; GetQueryFields writes only its ID back.
        /// </summary>
        private CostType costTypeInfo;
        private DateTime date;

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        private double price;

        public double Price
        {
            get { return price; }
            set { price = value; }
        }
        private string desc;

        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }
        private int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// A null BankID column is read as a Bank with ID -1 and an empty name, so this is never
        /// null after CreateEntity; GetQueryFields writes its ID as BankID.
        /// </summary>
        private Bank bankInfo;

        public Bank BankInfo
        {
            get { return bankInfo; }
            set { bankInfo = value; }
        }

        private DateTime regTime;

        public DateTime RegTime
        {
            get { return regTime; }
            set { regTime = value; }
        }

        private DateTime editTime;

        public DateTime EditTime
        {
            get { return editTime; }
            set { editTime = value; }
        }
        /// <summary>
        /// Reads fill this with only the UserID column and an empty name.
        /// </summary>
        private User userInfo;

        public User UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }
        private bool deleted;

        public bool Deleted
        {
            get { return deleted; }
            set { deleted = value; }
        }

        public int ID { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public CostType CostTypeInfo { get => costTypeInfo; set => costTypeInfo = value; }

        public Cost()
        {
        }
        /// <summary>
        /// Reads use this with an empty name, so ToString gives an empty string for loaded costs
        /// unless Name is set later.
        /// </summary>
        public Cost(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }

        public static List<Cost> GetList()
        {
            return GetList(new SearchFilter());
        }
        public static List<Cost> GetList(DateTime? from, DateTime? to)
        {
            return GetList(new SearchFilter { DateFrom = from, DateTo = to });
        }
        public static List<Cost> GetList(string sort, bool asc)
        {
            return GetList(new SearchFilter { Sort1 = sort, SortAsc1 = asc });
        }
        public static List<Cost> GetList(string sort, bool asc, DateTime? from, DateTime? to)
        {
            return GetList(new SearchFilter { Sort1 = sort, SortAsc1 = asc,DateFrom=from,DateTo=to });
        }
        public static List<Cost> GetList(DateTime? from, DateTime? to,int? costTypeID,int? bankID)
        {
            return GetList(new SearchFilter { DateFrom = from, DateTo = to, CostTypeID = costTypeID,BankID=bankID });
        }
        /// <summary>
        /// The optional cost type and bank IDs become literal equality conditions, e.g. CostTypeID
        /// = 3 appends " and C.CostTypeID=3"; a null ID adds nothing. Rows are kept only when the
        /// cost, its type, the type's user and the bank are all marked not deleted. The date column
        /// "C.Date" and the filter's bounds are passed separately to GetDateCmd.
        /// </summary>
        public static List<Cost> GetList(SearchFilter sf)
        {
            List<Cost> list = new List<Cost>();

            Utils.OpenConnection();
            System.Data.OleDb.OleDbCommand dbCmd = Utils.GetDateCmd("select C.*,CT.Name as CostTypeName,B.Name as BankName,U.Username from tblCost as C inner join (tblCostType as CT inner join (tblUser as U inner join tblBank as B on U.BankID=B.ID) on CT.UserID=U.ID) on (C.CostTypeID=CT.ID and C.BankID=B.ID) where C.Deleted=false"
                + (sf.CostTypeID == null ? "" : string.Format(" and C.CostTypeID={0}", sf.CostTypeID))
                + (sf.BankID == null ? "" : string.Format(" and C.BankID={0}", sf.BankID))
                + " and CT.Deleted=false and U.Deleted=false and B.Deleted=false "
                + Utils.GenerateFilterCmdPart("C.", false, sf)
                , "C.Date", sf.DateFrom, sf.DateTo);
            System.Data.OleDb.OleDbDataReader dbReader = dbCmd.ExecuteReader();

            // The reader must be fully read and closed before the shared connection is closed.
            while (dbReader.Read())
            {
                list.Add(CreateEntity(dbReader));
            }
            dbReader.Close();

            Utils.CurrentConnection.Close();

            return list;
        }

        /// <summary>
        /// Returns null when no row matches. Unlike GetList, there is no Deleted condition, so a
        /// soft-deleted cost is still returned if its joins match.
        /// </summary>
        public static Cost Get(int id)
        {
            Cost cost = null;
            Utils.OpenConnection();
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(
                "select C.*,CT.Name as CostTypeName,B.Name as BankName,U.Username from tblCost as C inner join (tblCostType as CT inner join (tblUser as U inner join tblBank as B on U.BankID=B.ID) on CT.UserID=U.ID) on (C.CostTypeID=CT.ID and C.BankID=B.ID) where C.ID=" + id.ToString()
                , Utils.CurrentConnection);
            System.Data.OleDb.OleDbDataReader dbReader = cmd.ExecuteReader();
            if (dbReader.Read())
            {
                cost = CreateEntity(dbReader);
            }
            dbReader.Close();

            Utils.CurrentConnection.Close();

            return cost;
        }

        public static int Insert(Cost item)
        {
            // The returned int comes from Utils.Insert.
            return Utils.Insert(GetQueryFields(item, false), "Cost");
        }
        public static void InsertPartial(Cost item)
        {
            Utils.InsertPartial(GetQueryFields(item, false), "Cost");
        }

        public static int Update(Cost item) {
            return Utils.Update(GetQueryFields(item,true), "Cost"); 
        }


        public static void UpdatePartial(Cost item)
        {
            Utils.UpdatePartial(GetQueryFields(item, true), "Cost");
        }

        public static void Delete(int id)
        {
            // Skips CanDelete and discards the resulting state.
            Delete(id, false);
        }
        /// <summary>
        /// With check set, CanDelete decides first; the row is deleted only when the result is OK,
        /// and the state is returned either way. The condition passed to Utils.Delete is the
        /// literal text "Cost.ID=" followed by the id.
        /// </summary>
        public static DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();
            DeleteStates ds = DeleteStates.OK;
            if (check)
            {
                ds = CanDelete(id);
            }
            if (ds == DeleteStates.OK)
            {
                Utils.Delete("Cost.ID=" + id.ToString());
            }
            Utils.CurrentConnection.Close();
            return ds;
        }

        /// <summary>
        /// Compares the trimmed name against the Name column of Cost, passing id along; a null name
        /// throws before any query runs.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return Utils.CheckDuplicate("Cost", "", name.Trim(), "Name", id);
        }


        /// <summary>
        /// Column values are cast directly, so a null in any column other than BankID and the
        /// string columns makes the cast throw. Desc and CostTypeName are converted with ToString.
        /// </summary>
        private static Cost CreateEntity(System.Data.OleDb.OleDbDataReader dbReader)
        {
            return new Cost((int)dbReader["ID"], "")
            {
                CostTypeInfo = new CostType((int)dbReader["CostTypeID"], dbReader["CostTypeName"].ToString()),
                Date = (DateTime)dbReader["date"],
                Price = (double)dbReader["price"],
                Desc = dbReader["desc"].ToString(),
                Type = (int)dbReader["type"],
                BankInfo = dbReader["BankID"]==DBNull.Value?new Bank(-1,""):new Bank((int)dbReader["BankID"],dbReader["BankName"].ToString()),
                Deleted = (bool)dbReader["Deleted"],
                RegTime = (DateTime)dbReader["RegTime"],
                EditTime = (DateTime)dbReader["EditTime"],
                UserInfo = new User((int)dbReader["UserID"],"")
            };
        }

        /// <summary>
        /// Throws a NullReferenceException if CostTypeInfo, BankInfo or User.CurrentUser is null.
        /// EditTime is always stamped with the current time and EditUserID with the current user,
        /// so every insert or update records who made the last change and when.
        /// </summary>
        private static List<DBQueryField> GetQueryFields(Cost item, bool edit)
        {
            return new List<DBQueryField>
            {   
                new DBQueryField("ID",item.ID,DBDataType.Integer),
                new DBQueryField("CostTypeID",item.CostTypeInfo.ID,DBDataType.Integer),
                new DBQueryField("Date",item.Date,DBDataType.Date),
                new DBQueryField("Price",item.Price,DBDataType.Double),
                new DBQueryField("Type",item.Type,DBDataType.Integer),
                new DBQueryField("BankID",item.BankInfo.ID,DBDataType.Integer),
                new DBQueryField("Desc",item.Desc,DBDataType.String),
                new DBQueryField("EditTime",DateTime.Now,DBDataType.Now),
                new DBQueryField("EditUserID",User.CurrentUser.ID,DBDataType.Integer)
            };
            
        }
        /// <summary>
        /// As written, this returns OK for every id, so Delete with check set deletes just as
        /// Delete without it does.
        /// </summary>
        public static DeleteStates CanDelete(int id)
        {
            DeleteStates ds = DeleteStates.OK;
            return ds;
        }

        /// <summary>
        /// Each entry pairs a key string with the SQL ordering expression on the C alias, in
        /// ascending and descending pairs; the date entries pass false as the third argument and
        /// the others pass true.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]  {   new SortItem("Cost.Date","C.Date",false),
                                                            new SortItem("Cost.Date Descending","C.Date desc",false),
                                                            new SortItem("Cost.Price","C.Price",true),
                                                            new SortItem("Cost.Price Descending","C.Price desc",true),
                                                            new SortItem("Cost.Type","C.Type",true),
                                                            new SortItem("Cost.Type Descending","C.Type desc",true),
                                                            new SortItem("Cost.Desc","C.desc",true),
                                                            new SortItem("Cost.Desc Descending","C.desc desc",true)};

        public static SortItem[] SortItemsTypeSum = new SortItem[]  {   new SortItem("Cost.Type","C.Type",true),
                                                            new SortItem("Cost.Type Descending","C.Type desc",true)};
        /// <summary>
        /// Orders by B.Name, the bank table alias used in GetList's join.
        /// </summary>
        public static SortItem[] SortItemsBankSum = new SortItem[]  {   new SortItem("Cost.Bank","B.Name",true),
                                                            new SortItem("Cost.Bank Descending","B.Name desc",true)};
    }
}
