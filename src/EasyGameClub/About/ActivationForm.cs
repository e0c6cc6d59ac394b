using EasyGameClub.Data;
using sKPPN43GCPAEMdRnBvj;
using ValdaLor.EasyLock;

namespace EasyGameClub.About
{
    /// <summary>
    /// The licence's activation dialog (FwFpaeG5dBMpAYbml8l) opened for a product code and a lock
    /// key: a LicenseManager under that key, holding that code, decides on what the user types.
    /// </summary>
    internal class ActivationForm : FwFpaeG5dBMpAYbml8l
    {
        public ActivationForm(ActivationType type, string productCode, string lockKey)
            : base(type, new LicenseManager(lockKey) { ActivationCode = productCode }, DataAccess.Connection)
        {
        }
    }
}
