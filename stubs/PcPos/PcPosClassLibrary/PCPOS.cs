// Stand-in for the PcPosClassLibrary PC-POS SDK, device 6 in ValdaLor.Classes.Pos. The terminal is a device: see
// stubs/PcPos/Terminal.cs. Only the members Pos.cs calls.
using PcPosStandIn;

namespace PcPosClassLibrary
{
    public class RecievedData
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class PCPOS
    {
        private readonly int port;
        private readonly string ip;
        private readonly string com;

        public PCPOS(int port, string ip)
        {
            this.port = port;
            this.ip = ip;
        }

        public PCPOS(string com)
        {
            this.com = com;
        }

        public RecievedData SyncSale(long amount)
        {
            SaleOutcome o = com != null
                ? Terminal.SaleSerial(com, 9600, amount.ToString())
                : Terminal.SaleLan(ip, port, amount.ToString());
            return new RecievedData { HasError = o != SaleOutcome.Approved, ErrorMessage = o == SaleOutcome.Approved ? null : Terminal.Text(o) };
        }

        /// <summary>Each sale closes its own connection, so nothing is left open here.</summary>
        public void Close()
        {
        }
    }
}
