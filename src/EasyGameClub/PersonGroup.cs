/*
 * Holds one person group record and moves it to and from the tbl_PersonGroup table over the shared
 * connection on Utils. Reads build a SELECT string, run it on Utils.DBConnection and turn each row
 * into an object with GetFromDataReader. Writes turn an object into a DBQueryField list with
 * GetDBQueryFields and pass it to Utils with the table name. GetList, Get and Delete open Utils'
 * connection themselves and close it before returning, while DuplicateCount and CanDelete use the
 * NeedOpen and OpenClose pair. Delete can first ask CanDelete, which refuses group 1 and any group
 * still referenced from tbl_Person.
 */
namespace EasyGameClub
{
    using System;
    using System.Collections.Generic;

    using ValdaLor.Code;
    using ValdaLor.Classes;

    using System.Data.OleDb;
    using System.Data.SqlClient;
    using DBSql = ValdaLor.Code.Utils;
    using FilterUtils = ValdaLor.Code.Utils;

    /// <summary>
    /// گروه های شخص
    /// </summary>
    public class PersonGroup : IEntity
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Desc;
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }

        private bool _Status;
        public bool Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private DateTime _RegTime;
        public DateTime RegTime
        {
            get { return _RegTime; }
            set { _RegTime = value; }
        }

        private DateTime _EditTime;
        public DateTime EditTime
        {
            get { return _EditTime; }
            set { _EditTime = value; }
        }

        /// <summary>
        /// On read only the ID from the User column is filled in, with an empty name; on write the
        /// current user's ID is stored instead of this property.
        /// </summary>
        private User _UserInfo;
        public User UserInfo
        {
            get { return _UserInfo; }
            set { _UserInfo = value; }
        }

        public PersonGroup()
        {
        }

        public PersonGroup(int id,string name)
        {
            this.ID = id;
            this.Name = name;
        }

        public override string ToString()
        {
            return this.Name;
        }

        #region Function

        /// <summary>
        /// The trailing space keeps the clause GetList appends apart from the table name.
        /// </summary>
        private const string SelectQuery = "Select * From [tbl_PersonGroup] ";

        public static List<PersonGroup> GetList()
        {
            return GetList(new SearchFilter());
        }

        /// <summary>
        /// Appends the where clause that Utils.GetWhere builds from sf and reads every matching
        /// row; the parameterless overload passes an empty filter.
        /// </summary>
        public static List<PersonGroup> GetList(SearchFilter sf)
        {
            List<PersonGroup> itemList = new List<PersonGroup>();

            Utils.OpenConnection();

            OleDbDataReader dr = new OleDbCommand(SelectQuery + FilterUtils.GetWhere(Field.ID, true, sf), Utils.DBConnection).ExecuteReader();

            while (dr.Read())
            {
                itemList.Add(GetFromDataReader(dr));
            }
            dr.Close();
            Utils.DBConnection.Close();

            return itemList;
        }

        /// <summary>
        /// Returns null when no row has the given ID; the id is formatted straight into the command
        /// text as a number.
        /// </summary>
        public static PersonGroup Get(int id)
        {
            PersonGroup item = null;

            Utils.OpenConnection();

            OleDbDataReader dr = new OleDbCommand(
                string.Format(
                "{0} Where [{1}]={2}",
                SelectQuery,
                Field.ID,
                id
                )
                , Utils.DBConnection
                ).ExecuteReader();

            if (dr.Read())
            {
                item = GetFromDataReader(dr);
            }
            dr.Close();
            Utils.DBConnection.Close();

            return item;
        }

        /// <summary>
        /// Insert and Update return Utils' result while the Partial forms discard it; all four send
        /// the same four fields from GetDBQueryFields.
        /// </summary>
        public static int Insert(PersonGroup item)
        {
            return Utils.InsertID(GetDBQueryFields(item, false), EntityTableNames.PersonGroup);
        }

        public static void InsertPartial(PersonGroup item)
        {
            Utils.InsertPartial(GetDBQueryFields(item, false), EntityTableNames.PersonGroup);
        }

        public static int Update(PersonGroup item)
        {
            return Utils.Update(GetDBQueryFields(item, true), EntityTableNames.PersonGroup);
        }

        public static void UpdatePartial(PersonGroup item)
        {
            Utils.UpdatePartial(GetDBQueryFields(item, true), EntityTableNames.PersonGroup);
        }

        public static void Delete(int id)
        {
            // This overload skips CanDelete and discards the returned state.
            Delete(id, false);
        }

        /// <param name="check">آیا شرط مجاز نبودن حذف موارد پیش فرض بررسی شود؟</param>
        public static PersonGroupDeleteState Delete(int id, bool check)
        {
            // The connection is opened before CanDelete and closed only after the delete, so both
            // steps run on it; with check false the state stays OK and the row is always deleted.
            Utils.OpenConnection();
            PersonGroupDeleteState state = PersonGroupDeleteState.OK;

            if (check)
            {
                state = CanDelete(id);
            }

            // Any reason from CanDelete, alone or combined with another, skips the delete and is
            // returned to the caller.
            if (state == PersonGroupDeleteState.OK)
            {
                Utils.Delete(string.Format("[{0}].[{1}]={2}", EntityTableNames.PersonGroup, Field.ID, id));
            }

            Utils.DBConnection.Close();

            return state;
        }

        public static int DuplicateCount(string name)
        {
            // The value from NeedOpen goes back to OpenClose after the count, also when the query
            // failed.
            var opened = DBSql.NeedOpen();

            int duplicateCount = 0;
            try
            {
                // Quotes in name are doubled so it stays inside the literal, and null counts as
                // empty; any error, including a scalar that is not an int, is swallowed and leaves
                // the count at 0. Unlike CheckDuplicate, the name is not trimmed and no ID is
                // excluded.
                duplicateCount = (int)Utils.ExecuteScalar("Select Count(*) From [tbl_PersonGroup] Where [Name] = '" + (name ?? "").Replace("'", "''") + "'");
            }
            catch
            { }

            DBSql.OpenClose(opened);
            return duplicateCount;
        }

        public static bool CheckDuplicate(int id, string name)
        {
            // Name is trimmed just as GetDBQueryFields trims it before storing; a null name throws
            // here.
            return Utils.CheckDuplicate(EntityTableNames.PersonGroup, Field.Name, name.Trim(), Field.ID, id);
        }

        private static PersonGroup GetFromDataReader(OleDbDataReader dr)
        {
            // Each cast throws when its column is NULL or of another type; Desc is not read, so it
            // stays null on loaded items.
            PersonGroup item = new PersonGroup((int)dr[Field.ID], dr[Field.Name].ToString());
            item.Status = (bool)dr[Field.Status];
            item.RegTime = (DateTime)dr[Field.RegTime];
            item.EditTime = (DateTime)dr[Field.EditTime];
            item.UserInfo = new User((int)dr[Field.User], "");

            return item;
        }

        private static List<DBQueryField> GetDBQueryFields(PersonGroup item, bool update)
        {
            // EditTime and User come from the clock and the current user rather than from item;
            // Desc, Status and RegTime are not sent.
            return new List<DBQueryField>()
            {
                new DBQueryField(Field.ID          ,item.ID         ,DBDataType.Integer)
                ,new DBQueryField(Field.Name       ,item.Name.Trim(),DBDataType.String)
                ,new DBQueryField(Field.EditTime   ,DateTime.Now    ,DBDataType.Now)
                ,new DBQueryField(Field.User       ,User.CurrentUser.ID,DBDataType.Integer)
            };
        }

        public static PersonGroupDeleteState CanDelete(int id)
        {
            var opened = DBSql.NeedOpen();

            // Both checks always run and their results are OR-ed, so group 1 that still has
            // persons returns NOT_ALLOWED and HAS_PERSON together; only a result equal to OK lets
            // Delete go ahead.
            int state =
                (id == 1 ? (int)PersonGroupDeleteState.NOT_ALLOWED : (int)PersonGroupDeleteState.OK)
                |
                (HasPerson(id) ? (int)PersonGroupDeleteState.HAS_PERSON : (int)PersonGroupDeleteState.OK)
                ;

            DBSql.OpenClose(opened);
            return (PersonGroupDeleteState)state;
        }

        public static bool HasPerson(int id)
        {
            // True when any tbl_Person row has this id in PersonGroupID.
            return Utils.RecordExist("tbl_Person", "PersonGroupID", id);
        }
        #endregion

        #region Fields
        /// <summary>
        /// Sort choices for group lists, each a column, a display label and a flag.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]{
            new SortItem(Field.RegTime,"زمان ثبت",false)
            ,new SortItem(Field.ID,"شماره",true)
            ,new SortItem(Field.Name,"نام گروه",true)
        };
        #endregion
    }
}
