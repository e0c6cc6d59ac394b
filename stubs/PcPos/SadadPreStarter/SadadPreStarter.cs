// Stand-in for the SadadPreStarter PC-POS SDK, device 4 in ValdaLor.Classes.Pos. The terminal is a device: see
// stubs/PcPos/Terminal.cs. Only the members Pos.cs calls. Response codes are ISO 8583's: 00 approved, 13 invalid
// amount, 91 terminal not reached.
using PcPosStandIn;

public class SadadPreStarter
{
    public enum ConnectionType { Lan, Serial }

    public delegate void ResultHandler(string responseCode);

    public class Response
    {
        private readonly string code;

        public Response(string code)
        {
            this.code = code;
        }

        public string GetTrxnResp()
        {
            return code;
        }

        public string ResponseText(int code)
        {
            switch (code)
            {
                case 0: return Terminal.Text(SaleOutcome.Approved);
                case 13: return Terminal.Text(SaleOutcome.BadAmount);
                case 91: return Terminal.Text(SaleOutcome.NoConnection);
                default: return "unk_error";
            }
        }
    }

    private ConnectionType type;
    private string ip;
    private int port;
    private string com;
    private ResultHandler resultHandler;
    private Response response;

    public string Amount { get; set; }

    public void SetConnectionType(ConnectionType t)
    {
        type = t;
    }

    public void SetIP(string ip)
    {
        this.ip = ip;
    }

    public void SetPort(int port)
    {
        this.port = port;
    }

    public void SetComPort(string com)
    {
        this.com = com;
    }

    public void SetResultHandler(ResultHandler handler)
    {
        resultHandler = handler;
    }

    public bool TestConnection()
    {
        return type == ConnectionType.Serial ? Terminal.ReachSerial(com, 9600) : Terminal.Reach(ip, port);
    }

    public Response GetResponse()
    {
        return response;
    }

    public void Purchase()
    {
        SaleOutcome o = type == ConnectionType.Serial
            ? Terminal.SaleSerial(com, 9600, Amount)
            : Terminal.SaleLan(ip, port, Amount);
        response = new Response(o == SaleOutcome.Approved ? "00" : o == SaleOutcome.BadAmount ? "13" : "91");
        if (resultHandler != null)
            resultHandler(response.GetTrxnResp());
    }
}
