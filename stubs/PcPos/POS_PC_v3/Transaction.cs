// Stand-in for the POS_PC_v3 PC-POS SDK, device 3 in ValdaLor.Classes.Pos. The terminal is a device: see
// stubs/PcPos/Terminal.cs. Only the members Pos.cs calls. Return codes are those Pos.nhsp_codeToString reads:
// 100 successful, 111 wrong amount, 118 communication problem.
using PcPosStandIn;

namespace POS_PC_v3
{
    public class Result
    {
        public int ReturnCode { get; set; }
    }

    public class Transaction
    {
        public class Connection
        {
            public string CommunicationType { get; set; }
            public string POS_IP { get; set; }
            public int POS_PORTtcp { get; set; }
            public string PC_PORT_Name { get; set; }
            public int PC_PORT_BaudRate { get; set; }
            public int POSPC_TCPCOMMU_SocketRecTimeout { get; set; }
        }

        private readonly Connection con;

        public Transaction(Connection con)
        {
            this.con = con;
        }

        public Result Debits_Goods_And_Service(string serial, string password, string saleType, string amount,
            string payerId, string description, string extra)
        {
            SaleOutcome o = con.CommunicationType == "RS232"
                ? Terminal.SaleSerial(con.PC_PORT_Name, con.PC_PORT_BaudRate, amount)
                : Terminal.SaleLan(con.POS_IP, con.POS_PORTtcp, amount);
            return new Result { ReturnCode = o == SaleOutcome.Approved ? 100 : o == SaleOutcome.BadAmount ? 111 : 118 };
        }
    }
}
