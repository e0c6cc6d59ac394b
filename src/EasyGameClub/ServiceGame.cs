/*
 * Loads, saves, soft-deletes and bulk-imports service records through the shared OleDb connection
 * held in Utils (also used under the aliases DC, ConnectionHelper and SqlFunctions). Each query
 * method opens that connection, runs its SQL and closes it before returning. Reads turn every row
 * into an object through FillComplexObject. Inserts and updates hand a column list from
 * FillQueryFields to the Utils helpers. ImportExcel shows a wizard whose callback matches each
 * sheet row to an existing record by name and inserts, updates or skips it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Model;
using System.Windows.Forms;
using DC = ValdaLor.Code.Utils;
using ConnectionHelper = ValdaLor.Code.Utils;
using SqlFunctions = ValdaLor.Code.Utils;
namespace EasyGameClub
{
    public class ServiceGame : IEntity 
    {

        private int _ID;
        private string _Name;
        private double _Price;
        private string _Desc;
        /// <summary>
        /// Enabled flag: the parameterless GetList returns only rows where it is True, and
        /// ChangeStatus flips it in the database.
        /// </summary>
        private bool _Status;
        private DateTime _RegTime;
        private DateTime _EditTime;
        private User _UserInfo;
        /// <summary>
        /// Soft-delete flag: Delete sets it to True instead of removing the row, and GetList leaves
        /// such rows out.
        /// </summary>
        private bool _Deleted;


        public int ID
        {
            get { 
                return _ID; 
            }
            set 
            {
                _ID = value; 
            }
        }


        public string Name
        {
            get { 
                return _Name; 
            }
            set 
            {
                _Name = value; 
            }
        }


        public double Price
        {
            get { 
                return _Price; 
            }
            set 
            {
                _Price = value; 
            }
        }


        public string Desc
        {
            get { 
                return _Desc; 
            }
            set 
            {
                _Desc = value; 
            }
        }


        public bool Status
        {
            get { 
                return _Status; 
            }
            set 
            {
                _Status = value; 
            }
        }


        public DateTime RegTime
        {
            get { 
                return _RegTime; 
            }
            set 
            {
                _RegTime = value; 
            }
        }


        public DateTime EditTime
        {
            get { 
                return _EditTime; 
            }
            set 
            {
                _EditTime = value; 
            }
        }


        public User UserInfo
        {
            get { 
                return _UserInfo; 
            }
            set 
            {
                _UserInfo = value; 
            }
        }


        public bool Deleted
        {
            get { 
                return _Deleted; 
            }
            set 
            {
                _Deleted = value; 
            }
        }


        public ServiceGame ()
        {
        }


        /// <summary>
        /// Sets only ID and Name; every other member keeps its default until set.
        /// </summary>
        public ServiceGame (int id, string name)
        {
            ID = id;
            Name = name;
        }


        /// <summary>
        /// Returning Name means any string conversion of the object, such as a list control showing
        /// items, shows the service name.
        /// </summary>
        public override string ToString ()
        {
            return Name;
        }






        #region Directly To Database
        
        /// <summary>
        /// Gives only enabled, non-deleted services.
        /// </summary>
        public static List<ServiceGame> GetList()
        {
            return GetList(new SearchFilter()
                {
                    Status = true
                });
        }


        /// <summary>
        /// A null status drops the status condition, so enabled and disabled services both come
        /// back.
        /// </summary>
        public static List<ServiceGame> GetList(bool? status)
        {
            return GetList(new SearchFilter()
                {
                    Status = status
                });
        }

        /// <summary>
        /// string.Format writes a bool as True or False, which matches the True/False literals the
        /// other queries here use. The ordering clause comes from GetQueryOrder, given the ID
        /// column and the filter.
        /// </summary>
        public static List<ServiceGame> GetList(SearchFilter sf)
        {
            List<ServiceGame> list = new List<ServiceGame>();

            Utils.OpenConnection();
            // With no Status value every row that is not deleted is returned, enabled and
            // disabled alike.
            OleDbDataReader reader = new OleDbCommand(
                "Select * from " + SqlTablesNames.ServiceGame + " Where " + SqlItemsNames.ServiceGame.Deleted + "=False" +
                (!sf.Status.HasValue ? "" :
                string.Format(" And " + SqlItemsNames.ServiceGame.Status + "={0}", sf.Status)) +
                SqlFunctions.GetQueryOrder(SqlItemsNames.ServiceGame.ID, true, sf), DC.Connection).ExecuteReader();

            while (reader.Read())
            {
                list.Add(FillComplexObject(reader));
            }

            // The reader is closed before the shared connection is closed.
            reader.Close();
            DC.Connection.Close();

            return list;
        }


        /// <summary>
        /// Returns null when no row has this ID. Unlike GetList, it does not check Deleted, so a
        /// soft-deleted service is still found.
        /// </summary>
        public static ServiceGame Get(int id)
        {
            ServiceGame item = null;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(
                string.Format("Select * from {0} Where {1}={2}", SqlTablesNames.ServiceGame, SqlItemsNames.ServiceGame.ID, id), DC.Connection).ExecuteReader();

            if (reader.Read())
            {
                item = FillComplexObject(reader);
            }

            reader.Close();
            DC.Connection.Close();
            return item;
        }


        /// <summary>
        /// Picks the row with the highest ID, whether deleted or disabled; returns null on an empty
        /// table.
        /// </summary>
        public static ServiceGame GetLast()
        {
            ServiceGame item = null;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("Select Top 1 * from " + SqlTablesNames.ServiceGame + " Order By " + SqlItemsNames.ServiceGame.ID + " Desc", DC.Connection).ExecuteReader();

            if (reader.Read())
            {
                item = FillComplexObject(reader);
            }

            reader.Close();
            DC.Connection.Close();
            return item;
        }


        /// <summary>
        /// IIF flips the stored value inside one UPDATE, so nothing is read first. An ID with no
        /// row changes nothing.
        /// </summary>
        public static void ChangeStatus (int id)
        {
            Utils.OpenConnection();
            DC.ExecuteNonQuery(string.Format("Update " + SqlTablesNames.ServiceGame + " Set " + SqlItemsNames.ServiceGame.Status + "=IIF(" + SqlItemsNames.ServiceGame.Status + "=False,True,False) Where " + SqlItemsNames.ServiceGame.ID + "={0}", id));

            DC.Connection.Close();
        }


        public static int Insert (ServiceGame item)
        {
            return DC.Insert(FillQueryFields(item, false), SqlTablesNames.ServiceGame);
        }


        public static void InsertPartial (ServiceGame item)
        {
            DC.InsertPartial(FillQueryFields(item, false), SqlTablesNames.ServiceGame);
        }


        public static int Update (ServiceGame item)
        {
            return DC.Update(FillQueryFields(item, true), SqlTablesNames.ServiceGame);
        }


        public static void UpdatePartial (ServiceGame item)
        {
            DC.UpdatePartial(FillQueryFields(item, true), SqlTablesNames.ServiceGame);
        }


        public static void Delete(int id)
        {
            Delete(id, false);
        }

        /// <summary>
        /// With check false, the CanDelete test is skipped and the row is always marked deleted.
        /// Any state other than OK leaves the row untouched and is returned to the caller.
        /// </summary>
        public static ServiceDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            ServiceDeleteState state = ServiceDeleteState.OK;

            if(check)
            {
                state = CanDelete(id); 
            }
            
            if(state == ServiceDeleteState.OK)
            {
                // Besides setting Deleted, this also clears the PC column of the row.
                DC.ExecuteNonQuery(string.Format("UPDATE {0} SET " + SqlItemsNames.ServiceGame.Deleted + "=True,PC=NULL WHERE {1}={2}", SqlTablesNames.ServiceGame, SqlItemsNames.ServiceGame.ID, id));
            }

            DC.Connection.Close();
            return state;
        }


        /// <summary>
        /// The name is trimmed before comparison, so a null name throws NullReferenceException.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DC.IsDuplicatedRow(SqlTablesNames.ServiceGame, SqlItemsNames.ServiceGame.Name, name.Trim(), SqlItemsNames.ServiceGame.ID, id);
        }


        /// <summary>
        /// Each cast needs the matching column type, and a DBNull in a cast column throws
        /// InvalidCastException. Desc can be DBNull, because DBNull.ToString gives an empty string.
        /// UserInfo carries only the user ID, with an empty name.
        /// </summary>
        private static ServiceGame FillComplexObject (OleDbDataReader reader)
        {
            return new ServiceGame((int)reader[SqlItemsNames.ServiceGame.ID], reader[SqlItemsNames.ServiceGame.Name].ToString())
            {
                Price = (double)reader[SqlItemsNames.ServiceGame.Price],
                Desc = reader[SqlItemsNames.ServiceGame.Desc].ToString(),
                Status = (bool)reader[SqlItemsNames.ServiceGame.Status],
                Deleted = (bool)reader[SqlItemsNames.ServiceGame.Deleted],
                RegTime = (DateTime)reader[SqlItemsNames.ServiceGame.RegTime],
                EditTime = (DateTime)reader[SqlItemsNames.ServiceGame.EditTime],
                UserInfo = new User((int)reader[SqlItemsNames.ServiceGame.UserInfo], "")
            };
        }


        /// <summary>
        /// Status, Deleted and RegTime are not in this list, so Insert and Update never pass them.
        /// EditTime is always the current time and UserInfo is always the logged-in user, whatever
        /// the item holds. The name is trimmed, so a null Name throws.
        /// </summary>
        private static List<DBQueryField> FillQueryFields (ServiceGame item, bool update)
        {
            return new List<DBQueryField>
            {
                new DBQueryField(SqlItemsNames.ServiceGame.ID, item.ID, DBDataType.Integer),
                new DBQueryField(SqlItemsNames.ServiceGame.Name, item.Name.Trim(), DBDataType.String),                              
                new DBQueryField(SqlItemsNames.ServiceGame.Price, item.Price, DBDataType.Double),
                new DBQueryField(SqlItemsNames.ServiceGame.Desc, item.Desc, DBDataType.String),               
                new DBQueryField(SqlItemsNames.ServiceGame.EditTime, DateTime.Now, DBDataType.Now),
                new DBQueryField(SqlItemsNames.ServiceGame.UserInfo, User.CurrentUser.ID, DBDataType.Integer)
            };
        }


        public static ServiceDeleteState CanDelete(int id)
        {
            // The value returned by OpenIfClosed is stored in opened and handed back to
            // CloseIfOpened.
            bool opened = ConnectionHelper.OpenIfClosed();
            ServiceDeleteState state = (HasFactor(id) ? ServiceDeleteState.UsedInFactor : 0);

            ConnectionHelper.CloseIfOpened(opened);
            return state;
        }


        /// <summary>
        /// True when any row of the service-factor item table has this ID in its ServiceID column.
        /// </summary>
        public static bool HasFactor(int id)
        {
            return DC.IsExistRow(SqlTablesNames.FactorItemForService, SqlItemsNames.FactorItemForService.ServiceID, id);
        }

        #endregion


        /// <summary>
        /// Columns offered for sorting, each paired with its display text.
        /// </summary>
        public static ValdaLor.Code.SortItem[] SortItems = new SortItem[]
        {
            new SortItem(SqlItemsNames.ServiceGame.RegTime, InterfaceText.RegistrationTime, false),
            new SortItem(SqlItemsNames.ServiceGame.ID, InterfaceText.ID, false),
            new SortItem(SqlItemsNames.ServiceGame.Name, InterfaceText.Name, true),
            new SortItem(SqlItemsNames.ServiceGame.Price, InterfaceText.Price, true),
            new SortItem(SqlItemsNames.ServiceGame.Desc, InterfaceText.Desc, true)
        };




        #region Import Objects From Excel

        /// <summary>
        /// The string grid passed to ExcelData holds a header row and one sample row. The callback
        /// receives the valid and invalid sheet rows and the user's replace-duplicates choice.
        /// </summary>
        public static void ImportExcel()
        {
            new ExcelImportWizardForm(new ExcelData(new string[,]{

                { InterfaceText.Name, InterfaceText.Price, InterfaceText.Desc },
                { InterfaceText.MyComputer1, InterfaceText.Price500, ""}


                }, (rows, replaceDuplicate) => {

                    // Enabled and disabled services are loaded (GetList leaves deleted rows out),
                    // so a disabled service with the same name is matched, not inserted again.
                    List<ServiceGame> olds = GetList((bool?)null);

                    // Rows that failed the wizard's checks are skipped and get no AddResult.
                    foreach (ExcelRow row in rows.Where(t => t.IsValid))
                    {
                        try
                        {
                            // Trimmed here only for matching; Insert and Update trim the stored
                            // name through FillQueryFields.
                            string name = ((string)row.Values[0]).Trim();
                            int oldId = 0;
                            try
                            {
                                // Find returns null when no name matches exactly (case-sensitive),
                                // and reading ID on null throws. The empty catch then leaves oldId
                                // at 0, which means insert. Example: the sheet cell "  Console  "
                                // becomes "Console"; if a stored service of that name has ID 7,
                                // oldId is 7.
                                oldId = olds.Find(s => s.Name == name).ID;
                            }
                            catch { }
                            // Price must already be a boxed double, or the cast throws and the row
                            // is marked as failed.
                            ServiceGame item = new ServiceGame(0, row.Values[0].ToString())
                            {
                                Price = (double)row.Values[1],
                                Desc = row.Values[2].ToString()
                            };

                            if (oldId == 0)
                            {
                                Insert(item);
                                row.AddResult = AddDBResult.Insert;
                            }
                            else
                            {
                                // Example: with oldId 7, a true replaceDuplicate updates record 7
                                // with the sheet's price and description; false leaves it as it is
                                // and reports Ignored.
                                if (replaceDuplicate)
                                {
                                    item.ID = oldId;
                                    Update(item);
                                    row.AddResult = AddDBResult.Update;
                                }
                                else
                                {
                                    row.AddResult = AddDBResult.Ignored;
                                }
                            }

                        }
                        catch 
                        {
                            // Any exception for one row marks only that row as failed, and the
                            // loop goes on with the next row.
                            row.AddResult = AddDBResult.Fail;
                            row.Desc = InterfaceText.InvalidData;
                        }
                    }

                    // Closes the shared connection once, after every row has been handled.
                    DC.Connection.Close();

                    // The callback reports success even when some rows failed; results per row are
                    // in AddResult.
                    return true;

                })
                {
                    // Field order matches the Values indexes used above: 0 is Name, 1 is Price, 2
                    // is Desc.
                    Fields = { 
                        new ExcelField(InterfaceText.Name, false, "", null, ExcelDataType.String, ""),
                        new ExcelField(InterfaceText.Price, false, "", null, ExcelDataType.Double, ""),
                        new ExcelField(InterfaceText.Desc, true, "", null, ExcelDataType.String, "")
                    }
                }).ShowDialog();
        }

        #endregion
    }
}
