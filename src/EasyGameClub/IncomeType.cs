/*
 * Stores and reads income categories in the tbl_incomeTypes table through OleDb commands and the
 * shared Utils connection. Each query method opens Utils.Connection, builds SQL text from a
 * SearchFilter or an id, turns rows into IncomeType objects through ResolveItem, then closes the
 * reader and the connection. Inserts and updates send the column list built by FieldInfo to the
 * Utils write helpers. Deletion can first ask CanDelete, which combines a protected-id check with
 * a lookup in tbl_incomes.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlTypes;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace EasyGameClub
{
    public class IncomeType : ValdaLor.Classes.IEntity
    {

        public int ID { get; set; }

        public string Name { get; set; }

        public bool Status { get; set; }

        public DateTime RegTime { get; set; }

        public DateTime EditTime { get; set; }

        public ValdaLor.Classes.User UserInfo { get; set; }

        /// <summary>
        /// Filled only by GetSumList, with the total Price of the matching incomes for this type.
        /// </summary>
        public double SumPrice { get; set; }

        public IncomeType()
        {
        }

        public IncomeType(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        public override string ToString()
        {
            return this.Name;
        }

        public static List<IncomeType> GetList()
        {
            // The parameterless overload returns only active types, because Status is set to true.
            return IncomeType.GetList(new SearchFilter() { Status = true });
        }

        public static List<IncomeType> GetList(bool? status)
        {
            // A null status leaves Status unset, so the WHERE clause is dropped and every type is
            // returned.
            return IncomeType.GetList(new SearchFilter() { Status = status });
        }

        public static List<IncomeType> GetList(SearchFilter sf)
        {
            List<IncomeType> list = new List<IncomeType>();
            Utils.OpenConnection();
            // The bool formats as True or False inside the SQL text, and the rows are always
            // sorted by Name through Utils.GetOrderBy.
            OleDbDataReader reader = new OleDbCommand("SELECT tbl_incomeTypes.* FROM tbl_incomeTypes"
                + (!sf.Status.HasValue ? "" : string.Format(" WHERE {0} = {1}", "tbl_incomeTypes.[Status]", sf.Status))
                + Utils.GetOrderBy("tbl_incomeTypes.[Name]", true, sf), Utils.Connection).ExecuteReader();
            while (reader.Read())
            {
                list.Add(ResolveItem(reader));
            }
            reader.Close();
            Utils.Connection.Close();
            return list;
        }


        public static List<IncomeType> GetSumList(SearchFilter sf)
        {
            List<IncomeType> list = new List<IncomeType>();
            Utils.OpenConnection();
            // The INNER JOIN leaves out types with no matching incomes. The optional IncomeTypeID
            // filter is applied inside the subquery, and Utils.GetDateCmd receives
            // tbl_incomes.[Date] with sf.DateFrom and sf.DateTo.
            OleDbDataReader reader = Utils.GetDateCmd("SELECT tbl_incomeTypes.ID, tbl_incomeTypes.Name, Sum(tbl_incomes.Price) AS SumPrice FROM (tbl_incomeTypes"
                + " INNER JOIN (SELECT * FROM tbl_incomes" + (!sf.IncomeTypeID.HasValue ? "" : string.Format(" WHERE  tbl_incomes.[IncomeTypeID] = {0}", sf.IncomeTypeID)) + ") AS tbl_incomes" + " ON tbl_incomeTypes.ID = tbl_incomes.IncomeTypeID) "
                + " GROUP BY tbl_incomeTypes.ID, tbl_incomeTypes.Name "
                + Utils.GetOrderBy("tbl_incomeTypes.[Name]", true, sf), "tbl_incomes.[Date]", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (reader.Read())
            {
                list.Add(new IncomeType((int)reader["ID"], reader["Name"].ToString()) { SumPrice = (double)reader["SumPrice"] });
            }
            reader.Close();
            Utils.Connection.Close();
            return list;
        }

        public static IncomeType Get(int id)
        {
            IncomeType item = null;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM tbl_incomeTypes WHERE ID = " + id.ToString(), Utils.Connection).ExecuteReader();
            // Returns null when no row has this id.
            if (reader.Read())
            {
                item = ResolveItem(reader);
            }
            reader.Close();
            Utils.Connection.Close();
            return item;
        }

        public static int Insert(IncomeType item)
        {
            return Utils.InsertDB(FieldInfo(item, false), "tbl_incomeTypes");
        }

        public static void InsertPartial(IncomeType item)
        {
            Utils.InsertDBPartial(FieldInfo(item, false), "tbl_incomeTypes");
        }

        public static int Update(IncomeType item)
        {
            return Utils.UpdateDB(FieldInfo(item, true), "tbl_incomeTypes");
        }

        public static void UpdatePartial(IncomeType item)
        {
            Utils.UpdateDBPartial(FieldInfo(item, true), "tbl_incomeTypes");
        }

        public static void Delete(int id)
        {
            IncomeType.Delete(id, false);
        }

        public static IncomeTypeDeleteState Delete(int id, bool check)
        {
            // The connection is opened before CanDelete runs, so its check and the DELETE share
            // one session.
            Utils.OpenConnection();
            IncomeTypeDeleteState state = IncomeTypeDeleteState.OK;
            if (check)
            {
                state = CanDelete(id);
            }
            if (state == IncomeTypeDeleteState.OK)
            {
                Utils.UpdateDB("DELETE FROM tbl_incomeTypes WHERE ID = " + id.ToString());
            }
            Utils.Connection.Close();
            return state;
        }

        /// <summary>
        /// Trims the name before the lookup, matching the StringTrim type FieldInfo uses when it
        /// writes Name.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return Utils.CheckDuplicate("tbl_incomeTypes", "Name", name.Trim(), "ID", id);
        }

        public static void ChangeStatus(int id)
        {
            Utils.OpenConnection();
            // Flips the stored value in SQL with Not, so nothing has to be read first. Running it
            // twice restores the original Status.
            Utils.UpdateDB((string.Format("UPDATE {0} SET [{1}] = Not[{1}] WHERE [{2}] = {3}", new object[] { "tbl_incomeTypes", "Status", "ID", id })));
            Utils.Connection.Close();
        }


        #region Util

        private static IncomeType ResolveItem(OleDbDataReader reader)
        {
            // UserInfo carries only the user id, with an empty name.
            return new IncomeType((int)reader["ID"], reader["Name"].ToString())
            {
                Status = (bool)reader["Status"],
                RegTime = (DateTime)reader["RegTime"],
                EditTime = (DateTime)reader["EditTime"],
                UserInfo = new User((int)reader["UserID"], "")
            };
        }

        /// <summary>
        /// Writes ID, Name, EditTime set to now, and the current user's id. Status is changed only
        /// through ChangeStatus.
        /// </summary>
        private static List<DBQueryField> FieldInfo(IncomeType item, bool update)
        {
            return new List<DBQueryField>()
            {                
                new DBQueryField("[ID]", item.ID, DBDataType.Integer),
                new DBQueryField("[Name]", item.Name, DBDataType.StringTrim),   
                new DBQueryField("[EditTime]", DateTime.Now, DBDataType.Now),  
                new DBQueryField("[UserID]", User.CurrentUser.ID, DBDataType.Integer),
            };
        }

        public static IncomeTypeDeleteState CanDelete(int id)
        {
            // Keeps the connection state so that RestoreConnection can hand it back when the check
            // is done.
            bool opened = Utils.OpenedConnection();
            // The result is built from bit flags: 1 when id is 1, and 2 when incomes reference the
            // type. For example, id 1 with incomes gives 3, and any other id without incomes gives
            // 0.
            int state = (id == 1 ? 1 : 0) | (HasIncome(id) ? 2 : 0);
            Utils.RestoreConnection(opened);
            return (IncomeTypeDeleteState)state;
        }

        public static bool HasIncome(int id)
        {
            // Reuses the duplicate check to test whether any tbl_incomes row has this
            // IncomeTypeID.
            return Utils.CheckDuplicate("tbl_incomes", "IncomeTypeID", id);
        }
        #endregion
    }
}
