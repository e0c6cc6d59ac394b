/*
 * Restores the application's Access database from a backup folder that the user picks, in one of
 * two ways chosen by the CBDBServer check box. When the box is checked, CheckVersion and then
 * CheckOnConnect vet the backup .mdb. The live tables are then emptied and refilled row by row
 * from the backup, and the current Config login and company fields are written back afterwards. If
 * any step throws, a safety copy is put back. When the box is unchecked, CheckOnConnect alone
 * gates a whole-file copy over the live database plus an optional picture-folder copy, again
 * keeping the Config fields; both paths read the source folder from paath and end by restarting
 * the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EasyGameClub.Backup
{
	/// <summary>
	/// Dialog with a folder picker and a Restore button; all restore work happens in
	/// RestoreBtn_Click, which reads the folder from paath and the restore mode from CBDBServer.
	/// </summary>
	public class RestoreForm : ValdaLor.Forms.LocalForm
	{
        private IContainer components;
        private GroupBox groupBox1;
        private Button OKBtn;
        private Button RestoreBtn;
        private Button CancelBtn;
        /// <summary>
        /// Backup folder typed by the user or filled in by OKBtn_Click; RestoreBtn_Click combines
        /// it with the database file name, so an empty value points at a file name relative to the
        /// working directory.
        /// </summary>
        private TextBox paath;
        private Label label1;
        private FolderBrowserDialog FBD;
        /// <summary>
        /// Selects the table-by-table server/client restore instead of the whole-file copy; it
        /// starts hidden and unchecked, so only the software kinds listed in RestoreForm_Load can
        /// reach that path.
        /// </summary>
        private CheckBox CBDBServer;

		public RestoreForm()
		{
            this.InitializeComponent();
		}

        private void RestoreForm_Load(object sender, EventArgs e)
        {
            // The server/client option is offered only for these five software kinds; for every
            // other kind the box stays hidden and unchecked, so RestoreBtn_Click always takes the
            // file-copy branch.
            if (ValdaLor.Code.Spec.Software == ValdaLor.Classes.Constants.Softwares.Accounting ||
                ValdaLor.Code.Spec.Software == ValdaLor.Classes.Constants.Softwares.AccountingPlus || 
                ValdaLor.Code.Spec.Software == ValdaLor.Classes.Constants.Softwares.Inventory ||
                ValdaLor.Code.Spec.Software == ValdaLor.Classes.Constants.Softwares.AS ||
                ValdaLor.Code.Spec.Software == ValdaLor.Classes.Constants.Softwares.Guard)
            {
                this.CBDBServer.Visible = true;
                // On a server install the label is changed, since there the restore reads the
                // client-named database file and uses the client password (see RestoreBtn_Click
                // and CheckVersion).
                if (ValdaLor.Code.Spec.IsServer)
                {
                    this.CBDBServer.Text = "قاعده از کلاینت";
                }
            }
        }

		private void OKBtn_Click(object sender, EventArgs e)
		{
            // Cancelling the folder dialog leaves paath unchanged.
            if (this.FBD.ShowDialog() != DialogResult.OK)
            {
            }
            else
            {
                this.paath.Text = this.FBD.SelectedPath;
                // Ensures a trailing backslash, e.g. "D:\Backup" becomes "D:\Backup\", while a
                // drive root such as "D:\" already ends in one and is left as is.
                if (this.paath.Text[this.paath.Text.Length - 1] != '\\')
                {
                    this.paath.Text += "\\";
                }
            }
		}

		/// <summary>
		/// Opens the backup file and decides whether its stored login may be restored: it returns
		/// true at once when Config row 1 holds admin/admin, otherwise it asks the user through
		/// RestorePassForm; any open or read failure yields false after a message.
		/// </summary>
		private Boolean CheckOnConnect(String dbPath)
		{
            String userName = "";
            String password = "";
            String connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Database Password=" + ValdaLor.Code.Spec.DBPass;
            // The password must match the backup file: the default DBPass for a plain backup,
            // DBPassServer for a server/client backup, or DBPassClient when this install is the
            // server.
            if (this.CBDBServer.Checked)
            {
                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Database Password=" + ValdaLor.Code.Spec.DBPassServer;
                if (ValdaLor.Code.Spec.IsServer)
                {
                    connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Database Password=" + ValdaLor.Code.Spec.DBPassClient;
                }
            }
            OleDbConnection connection = new OleDbConnection(connectionString);
            try
            {
                connection.Open();
                OleDbCommand command = new OleDbCommand("Select * from Config where ID=1", connection);
                OleDbDataReader reader = command.ExecuteReader();
                // If Config has no row with ID 1, Read returns false and the column access below
                // throws, which lands in the catch and reports the file as unsuitable.
                reader.Read();
                userName = reader["UserName"].ToString().Trim();
                password = reader["Password"].ToString().Trim();
                reader.Close();
                connection.Close();
                // Only exact, trimmed "admin"/"admin" skips the prompt; any other pair, including
                // empty values, falls through to RestorePassForm below.
                if (userName == "admin" && password == "admin")
                {
                    return true;
                }
            }
            catch(Exception exception)
            {
                // Matches the Jet error for a file that is opened exclusively elsewhere by a
                // substring of its message, so that case gets its own advice instead of the
                // generic unsuitable-file message.
                if (exception.Message.ToLower().Contains("exclu"))
                {
                    ValdaLor.Controls.MessageBoxFa.Show("لطفا این نرم افزار را در مسیر دیگری اجرا کنید", ".راه اندازی و بازیابی");
                }
                else
                {
                    ValdaLor.Controls.MessageBoxFa.Show("فایل پایگاه داده، برای بازیابی مناسب نیست", "بازیابی");
                }
                return false;
            }
            // The form receives the credentials read from the backup; restore continues only if it
            // returns OK.
            RestorePassForm form = new RestorePassForm(userName, password);
            if (form.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the newest version recorded in the backup equals this assembly's
        /// version. A backup that can't be opened is refused with the same message as an old one.
        /// </summary>
        private Boolean CheckVersion(String dbPath)
        {
            // Uses the same password rule as the server/client branch of CheckOnConnect, since
            // CheckVersion is called only from that branch.
            String connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Database Password=" + ValdaLor.Code.Spec.DBPassServer;
            if (ValdaLor.Code.Spec.IsServer)
            {
                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Database Password=" + ValdaLor.Code.Spec.DBPassClient;
            }
            OleDbConnection connection = new OleDbConnection(connectionString);
            try
            {
                connection.Open();
                // ExecuteScalar returns the first column of the first row, so with ID descending
                // this is the version of the highest-ID row. An empty table gives null, and new
                // Version(null) throws into the catch below.
                OleDbCommand command = new OleDbCommand("Select `Version` From `Software_Version` Order By `ID` DESC", connection);
                String backupVersionText = (String)command.ExecuteScalar();
                Version backupVersion = new Version(backupVersionText);
                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                if (currentVersion.CompareTo(backupVersion) > 0)
                {
                    connection.Close();
                    ValdaLor.Controls.MessageBoxFa.Show("بازیابی اطلاعات مجاز نمی باشد چون ورژن تهیه شده پشتیبان در نرم افزار شما بالاتر است" + currentVersion.ToString() + ">" + backupVersion.ToString(), "بازیابی", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (currentVersion.CompareTo(backupVersion) < 0)
                {
                    connection.Close();
                    ValdaLor.Controls.MessageBoxFa.Show("بازیابی اطلاعات مجاز نمی باشد چون ورژن تهیه شده پشتیبان در نرم افزار شما پایین تر است" + currentVersion.ToString() + "<" + backupVersion.ToString(), "بازیابی", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                return true;
            }
            catch
            {
                // Covers a file that can't be opened, a missing table or column, and a version
                // text that is not in Version format; all of these get the outdated-backup
                // message.
                connection.Close();
                ValdaLor.Controls.MessageBoxFa.Show("بازیابی اطلاعات مجاز نمی باشد چون ورژن تهیه شده پشتیبان قدیمی بوده و نرم افزار نیاز به اپدیت دارد", "بازیابی", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Runs one of two restore modes; both copy Config row 1's UserName, Password, URL,
        /// Company, CompanySlogan and Picture from the live database before overwriting, and write
        /// them back afterwards, so the local login and branding survive the restore.
        /// </summary>
        private void RestoreBtn_Click(object sender, EventArgs e)
        {
            if (this.CBDBServer.Checked)
            {
                // In this mode the backup file is named after the server database, or after the
                // client database when this install is the server.
                String dbPath = Path.Combine(this.paath.Text, ValdaLor.Code.Spec.DBNameServer + ".mdb");
                if (ValdaLor.Code.Spec.IsServer)
                {
                    dbPath = Path.Combine(this.paath.Text, ValdaLor.Code.Spec.DBNameClient + ".mdb");
                }
                // Checks run in this order: file exists, versions equal, then login accepted; any
                // failure stops with nothing changed.
                if (!File.Exists(dbPath))
                {
                    ValdaLor.Controls.MessageBoxFa.Show("فایل بانک اطلاعات وجود ندارد", ".راه اندازی و بازیابی");
                }
                else if (!this.CheckVersion(dbPath))
                {
                }
                else if (!this.CheckOnConnect(dbPath))
                {
                }
                else
                {
                    EasyGameClub.Tools.ProgressForm progressForm = new EasyGameClub.Tools.ProgressForm();
                    // Saves a copy of the live database before anything is deleted; the returned
                    // path is what the catch below copies back if the restore fails part way.
                    String safetyCopy = ValdaLor.Code.Utils.CopyDB(ValdaLor.Code.Utils.CopyDBTypes.Restore, "");
                    try
                    {
                        ValdaLor.Code.Utils.OpenConnection();
                        OleDbDataReader reader = new OleDbCommand("Select * From `Config` Where `ID`=1", ValdaLor.Code.Utils.ConnectionDB).ExecuteReader();
                        reader.Read();
                        String userName = reader["UserName"].ToString();
                        String password = reader["Password"].ToString();
                        String url = reader["URL"].ToString();
                        String company = reader["Company"].ToString();
                        String companySlogan = reader["CompanySlogan"].ToString();
                        String picture = reader["Picture"].ToString();
                        reader.Close();
                        ValdaLor.Code.Utils.ConnectionDB.Close();
                        String sourceConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Database Password=" + ValdaLor.Code.Spec.DBPassServer;
                        if (ValdaLor.Code.Spec.IsServer)
                        {
                            sourceConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Database Password=" + ValdaLor.Code.Spec.DBPassClient;
                        }
                        OleDbConnection sourceConnection = new OleDbConnection(sourceConnectionString);
                        // Tables listed by GetSavedTables on the backup connection drive both the
                        // delete and the copy loops, so a table missing from that list keeps its
                        // current rows.
                        List<String> tables = ValdaLor.Code.Utils.GetSavedTables(sourceConnection);
                        // One tick after the delete pass, one per copied table and one after
                        // Config is rewritten, e.g. 5 listed tables give a maximum of 7.
                        // MonetaryUnit is skipped without a tick, so the bar may end short of
                        // full.
                        progressForm.ProgressMax = (tables.Count + 2);
                        progressForm.Show();
                        ValdaLor.Code.Utils.OpenConnection();
                        foreach (String table in tables)
                        {
                            // MonetaryUnit is never emptied here and is skipped in the copy loop
                            // too, so it keeps the live database's rows.
                            if (table != "MonetaryUnit")
                            {
                                ValdaLor.Code.Utils.DeleteAllFromATable("Delete * From " + table);
                            }
                        }
                        ValdaLor.Code.Utils.ConnectionDB.Close();
                        progressForm.IncreaseProgress();
                        OleDbCommand sourceCommand = new OleDbCommand();
                        sourceCommand.Connection = sourceConnection;
                        OleDbCommand targetCommand = new OleDbCommand();
                        targetCommand.Connection = ValdaLor.Code.Utils.ConnectionDB;
                        sourceConnection.Open();
                        ValdaLor.Code.Utils.OpenConnection();
                        int i = 0;
                        while (i < tables.Count)
                        {
                            if (tables[i] != "MonetaryUnit")
                            {
                                DataSet dataSet = new DataSet();
                                String selectText = "Select * From " + tables[i];
                                sourceCommand.CommandText = selectText;
                                OleDbDataAdapter sourceAdapter = new OleDbDataAdapter(sourceCommand);
                                sourceAdapter.Fill(dataSet);
                                sourceAdapter.Dispose();
                                targetCommand.CommandText = selectText;
                                OleDbDataAdapter targetAdapter = new OleDbDataAdapter(targetCommand);
                                // The command builder on the target adapter supplies the INSERT
                                // statement that Update needs for the rows below.
                                OleDbCommandBuilder builder = new OleDbCommandBuilder(targetAdapter);
                                try
                                {
                                    // Generating an update command fails for tables without a
                                    // usable key; the failure is ignored because every row is
                                    // marked Added, so Update only issues inserts.
                                    targetAdapter.UpdateCommand = builder.GetUpdateCommand(true);
                                }
                                catch
                                {
                                }
                                foreach (DataRow row in dataSet.Tables[0].Rows)
                                {
                                    // Fill leaves rows Unchanged, and Update would write nothing;
                                    // SetAdded turns each backup row into an insert into the
                                    // now-empty target table.
                                    row.SetAdded();
                                }
                                targetAdapter.Update(dataSet.Tables[0]);
                                targetAdapter.Dispose();
                                progressForm.IncreaseProgress();
                            }
                            i += 1;
                        }
                        sourceConnection.Close();
                        ValdaLor.Code.Utils.ConnectionDB.Close();
                        // The Config fields saved before the copy are written back over whatever
                        // the backup's Config row 1 held; each is a separate parameterised UPDATE
                        // on row 1.
                        ValdaLor.Code.Utils.OpenConnection();
                        OleDbCommand userNameCommand = new OleDbCommand("Update `Config` SET `UserName` = @UserName Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                        userNameCommand.Parameters.AddWithValue("@UserName", userName);
                        userNameCommand.ExecuteNonQuery();
                        OleDbCommand passwordCommand = new OleDbCommand("Update `Config` SET `Password` = @Password Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                        passwordCommand.Parameters.AddWithValue("@Password", password);
                        passwordCommand.ExecuteNonQuery();
                        OleDbCommand urlCommand = new OleDbCommand("Update `Config` SET `URL` = @URL Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                        urlCommand.Parameters.AddWithValue("@URL", url);
                        urlCommand.ExecuteNonQuery();
                        OleDbCommand companyCommand = new OleDbCommand("Update `Config` SET `Company` = @Company, `CompanySlogan` = @CompanySlogan Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                        companyCommand.Parameters.AddWithValue("@Company", company);
                        companyCommand.Parameters.AddWithValue("@CompanySlogan", companySlogan);
                        companyCommand.ExecuteNonQuery();
                        OleDbCommand pictureCommand = new OleDbCommand("Update `Config` SET `Picture` = @Picture Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                        pictureCommand.Parameters.AddWithValue("@Picture", picture);
                        pictureCommand.ExecuteNonQuery();
                        ValdaLor.Code.Utils.ConnectionDB.Close();
                        progressForm.IncreaseProgress();
                        progressForm.Close();
                        ValdaLor.Controls.MessageBoxFa.Show(("بازیابی اطلاعات با موفقیت انجام شد" + "\r\n" + "ضمنا نسخه پشتیبان بر روی این سیستم ذخیره شده است"), "بازیابی");
                        try
                        {
                            // Compaction failure is ignored, since the data is already restored
                            // and the success message shown.
                            ValdaLor.Code.Utils.CompactAccessDB();
                        }
                        catch
                        {
                        }
                        ValdaLor.Code.Utils.RestartApp();
                    }
                    catch
                    {
                        // Any exception from the safety copy onward ends here: the progress form
                        // is closed, the shared connection is closed so the file is free, and the
                        // safety copy overwrites the live database file.
                        progressForm.IncreaseProgress();
                        progressForm.Close();
                        ValdaLor.Code.Utils.ConnectionDB.Close();
                        File.Copy(safetyCopy, Path.Combine(ValdaLor.Code.Spec.CurrentDirectory, ValdaLor.Code.Utils.DBFileName), true);
                        ValdaLor.Controls.MessageBoxFa.Show("بازیابی اطلاعات انجام نشد دوباره تلاش کنید", "بازیابی");
                    }
                }
            }
            else
            {
                // Whole-file mode looks for a backup with the same file name as the live database
                // and, unlike the other branch, does no version check.
                String dbPath = Path.Combine(this.paath.Text, ValdaLor.Code.Utils.DBFileName);
                if (!File.Exists(dbPath))
                {
                    ValdaLor.Controls.MessageBoxFa.Show("فایل بانک اطلاعات وجود ندارد", "بازیابی");
                }
                else if (!this.CheckOnConnect(dbPath))
                {
                }
                else
                {
                    try
                    {
                        ValdaLor.Code.Utils.OpenConnection();
                        OleDbCommand configCommand = new OleDbCommand("Select * From `Config` Where `ID`=1", ValdaLor.Code.Utils.ConnectionDB);
                        OleDbDataReader reader = configCommand.ExecuteReader();
                        reader.Read();
                        String userName = reader["UserName"].ToString();
                        String password = reader["Password"].ToString();
                        String url = reader["URL"].ToString();
                        String company = reader["Company"].ToString();
                        String companySlogan = reader["CompanySlogan"].ToString();
                        String picture = reader["Picture"].ToString();
                        reader.Close();
                        ValdaLor.Code.Utils.ConnectionDB.Close();
                        // This overload's return value is not kept, and the catch below does not
                        // copy anything back.
                        ValdaLor.Code.Utils.CopyDB(ValdaLor.Code.Utils.CopyDBTypes.Restore);
                        String sourceFile = Path.Combine(this.paath.Text, ValdaLor.Code.Utils.DBFileName);
                        String targetFile = Path.Combine(ValdaLor.Code.Spec.CurrentDirectory, ValdaLor.Code.Utils.DBFileName);
                        // Overwrites the live database file in the application folder; the shared
                        // connection was closed just above, so the file is not held open by this
                        // code.
                        File.Copy(sourceFile, targetFile, true);
                        // Pictures are restored only when a picture folder is configured and the
                        // backup folder contains it; then files in the live picture folder are
                        // deleted, with any that can't be deleted left in place, and the backup
                        // folder is copied over.
                        if (ValdaLor.Code.Spec.PicDir != "")
                        {
                            if (Directory.Exists(Path.Combine(this.paath.Text, ValdaLor.Code.Spec.PicDir))){
                                foreach (String file in Directory.GetFiles(Path.Combine(ValdaLor.Code.Spec.CurrentDirectory, ValdaLor.Code.Spec.PicDir))) {
                                    try {
                                        File.Delete(file);
                                    } catch {
								    }
                                }
                                ValdaLor.Code.Utils.CopyDirectory(Path.Combine(this.paath.Text, ValdaLor.Code.Spec.PicDir), Path.Combine(ValdaLor.Code.Spec.CurrentDirectory, ValdaLor.Code.Spec.PicDir));
                            }
                        }
                        ValdaLor.Code.Utils.OpenConnection();
                        Boolean isSalaryConfig = false;
                        // For the Salary group, a probe query checks whether the restored Config
                        // has a UserName column; if the query throws, isSalaryConfig stays false.
                        if (ValdaLor.Code.Spec.SoftwareGroup == ValdaLor.Classes.Constants.SoftwareGroups.Salary)
                        {
                            configCommand = new OleDbCommand("Select `UserName` From `Config` Where `ID`=1", ValdaLor.Code.Utils.ConnectionDB);
                            try
                            {
                                OleDbDataReader probeReader = configCommand.ExecuteReader();
                                probeReader.Close();
                                isSalaryConfig = true;
                            }
                            catch
                            {
                                isSalaryConfig = false;
                            }
                        }
                        // Both branches write back the same six saved Config fields to row 1; the
                        // second spells the column `Username`.
                        if (isSalaryConfig)
                        {
                            configCommand = new OleDbCommand("Update `Config` SET `UserName` = @UserName Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            configCommand.Parameters.AddWithValue("@UserName", userName);
                            configCommand.ExecuteNonQuery();
                            OleDbCommand passwordCommand = new OleDbCommand("Update `Config` SET `Password` = @Password Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            passwordCommand.Parameters.AddWithValue("@Password", password);
                            passwordCommand.ExecuteNonQuery();
                            OleDbCommand urlCommand = new OleDbCommand("Update `Config` SET `URL` = @URL Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            urlCommand.Parameters.AddWithValue("@URL", url);
                            urlCommand.ExecuteNonQuery();
                            OleDbCommand companyCommand = new OleDbCommand("Update `Config` SET `Company` = @Company, `CompanySlogan` = @CompanySlogan Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            companyCommand.Parameters.AddWithValue("@Company", company);
                            companyCommand.Parameters.AddWithValue("@CompanySlogan", companySlogan);
                            companyCommand.ExecuteNonQuery();
                            OleDbCommand pictureCommand = new OleDbCommand("Update `Config` SET `Picture` = @Picture Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            pictureCommand.Parameters.AddWithValue("@Picture", picture);
                            pictureCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            configCommand = new OleDbCommand("Update `Config` SET `Username` = @Username Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            configCommand.Parameters.AddWithValue("@Username", userName);
                            configCommand.ExecuteNonQuery();
                            OleDbCommand passwordCommand = new OleDbCommand("Update `Config` SET `Password` = @Password Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            passwordCommand.Parameters.AddWithValue("@Password", password);
                            passwordCommand.ExecuteNonQuery();
                            OleDbCommand urlCommand = new OleDbCommand("Update `Config` SET `URL` = @URL Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            urlCommand.Parameters.AddWithValue("@URL", url);
                            urlCommand.ExecuteNonQuery();
                            OleDbCommand companyCommand = new OleDbCommand("Update `Config` SET `Company` = @Company, `CompanySlogan` = @CompanySlogan Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            companyCommand.Parameters.AddWithValue("@Company", company);
                            companyCommand.Parameters.AddWithValue("@CompanySlogan", companySlogan);
                            companyCommand.ExecuteNonQuery();
                            OleDbCommand pictureCommand = new OleDbCommand("Update `Config` SET `Picture` = @Picture Where `ID` = 1", ValdaLor.Code.Utils.ConnectionDB);
                            pictureCommand.Parameters.AddWithValue("@Picture", picture);
                            pictureCommand.ExecuteNonQuery();
                        }
                        ValdaLor.Code.Utils.ConnectionDB.Close();
                        ValdaLor.Controls.MessageBoxFa.Show("بازیابی اطلاعات با موفقيت انجام شد. برنامه به طور خودکار بسته و مجدد اجرا خواهد شد", "بازیابی");
                        // The restart makes the application load the restored database.
                        ValdaLor.Code.Utils.RestartApp();
                    }
                    catch
                    {
                        // A failure here leaves whatever state the copy and update steps reached.
                        ValdaLor.Controls.MessageBoxFa.Show("بازیابی اطلاعات انجام نشد دوباره تلاش کنید", "بازیابی");
                    }
                }
            }

        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Standard designer disposal: components is released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AcceptButton makes Enter start a restore, and CancelButton together
        /// with the DialogResult on CancelBtn lets Escape close the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RestoreForm));
            this.groupBox1 = new GroupBox();
            this.CBDBServer = new CheckBox();
            this.paath = new TextBox();
            this.label1 = new Label();
            this.OKBtn = new Button();
            this.RestoreBtn = new Button();
            this.CancelBtn = new Button();
            this.FBD = new FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CBDBServer);
            this.groupBox1.Controls.Add(this.paath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.OKBtn);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(360, 138);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "بازیابی";
            // 
            // CBDBServer
            // 
            this.CBDBServer.AutoSize = true;
            this.CBDBServer.Location = new Point(166, 100);
            this.CBDBServer.Name = "CBDBServer";
            this.CBDBServer.Size = new Size(172, 17);
            this.CBDBServer.TabIndex = 4;
            this.CBDBServer.Text = "قاعده از سرور";
            this.CBDBServer.UseVisualStyleBackColor = true;
            this.CBDBServer.Visible = false;
            // 
            // paath
            // 
            this.paath.AccessibleName = "paath";
            this.paath.Location = new Point(123, 60);
            this.paath.Name = "paath";
            this.paath.RightToLeft = RightToLeft.No;
            this.paath.Size = new Size(215, 21);
            this.paath.TabIndex = 2;
            this.paath.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(128, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(213, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "مسیر پوشه نسخه پشتیبان را انتخاب کنید";
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new Point(17, 58);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new Size(100, 23);
            this.OKBtn.TabIndex = 3;
            this.OKBtn.Text = "انتخاب مسیر";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new EventHandler(this.OKBtn_Click);
            // 
            // RestoreBtn
            // 
            this.RestoreBtn.Location = new Point(166, 156);
            this.RestoreBtn.Name = "RestoreBtn";
            this.RestoreBtn.Size = new Size(100, 23);
            this.RestoreBtn.TabIndex = 1;
            this.RestoreBtn.Text = "بازیابی";
            this.RestoreBtn.UseVisualStyleBackColor = true;
            this.RestoreBtn.Click += new EventHandler(this.RestoreBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = DialogResult.Cancel;
            this.CancelBtn.Location = new Point(272, 156);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new Size(100, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "انصراف";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new EventHandler(this.CancelBtn_Click);
            // 
            // RestoreForm
            // 
            this.AcceptButton = this.RestoreBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new Size(384, 191);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.RestoreBtn);
            this.Controls.Add(this.groupBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 230);
            this.Name = "RestoreForm";
            this.Text = "بازیابی اطلاعات";
            this.Load += new EventHandler(this.RestoreForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
