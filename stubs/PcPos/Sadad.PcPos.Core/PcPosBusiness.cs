// Stand-in for the Sadad.PcPos.Core PC-POS SDK (PcPosBusiness), device 5 in ValdaLor.Classes.Pos. The terminal is a
// device: see stubs/PcPos/Terminal.cs. Only the members Pos.cs calls.
using PcPosStandIn;

namespace Sadad.PcPos.Core
{
    public enum PcPosConnectionType { Lan, Serial }

    public class PosResult
    {
        public string PcPosStatus { get; set; }
    }

    public class PcPosBusiness
    {
        public string Amount { get; set; }
        public PcPosConnectionType ConnectionType { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string ComPortName { get; set; }

        public PosResult SyncSaleTransaction()
        {
            SaleOutcome o = ConnectionType == PcPosConnectionType.Serial
                ? Terminal.SaleSerial(ComPortName, 9600, Amount)
                : Terminal.SaleLan(Ip, Port, Amount);
            return new PosResult { PcPosStatus = Terminal.Text(o) };
        }
    }
}
