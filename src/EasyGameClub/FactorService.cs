/*
 * Models one service line on a factor and reads and writes its rows through the shared connection
 * helper in Utils. Read methods open the connection, run a query, turn each row into an object
 * with ReadInfo, then close the reader and the connection. Insert and Update send the column list
 * built by GetDBData to Utils. Delete and DeleteByFactor run DELETE statements directly. ReadInfo
 * expects the rows to carry joined columns such as FactorName, PersonName, ServiceName and Date
 * next to the FactorService fields.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

using ValdaLor.Classes;
using ValdaLor.Code;

namespace EasyGameClub
{
    /// <summary>
    /// One instance is a single service row: which factor it belongs to, which service, how many
    /// units and at what price.
    /// </summary>
    public class FactorService : IEntity
    {
        private int id;
        private string name;
        private Factor factorInfo;
        private ServiceGame serviceInfo;
        /// <summary>
        /// Count is a double, so fractional quantities can be stored.
        /// </summary>
        private double count;
        private double unitPrice;
        private DateTime regTime;
        private DateTime editTime;
        private User userInfo;
        private bool deleted;

        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }


        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public Factor FactorInfo
        {
            get
            {
                return factorInfo;
            }
            set
            {
                factorInfo = value;
            }
        }

        public ServiceGame ServiceInfo
        {
            get
            {
                return serviceInfo;
            }
            set
            {
                serviceInfo = value;
            }
        }

        public double Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        public double UnitPrice
        {
            get
            {
                return unitPrice;
            }
            set
            {
                unitPrice = value;
            }
        }

        public DateTime RegTime
        {
            get
            {
                return regTime;
            }
            set
            {
                regTime = value;
            }
        }

        public DateTime EditTime
        {
            get
            {
                return editTime;
            }
            set
            {
                editTime = value;
            }
        }

        public User UserInfo
        {
            get
            {
                return userInfo;
            }
            set
            {
                userInfo = value;
            }
        }

        public bool Deleted
        {
            get
            {
                return deleted;
            }
            set
            {
                deleted = value;
            }
        }

        public FactorService()
        {
        }

        /// <summary>
        /// Only ID and Name are set here; the linked objects stay null until they are assigned, as
        /// ReadInfo does.
        /// </summary>
        public FactorService(int id, string name)
        {
            ID = id;
            Name = name;
        }

        #region Override Methods
        /// <summary>
        /// ReadInfo always sets Name to "", so items loaded from the database show as empty text
        /// wherever ToString is used.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        #endregion

        /// <summary>
        /// Shortcut that filters only by factor, leaving every other SearchFilter criterion at its
        /// default.
        /// </summary>
        public static List<FactorService> GetList(int factorID)
        {
            return GetList(new SearchFilter() { FactorID = factorID });
        }

        /// <summary>
        /// Builds one WHERE clause from the filter and returns the rows newest ID first. Each
        /// nullable criterion adds a condition only when it has a value.
        /// </summary>
        public static List<FactorService> GetList(SearchFilter sf)
        {
            List<FactorService> list = new List<FactorService>();
            Utils.OpenConnection();
            // The type condition is added only for Bill or Payment. Example: FactorID = 5 with no
            // other criteria gives "SELECT * FROM FactorService WHERE Deleted=0 AND FactorID=5",
            // followed by whatever GetCondition adds for the date range and then " ORDER BY ID
            // DESC".
            OleDbDataReader dr =
                Utils.GetDateCmd("SELECT * FROM FactorService WHERE Deleted=0" +
                    (!sf.FactorID.HasValue ? "" : String.Format(" AND FactorID={0}", sf.FactorID)) +
                    (sf.FactorType == FactorType.Bill || sf.FactorType == FactorType.Payment ? " AND Factor.Type='" + sf.FactorType + "'" : "") +
                    (!sf.PersonID.HasValue ? "" : String.Format(" AND PersonID={0}", sf.PersonID)) +
                    (!sf.ServiceID.HasValue ? "" : String.Format(" AND ServiceID={0}", sf.ServiceID)) +
                    Reports.Utils.GetCondition(" AND (Factor.Date BETWEEN {0} AND {1})", false, sf) + " ORDER BY ID DESC",
                    "Date", sf.DateFrom, sf.DateTo).ExecuteReader();
            // The reader is closed before the connection, so the connection is not closed while
            // the reader still holds it.
            while (dr.Read())
            {
                list.Add(ReadInfo(dr));
            }
            dr.Close();
            Utils.DBCN.Close();
            return list;
        }

        /// <summary>
        /// Returns null when no row has this ID or when the row is marked deleted.
        /// </summary>
        public static FactorService Get(int id)
        {
            FactorService item = null;
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand(String.Format("SELECT * FROM {0} WHERE Deleted=0 AND {1}={2}", "FactorService", "ID", id), Utils.DBCN).ExecuteReader();
            // Only the first matching row is read, since ID is expected to select a single row.
            if (dr.Read())
            {
                item = ReadInfo(dr);
            }
            dr.Close();
            Utils.DBCN.Close();
            return item;
        }

        /// <summary>
        /// Returns the ID that ExecCmdGetID reports for the new row.
        /// </summary>
        public static int Insert(FactorService item)
        {
            return Utils.ExecCmdGetID(GetDBData(item, false), "FactorService");
        }

        /// <summary>
        /// Same column list as Insert, but any new ID is discarded.
        /// </summary>
        public static void InsertPartial(FactorService item)
        {
            Utils.ExecCmd(GetDBData(item, false), "FactorService");
        }

        /// <summary>
        /// Passes on the int that ExecCmdUpdate returns; UpdatePartial makes the same call and
        /// drops that value.
        /// </summary>
        public static int Update(FactorService item)
        {
            return Utils.ExecCmdUpdate(GetDBData(item, true), "FactorService");
        }

        public static void UpdatePartial(FactorService item)
        {
            Utils.ExecCmdUpdate(GetDBData(item, true), "FactorService");
        }

        /// <summary>
        /// Removes every service row of the factor with a physical DELETE rather than setting the
        /// Deleted flag. It reports OK without checking how many rows were affected.
        /// </summary>
        public static DeleteStates DeleteByFactor(int factorID)
        {
            Utils.OpenConnection();
            Utils.ExecCmd(String.Format("DELETE FROM FactorService WHERE FactorID={0}", factorID));
            Utils.DBCN.Close();
            return DeleteStates.OK;
        }

        public static DeleteStates Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        /// When check is true, CanDelete is asked first, and the row is deleted only if it answers
        /// OK. CanDelete returns OK for every id.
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
                Utils.ExecCmd(String.Format("DELETE FROM FactorService WHERE ID={0}", id));
            }
            Utils.DBCN.Close();
            return ds;
        }

        /// <summary>
        /// Trim is called on name, so a null name throws before Utils is reached.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return Utils.CheckDuplicate("FactorService", "", name.Trim(), "ID", id);
        }

        #region Private Methods
        /// <summary>
        /// The casts assume non-null columns of the exact types int, double, bool and DateTime. A
        /// DBNull in any of them throws InvalidCastException. PersonID is the only column checked
        /// for DBNull, and a missing person becomes Person(0, "").
        /// </summary>
        private static FactorService ReadInfo(OleDbDataReader dr)
        {
            return new FactorService((int)dr["ID"], "")
            {
                FactorInfo = 
                    new Factor((int)dr["FactorID"], dr["FactorName"].ToString())
                    {
                        Date = (DateTime)dr["Date"],
                        PersonInfo = dr["PersonID"] == DBNull.Value ? new Person(0, "") : new Person((int)dr["PersonID"], dr["PersonName"].ToString())
                    },
                ServiceInfo = new ServiceGame((int)dr["ServiceID"], dr["ServiceName"].ToString()),
                Count = (double)dr["Count"],
                UnitPrice = (double)dr["UnitPrice"],
                Deleted = (bool)dr["Deleted"],
                RegTime = (DateTime)dr["RegTime"],
                EditTime = (DateTime)dr["EditTime"],
                UserInfo = new User((int)dr["UserID"], "")
            };
        }

        /// <summary>
        /// EditTime is always the current time and UserID always the logged-in user, whatever the
        /// item holds. RegTime, Name and Deleted are not in the list. FactorInfo and ServiceInfo
        /// must be set, or reading their ID throws.
        /// </summary>
        private static List<DBQueryField> GetDBData(FactorService item, bool modify)
        {
            return new List<DBQueryField>() { 
                new DBQueryField("ID", item.ID, DBDataType.Integer), 
                new DBQueryField("FactorID", item.FactorInfo.ID, DBDataType.Integer),
                new DBQueryField("ServiceID", item.ServiceInfo.ID, DBDataType.Integer),
                new DBQueryField("Count", item.Count, DBDataType.Double),
                new DBQueryField("UnitPrice", item.UnitPrice, DBDataType.Double),
                new DBQueryField("EditTime", DateTime.Now, DBDataType.Now),
                new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer)
            };
        }
        #endregion

        #region Delete Check

        /// <summary>
        /// Returns OK for every id, so Delete(id) and Delete(id, false) end with the same deletion.
        /// </summary>
        public static DeleteStates CanDelete(int id)
        {
            return DeleteStates.OK;
        }
        #endregion

        #region Sort
        /// <summary>
        /// Each entry pairs a label shown to the user with the column name used for ordering;
        /// several of those columns come from the joined data rather than from FactorService
        /// itself.
        /// </summary>
        public static SortItem[] SortItems =
        {
            new SortItem("ID", "ID", false),
            new SortItem("Factor", "FactorID", true),
            new SortItem("Factor Name", "FactorName", true),
            new SortItem("Person", "PersonID", true),
            new SortItem("Date", "Date", true),
            new SortItem("Service", "ServiceID", true),
            new SortItem("Person Name", "PersonName", true),
            new SortItem("Service Name", "ServiceName", true),
            new SortItem("Count", "Count", true)
        };
        #endregion

    }

}
