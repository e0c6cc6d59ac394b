/*
 * Loads, writes and deletes rows of the FactorProducts table, each pairing a Factor with a
 * Product, a count and a unit price. Reads join each row to its factor, product, unit, the
 * factor's person and the editing user, and parse turns every result row into that object graph.
 * Writes send the column/value list from getQueryFields to the shared Utils helpers. Each database
 * method opens the shared Utils.Connection itself and closes it before returning, so one call
 * closing it ends any other call's use of that connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using ValdaLor.Classes;
using Code = ValdaLor.Code;

namespace EasyGameClub
{
    public class FactorProduct : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Factor FactorInfo { get; set; }
        public Product ProductInfo { get; set; }
        /// <summary>
        /// Count and UnitPrice are stored in FTP_CNT and FTP_UNT_PRC, and parse casts those columns
        /// directly to double.
        /// </summary>
        public double Count { get; set; }
        public double UnitPrice { get; set; }
        /// <summary>
        /// RegTime and Deleted are filled by parse but are not in the getQueryFields list, so
        /// Insert and Update never pass them.
        /// </summary>
        public DateTime RegTime { get; set; }
        public DateTime EditTime { get; set; }
        public User UserInfo { get; set; }
        public bool Deleted { get; set; }
        public FactorProduct() { }
        /// <summary>
        /// parse passes an empty name, so loaded items show as empty text through ToString.
        /// </summary>
        public FactorProduct(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }
        public override string ToString()
        {
            return Name;
        }
        public static List<FactorProduct> GetList(int factorID) { return GetList(new SearchFilter() { FactorID = factorID }); }
        public static List<FactorProduct> GetList(SearchFilter sf)
        {
            List<FactorProduct> retVal = new List<FactorProduct>();
            // The WHERE 1=1 base lets each optional filter append its own " AND ..." clause. For
            // example, no FactorID, FactorType "S" and PersonID 7 yield "WHERE 1=1 AND
            // F.FCT_TYP='S' AND Prs.PRS_ID=7". GetOrderBy then adds the ordering, with FP.FTP_ID
            // as the default column, and GetDateCmd receives F.FCT_DAT with DateFrom and DateTo
            // for the date range.
            ValdaLor.Code.Utils.OpenConnection();
            // The type filter applies only for "B" or "S"; any other value lists both kinds.
            OleDbDataReader dr = ValdaLor.Code.Utils.GetDateCmd(@"
SELECT FP.FTP_ID,F.FCT_ID,F.FCT_DAT,F.FCT_PRS_ID,PRS.PRS_NAM,PC.PDT_ID,PC.PDT_NAM,U.UNT_ID,U.UNT_NAM,FP.FTP_CNT,FP.FTP_UNT_PRC,FP.FTP_DEL,FP.FTP_RGT_TIM,FP.FTP_EDT_TIM,USR.USR_ID,USR.USR_NAM
FROM FactorProducts AS FP INNER JOIN Products AS PC ON FP.FTP_PDT_ID=PC.PDT_ID
INNER JOIN Units U ON FP.FTP_UNT_ID=U.UNT_ID
INNER JOIN Factors AS F ON FP.FTP_FCT_ID=F.FCT_ID LEFT JOIN Persons AS PRS ON F.FCT_PRS_ID=PRS.PRS_ID
LEFT JOIN Users AS USR ON FP.FTP_USR_ID=USR.USR_ID
" + (!sf.FactorID.HasValue ? "\r\nWHERE 1=1" : string.Format("\r\nWHERE F.FCT_ID={0}", sf.FactorID))
+ (sf.FactorType == "B" || sf.FactorType == "S" ? " AND F.FCT_TYP='" + sf.FactorType + "'" : "") + (!sf.PersonID.HasValue ? "" : string.Format(" AND Prs.PRS_ID={0}", sf.PersonID))
+ (!sf.ProductID.HasValue ? "" : string.Format(" AND PC.PDT_ID={0}", sf.ProductID))
+ ValdaLor.Code.Utils.GetOrderBy("FP.FTP_ID", false, sf), "F.FCT_DAT", sf.DateFrom, sf.DateTo).ExecuteReader();
            // Each row becomes one FactorProduct through parse, in query order.
            while (dr.Read())
            {
                retVal.Add(parse(dr));
            }
            dr.Close();
            ValdaLor.Code.Utils.Connection.Close();
            return retVal;
        }
        public static FactorProduct Get(int id)
        {
            FactorProduct retVal = null;
            ValdaLor.Code.Utils.OpenConnection();
            // The two null arguments fill placeholders {0} and {1}, which the text does not use,
            // so only id is substituted at {2}.
            OleDbDataReader dr = new OleDbCommand(string.Format(@"
SELECT FP.FTP_ID,F.FCT_ID,F.FCT_DAT,F.FCT_PRS_ID,PRS.PRS_NAM,PC.PDT_ID,PC.PDT_NAM,U.UNT_ID,U.UNT_NAM,FP.FTP_CNT,FP.FTP_UNT_PRC,FP.FTP_DEL,FP.FTP_RGT_TIM,FP.FTP_EDT_TIM,USR.USR_ID,USR.USR_NAM
FROM FactorProducts AS FP INNER JOIN Products AS PC ON FP.FTP_PDT_ID=PC.PDT_ID
INNER JOIN Units U ON FP.FTP_UNT_ID=U.UNT_ID
INNER JOIN Factors AS F ON FP.FTP_FCT_ID=F.FCT_ID LEFT JOIN Persons AS PRS ON F.FCT_PRS_ID=PRS.PRS_ID
LEFT JOIN Users AS USR ON FP.FTP_USR_ID=USR.USR_ID WHERE FP.FTP_ID={2}", null, null, id), ValdaLor.Code.Utils.Connection).ExecuteReader();
            // Only the first row is read; the result stays null when no row has this FTP_ID.
            if (dr.Read())
            {
                retVal = parse(dr);
            }
            dr.Close();
            ValdaLor.Code.Utils.Connection.Close();
            return retVal;
        }
        public static int Insert(FactorProduct item)
        {
            // Insert, InsertPartial, Update and UpdatePartial hand a field list built the same way
            // to different Utils helpers; Insert returns the integer GetIntegerScalarValue yields.
            return ValdaLor.Code.Utils.GetIntegerScalarValue(getQueryFields(item, false), "FactorProducts");
        }
        public static void InsertPartial(FactorProduct item)
        {
            ValdaLor.Code.Utils.InsertPartial(getQueryFields(item, false), "FactorProducts");
        }
        public static int Update(FactorProduct item)
        {
            return ValdaLor.Code.Utils.Update(getQueryFields(item, true), "FactorProducts");
        }
        public static void UpdatePartial(FactorProduct item)
        {
            ValdaLor.Code.Utils.UpdatePartial(getQueryFields(item, true), "FactorProducts");
        }
        public static DeleteStates DeleteByFactor(int factorID)
        {
            ValdaLor.Code.Utils.OpenConnection();
            // Removes every line of the factor without consulting CanDelete and always reports OK.
            ValdaLor.Code.Utils.ExecuteCmd(String.Format("DELETE FROM FactorProducts WHERE FTP_FCT_ID={0}", factorID));
            ValdaLor.Code.Utils.Connection.Close();
            return DeleteStates.OK;
        }
        /// <summary>
        /// The one-argument overload always runs the CanDelete check.
        /// </summary>
        public static DeleteStates Delete(int id) { return Delete(id, true); }
        public static DeleteStates Delete(int id, bool check)
        {
            ValdaLor.Code.Utils.OpenConnection();
            DeleteStates ds = DeleteStates.OK;
            // With check false the row is deleted without CanDelete; since CanDelete returns OK
            // for every id, both paths delete.
            if (check) ds = CanDelete(id);
            if (ds == DeleteStates.OK)
            {
                ValdaLor.Code.Utils.ExecuteCmd(String.Format("DELETE FROM FactorProducts WHERE FTP_ID={0}", id));
            }
            ValdaLor.Code.Utils.Connection.Close();
            return ds;
        }
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed before it is compared against FTP_NAM, and id is passed along
            // with it to Utils.Duplicate.
            return ValdaLor.Code.Utils.Duplicate("FactorProducts", "", name.Trim(), "FTP_NAM", id);
        }
        static FactorProduct parse(OleDbDataReader dr)
        {
            // FCT_PRS_ID can be DBNull because Persons is LEFT JOINed, and such factors get a
            // placeholder Person(0, ""). The factor's name is its date text, and the user carries
            // only its ID.
            return new FactorProduct((int)dr["FTP_ID"], "")
            {
                FactorInfo = new Factor((int)dr["FCT_ID"], dr["FCT_DAT"].ToString())
                {
                    Date = (DateTime)dr["FCT_DAT"],
                    PersonInfo = dr["FCT_PRS_ID"] == DBNull.Value ? new Person(0, "") : new Person((int)dr["FCT_PRS_ID"], dr["PRS_NAM"].ToString())
                },
                ProductInfo = new Product((int)dr["PDT_ID"], dr["PDT_NAM"].ToString()) { UnitInfo = new Unit((int)dr["UNT_ID"], dr["UNT_NAM"].ToString()) },
                Count = (double)dr["FTP_CNT"],
                UnitPrice = (double)dr["FTP_UNT_PRC"],
                Deleted = (bool)dr["FTP_DEL"],
                RegTime = (DateTime)dr["FTP_RGT_TIM"],
                EditTime = (DateTime)dr["FTP_EDT_TIM"],
                UserInfo = new User((int)dr["USR_ID"], "")
            };
        }
        static List<ValdaLor.Code.DBQueryField> getQueryFields(FactorProduct item, bool forUpdate)
        {
            // FTP_EDT_TIM is sent as DBDataType.Now and the user is always User.CurrentUser, so
            // each write stamps the current time and the logged-in user. FactorInfo and
            // ProductInfo must be set, because their IDs are read here.
            return new List<ValdaLor.Code.DBQueryField>()
            {
                new ValdaLor.Code.DBQueryField("FTP_ID",item.ID,ValdaLor.Code.DBDataType.Integer),
                new ValdaLor.Code.DBQueryField("FTP_FCT_ID",item.FactorInfo .ID,ValdaLor.Code.DBDataType.Integer),
                new ValdaLor.Code.DBQueryField("FTP_PDT_ID",item.ProductInfo .ID,ValdaLor.Code.DBDataType.Integer),
                new ValdaLor.Code.DBQueryField("FTP_CNT",item.Count , ValdaLor.Code.DBDataType.Double),
                new ValdaLor.Code.DBQueryField("FTP_UNT_PRC",item.UnitPrice , ValdaLor.Code.DBDataType.Double),
                new ValdaLor.Code.DBQueryField("FTP_EDT_TIM",DateTime.Now,ValdaLor.Code.DBDataType.Now),
                new ValdaLor.Code.DBQueryField("FTP_USR_ID",User.CurrentUser.ID,ValdaLor.Code.DBDataType.Integer)
            };
        }

        /// <summary>
        /// Returns OK for every id, so Delete(id) never refuses.
        /// </summary>
        public static DeleteStates CanDelete(int id)
        {
            return DeleteStates.OK;
        }
        /// <summary>
        /// Each column expression uses an alias from the GetList query (Prs, PC, F, FP, USR, U), so
        /// a new entry must name a column that query joins.
        /// </summary>
        public static ValdaLor.Code.SortItem[] SortItems = new ValdaLor.Code.SortItem[]{
            new ValdaLor.Code.SortItem("Person_Name","Prs.PRS_NAM",false),
            new ValdaLor.Code.SortItem("PRODUCT_NAME","PC.PDT_NAM",true),
            new ValdaLor.Code.SortItem("Book_Date","F.FCT_DAT",true),
            new ValdaLor.Code.SortItem("Reg_Time","FP.FTP_RGT_TIM",true),
            new ValdaLor.Code.SortItem("EDIT_TIME","FP.FTP_EDT_TIM",true),
            new ValdaLor.Code.SortItem("USER_NAME","USR.USR_NAM",true),
            new ValdaLor.Code.SortItem("COUNT","FP.FTP_CNT",true),
            new ValdaLor.Code.SortItem("UNIT_NAME","U.UNT_NAM",true),
            new ValdaLor.Code.SortItem("UNIT_PRICE","FP.FTP_UNT_PRC",true)
        };
    }
}
