// Stand-in for the SSP1126 PC-POS SDK (SSP1126.PcPos.BaseClasses / .Infrastructure), device 1 in ValdaLor.Classes.Pos.
// The terminal is a device: see stubs/PcPos/Terminal.cs. Only the members Pos.cs calls.
using PcPosStandIn;
using SSP1126.PcPos.Infrastructure;

namespace SSP1126.PcPos.Infrastructure
{
    public enum ResponseLanguage { Persian }

    public enum AsyncType { Asynchronus }

    public class PosResult
    {
        public string ResponseDescription { get; set; }
    }

    public delegate void PosResultReceivedHandler(PosResult result);
}

namespace SSP1126.PcPos.BaseClasses
{
    public class PcPosFactory
    {
        /// <summary>LAN port used when the address names none.</summary>
        private const int DefaultPort = 8888;

        private string lan;
        private string com;

        public event PosResultReceivedHandler PosResultReceived;

        public void SetLan(string ip)
        {
            lan = ip;
            com = null;
        }

        public void SetCom(string port)
        {
            com = port;
            lan = null;
        }

        /// <summary>Only asynchronous mode is used: results come through PosResultReceived.</summary>
        public void Initialization(ResponseLanguage language, int retry, AsyncType type)
        {
        }

        public void ConnectionTest()
        {
            bool ok;
            if (com != null)
                ok = Terminal.ReachSerial(com, 9600);
            else
            {
                string host;
                int port;
                Terminal.Split(lan, DefaultPort, out host, out port);
                ok = Terminal.Reach(host, port);
            }
            Raise(ok ? "pos_connected" : "pos_not_connected");
        }

        public void PcStarterPurchase(string amount, string payerId, string accountId, string billId, string payId,
            string merchantMsg, string merchantAdditionalData, int divideType, object divideData, long orderId)
        {
            SaleOutcome o;
            if (com != null)
                o = Terminal.SaleSerial(com, 9600, amount);
            else
            {
                string host;
                int port;
                Terminal.Split(lan, DefaultPort, out host, out port);
                o = Terminal.SaleLan(host, port, amount);
            }
            Raise(Terminal.Text(o));
        }

        private void Raise(string text)
        {
            PosResultReceived?.Invoke(new PosResult { ResponseDescription = text });
        }
    }
}
