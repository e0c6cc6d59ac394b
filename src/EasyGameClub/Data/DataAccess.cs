/*
 * Runs the program's database work through a shared OLE DB connection to an .accdb file: duplicate
 * checks, inserts and updates built from DBQueryField lists, invoice numbering, version and
 * registration checks, and switching to a server database. Some methods open and close Connection
 * themselves (Update, UpdateAll, InsertWithNewID, IsDuplicateValue, GetDbVersion, CheckVersion,
 * CheckSoftwareVersion). Others (Insert, UpdateOpen, ExecuteNonQuery, ExecuteScalar,
 * GetNewFactorNumber, UpgradeDbVersion, CheckRegistration) expect the caller to have opened it
 * already. LocalConnection keeps pointing at the local database and serves the Server and
 * LocalServer tables. ConnectToServer may replace Connection, so queries run before it use the
 * local path.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Code.SMS;

namespace EasyGameClub.Data
{
    internal partial class DataAccess
    {
        /// <summary>
        /// Set from the State column of the local Server table by LoadServerSettings. When it is
        /// true, ConnectToServer points Connection at the server database.
        /// </summary>
        public static bool ServerMode;
        /// <summary>
        /// Chooses the minimum database version in CheckSoftwareVersion. A name not listed there
        /// makes that check pass.
        /// </summary>
        public static string SoftwareName;

        /// <summary>
        /// Static initializers run in textual order, so this string is built from Spec before the
        /// two connections below use it. Spec.DBName and Spec.DBPass must be set by then.
        /// </summary>
        private static string ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Spec.DBName + ";Jet OLEDB:Database Password=" + Spec.DBPass;
        /// <summary>
        /// Shared by nearly every method here. ConnectToServer may replace it with a new object, so
        /// a reference taken before that call goes stale.
        /// </summary>
        public static OleDbConnection Connection = new OleDbConnection(ConnectionString);
        /// <summary>
        /// Is not replaced by ConnectToServer, so the local Server and LocalServer tables stay
        /// reachable in server mode.
        /// </summary>
        public static OleDbConnection LocalConnection = new OleDbConnection(ConnectionString);
        /// <summary>
        /// ConnectToServer joins this directly to Spec.DBNameServer, so it needs its own trailing
        /// path separator.
        /// </summary>
        public static string ServerPath = "";


        /// <summary>
        /// Returns the first field whose SubID matches, or DBField's default value when none does.
        /// </summary>
        public static DBField FindBySubID(int subID, DBField[] fields)
        {
            return Array.Find(fields, field => field.SubID == subID);
        }

        /// <summary>
        /// Finds the first match by linear search. A result of -1 means no field has that SubID.
        /// </summary>
        public static int IndexOfSubID(int subID, DBField[] fields)
        {
            for (var i = 0; i < fields.Length; i++)
                if (fields[i].SubID == subID)
                    return i;
            return -1;
        }


        /// <summary>
        /// These overloads pass null for the unused filters, and false unless given, so the full
        /// method opens and closes Connection itself. A negative id turns off the self-exclusion
        /// clause.
        /// </summary>
        public static bool Exists(string table, string column, string value, string idColumn, int id)
        {
            return Exists(table, column, value, null, null, idColumn, id, false);
        }

        /// <summary>
        /// Pass true when Connection is already open and must stay open after the check.
        /// </summary>
        public static bool Exists(string table, string column, string value, string idColumn, int id, bool callerOwnsConnection)
        {
            return Exists(table, column, value, null, null, idColumn, id, callerOwnsConnection);
        }

        public static bool Exists(string table, string column, string value, string column2, string value2, string idColumn, int id)
        {
            return Exists(table, column, value, column2, value2, null, null, idColumn, id, false);
        }

        public static bool Exists(string table, string column, string value, string column2, string value2, string idColumn, int id, bool callerOwnsConnection)
        {
            return Exists(table, column, value, column2, value2, null, null, idColumn, id, callerOwnsConnection);
        }

        public static bool Exists(string table, string column, string value, string column2, string value2, string column3, string value3, string idColumn,
            int id)
        {
            return Exists(table, column, value, column2, value2, column3, value3, idColumn, id, false);
        }

        /// <summary>
        /// Returns true when at least one row in table has column equal to value. Up to two more equality
        /// filters apply when both their column and value are non-null, and rows whose idColumn
        /// equals id are excluded when id is 0 or more, so an edited record is not counted against
        /// itself. When callerOwnsConnection is true the caller owns the connection and it is neither opened nor
        /// closed here.
        /// </summary>
        public static bool Exists(string table, string column, string value, string column2, string value2, string column3, string value3, string idColumn, int id, bool callerOwnsConnection)
        {
            var exists = false;
            // Example: table Member, column Name, value "A", idColumn ID and id 5 give "Select *
            // from Member Where Name= ?  And ID <> 5" with a single parameter "A".
            var sql = "Select * from " + table + " Where " + column + "= ? ";

            if (column2 != null && value2 != null) sql = sql + " And " + column2 + " = ? ";
            if (column3 != null && value3 != null) sql = sql + " And " + column3 + " = ? ";
            // id is an int joined straight into sql, so this clause needs no parameter. OLE DB
            // placeholders are positional, so the parameters below must be added in the same order
            // as the question marks above.
            if (id >= 0) sql = sql + " And " + idColumn + " <> " + id;

            if (!callerOwnsConnection) Utils.OpenConnection();
            var oleDbCommand = new OleDbCommand(sql, Connection);
            oleDbCommand.Parameters.AddWithValue("@" + column, value);
            if (column2 != null && value2 != null) oleDbCommand.Parameters.AddWithValue("@" + column2, value2);
            if (column3 != null && value3 != null) oleDbCommand.Parameters.AddWithValue("@" + column3, value3);
            var oleDbDataReader = oleDbCommand.ExecuteReader();
            // HasRows is true for one matching row or many, so how many rows match does not
            // matter.
            if (oleDbDataReader.HasRows) exists = true;
            oleDbDataReader.Close();
            // Only closes a connection this call opened, so a caller holding Connection open keeps
            // it open.
            if (!callerOwnsConnection) Connection.Close();
            return exists;
        }

        /// <summary>
        /// Builds and runs the same query as Exists for the same arguments. These overloads pass
        /// null for absent filters and false unless callerOwnsConnection is given.
        /// </summary>
        public static bool IsDuplicate(string table, string column, string value, string column2, string value2, string idColumn, int id)
        {
            return IsDuplicate(table, column, value, column2, value2, null, null, idColumn, id, false);
        }

        public static bool IsDuplicate(string table, string column, string value, string column2, string value2, string idColumn, int id, bool callerOwnsConnection)
        {
            return IsDuplicate(table, column, value, column2, value2, null, null, idColumn, id, callerOwnsConnection);
        }

        public static bool IsDuplicate(string table, string column, string value, string column2, string value2, string column3, string value3, string idColumn,
            int id)
        {
            return IsDuplicate(table, column, value, column2, value2, column3, value3, idColumn, id, false);
        }

        /// <summary>
        /// Returns true when another row already holds the same value combination. The column2 and
        /// column3 filters apply only when both name and value are non-null, and id of 0 or more
        /// excludes the record being edited.
        /// </summary>
        public static bool IsDuplicate(string table, string column, string value, string column2, string value2, string column3, string value3, string idColumn,
            int id, bool callerOwnsConnection)
        {
            var duplicate = false;
            var sql = "Select * from " + table + " Where " + column + "= ? ";

            if (column2 != null && value2 != null) sql = sql + " And " + column2 + " = ? ";
            if (column3 != null && value3 != null) sql = sql + " And " + column3 + " = ? ";
            // The <> clause comes after every placeholder and needs no parameter, so placeholders
            // and parameters still line up by position.
            if (id >= 0) sql = sql + " And " + idColumn + " <> " + id;

            if (!callerOwnsConnection) Utils.OpenConnection();
            var oleDbCommand = new OleDbCommand(sql, Connection);
            oleDbCommand.Parameters.AddWithValue("@" + column, value);
            if (column2 != null && value2 != null) oleDbCommand.Parameters.AddWithValue("@" + column2, value2);
            if (column3 != null && value3 != null) oleDbCommand.Parameters.AddWithValue("@" + column3, value3);
            var oleDbDataReader = oleDbCommand.ExecuteReader();
            if (oleDbDataReader.HasRows) duplicate = true;
            oleDbDataReader.Close();
            if (!callerOwnsConnection) Connection.Close();
            return duplicate;
        }

        private static void AddParameter(OleDbCommand command, DBQueryField field)
        {
            // Insert and UpdateOpen write no placeholder for Ignore fields, so these add no
            // parameter either.
            if (field.DataType == DBDataType.Ignore) return;
            // Null and DBNull both become DBNull whatever the data type, filling the @name
            // placeholder that Insert and UpdateOpen write for empty values.
            if (field.Value == DBNull.Value || field.Value == null)
            {
                command.Parameters.AddWithValue("@" + field.Name, DBNull.Value);
                return;
            }

            // Each cast needs Value to hold exactly that type; a boxed int under Double, for
            // example, throws InvalidCastException. A type with no case here, such as DateTime,
            // adds no parameter, which fits Insert and UpdateOpen writing non-null DateTime values
            // as literal text.
            switch (field.DataType)
            {
                case DBDataType.String:
                case DBDataType.StringTrim:
                    command.Parameters.AddWithValue("@" + field.Name, (string)field.Value);
                    break;
                case DBDataType.Integer:
                    command.Parameters.AddWithValue("@" + field.Name, (int)field.Value);
                    break;
                case DBDataType.Double:
                    command.Parameters.AddWithValue("@" + field.Name, (double)field.Value);
                    break;
                case DBDataType.Date:
                case DBDataType.Now:
                    command.Parameters.AddWithValue("@" + field.Name, (DateTime)field.Value);
                    break;
                case DBDataType.Boolean:
                    command.Parameters.AddWithValue("@" + field.Name, (bool)field.Value);
                    break;
            }
        }

        /// <summary>
        /// Gives fields[0] the value of the column's maximum plus one and then inserts the row. If the
        /// table is empty, Max returns DBNull, the cast throws, and the ID stays 1. The connection
        /// is opened here and closed after the insert.
        /// </summary>
        public static int InsertWithNewID(List<DBQueryField> fields, string table)
        {
            // The connection is opened before the Max query because Insert below runs on it
            // without opening it.
            Utils.OpenConnection();
            var oleDbCommand = new OleDbCommand("Select Max(" + fields[0].Name + ") from " + table, Connection);
            var newID = 1;
            try
            {
                // Example: a current maximum of 41 gives a new ID of 42.
                newID = (int)oleDbCommand.ExecuteScalar() + 1;
            }
            catch
            {
            }

            fields[0].Value = newID;
            // Insert uses the connection opened above, and this method closes it after the insert.
            Insert(fields, table);
            Connection.Close();
            return newID;
        }

        /// <summary>
        /// Builds the column and value lists in field order, then binds parameters through
        /// AddParameter in the same order so positions match. Connection must already be open;
        /// nothing here opens or closes it.
        /// </summary>
        public static void Insert(List<DBQueryField> fields, string table)
        {
            var columns = "";
            var values = "";
            foreach (var field in fields)
            {
                if (field.DataType == DBDataType.Ignore) continue;
                
                if (field.Value != DBNull.Value && field.DataType == DBDataType.DateTime)
                {
                    columns = columns + ", " + field.Name;
                    // The date goes into the SQL as quoted year-month-day text, so AddParameter
                    // adds no parameter for it.
                    values = values + ",'" + ((DateTime)field.Value).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                else if (field.Value != DBNull.Value && field.DataType == DBDataType.Now)
                {
                    columns = columns + ", " + field.Name;
                    // The bare @ placeholder is filled, at this position, by the DateTime value
                    // that AddParameter adds for a Now field.
                    values = values + ",@";
                }
                else
                {
                    columns = columns + ", " + field.Name;
                    // Also covers DateTime and Now fields whose value is DBNull, giving them a
                    // placeholder that AddParameter fills with DBNull.
                    values = values + ", @" + field.Name;
                }
            }

            // Substring(2) strips the leading ", " from both lists, so at least one non-Ignore
            // field is required. Example: fields ID and Name give "INSERT INTO T (ID, Name) VALUES
            // (@ID, @Name)".
            var oleDbCommand = new OleDbCommand("INSERT INTO " + table + " (" + columns.Substring(2) + ") VALUES (" + values.Substring(2) + ")", Connection);
            foreach (var field in fields) AddParameter(oleDbCommand, field);
            oleDbCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Wraps UpdateOpen in its own open and close and returns its affected-row count.
        /// </summary>
        public static int Update(List<DBQueryField> fields, string table)
        {
            Utils.OpenConnection();
            var result = UpdateOpen(fields, table);
            Connection.Close();
            return result;
        }

        /// <summary>
        /// fields[0] is the key column used in the WHERE clause, and the fields after it are the ones
        /// updated. The caller must have Connection open.
        /// </summary>
        public static int UpdateOpen(List<DBQueryField> fields, string table)
        {
            var assignments = "";
            for (var i = 1; i < fields.Count; i++)
                if (fields[i].DataType != DBDataType.Ignore)
                {
                    if (fields[i].Value != DBNull.Value && fields[i].DataType == DBDataType.DateTime)
                    {
                        var dateText = ((DateTime)fields[i].Value).ToString("yyyy-MM-dd HH:mm:ss");
                        assignments = assignments + ", " + fields[i].Name + "='" + dateText + "'";
                    }
                    else if (fields[i].Value != DBNull.Value && fields[i].DataType == DBDataType.Now)
                    {
                        assignments = assignments + ", " + fields[i].Name + "= @";
                    }
                    else
                    {
                        assignments = assignments + ", " + fields[i].Name + "= @" + fields[i].Name;
                    }
                }

            // Example: fields ID, Name and Qty give "UPDATE T SET Name= @Name, Qty= @Qty WHERE ID=
            // @ID".
            var oleDbCommand = new OleDbCommand("UPDATE " + table + " SET " + assignments.Substring(2) + " WHERE " + fields[0].Name + "= @" + fields[0].Name, Connection);
            // The key field is bound last because its placeholder comes last in the SQL.
            for (var j = 1; j < fields.Count; j++) AddParameter(oleDbCommand, fields[j]);
            AddParameter(oleDbCommand, fields[0]);
            // Returns the number of rows changed, which is 0 when no row has that key.
            return oleDbCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The SQL has no WHERE clause, so the listed columns are set on every row of table. The
        /// method opens and closes Connection itself.
        /// </summary>
        public static int UpdateAll(string table, List<DBQueryField> fields)
        {
            var assignments = "";
            foreach (var field in fields)
                assignments = assignments + ", " + field.Name + "= @" + field.Name;
            var sql = "UPDATE " + table + " SET " + assignments.Substring(2);
            Utils.OpenConnection();
            var oleDbCommand = new OleDbCommand(sql, Connection);
            foreach (var field in fields)
                AddParameter(oleDbCommand, field);
            var result = oleDbCommand.ExecuteNonQuery();
            Connection.Close();
            return result;
        }

        /// <summary>
        /// This and the two methods below run on the connection in whatever state it is in. Callers
        /// must open it first and close it afterwards.
        /// </summary>
        public static int ExecuteNonQuery(string sql)
        {
            return new OleDbCommand(sql, Connection).ExecuteNonQuery();
        }

        public static int ExecuteNonQueryLocal(string sql)
        {
            return new OleDbCommand(sql, LocalConnection).ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there are no rows.
        /// </summary>
        public static object ExecuteScalar(string sql)
        {
            return new OleDbCommand(sql, Connection).ExecuteScalar();
        }

        /// <summary>
        /// Builds the next invoice number for the pattern whose ID equals factorPattern. condition is a
        /// filter clause placed straight into the WHERE text, dateColumn is the date column of the
        /// reset range, and numberColumn is the column that holds the number text.
        /// </summary>
        public static string GetNewFactorNumber(string condition, string table, string dateColumn, string numberColumn, FactorPatterns factorPattern)
        {
            DateTime? dateFrom = null;
            DateTime? dateTo = null;
            var patternIndex = 0;
            // If no pattern has a matching ID, patternIndex stays 0 and the first pattern in the list
            // is used.
            for (var i = 0; i < Spec.FactorPatternsList.Length; i++)
                if (Spec.FactorPatternsList[i].ID == (int)factorPattern)
                {
                    patternIndex = i;
                    break;
                }

            var counter = 1;
            var resetID = Pattern.GetResetID(Spec.FactorPatternsList[patternIndex].ResetCode);
            // Reset IDs below 4 and those of 4 or more share a date-range kind in pairs (1 and 4,
            // 2 and 5, 3 and 6). wholeYear tells SetDates which variant of the pair to use.
            var wholeYear = resetID < 4;
            var period = 0;
            // A reset ID outside 0 to 7 leaves period at 0.
            switch (resetID)
            {
                case 0:
                    period = 1;
                    break;
                case 1:
                case 4:
                    period = 2;
                    break;
                case 2:
                case 5:
                    period = 3;
                    break;
                case 3:
                case 6:
                    period = 4;
                    break;
                case 7:
                    period = 7;
                    break;
            }

            // SetDates fills dateFrom and dateTo from period. The range checks below treat a null
            // bound as open on that side.
            Utils.SetDates(period, ref dateFrom, ref dateTo, wholeYear);
            var pattern = Spec.FactorPatternsList[patternIndex];
            pattern.TempNumber = pattern.MaxNumber;
            // A negative MaxNumber means there is no stored counter, so the number of rows
            // matching condition within the date range is used instead, and a failed count starts
            // from 0. Example: 5 rows make the first candidate 6, unless Start is higher.
            if (pattern.MaxNumber < 0)
            {
                var dateCmd = Utils.GetDateCmd("Select Count(*) from " + table + " Where " + condition, dateColumn, dateFrom, dateTo);
                try
                {
                    counter = (int)dateCmd.ExecuteScalar();
                }
                catch
                {
                    counter = 0;
                }
            }
            else
            {
                var counterInRange = true;
                // A stored counter only carries on when its date lies inside the current reset
                // range. Otherwise counter keeps its initial 1, so numbering starts again near the
                // bottom.
                if (dateFrom != null && Spec.FactorPatternsList[patternIndex].MaxDate < dateFrom.Value)
                    counterInRange = false;
                else if (dateTo != null && Spec.FactorPatternsList[patternIndex].MaxDate > dateTo.Value) counterInRange = false;
                // Example: MaxNumber 41 with MaxDate inside the range gives counter 42, and the
                // loop below tries 43 first.
                if (counterInRange) counter = Spec.FactorPatternsList[patternIndex].MaxNumber + 1;
            }

            // Moves the counter up to one below Start, so the first number tried is at least
            // Start. For example, with Start 100 and 5 rows counted, counter becomes 99 and 100 is
            // tried first.
            if (counter < Spec.FactorPatternsList[patternIndex].Start - 1)
                counter = Spec.FactorPatternsList[patternIndex].Start - 1;
            pattern.TempNumber = counter;
            var previous = "";
            string candidate;
            int count;
            // Each pass moves to the next counter and checks whether numberColumn already holds
            // that text under condition. The loop ends at the first unused candidate and needs
            // Connection to be open already.
            do
            {
                counter++;
                candidate = Pattern.GetFactorNumber(DateTime.Today, counter, Spec.FactorPatternsList[patternIndex].PatternCode);
                // If the pattern's text does not change with the counter, two passes give the same
                // candidate. The loop then stops instead of running forever and returns that
                // candidate even if it is in use.
                if (previous == candidate) break;
                previous = candidate;
                // condition goes before " And ", so it must be a complete filter expression on its
                // own.
                var oleDbCommand = new OleDbCommand("Select Count(*) From " + table + " Where " + condition + " And " + numberColumn + " = ?", Connection);
                oleDbCommand.Parameters.AddWithValue("@" + numberColumn, candidate);
                count = 0;
                try
                {
                    // A failed count leaves count at 0, which ends the loop with the current
                    // candidate.
                    count = (int)oleDbCommand.ExecuteScalar();
                }
                catch
                {
                }
            } while (count != 0);

            // TempNumber still holds the counter value from before the loop's increments.
            return candidate;
        }

        /// <summary>
        /// An empty condition leaves only the id filter, so this returns true when table has any
        /// row whose idColumn differs from id.
        /// </summary>
        public static bool IsDuplicateValue(string table, string idColumn, int id)
        {
            return IsDuplicateValue(table, idColumn, id, "");
        }

        /// <summary>
        /// condition is appended right after the id value with no separator, so it must start with
        /// a space and a connector. Example: id 3 and " And Code='X'" give "... Where ID &lt;&gt; 3
        /// And Code='X'". Opens and closes Connection itself.
        /// </summary>
        public static bool IsDuplicateValue(string table, string idColumn, int id, string condition)
        {
            Utils.OpenConnection();
            var sql = "Select Count(*) From " + table + " Where " + idColumn + " <> " + id;
            var count = (int)ExecuteScalar(sql + condition);
            Connection.Close();
            return count > 0;
        }

        public static bool IsOlderVersion(string current, string target)
        {
            var targetVersion = new Version(target);
            return new Version(current).CompareTo(targetVersion) < 0;
        }

        /// <summary>
        /// Connection must be open. Writes the assembly version into Info and returns true when the
        /// program is newer; an equal or older program, or any failure, returns false.
        /// </summary>
        public static bool UpgradeDbVersion()
        {
            try
            {
                var dbVersion = new Version((string)ExecuteScalar("Select Version from Info"));
                var programVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                if (programVersion > dbVersion)
                {
                    ExecuteNonQuery("UPDATE Info SET Version='" + programVersion + "'");
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }


        /// <summary>
        /// Returns false only after a version mismatch, which also shows a message. Equal versions,
        /// and any exception, return true.
        /// </summary>
        public static bool CheckVersion()
        {
            try
            {
                Utils.OpenConnection();
                var dbVersion = new Version((string)ExecuteScalar("Select Version from Info"));
                var programVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                if (programVersion > dbVersion)
                {
// باید حتما کد اسمبلی و ویرایش بانک با هم یکی باشند تا برنامه به درستی عمل کند
                    Connection.Close();
                    MessageBoxFa.Show("کد برنامه: " + programVersion + " و کد ویرایش بانک اطلاعاتی " + dbVersion, "تغییر نسخه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);

                    return false;
                }

                // The database is newer than the program. Answering Yes runs the update check and
                // then exits the application.
                if (programVersion < dbVersion)
                {
// باید حتما کد اسمبلی و ویرایش بانک با هم یکی باشند تا برنامه به درستی عمل کند
                    Connection.Close();
                    if (MessageBoxFa.Show("کد برنامه: " + programVersion + " و کد ویرایش بانک اطلاعاتی " + dbVersion, "تغییر نسخه", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                    {
                        Utils.CheckUpdatesNet();
                        Application.Exit();
                    }

                    return false;
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                // Calling Close on an already closed OleDbConnection does nothing, so this finally
                // is harmless after the early closes above.
                Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// Compares the database version with a minimum chosen by SoftwareName. An unknown name
        /// leaves minimum empty, new Version then throws, and the catch makes the method return
        /// true.
        /// </summary>
        public static bool CheckSoftwareVersion()
        {
            try
            {
                var minimum = "";
                switch (SoftwareName)
                {
                    case "Bluefield":
                        minimum = "2.3.0.0";
                        break;
                    case "glass-test":
                        minimum = "2.3.0.0";
                        break;
                    case "Halden":
                        minimum = "2.2.0.0";
                        break;
                    case "Roadmap":
                        minimum = "2.3.2.2";
                        break;
                    case "Sorrento":
                        minimum = "2.3.0.0";
                        break;
                    case "Westmark":
                        minimum = "2.4.0.0";
                        break;
                }

                Utils.OpenConnection();
                var dbVersion = new Version((string)ExecuteScalar("Select Version from Info"));
                var minimumVersion = new Version(minimum);
                if (minimumVersion > dbVersion)
                {
// باید حتما کد اسمبلی و ویرایش بانک با هم یکی باشند تا برنامه به درستی عمل کند
                    Connection.Close();
                    MessageBoxFa.Show("کد برنامه: " + minimumVersion + " و کد ویرایش بانک اطلاعاتی " + dbVersion, "تغییر نسخه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// Opens and closes Connection itself. Returns "0" when the query fails or Info has no row,
        /// since ToString on a null scalar throws into the catch.
        /// </summary>
        public static string GetDbVersion()
        {
            Utils.OpenConnection();
            var oleDbCommand = new OleDbCommand("Select Version from Info", Connection);
            var result = "0";
            try
            {
                result = oleDbCommand.ExecuteScalar().ToString();
            }
            catch
            {
            }

            Connection.Close();
            return result;
        }

        /// <summary>
        /// Checks for the Struct2 column by selecting it. Any failure of that probe, not only a
        /// missing column, leads to the ALTER. Connection must be open for both commands.
        /// </summary>
        public static void EnsureStruct2Column()
        {
            var columnMissing = true;
            var oleDbCommand = new OleDbCommand("SELECT Struct2 FROM Factor", Connection);
            try
            {
                oleDbCommand.ExecuteReader().Close();
                columnMissing = false;
            }
            catch
            {
                columnMissing = true;
            }

            if (columnMissing) ExecuteNonQuery("ALTER TABLE Factor ADD Struct2 INTEGER");
        }


        /// <summary>
        /// Document types not listed fall back to FinanceTypes.Pay.
        /// </summary>
        public static FinanceTypes ToFinanceType(DocTypes docType)
        {
            switch (docType)
            {
                case DocTypes.Received:
                    return FinanceTypes.Received;
                case DocTypes.Pay:
                    return FinanceTypes.Pay;
                case DocTypes.Fund:
                    return FinanceTypes.Fund;
                case DocTypes.Harvest:
                    return FinanceTypes.Harvest;
                case DocTypes.Income:
                    return FinanceTypes.Income;
                case DocTypes.Cost:
                    return FinanceTypes.Cost;
                case DocTypes.BuyCheck:
                    return FinanceTypes.BuyCheck;
                case DocTypes.SellCheck:
                    return FinanceTypes.SellCheck;
                case DocTypes.Transfer:
                    return FinanceTypes.Transfer;
                case DocTypes.Wage:
                    return FinanceTypes.Wage;
                case DocTypes.Dealing:
                    return FinanceTypes.Dealing;
                default:
                    return FinanceTypes.Pay;
            }
        }

        /// <summary>
        /// Document types not listed fall back to SMSSections.Pay.
        /// </summary>
        public static SMSSections ToSmsSection(DocTypes docType)
        {
            switch (docType)
            {
                case DocTypes.Received:
                    return SMSSections.Receive;
                case DocTypes.Pay:
                    return SMSSections.Pay;
                case DocTypes.Fund:
                    return SMSSections.Fund;
                case DocTypes.Harvest:
                    return SMSSections.Harvest;
                case DocTypes.Income:
                    return SMSSections.Income;
                case DocTypes.Creditor:
                    return SMSSections.AddCreditor;
                case DocTypes.Debtor:
                    return SMSSections.AddDebtor;
                case DocTypes.Enter:
                    return SMSSections.InvEntry;
                case DocTypes.Exit:
                    return SMSSections.InvExit;
                case DocTypes.InBack:
                    return SMSSections.InvInBack;
                case DocTypes.OutBack:
                    return SMSSections.InvOutBack;
                case DocTypes.BuyFactor:
                    return SMSSections.FactorBuy;
                case DocTypes.SellFactor:
                    return SMSSections.FactorSell;
                case DocTypes.BackFactor:
                    return SMSSections.FactorBack;
                case DocTypes.ReturnFactor:
                    return SMSSections.FactorReturn;
                case DocTypes.PreSellFactor:
                    return SMSSections.FactorPrv;
                default:
                    return SMSSections.Pay;
            }
        }

        /// <summary>
        /// Opens the connection only if it was closed and restores that state afterwards. The
        /// scalar is the first matching row's value, not a count; no other row reads as 0.
        /// </summary>
        public static bool HasOtherRecords(string column, string table, int id)
        {
            var opened = OpenIfClosed();
            // The (int) cast needs column to come back as an integer.
            var firstValue = (int)(ExecuteScalar(string.Format("Select {0} from {1} Where {0} <> {2}", column, table, id)) ?? 0);
            CloseIfOpened(opened);
            return firstValue > 0;
        }

        /// <summary>
        /// Connection must be open. Returns 0 for a free registration, a recent date or any error,
        /// -1 when LRDate is empty, and 1 when LRDate is more than seven days before today.
        /// Example: a date eight days ago gives 1, and one seven days ago gives 0.
        /// </summary>
        public static int CheckRegistration()
        {
            try
            {
                var registrationNumber = ExecuteScalar("Select LRNum from Info");
                // ToLower makes the comparison ignore letter case, so "FREE" also counts as free.
                if (registrationNumber != DBNull.Value && registrationNumber.ToString().ToLower() == "free")
                {
                    return 0;
                }

                var registrationDate = ExecuteScalar("Select LRDate from Info");
                if (registrationDate == DBNull.Value)
                    return -1;
                if (((DateTime)registrationDate).Date < DateTime.Today.AddDays(-7.0))
                    return 1;
            }
            catch
            {
                // ignored
            }
            return 0;
        }

        public static bool CheckDbFileExists()
        {
            // Built from Spec.CurrentDirectory, which ConnectToServer may already have changed to
            // ServerPath.
            var dbPath = Spec.CurrentDirectory + "\\" + Spec.DBName + ".accdb";
            if (!System.IO.File.Exists(dbPath))
            {
                MessageBoxFa.Show("بانک اطلاعاتی سال جدید تنظیم نشده است" + dbPath, "خطای اجرا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the first row of the Server table over LocalConnection. Every error is swallowed,
        /// so a missing table, missing row or bad State text leaves unread values as they were.
        /// bool.Parse accepts only true or false text, in any letter case.
        /// </summary>
        private static void LoadServerSettings()
        {
            try
            {
                Utils.OpenConnectionLocal();
                var oleDbDataReader = new OleDbCommand("Select * from Server", LocalConnection).ExecuteReader();
                oleDbDataReader.Read();
                ServerPath = oleDbDataReader["Path"].ToString();
                ServerMode = bool.Parse(oleDbDataReader["State"].ToString());
                oleDbDataReader.Close();
            }
            catch
            {
                // ignored
            }
            finally
            {
                LocalConnection.Close();
            }
        }

        /// <summary>
        /// Returns false only when server mode is on and the server database file is missing. When
        /// Spec.IsServer is true, nothing changes and the result is true.
        /// </summary>
        public static bool ConnectToServer()
        {
            if (!Spec.IsServer)
            {
                LoadServerSettings();
                if (ServerMode)
                {
                    // Connection is replaced before the file check, so it points at the server
                    // path even when this method returns false.
                    Connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ServerPath + Spec.DBNameServer + ";Jet OLEDB:Database Password=" + Spec.DBPassServer);
                    Spec.CurrentDirectory = ServerPath;
                    var dbPath = ServerPath + Spec.DBNameServer + ".accdb";
                    if (!System.IO.File.Exists(dbPath))
                    {
                        var shownPath = dbPath;
                        // For an ftp path, the message shows the path without its scheme and with
                        // a trailing slash.
                        if (dbPath.StartsWith("ftp://"))
                            shownPath = dbPath.Replace("ftp://", "") + "/";
                        MessageBoxFa.Show("بانک اطلاعاتی جدید تنظیم نشده است" + shownPath, "خطای اجرا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// After the user confirms, empties LocalServer and restarts the application.
        /// </summary>
        public static void ResetServerSettings()
        {
            if (MessageBoxFa.Show("آیا تمایل به انجام این کار را دارید؟", "تو خطر", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                ClearLocalServer();
                Utils.RestartApp();
            }
        }

        /// <summary>
        /// Deletes every row of LocalServer, opening and closing LocalConnection itself.
        /// </summary>
        public static void ClearLocalServer()
        {
            Utils.OpenConnectionLocal();
            ExecuteNonQueryLocal("DELETE FROM LocalServer");
            LocalConnection.Close();
        }

        public static List<string> GetTableNames(OleDbConnection connection)
        {
            // The GetSchema Tables restrictions are catalog, schema, table name and table type, in
            // that order. Setting only the fourth to TABLE keeps user tables and leaves out views
            // and system tables.
            var restrictions = new string[4];
            restrictions[3] = "TABLE";
            // The connection must be closed on entry, because Open on an already open
            // OleDbConnection throws.
            connection.Open();
            var schema = connection.GetSchema("Tables", restrictions);
            connection.Close();
            var tableNames = new List<string>();
            // Column 2 of each schema row is TABLE_NAME.
            for (var i = 0; i < schema.Rows.Count; i++) tableNames.Add(schema.Rows[i][2].ToString());
            return tableNames;
        }

        /// <summary>
        /// Returns true only when this call opened Connection. Pass the result to CloseIfOpened so
        /// a connection the caller had already opened stays open.
        /// </summary>
        public static bool OpenIfClosed()
        {
            var opened = Connection.State != System.Data.ConnectionState.Open;
            if (opened) Utils.OpenConnection();
            return opened;
        }

        public static void CloseIfOpened(bool opened)
        {
            if (opened) Connection.Close();
        }
    }
}
