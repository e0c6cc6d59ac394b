/*
 * Holds the delete-check bit flags, where 0 means deletable, and the log type codes.
 */
using System;

namespace ValdaLor.Classes
{
    [Flags]
    public enum DeleteStates
    {
        OK = 0,
        IDError = 1
    }

    public enum LogTypes
    {
        /// <summary>
        /// Backup is set to 1, so default(LogTypes), which is 0, matches no member.
        /// </summary>
        Backup = 1
    }

    [Flags]
    public enum UserDeleteState
    {
        OK = 0,
        IDError = 1,
        OtherError = 2
    }
}
