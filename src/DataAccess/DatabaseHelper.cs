/*
 * Gives the club application static database access over the shared OleDb connection TMg9xwH0Fu:
 * it loads the person list, refreshes display data, builds ORDER BY and CSS text, and upgrades the
 * database. Each method that opens the connection through Utils.OpenConnection also closes it
 * before returning. UpgradeDatabase reads the stored version once and runs UpgradeStep1 through
 * UpgradeStep10 in ascending order, each guarded by a version comparison. Every step first copies
 * the database through Utils.CopyDB, then opens the connection and runs a statement built from its
 * version followed by its own statements, and closes the connection in a finally block. Statements
 * run one at a time through ExecuteNonQuery, either directly or via ExecuteAll.
 */
using ValdaLor.Code;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;

namespace EasyGameClub.Data
{
    class DatabaseHelper : o4r2XbLgovwvTrKaZ6m.y41GkWL6CHjbhkNsAEO
    {
		/// <summary>
		/// Reads every Persons row ordered by FirstName and maps each one to a Person, so the list
		/// keeps that order; an empty table gives an empty list.
		/// </summary>
		public static List<EasyGameClub.Person> LoadPersons()
		{
			List<EasyGameClub.Person> Persons = new List<EasyGameClub.Person>();

			Utils.OpenConnection();
			OleDbDataReader rs = new OleDbCommand("SELECT * FROM Persons ORDER BY FirstName", TMg9xwH0Fu).ExecuteReader();

			while (rs.Read())
			{
				// A Sex column value of 0 maps to the Arabic male label and 1 to the female label;
				// any other value, including a null column, leaves Sex empty.
				string Sex = "";
				switch(rs["Sex"].ToString())
				{
					case "0":
						Sex = "ذكر";
						break;
					case "1":
						Sex = "انثى" ;
						break;
				}
				// Name joins the first and last names and trims the result, so FirstName "A" with
				// an empty LastName gives "A" rather than "A ". FullName starts from the Name
				// column instead, then adds FirstName. ID is unboxed directly, so that column must
				// hold an Int32.
				var person = new EasyGameClub.Person()
				{
					ID = (int)rs["ID"],
					FirstName = rs["FirstName"].ToString(),
					LastName = rs["LastName"].ToString(),
					Name = (rs["FirstName"]?.ToString() + " " + rs["LastName"]?.ToString()).Trim(),
					FullName = (rs["Name"]?.ToString() + " " + rs["FirstName"]?.ToString()).Trim(),
					Mobile = rs["Mobile"].ToString(),
					Sex = Sex,
				};
				Persons.Add(person);
			}
			rs.Close();
            TMg9xwH0Fu.Close();

			return Persons;
		}

		public static void Initialize()
		{
		}

		/// <summary>
		/// ReadDisplayData runs while the connection this method opened is open, and the connection
		/// is closed afterwards.
		/// </summary>
		public static void RefreshData()
		{
			Utils.OpenConnection();
			ReadDisplayData();
           TMg9xwH0Fu.Close();

		}
		public static void FillDate(int index, ref ValdaLor.EasyDateTime date, ref System.Windows.Forms.TextBox textBox)
		{
		}

		/// <summary>
		/// The result is the leading literal followed by each BuildValidationRule result in order;
		/// the empty separators between them add nothing.
		/// </summary>
		public static string GetValidationCss()
		{
			return string.Concat(new string[]
			{
				"Set .validation_container input.easy3ev14p  + span { left: ",
				BuildValidationRule("Set .validation_container input.easy3ev14p  + span { width: ", "Set .validation_container input.easy3ev14p  + span { width: 401px ; }"),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				"",
				BuildValidationRule("", ""),
				""
			});
		}

		/// <summary>
		/// Concatenates className six times, then value, then className three more times, so
		/// className "a" and value "b" give "aaaaaabaaa".
		/// </summary>
		private static string BuildValidationRule(string className, string value)
		{
			return string.Concat(new string[]
			{
				"", className,
				"", className,
				"", className,
				"", className,
				"", className,
				"", className,
				"", value,
				"", className,
				"", className,
				"", className,
				""
			});
		}

/// <summary>
/// Sort1 drives the first key; when it is null, the default field and direction are used and Sort2
/// is ignored. For example, Sort1 "Name", SortAsc1 false, Sort2 "ID" and SortAsc2 true give " ORDER
/// BY Name DESC, ID ASC". Field names are appended as given, without quoting.
/// </summary>
public static string BuildOrderBy(string defaultSort, bool defaultAsc, EasyGameClub.SearchFilter filter)
        {
            string sql = " ORDER BY ";
            string sortField = filter.Sort1 ?? defaultSort;
            bool ascending = filter.Sort1 == null ? defaultAsc : filter.SortAsc1;
            sql += sortField + (ascending ? " ASC" : " DESC");
            // Sort2 is skipped when it repeats Sort1, so Sort1 "Name" with Sort2 "Name" yields
            // only " ORDER BY Name ASC" or " ORDER BY Name DESC".
            if (filter.Sort1 != null && filter.Sort1 != filter.Sort2)
            {
                sql += filter.Sort2 == null ? "" : ", " + filter.Sort2 + (filter.SortAsc2 ? " ASC" : " DESC");
            }
            return sql;
        }
        /// <summary>
        /// The version is read once, before any step runs, so every comparison uses the starting
        /// version and statements run by one step do not change which later steps are chosen. An
        /// exception from a step stops the remaining steps.
        /// </summary>
        public static void UpgradeDatabase()
        {
            string version = GetDbVersion();

            if (IsOlderVersion(version, ""))
			{
                UpgradeStep1();
            }
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep2();
			}
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep3();
			}
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep4();
			}
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep5();
			}
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep6();
			}
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep7();
			}
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep8();
			}
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep9();
			}
			if (IsOlderVersion(version, ""))
			{
				UpgradeStep10();
			}
        }

		/// <summary>
		/// Runs the statements in the given order; the first statement that throws stops the rest,
		/// and a call with no statements does nothing.
		/// </summary>
		private static void ExecuteAll(params string[] statements)
		{
			foreach (string statement in statements)
			{
				ExecuteNonQuery(statement);
			}
		}

		/// <summary>
		/// The backup through Utils.CopyDB happens before the connection is opened. The finally
		/// block closes the connection even when a statement throws, and the exception still
		/// propagates to UpgradeDatabase.
		/// </summary>
		private static void UpgradeStep10()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				ExecuteNonQuery("");
				ExecuteNonQuery("");
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		private static void UpgradeStep9()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				ExecuteNonQuery("");
				ExecuteNonQuery("");
				ExecuteNonQuery("");

				var sql = "UPDATE PersonSessions SET AdvancedHostingExpense = {1} WHERE ID = {0}";

				// Because each row's 1-based position becomes the target ID, row index 0 updates
				// ID 1 and index 5 updates ID 6. The order of the rows therefore has to match the
				// session IDs.
				object[,] rows =
				{
					{ "", "", false, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", false, "", false },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", false, "", false },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", false, "", false },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", false, "", false },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", false, "", false },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", true, "", true },
					{ "", "", false, "", false },
					{ "", "", false, "", true },
					{ "", "", false, "", true },
					{ "", "", false, "", true },
					{ "", "", false, "", false },
				};

				// OleDb uses positional placeholders. string.Format uses only {0} (the 1-based row
				// number, the row's ID) and {1} (column 0 of the row, its expense). The other
				// arguments are ignored.
				for (int i = 0; i < rows.GetLength(0); i++)
				{
					ExecuteNonQuery(string.Format(sql, i + 1, rows[i, 0], rows[i, 1], rows[i, 2], rows[i, 3], rows[i, 4], false, 1));
				}
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		private static void UpgradeStep8()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				ExecuteNonQuery("");
				ExecuteNonQuery("");
				ExecuteNonQuery("");
				ExecuteNonQuery("");
				// ConvertPeriodTimes runs inside the try, on the connection this step opened, with
				// a limit of 9.
				ConvertPeriodTimes(9);
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}

			// These display settings change and are saved only after the try completes; if any
			// statement throws, the exception leaves the method before they are touched.
			Utils.DisplayData.PersonCount = 1;
			Utils.DisplayData.ShowValues[88] = "";
			Utils.DisplayData.Save();
		}

		/// <summary>
		/// Reads all Periods rows into memory and closes the reader before issuing updates, because
		/// an OleDb connection cannot run another command while a data reader on it is open. A null
		/// or non-numeric ID, TimeBegin or TimeEnd makes int.Parse throw before any update.
		/// </summary>
		private static void ConvertPeriodTimes(int limit)
		{
			List<PeriodRow> periods = new List<PeriodRow>();
			var rs = new OleDbCommand("SELECT * FROM Periods", TMg9xwH0Fu).ExecuteReader();
			while (rs.Read())
			{
				PeriodRow period = new PeriodRow();
				period.ID = int.Parse(rs["ID"].ToString());
				period.TimeBegin = int.Parse(rs["TimeBegin"].ToString());
				period.TimeEnd = int.Parse(rs["TimeEnd"].ToString());
				periods.Add(period);
			}
			rs.Close();

			foreach (var period in periods)
			{
				// A TimeEnd below 10 is written back unchanged as text, so 7 becomes '7'.
				if (period.TimeEnd < 10)
					ExecuteNonQuery($"Update Periods Set TimeEnd = '{period.TimeEnd}' Where ID = { period.ID}");
				else
				{
					// A two-digit value is split after its first digit, so 45 becomes "4 : 5".
					if (period.TimeEnd < 100)
						period.TimeText = period.TimeEnd.ToString().Substring(0, 1) + " : " + period.TimeEnd.ToString().Substring(1, 1);
					else
					{
						// Larger values compare their first two digits with limit. With limit 9,
						// 130 has the prefix 13, which is above 9, so it becomes "1 : 30".
						if (int.Parse(period.TimeEnd.ToString().Substring(0, 2)) > limit)
							period.TimeText = period.TimeEnd.ToString().Substring(0, 1) + " : " + period.TimeEnd.ToString().Substring(1, 2);
						else
							period.TimeText = period.TimeEnd.ToString().Substring(0, 2) + " : " + period.TimeEnd.ToString().Substring(2, 1);
					}
					ExecuteNonQuery($"Update Periods Set TimeEnd = '{period.TimeText}' Where ID = { period.ID}");
				}
			}
		}

		/// <summary>
		/// Follows the same backup, open, version statement and close sequence as the other steps,
		/// then runs one fixed batch through ExecuteAll.
		/// </summary>
		private static void UpgradeStep7()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				ExecuteAll(
					"", "", "", "", "", "", "", "", "", "",
					"");
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		private static void UpgradeStep6()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				ExecuteAll(
					"", "", "", "", "", "", "", "", "", "",
					"", "", "", "", "", "", "", "", "", "",
					"", "", "", "", "", "", "");

				// The default person group with ID 1 is inserted after the first batch, so the
				// second batch, UpgradeStep6Tables and UpgradeStep6Columns all run with that group
				// present.
				EasyGameClub.PersonGroup.InsertPartial(new EasyGameClub.PersonGroup(1, "التصنيف الافتراضي"));

				ExecuteAll(
					"", "", "", "", "", "", "", "", "", "",
					"", "", "", "");
				UpgradeStep6Tables();
				UpgradeStep6Columns();
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		/// <summary>
		/// Runs on the connection opened by UpgradeStep6, before UpgradeStep6Columns.
		/// </summary>
		private static void UpgradeStep6Tables()
		{
			ExecuteAll(
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"");
		}

		private static void UpgradeStep6Columns()
		{
			ExecuteAll(
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "");
		}

		/// <summary>
		/// Runs UpgradeStep5Tables, then UpgradeStep5Columns, then two single statements, and
		/// UpgradeStep5Data last. All of them rely on the connection this step opens and closes.
		/// </summary>
		private static void UpgradeStep5()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				UpgradeStep5Tables();
				UpgradeStep5Columns();
				ExecuteNonQuery("");
				ExecuteNonQuery("");
				UpgradeStep5Data();
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		private static void UpgradeStep5Tables()
		{
			ExecuteAll(
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "");
		}

		private static void UpgradeStep5Columns()
		{
			ExecuteAll(
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "");
		}

		private static void UpgradeStep5Data()
		{
			ExecuteAll(
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "");
		}

		private static void UpgradeStep4()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				ExecuteNonQuery("");

				string[,] rows =
				{
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
					{ "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" }, { "", "", "" },
				};

				for (int i = 0; i < rows.GetLength(0); i++)
				{
					// OleDb binds parameters by position, not by name, so the AddWithValue order
					// (row number, then the three row columns) must match the placeholder order in
					// the command text. Row index 0 is sent as 1.
					OleDbCommand cmd = new OleDbCommand("", TMg9xwH0Fu);
					cmd.Parameters.AddWithValue("", i + 1);
					cmd.Parameters.AddWithValue("", rows[i, 0]);
					cmd.Parameters.AddWithValue("", rows[i, 1]);
					cmd.Parameters.AddWithValue("", rows[i, 2]);
					cmd.ExecuteNonQuery();
				}
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		/// <summary>
		/// Runs the backup, the version statement and one ExecuteAll batch inside the usual
		/// try/finally.
		/// </summary>
		private static void UpgradeStep3()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				ExecuteAll(
					"", "", "", "", "", "", "", "", "", "",
					"", "", "", "", "", "");
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		private static void UpgradeStep2()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");

				// Any failure of the scalar read is swallowed, including the
				// NullReferenceException that a null result raises in ToString. It leaves current
				// at its initial value, and the step goes on.
				string current = "";
				try
				{
					current = ExecuteScalar("").ToString();
				}
				catch
				{
				}

				if (current == "")
				{
					current = "";
				}
				else
				{
					current += "";
				}

				ExecuteNonQuery("");
				// The scalar result is unboxed as int, so it must be an Int32. Zero selects the
				// first statement and any other value the second; both are built from current.
				if ((int)ExecuteScalar("") == 0)
				{
					ExecuteNonQuery("" + current + "");
				}
				else
				{
					ExecuteNonQuery("" + current + "");
				}
				ExecuteNonQuery("");
				ExecuteNonQuery("");
				ExecuteNonQuery("");
				ExecuteNonQuery("");

				// The income type with ID 1 is added only after all the statements above have run
				// on the open connection.
				EasyGameClub.IncomeType.InsertPartial(new EasyGameClub.IncomeType(1, ""));
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		/// <summary>
		/// Runs the backup, the version statement and one further statement, with the connection
		/// closed in finally.
		/// </summary>
		private static void UpgradeStep1()
		{
			string version = "";
			string backupName = "" + version.Substring(0, version.Length - 2).Replace("", "");

			try
			{
				Utils.CopyDB(Utils.CopyDBTypes.Alter, backupName);
				Utils.OpenConnection();
				ExecuteNonQuery("" + version + "");
				ExecuteNonQuery("");
			}
			finally
			{
				TMg9xwH0Fu.Close();
			}
		}

		/// <summary>
		/// Holds one Periods row between reading and updating in ConvertPeriodTimes; TimeText
		/// carries the formatted TimeEnd that is written back to the table.
		/// </summary>
		private class PeriodRow
		{
			public int ID;

			public int TimeBegin;

			public int TimeEnd;

			public string TimeText;
		}
	}
}
