using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using EasyGameClub.Data;
using ValdaLor.Classes;

namespace ValdaLor.Code
{
    /// <summary>
    /// The database's care: copies of the whole database file (backups), the backup log, the
    /// compaction, and the helpers of the restore.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Why a copy is taken. Alter: before an upgrade step; Auto: the scheduled copy (at start-up
        /// or on exit); GroupDelete and GroupEdit: before a change of many rows; Restore: the live
        /// database before a restore replaces it; Manual: the copy the user asks for.
        /// </summary>
        public enum CopyDBTypes
        {
            Alter,
            Auto,
            GroupDelete,
            GroupEdit,
            Restore,
            Manual
        }

        /// <summary>
        /// The default folder of the copies, under the install folder.
        /// </summary>
        public static string BackupFolder => Path.Combine(Spec.CurrentDirectoryLocal, "Backup");

        /// <summary>
        /// One line per copy taken, fields separated by tabs: the time (yyyy-MM-dd HH:mm:ss), the
        /// CopyDBTypes name, the path of the copied database file, and the description. It stays
        /// in the install folder, so a restore or a reset of the database keeps it.
        /// </summary>
        public static string BackupLogFile => Path.Combine(BackupFolder, "Backup.log");

        /// <summary>
        /// The name of the database file, which a backup folder holds under the same name.
        /// </summary>
        public static string DBFileName => Path.GetFileName(Spec.DBName);

        /// <summary>
        /// Copies the database file (and the picture folder, if any) into a new folder
        /// "yyyy-MM-dd HH-mm-ss Type" (Persian date) that RestoreForm can restore from, logs it and
        /// returns the path of the copied file. Manual copies go under the folder the user chose
        /// (ManualBackupPath), Auto ones under BackupPath when it is a folder, the rest under
        /// BackupFolder. A Manual or Auto copy becomes the last backup.
        /// </summary>
        public static string CopyDB(CopyDBTypes type, string description = "")
        {
            var root = BackupFolder;
            if (type == CopyDBTypes.Manual && DisplayData.ManualBackupPath != "")
                root = DisplayData.ManualBackupPath;
            else if (type == CopyDBTypes.Auto && Path.IsPathRooted(DisplayData.BackupPath))
                root = DisplayData.BackupPath;

            var now = DateTime.Now;
            var name = MiladiToShamsi(now).Replace('/', '-') + " " + now.ToString("HH-mm-ss") + " " + type;
            var folder = Path.Combine(root, name);
            for (var i = 2; Directory.Exists(folder); i++)
                folder = Path.Combine(root, name + " " + i);
            Directory.CreateDirectory(folder);

            // The file is copied while no connection holds it; an open connection is opened again.
            var wasOpen = DataAccess.Connection.State == ConnectionState.Open;
            DataAccess.Connection.Close();
            var file = Path.Combine(folder, DBFileName);
            try
            {
                File.Copy(Spec.DBName, file);
            }
            finally
            {
                if (wasOpen)
                    DataAccess.Connection.Open();
            }
            var pictures = Path.Combine(Spec.CurrentDirectory, Spec.PicDir ?? "");
            if (!string.IsNullOrEmpty(Spec.PicDir) && Directory.Exists(pictures))
                CopyDirectory(pictures, Path.Combine(folder, Spec.PicDir));

            Directory.CreateDirectory(BackupFolder);
            File.AppendAllText(BackupLogFile, now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + type + "\t" + file + "\t"
                + (description ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ') + Environment.NewLine);

            if (type == CopyDBTypes.Manual || type == CopyDBTypes.Auto)
            {
                SetDisplayField("Backup", "Field3", MiladiToShamsi(now));
                DisplayData.LastBackup = now.Date;
            }
            return file;
        }

        /// <summary>
        /// Called when the main window closes: takes the automatic copy when automatic backups are
        /// on and the last backup is older than the set number of days. A failure is reported, and
        /// the program still closes.
        /// </summary>
        public static void CheckAutoBackup()
        {
            if (User.CurrentUser == null || User.CurrentUser.CheckBackupPriv() != -1)
                return;
            try
            {
                CopyDB(CopyDBTypes.Auto, EasyGameClub.Security.Description());
            }
            catch (Exception ex)
            {
                Controls.MessageBoxFa.Show("پشتیبان گیری خودکار انجام نشد" + "\r\n" + ex.Message, "پشتیبان گیری");
            }
        }

        /// <summary>
        /// Compacts the database file (SQLite's VACUUM, as the Access engine's compaction). The
        /// shared connection is closed first and after.
        /// </summary>
        public static void CompactAccessDB()
        {
            DataAccess.Connection.Close();
            DataAccess.Connection.Open();
            try
            {
                new OleDbCommand("VACUUM", DataAccess.Connection).ExecuteNonQuery();
            }
            finally
            {
                DataAccess.Connection.Close();
            }
        }

        /// <summary>
        /// Writes one column of the Display row whose Field1 is key.
        /// </summary>
        public static void SetDisplayField(string key, string column, string value)
        {
            var opened = DataAccess.OpenIfClosed();
            try
            {
                var cmd = new OleDbCommand("Update Display set " + column + " = ? where Field1 = ?", DataAccess.Connection);
                cmd.Parameters.AddWithValue("@Value", value);
                cmd.Parameters.AddWithValue("@Field1", key);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// The user tables of the database the connection points to (it is opened and closed).
        /// </summary>
        public static List<string> GetSavedTables(OleDbConnection connection)
        {
            return DataAccess.GetTableNames(connection);
        }

        /// <summary>
        /// Runs the delete statement on the shared connection, which the caller has opened.
        /// </summary>
        public static void DeleteAllFromATable(string sql)
        {
            new OleDbCommand(sql, DataAccess.Connection).ExecuteNonQuery();
        }

        /// <summary>
        /// Copies the files of the source folder and its subfolders into the target folder, which
        /// is made when missing; files of the same name are overwritten.
        /// </summary>
        public static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (var dir in Directory.GetDirectories(source))
                CopyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)));
        }
    }
}
