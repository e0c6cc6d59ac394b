// Stand-in for the card terminal itself (a device, not rebuilt), shared by the terminal SDK stand-ins in stubs/PcPos.
// A sale reaches the terminal at the address the Pos table names ("host" or "host:port", or a COM port) and sends it
// the amount as one text line. It is refused when the amount is not above 0 or when nothing answers at the address;
// otherwise the terminal took it.
using System;
using System.Globalization;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace PcPosStandIn
{
    internal enum SaleOutcome { Approved, BadAmount, NoConnection }

    internal static class Terminal
    {
        private const int ConnectTimeout = 10000;

        /// <summary>Splits "host" or "host:port"; without a port the SDK's own default is used.</summary>
        internal static void Split(string address, int defaultPort, out string host, out int port)
        {
            string[] s = (address ?? "").Split(':');
            host = s[0].Trim();
            if (s.Length < 2 || !int.TryParse(s[1], out port))
                port = defaultPort;
        }

        internal static bool TryAmount(string text, out long amount)
        {
            double d;
            amount = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out d) ? (long)d : 0;
            return amount > 0;
        }

        /// <summary>Connects and closes again: true when something listens at the address.</summary>
        internal static bool Reach(string host, int port)
        {
            return Send(host, port, null);
        }

        internal static SaleOutcome SaleLan(string host, int port, string amount)
        {
            long a;
            if (!TryAmount(amount, out a))
                return SaleOutcome.BadAmount;
            return Send(host, port, a + "\r\n") ? SaleOutcome.Approved : SaleOutcome.NoConnection;
        }

        internal static SaleOutcome SaleSerial(string com, int baud, string amount)
        {
            long a;
            if (!TryAmount(amount, out a))
                return SaleOutcome.BadAmount;
            return SendSerial(com, baud, a + "\r\n") ? SaleOutcome.Approved : SaleOutcome.NoConnection;
        }

        /// <summary>Opens and closes the serial port: true when it can be opened.</summary>
        internal static bool ReachSerial(string com, int baud)
        {
            return SendSerial(com, baud, null);
        }

        private static bool SendSerial(string com, int baud, string line)
        {
            try
            {
                using (var port = new SerialPort(com, baud))
                {
                    port.Open();
                    if (line != null)
                        port.Write(line);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The result keys in the same words as Pos.cs's own ("successful", "wrong_amount", ...).</summary>
        internal static string Text(SaleOutcome o)
        {
            return o == SaleOutcome.Approved ? "successful" : o == SaleOutcome.BadAmount ? "wrong_amount" : "connection_error";
        }

        private static bool Send(string host, int port, string line)
        {
            if (string.IsNullOrEmpty(host))
                return false;
            try
            {
                using (var client = new TcpClient())
                {
                    if (!client.ConnectAsync(host, port).Wait(ConnectTimeout) || !client.Connected)
                        return false;
                    if (line != null)
                    {
                        byte[] data = Encoding.ASCII.GetBytes(line);
                        client.GetStream().Write(data, 0, data.Length);
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
