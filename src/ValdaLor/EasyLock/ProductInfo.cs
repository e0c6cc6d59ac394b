using ValdaLor.Code;

namespace ValdaLor.EasyLock
{
    /// <summary>
    /// The product the lock is for: its code (Spec.ProductID).
    /// </summary>
    public static class ProductInfo
    {
        public static string ProductCode => Spec.ProductID;
    }

    /// <summary>
    /// The lock: the key the licence is made with (Spec.EncPass, as Program.cs keys LicenseManager).
    /// </summary>
    public static class LockInfo
    {
        public static string LockKey => Spec.EncPass;
    }
}
