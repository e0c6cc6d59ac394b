using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    public class Unit : IEntity
    {
        /// <summary>
        /// Initializes a new unit.
        /// </summary>
        public Unit() { }

        /// <summary>
        /// Initializes a new unit.
        /// </summary>
        /// <param name="id">The unit identifier.</param>
        /// <param name="name">The unit name.</param>
        public Unit(int id, string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// Gets or sets the unit identifier.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the unit name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the unit status.
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// Gets or sets the unit register time.
        /// </summary>
        public DateTime RegTime { get; set; }

        /// <summary>
        /// Gets or sets the unit last edit time.
        /// </summary>
        public DateTime EditTime { get; set; }

        /// <summary>
        /// Gets or sets the logged in user that edited this unit.
        /// </summary>
        public User UserInfo { get; set; }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Matching ignores case and checks whether the text appears in either the ID digits or the
        /// name. A null Name or null text throws.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();
            return this.ID.ToString().ToLower().Contains(text) || this.Name.ToLower().Contains(text);
        }

        public static List<Unit> GetList()
        {
            return GetList("Name", true);
        }

        public static List<Unit> GetList(string sort, bool asc)
        {
            // Sort is joined straight into the ORDER BY text, so only word characters, brackets
            // and dots are let through. Anything else, or an empty value, falls back to sorting by
            // Name.
            if (string.IsNullOrEmpty(sort) || !Regex.IsMatch(sort, @"^[\w\[\]\.]+$"))
            {
                sort = "Name";
            }
            List<Unit> list = new List<Unit>();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM Units ORDER BY " + sort + (asc ? "" : " DESC"), Utils.OleDbConn).ExecuteReader();
            while (reader.Read())
            {
                list.Add(FillData(reader));
            }
            reader.Close();
            Utils.OleDbConn.Close();
            return list;
        }

        public static Unit Get(int id)
        {
            Unit unit = null;
            Utils.OpenConnection();
            // The reader and the connection are closed only on the normal path. An exception
            // leaves both open.
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM Units WHERE ID=" + id.ToString(), Utils.OleDbConn).ExecuteReader();
            if (reader.Read())
            {
                unit = FillData(reader);
            }
            reader.Close();
            Utils.OleDbConn.Close();
            return unit;
        }

        public static int Insert(Unit item)
        {
            return Utils.ExecuteNonQuery(GetFields(item, false), "Units");
        }

        public static void InsertPartial(Unit item)
        {
            Utils.ExecutePartialQuery(GetFields(item, false), "Units");
        }

        public static int Update(Unit item)
        {
            return Utils.ExecuteNonQuery(GetFields(item, true), "Units");
        }

        public static void UpdatePartial(Unit item)
        {
            Utils.ExecutePartialQuery(GetFields(item, true), "Units");
        }

        /// <summary>
        /// Deletes a unit.
        /// </summary>
        /// <param name="id">The unit identifier.</param>
        /// <returns>Delete state.</returns>
        public static UnitDeleteState Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        /// Deletes a unit.
        /// </summary>
        /// <param name="id">The unit identifier.</param>
        /// <param name="check">If set to true check whether the unit could be deleted.</param>
        /// <returns>Delete state.</returns>
        public static UnitDeleteState Delete(int id, bool check)
        {
            // The connection is opened before CanDelete so that the check and the DELETE share one
            // connection. It is closed once at the end, whatever state was returned.
            Utils.OpenConnection();
            UnitDeleteState state = UnitDeleteState.OK;
            // Passing check as false skips both the ID 1 rule and the product check.
            if (check)
            {
                state = CanDelete(id);
            }
            if (state == UnitDeleteState.OK)
            {
                Utils.Execute("DELETE FROM Units WHERE ID=" + id.ToString());
            }
            Utils.OleDbConn.Close();
            return state;
        }

        /// <summary>
        /// Checks if there are another unit with this name.
        /// </summary>
        /// <param name="id">The unit identifier.</param>
        /// <param name="name">The unit name.</param>
        /// <returns>True if there are a unit with the same name and False otherwise.</returns>
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed the same way GetFields stores it, so stored names and checked
            // names compare alike. The id is passed so the unit's own row is not counted as a
            // duplicate.
            return Utils.CheckDuplicate("units", "name", name.Trim(), "id", id);
        }

        #region "Private Functions"

        /// <summary>
        /// Fills a unit data.
        /// </summary>
        /// <param name="reader">The reader object.</param>
        /// <returns>Unit data.</returns>
        private static Unit FillData(OleDbDataReader reader)
        {
            // Only the user ID is known from the row, so the name is left empty. Columns that are
            // NULL in the database make these casts throw.
            return new Unit((int)reader["ID"], reader["Name"].ToString())
            {
                Status = (bool)reader["Status"],
                RegTime = (DateTime)reader["RegTime"],
                EditTime = (DateTime)reader["EditTime"],
                UserInfo = new User((int)reader["EditUserID"], "")
            };
        }

        /// <summary>
        /// Gets a list of database fields.
        /// </summary>
        /// <param name="item">The item to be saved.</param>
        /// <param name="forUpdate">If set to true the fields are for update and otherwise for insert.</param>
        /// <returns>List of fields.</returns>
        private static List<DBQueryField> GetFields(Unit item, bool forUpdate)
        {
            // The same field set serves insert and update, and forUpdate is not read here.
            // EditTime is always the current time and EditUserID is always the logged-in user, so
            // User.CurrentUser must be set before saving. A null Name throws on Trim.
            return new List<DBQueryField>()
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Name", item.Name.Trim(), DBDataType.String),
                new DBQueryField("EditTime", DateTime.Now, DBDataType.DateTime),
                new DBQueryField("EditUserID", User.CurrentUser.ID, DBDataType.Integer)
            };
        }

        #endregion

        #region "Properties Validation"

        /// <summary>
        /// Checks whether a unit is used by any product.
        /// </summary>
        /// <param name="id">Unit identifier.</param>
        /// <returns>True if there are a product in this unit.</returns>
        public static bool HasProduct(int id)
        {
            // The AutoCloseConnection setting is saved here and put back after the scalar call.
            // This keeps a connection opened by a caller such as Delete in the state that caller
            // expects.
            bool autoClose = Utils.AutoCloseConnection;
            // COUNT(*) comes back boxed, and the direct cast to int assumes the provider returns
            // an Int32.
            int count = (int)Utils.ExecuteScalarValue("SELECT COUNT(*) FROM Products Where UnitID = " + id.ToString());
            Utils.AutoCloseConnection = autoClose;
            return count > 0;
        }

        /// <summary>
        /// Checks a unit whether could be deleted or not.
        /// </summary>
        /// <param name="id">Unit identifier.</param>
        /// <returns>Delete state.</returns>
        public static UnitDeleteState CanDelete(int id)
        {
            // The AutoCloseConnection value is saved and restored around HasProduct for the same
            // reason as in HasProduct.
            bool autoClose = Utils.AutoCloseConnection;
            // Combines two flags with bitwise OR, so the result can carry both reasons at once.
            // Unit ID 1 is always refused, and a unit used by any product is refused. It is OK
            // only when both parts are OK.
            int deleteState = (id == 1 ? (int)UnitDeleteState.Unknown : (int)UnitDeleteState.OK) |
                (HasProduct(id) ? (int)UnitDeleteState.HasProduct : (int)UnitDeleteState.OK);
            Utils.AutoCloseConnection = autoClose;
            return (UnitDeleteState)deleteState;
        }

        #endregion
    }
}
