namespace ValdaLor.Code
{
    /// <summary>
    /// The busy flag that the game panel raises while it rebuilds its grid. SystemHash.cs, which
    /// declares the same field, is still out of the build (it needs the vendor's registration
    /// service); when it comes in, this file goes.
    /// </summary>
    public partial class SystemHash
    {
        public static bool RunningTask;
    }
}
