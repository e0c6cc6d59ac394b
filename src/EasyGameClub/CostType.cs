/*
 * Reads, totals, adds, edits, toggles and deletes cost item rows in the ct_CostType table through
 * the shared connection held in ValdaLor.Code.Utils.Conn. The query methods open that connection,
 * build SQL text, turn each reader row into a CostType, then close the reader and the connection.
 * Inserts and updates hand a column list from BuildFieldList to the Utils helpers. Delete with
 * checking runs CanDelete while its own connection is open, and it deletes only when CanDelete
 * reports OK.
 */
using System;
using System.Collections.Generic;

namespace EasyGameClub
{
    /// <summary>
    /// 费用项目。
    /// </summary>
    public class CostType : ValdaLor.Classes.IEntity
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public bool Status { get; set; }

        public DateTime RegTime { get; set; }

        public DateTime EditTime { get; set; }

        public ValdaLor.Classes.User UserInfo { get; set; }

        /// <summary>
        /// This is filled only by GetSumList, with the total PayPrice of the ct_Cost rows for this
        /// item. Objects from FillEntity leave it at 0.
        /// </summary>
        public double SumPrice { get; set; }

        public CostType() { }

        public CostType(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// 取得项目列表（Status = True）。
        /// </summary>
        public static List<CostType> GetList()
        {
            return GetList(new SearchFilter { Status = true });
        }

        /// <summary>
        /// 取得项目列表。
        /// </summary>
        /// <param name="status">项目状态。</param>
        public static List<CostType> GetList(bool? status)
        {
            return GetList(new SearchFilter { Status = status });
        }

        /// <summary>
        /// 取得项目列表。
        /// </summary>
        public static List<CostType> GetList(SearchFilter sf)
        {
            // The bool in Status is formatted as text, so a filter of true adds " WHERE Status =
            // True". A null Status adds no WHERE clause, so every row is returned. Ordering comes
            // from BuildOrderClause, with ID as the default column.
            var list = new List<CostType>();
            ValdaLor.Code.Utils.OpenConnection();
            var rd = new System.Data.OleDb.OleDbCommand(
                "SELECT * FROM ct_CostType" +
                (sf.Status.HasValue ? string.Format(" WHERE {0} = {1}", "Status", sf.Status) : "") +
                ValdaLor.Code.Utils.BuildOrderClause("ID", true, sf),
                ValdaLor.Code.Utils.Conn).ExecuteReader();
            while (rd.Read())
                list.Add(FillEntity(rd));
            rd.Close();
            ValdaLor.Code.Utils.Conn.Close();
            return list;
        }

        /// <summary>
        /// 取得指定期间的费用统计列表。
        /// </summary>
        public static List<CostType> GetSumList(SearchFilter sf)
        {
            var list = new List<CostType>();
            ValdaLor.Code.Utils.OpenConnection();
            // ct_Cost is joined to ct_CostType on CostTypeID, and PayPrice is summed for each
            // item. A CostTypeID in the filter narrows this to one item. GetDateCmd also receives
            // the "Date" column and sf.DateFrom and sf.DateTo for the period. Items with no
            // matching cost rows do not appear in the result.
            var rd = ValdaLor.Code.Utils.GetDateCmd(
                "SELECT c.CostTypeID, t.Name, SUM(c.PayPrice) AS PayPriceSum " +
                "FROM ct_Cost c, ct_CostType t WHERE c.CostTypeID = t.ID" +
                (sf.CostTypeID.HasValue ? string.Format(" AND c.CostTypeID = {0}", sf.CostTypeID) : "") +
                " GROUP BY c.CostTypeID, t.Name" +
                ValdaLor.Code.Utils.BuildOrderClause("CostTypeID", true, sf),
                "Date", sf.DateFrom, sf.DateTo).ExecuteReader();
            while (rd.Read())
                list.Add(new CostType((int)rd["CostTypeID"], rd["Name"].ToString()) { SumPrice = (double)rd["PayPriceSum"] });
            rd.Close(); 
            ValdaLor.Code.Utils.Conn.Close();
            return list;
        }

        /// <summary>
        /// 取得项目信息。
        /// </summary>
        /// <param name="id">项目编号。</param>
        public static CostType Get(int id)
        {
            CostType item = null;
            ValdaLor.Code.Utils.OpenConnection();
            var rd = new System.Data.OleDb.OleDbCommand(
                "SELECT * FROM ct_CostType WHERE ID = " + id.ToString(),
                ValdaLor.Code.Utils.Conn).ExecuteReader();
            // Returns null when no row has this ID.
            if (rd.Read())
                item = FillEntity(rd);
            rd.Close(); 
            ValdaLor.Code.Utils.Conn.Close();
            return item;
        }

        /// <summary>
        /// 新增一个项目。
        /// </summary>
        /// <param name="item">项目信息。</param>
        public static int Insert(CostType item)
        {
            // Name is trimmed through StringTrim, and EditTime and OperUserID are stamped from the
            // current clock and user. RegTime and Status are not among the fields sent.
            return ValdaLor.Code.Utils.InsertRow(BuildFieldList(item, false), "ct_CostType");
        }
        /// <summary>
        /// 新增一个项目。
        /// </summary>
        /// <param name="item">项目信息。</param>
        public static void InsertPartial(CostType item)
        {
            ValdaLor.Code.Utils.InsertRowPartial(BuildFieldList(item, false), "ct_CostType");
        }

        /// <summary>
        /// 更新一个项目。
        /// </summary>
        /// <param name="item">项目信息。</param>
        public static int Update(CostType item)
        {
            return ValdaLor.Code.Utils.UpdateRow(BuildFieldList(item, true), "ct_CostType");
        }
        /// <summary>
        /// 更新一个项目。
        /// </summary>
        /// <param name="item">项目信息。</param>
        public static void UpdatePartial(CostType item)
        {
            ValdaLor.Code.Utils.ExecuteSql(BuildFieldList(item, true), "ct_CostType");
        }

        /// <summary>
        /// 删除一个项目。
        /// </summary>
        /// <param name="id">项目编号。</param>
        public static void Delete(int id)
        {
            // Deletes without calling CanDelete and discards the returned state.
            Delete(id, false);
        }

        /// <summary>
        /// 删除一个项目。
        /// </summary>
        /// <param name="id">项目编号。</param>
        /// <param name="check">删除前是否检查。</param>
        public static CostTypeDeleteState Delete(int id, bool check)
        {
            // The connection is opened before CanDelete runs, so the check and the delete share
            // one open connection.
            ValdaLor.Code.Utils.OpenConnection();
            var state = CostTypeDeleteState.OK;
            if (check)
                state = CanDelete(id);
            if (state == CostTypeDeleteState.OK)
                ValdaLor.Code.Utils.ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE {1} = {2}", "ct_CostType", "ID", id));
            ValdaLor.Code.Utils.Conn.Close();
            return state;
        }

        /// <summary>
        /// 检查名称是否已经存在。
        /// </summary>
        /// <param name="id">项目编号。</param>
        /// <returns>如果存在则返回 true，否则返回 false。</returns>
        public static bool CheckDuplicate(int id, string name)
        {
            // The trimmed name is checked, and the ID column and value are passed along with it to
            // the Utils helper.
            return ValdaLor.Code.Utils.CheckDuplicate("ct_CostType", "Name", name.Trim(), "ID", id);
        }

        /// <summary>
        /// 改变项目的状态。
        /// </summary>
        /// <param name="id">项目编号。</param>
        public static void ChangeStatus(int id)
        {
            ValdaLor.Code.Utils.OpenConnection();
            // NOT flips the stored value inside the database, so no read is needed first. Calling
            // this twice restores the original status.
            ValdaLor.Code.Utils.ExecuteNonQuery(string.Format(
                "UPDATE {0} SET {1} = NOT {1} WHERE {2} = {3}",
                "ct_CostType", "Status", "ID", id));
            ValdaLor.Code.Utils.Conn.Close();
        }

        /// <summary>
        /// Each cast throws if its column holds DBNull or another type. UserInfo carries only the
        /// operator ID, with an empty second argument.
        /// </summary>
        private static CostType FillEntity(System.Data.OleDb.OleDbDataReader rd)
        {
            var item = new CostType((int)rd["ID"], rd["Name"].ToString());
            item.Status = (bool)rd["Status"];
            item.RegTime = (DateTime)rd["RegTime"];
            item.EditTime = (DateTime)rd["EditTime"];
            item.UserInfo = new ValdaLor.Classes.User((int)rd["OperUserID"], "");

            return item;
        }

        /// <summary>
        /// EditTime is always DateTime.Now, and OperUserID always comes from User.CurrentUser. The
        /// edit flag does not change which fields are in the list.
        /// </summary>
        private static List<ValdaLor.Code.DBQueryField> BuildFieldList(CostType item, bool edit)
        {
            return new List<ValdaLor.Code.DBQueryField>
			{
				new ValdaLor.Code.DBQueryField("ID", item.ID, ValdaLor.Code.DBDataType.Integer),
				new ValdaLor.Code.DBQueryField("Name", item.Name, ValdaLor.Code.DBDataType.StringTrim),
				new ValdaLor.Code.DBQueryField("EditTime", DateTime.Now, ValdaLor.Code.DBDataType.Now),
                new ValdaLor.Code.DBQueryField("OperUserID", ValdaLor.Classes.User.CurrentUser.ID, ValdaLor.Code.DBDataType.Integer)
			};
        }

        /// <summary>
        /// 检查是否可以删除该项目。
        /// </summary>
        /// <param name="id">项目编号。</param>
        /// <returns>删除状态。</returns>
        public static CostTypeDeleteState CanDelete(int id)
        {
            bool opened = ValdaLor.Code.Utils.CompactTransaction();
            // The state is built from bit flags. ID 1 sets 1, and existing costs set 2. For
            // example, ID 1 with costs gives 3, ID 7 with costs gives 2, and ID 7 without costs
            // gives 0. The value is then cast directly to CostTypeDeleteState.
            int value = (id == 1 ? 1 : 0) | (HasCost(id) ? 2 : 0);
            // The flag returned by CompactTransaction is passed back here, so the pair must stay
            // together around the checks.
            ValdaLor.Code.Utils.DecompactTransaction(opened);
            return (CostTypeDeleteState)value;
        }

        /// <summary>
        /// 检查费用项目是否已经有费用。
        /// </summary>
        /// <param name="id">费用项目编号。</param>
        /// <returns>如果存在则返回 true，否则返回 false。</returns>
        public static bool HasCost(int id)
        {
            // Uses the CheckDuplicate helper to ask whether any ct_Cost row has CostTypeID equal
            // to this id.
            return ValdaLor.Code.Utils.CheckDuplicate("ct_Cost", "CostTypeID", id);
        }
    }
}
