using System;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    public partial class User
    {
        /// <summary>
        /// 0 while the last backup is within the set number of days; once it is older, -1 when
        /// backups are automatic (copy without asking) and 1 when the user is to be asked.
        /// </summary>
        public int CheckBackupPriv()
        {
            var info = Utils.DisplayData;
            if (info.LastBackup.Date.AddDays(info.BackupDays) > DateTime.Today)
                return 0;
            return info.BackupAuto ? -1 : 1;
        }
    }
}
