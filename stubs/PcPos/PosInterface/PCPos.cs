// Stand-in for the PosInterface PC-POS SDK, device 2 in ValdaLor.Classes.Pos. The terminal is a device: see
// stubs/PcPos/Terminal.cs. Only the members Pos.cs calls or implements. No socket is opened until a payment: the
// handler given to ListenPos is only kept (the terminal's own inquiry calls are a device's and never come here).
using System;
using System.Threading;
using PcPosStandIn;

namespace PosInterface
{
    public interface ITransactionDoneHandler
    {
        void OnFinish(string message);
        void OnPosInquiryRequest(string data, string ip);
        PosInquiryTitleResponseModel OnTitleRequest();
        void OnTransactionDone(TransactionResult result);
    }

    public class PosInquiryTitleResponseModel
    {
        public string Title { get; set; }
        public int MinimumCharacter { get; set; }
        public int MaximumCharacter { get; set; }
    }

    public class TransactionResult
    {
        private readonly string text;

        public TransactionResult(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class PCPos
    {
        private readonly int port;
        private string ip;
        private string com;
        private int baudRate;
        private ITransactionDoneHandler listener;

        public PCPos(int port)
        {
            this.port = port;
        }

        public void ListenPos(ITransactionDoneHandler handler)
        {
            listener = handler;
        }

        public void InitLAN(string ip)
        {
            this.ip = ip;
            com = null;
        }

        public void InitSerial(string com, int baudRate)
        {
            this.com = com;
            this.baudRate = baudRate;
            ip = null;
        }

        /// <summary>Runs the sale on its own thread and reports it to handler (or to the listener).</summary>
        public void DoASyncPayment(string amount, string payerId, string description, DateTime time,
            ITransactionDoneHandler handler)
        {
            ITransactionDoneHandler h = handler ?? listener;
            new Thread(() =>
            {
                SaleOutcome o = com != null
                    ? Terminal.SaleSerial(com, baudRate, amount)
                    : Terminal.SaleLan(ip, port, amount);
                if (h != null)
                    h.OnTransactionDone(new TransactionResult(Terminal.Text(o)));
            }) { IsBackground = true }.Start();
        }
    }
}
