/*
 * Runs card payments on point-of-sale terminals and stores terminal settings in the Pos database
 * table. PosSend checks the connection settings and the currency. It then either calls a vendor
 * library on a worker thread or launches an external helper program, whose result file is picked
 * up by a FileSystemWatcher. Most routes end in SendResult, which stops the one-minute Timer1 and
 * raises ResultReceived with a short result string; if a timed route gets no answer, the timer
 * tick reports "time_out". Static methods open the shared DBEngine connection, run OleDb commands
 * and close it again. ReadItem and GetFieldList map between table rows and Pos fields, and
 * CurrentPos caches the default terminal for CreateCopy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using ValdaLor.Code;
using Sadad.PcPos.Core;
using SSP1126.PcPos.BaseClasses;
using SSP1126.PcPos.Infrastructure;
using DBEngine = EasyGameClub.Data.DataAccess;

namespace ValdaLor.Classes
{
    #region Type Classes

    /// <summary>
    /// Implements PosInterface.ITransactionDoneHandler so the P17 library can call OnFinish,
    /// OnPosInquiryRequest, OnTitleRequest and OnTransactionDone on this instance, which is passed
    /// to ListenPos and DoASyncPayment.
    /// </summary>
    public class Pos : PosInterface.ITransactionDoneHandler
    {
        #region Properties and Fields
        public int ID = 0;
        public string Name;
        public int PSPID = 0;
        public int DeviceID = 0;
        public int BankID = 0;
        public string Terminal;
        public string Acceptor;
        public string IP;
        public string Com;
        /// <summary>
        /// PosSend accepts ConType 1 or 3 when IP is set, and 2 or 4 when Com is set. Any other
        /// value is answered with "no_con". Within the device methods, 1 and 3 take the network
        /// branches and 2 and 4 the serial ones.
        /// </summary>
        public int ConType = 0;
        /// <summary>
        /// Chooses the route in PosSend: 1 calls a library directly, 2 runs PtLink.exe and 3 runs
        /// sprePos.exe. Devices 3 and 4 always use route 1, whatever this holds.
        /// </summary>
        public int MethodID = 0;
        /// <summary>
        /// Stored as an integer, unlike Status; ReadItem casts the Default column to int.
        /// </summary>
        public int Default = 0;
        public bool Status = false;
        public string OutputFile;

        public static bool HasInitPos = false;

        public static string[] MethodList =
            {"برنامه خارجی", "نخشیپ", "پراستارتر"};

        /// <summary>
        /// The ids 1 to 6 here match the DeviceID cases handled in posSend.
        /// </summary>
        public static PosDevice[] PosDeviceList = {
            new PosDevice(1, "سداد 1 ( و فناوران )"),
            new PosDevice(2, "سداد P17 ( ساترا )"),
            new PosDevice(3, "نخشیپ 1"),
            new PosDevice(4, "نخشیپ 2"),
            new PosDevice(5, "شتاب سندیپ"),
            new PosDevice(6, "پویا کارت")
        };

        public delegate void ResultReceivedHandler(string res);

        /// <summary>
        /// Raised only through SendResult. Many callers are worker threads or watcher events, so
        /// handlers can run off the UI thread.
        /// </summary>
        public event ResultReceivedHandler ResultReceived;

        /// <summary>
        /// Both counters are static and cycle 0 to 9, so the helper output files posres0.txt to
        /// posres9.txt are reused in turn by every instance.
        /// </summary>
        private static int OutFileIndex1 = 0;
        private static int OutFileIndex2 = 0;

        private SSP1126.PcPos.BaseClasses.PcPosFactory sadadPOS;
        private PosInterface.PCPos sadapP17POS;
        private SadadPreStarter sadadPre;
        /// <summary>
        /// A Windows Forms timer started while an external helper or device 4 request is awaited.
        /// SendResult stops it, and a tick reports "time_out".
        /// </summary>
        private System.Windows.Forms.Timer Timer1;
        private FileSystemWatcher OutWatcher;
        private string TempDir = Application.StartupPath + @"\sadad_pre";
        private string AMNetDir = Application.StartupPath + @"\AureaPayDLL\PTLink";
        private FileSystemWatcher ResponseWatcher;
        /// <summary>
        /// Default terminal cached by CreateCopy. It is loaded from the database the first time it
        /// is needed and is not refreshed afterwards.
        /// </summary>
        public static Pos CurrentPos;
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Every Pos, including copies and rows read by ReadItem, goes through the two-argument
        /// constructor and builds its own timer and library objects.
        /// </summary>
        public Pos(): this(0,"")
        {
        }

        /// <summary>
        /// Sets up the 60-second timeout timer and subscribes posRes to sadadPOS results. It starts
        /// a P17 listener on port 17000 with this instance as handler and registers
        /// sadadpre_processResult as the callback for the second device-4 library.
        /// </summary>
        public Pos(int id, string name)
        {
            ID = id;
            Name = name;

            Timer1 = new System.Windows.Forms.Timer() { Interval = 60000 };
            Timer1.Tick += Timer1_Tick;

            sadadPOS = new PcPosFactory();
            sadadPOS.PosResultReceived += posRes;

            sadapP17POS = new PosInterface.PCPos(17000);
            sadapP17POS.ListenPos(this);

            sadadPre = new SadadPreStarter();
            sadadPre.SetResultHandler(sadadpre_processResult);
        }

        /// <summary>
        /// Returns a fresh Pos carrying the default terminal's settings, so each caller gets its
        /// own timer and ResultReceived event. If no row has Default set, it returns a blank Pos
        /// with ConType 0. Acceptor and OutputFile are not copied.
        /// </summary>
        public static Pos CreateCopy()
        {
            if (CurrentPos == null)
            {
                CurrentPos = GetDefault();
            }

            if (CurrentPos == null)
                return new Pos();

            return new Pos() {ID = CurrentPos.ID, Name = CurrentPos.Name,
                MethodID = CurrentPos.MethodID,
                PSPID = CurrentPos.PSPID,
                DeviceID = CurrentPos.DeviceID,
                ConType = CurrentPos.ConType,
            IP = CurrentPos.IP,
            Com=CurrentPos.Com,
            Terminal=CurrentPos.Terminal,
            BankID=CurrentPos.BankID,
            Default=CurrentPos.Default,
            Status=CurrentPos.Status};
        }

        /// <summary>
        /// Same field copy as above but from the given instance, which must not be null; CurrentPos
        /// is not touched.
        /// </summary>
        public static Pos CreateCopy(Pos pos)
        {
            return new Pos()
            {
                ID = pos.ID,
                Name = pos.Name,
                MethodID = pos.MethodID,
                PSPID = pos.PSPID,
                DeviceID = pos.DeviceID,
                ConType = pos.ConType,
                IP = pos.IP,
                Com = pos.Com,
                Terminal = pos.Terminal,
                BankID = pos.BankID,
                Default = pos.Default,
                Status = pos.Status
            };
        }
        #endregion
        #region Methods
        /// <summary>
        /// Stops the timer first, so a pending timeout cannot fire after a real answer. An empty or
        /// null result is passed on as "". Any other result goes through fillOuputResult, so
        /// subscribers always receive lowercased, trimmed text.
        /// </summary>
        private void SendResult(string result)
        {
            Timer1.Stop();
            if (ResultReceived != null)
            {
                if (string.IsNullOrEmpty(result))
                    ResultReceived("");
                else
                    ResultReceived(fillOuputResult(result));
            }
        }

        /// <summary>
        /// Lowercases the text. If "dll" occurs, it drops everything up to five characters after
        /// its start and cuts off from "amounttrns" onward. Example: "abc dll: ok amounttrns 5000"
        /// becomes "ok amounttrns 5000", then "ok ", then "ok". Text without "dll" is only
        /// lowercased and trimmed.
        /// </summary>
        private string fillOuputResult(string output)
        {
            
            output = output.ToLower();
            int trans = output.IndexOf("dll");
            if (trans >= 0)
            {
                 output = output.Substring(trans + 5);
                int amn = output.IndexOf("amounttrns");
                if (amn >= 0)
                output = output.Substring(0, amn);
               
            }
            return output.Trim();
        }

        /// <summary>
        /// Fires 60 seconds after Start if no answer stopped the timer first.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            SendResult("time_out");
        }

        /// <summary>
        /// Entry point for a payment. Connection, port and currency problems are reported through
        /// SendResult as short keys, and nothing is sent to the device. Otherwise the price is
        /// converted and dispatched to a device library or helper program.
        /// </summary>
        public void PosSend(double price)
        {
            if (ConType == 1 || ConType == 3)
            {
                if (string.IsNullOrEmpty(IP))
                {
                    SendResult("no_ip");
                    return;
                }
            }
            else if (ConType == 2 || ConType==4)
            {
                if (string.IsNullOrEmpty(Com))
                {
                    SendResult("no_com");
                    return;
                }

               // Only checks that the machine has at least one serial port; the configured Com
               // name is not compared with the list.
               if(SerialPort.GetPortNames().Length == 0)
                {
                    SendResult("no_com_find");
                    return;
                }
                
            }
            else
            {
                SendResult("no_con");
                return;
            }

            // The currency shown by Utils.DisplayData must equal one of these two literals;
            // anything else stops with "unknow_currency".
            if(Utils.DisplayData.Currency != "ریال" &&
                Utils.DisplayData.Currency != "تومان")
            {
                SendResult("unknow_currency");
                return;
            }

            // Amounts in the second currency are multiplied by ten before sending, for example
            // 2500 becomes 25000.
            if (Utils.DisplayData.Currency == "تومان")
                price = price*10;
            
            // A price of -1 or lower is kept only for device 1, where sadadPOS_p1 turns it into a
            // connection test. Every other device gets 10000 instead; for example, -1 with
            // DeviceID 5 becomes 10000.
            if (price <= -1 && DeviceID != 1)
                price = 10000;


            // Devices 3 and 4 are forced onto the direct-library route, case 1, regardless of
            // MethodID.
            switch((DeviceID==3 || DeviceID==4) ? 1: MethodID)
            {
                case 1:
                    posSend(price);
                    break;

                case 2:
                    // Each call picks the next rotating output name before launching the helper,
                    // so process and OutWatcher_Changed both read OutputFile from this field.
                    OutputFile = string.Format(TempDir + @"\posres{0}.txt", OutFileIndex1);
                    OutFileIndex1 = (OutFileIndex1 + 1)%10;
                    process(price, AMNetDir + @"\PtLink.exe");
                    break;

                case 3:
                    OutputFile = string.Format(Application.StartupPath + @"\posres{0}.txt",OutFileIndex2);
                    OutFileIndex2 = (OutFileIndex2 + 1) % 10;
                    process(price, Application.StartupPath + @"\sprePos.exe");
                    break;

                default:
                    SendResult("unk_mthd");
                    break;
            }
        }

        /// <summary>
        /// Dispatches on DeviceID to the vendor-specific sender. A DeviceID outside 1 to 6 matches
        /// no case, so SendResult is not called and the timer is not started.
        /// </summary>
        private void posSend(double price)
        {
            switch (DeviceID)
            {
                case 1:
                    sadadPOS_p1(price);
                    break;

                case 2:
                    sadadP17(price);
                    break;

                case 3:
                    // Device 3 uses the vendor library for ConType 1 and 2 and a raw JSON socket
                    // for ConType 3. ConType 4 gets "no_con".
                    if (ConType == 1 || ConType == 2)
                    {
                        nhshp1(price);
                    }
                    else if(ConType== 3)
                    {
                        nhshp1_tcp(price);
                    }
                    else
                    {
                        SendResult("no_con");
                    }
                    break;

                case 4:
                    // Device 4 uses the second vendor library for ConType 1 and 2 and the
                    // request-file exchange for ConType 3 and 4.
                    if (ConType == 1 || ConType==2)
                    {
                        nhshp2(price);
                    }
                    else if(ConType==3||ConType==4)
                    {
                        nhshp2_tcp(price);
                    }
                    break;

                case 5:
                    andis_sendToPos(price);
                    break;

                case 6:
                    paya_sendToPos(price);
                    break;
                    
            }
        }

        /// <summary>
        /// Runs an external helper that writes its answer into OutputFile. The helper gets PSPID,
        /// DeviceID, Terminal, ConType, IP, Com, price and the quoted output path as
        /// space-separated arguments, in that order. A new watcher replaces OutWatcher on each
        /// call.
        /// </summary>
        private void process(double price, string programPath)
        {
            // Appends a default only when the field is empty, so the default stays in the
            // instance's field after this call.
            Terminal += (string.IsNullOrEmpty(Terminal)) ? "123456" : "";
            IP += (string.IsNullOrEmpty(IP)) ? "127.0.0.1":"";
            Com += (string.IsNullOrEmpty(Com)) ? "COM1" : "";

            // Watches the output file's folder for the output file name. Only Changed is handled,
            // so the result is read when the helper writes to the file.
            OutWatcher = new FileSystemWatcher()
            {
                Path = System.IO.Path.GetDirectoryName(OutputFile),
                Filter = System.IO.Path.GetFileName(OutputFile),
                EnableRaisingEvents = true
            };

            OutWatcher.Changed += OutWatcher_Changed;

            var p= new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = programPath,
                    Arguments =  string.Format("{0} {1} {2} {3} {4} {5} {6} \"{7}\"",PSPID,DeviceID,Terminal,ConType,IP,Com,price.ToString(),OutputFile),
                    UseShellExecute = false,
                    CreateNoWindow = true
                }
            };

            try
            {
                p.Start();
            }
            catch (Exception ex)
            {
                // A launch failure is reported as the exception message, and the timer is not
                // started.
                SendResult(ex.Message);
                return;
            }
            
            // Started only after a successful launch; if the helper never writes the file, the
            // tick reports "time_out".
            Timer1.Start();
        }

        /// <summary>
        /// Reads the whole output file, reports it and deletes it. A read failure is reported as
        /// the exception message instead, and the timer is stopped in either case.
        /// </summary>
        private void OutWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            string res = "";
            try
            {   
                StreamReader sr= new StreamReader(OutputFile);
                // Line breaks are removed, so "ok\r\n123" is reported as "ok123" before SendResult
                // lowercases it.
                res = sr.ReadToEnd().Replace("\r\n", "");
                sr.Close();
            }
            catch(Exception ex)
            {
                res = ex.Message;
            }
            finally
            {
                Timer1.Stop();
                SendResult(res);

                try
                {
                    // Deleting the file leaves the rotating name unused for the next call.
                    // Failures here are ignored because the result has already been sent.
                    File.Delete(OutputFile);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Splits a "host:port" value. The colon test looks at the IP field, not at the argument,
        /// and every shown caller passes IP. Example: "posbox:1362" gives ["posbox", "1362"], and
        /// "posbox" gives ["posbox"].
        /// </summary>
        private string[] GetIP(string address)
        {
            if (!IP.Contains(":"))
                return new string[] { address };

            return address.Split(':');
        }

        /// <summary>
        /// Device 1 route. ConType 1 sets the LAN address and 2 the COM port; other values set
        /// neither. The answer arrives asynchronously through the PosResultReceived event handled
        /// by posRes.
        /// </summary>
        private void sadadPOS_p1(double price)
        {
            if (ConType == 1)
            {
                sadadPOS.SetLan(IP);
            }
            else if (ConType == 2)
            {
                sadadPOS.SetCom(Com);
            }

            sadadPOS.Initialization(ResponseLanguage.Persian, 3, AsyncType.Asynchronus);

            Thread t = new Thread(() =>
            {
                // Only device 1 keeps a negative price past PosSend, so this is the one path that
                // runs a connection test.
                if (price < 0)
                {
                    sadadPOS.ConnectionTest();
                    return;
                }

                // The "0" format drops decimals, so 25000.0 is sent as "25000".
                sadadPOS.PcStarterPurchase(price.ToString("0"), "", "", "", "", "", "", -1, null, -1L);
            });
            t.Start();
        }

        /// <summary>
        /// Forwards only the library's response description; SendResult then lowercases it.
        /// </summary>
        private void posRes(SSP1126.PcPos.Infrastructure.PosResult result)
        {
            SendResult(result.ResponseDescription);
        }

        /// <summary>
        /// Device 2 route. Builds a new PCPos on the port after the colon in IP, or 17000,
        /// replacing the listener made in the constructor, and registers this instance again.
        /// ConType 1 uses LAN to the host part and 2 uses serial at 115200 baud. The result comes
        /// back through the handler methods below.
        /// </summary>
        private void sadadP17(double price)
        {
            string[] s = GetIP(IP);
            if (s.Length > 1)
                sadapP17POS = new PosInterface.PCPos(int.Parse(s[1]));
            else
                sadapP17POS = new PosInterface.PCPos(17000);

            sadapP17POS.ListenPos(this);
            if (ConType == 1)
                sadapP17POS.InitLAN(s[0]);
            else if (ConType == 2)
                sadapP17POS.InitSerial(Com, 115200);

            sadapP17POS.DoASyncPayment(price.ToString(),
                "", "", DateTime.Now, this);
        }
 
        /// <summary>
        /// The "message" prefix and line break stay in the text; SendResult lowercases and trims
        /// it.
        /// </summary>
        public void OnFinish(string message)
        {
            SendResult("message\r\n" + message);
        }

        /// <summary>
        /// The library asks for a payment from a given address. The connection is reinitialised to
        /// that address and the payment started with the supplied data. The data and address are
        /// reported at once, before any transaction result arrives.
        /// </summary>
        public void OnPosInquiryRequest(string data, string ip)
        {
            sadapP17POS.InitLAN(ip);
            sadapP17POS.DoASyncPayment(data,
                "", "cust", DateTime.Now, this);
            SendResult("msg\r\n" + ip + "\r\n" + data);
        }

        /// <summary>
        /// Prompt returned to the library when it asks for a title, allowing 3 to 6 characters of
        /// input.
        /// </summary>
        public PosInterface.PosInquiryTitleResponseModel OnTitleRequest()
        {
            return new PosInterface.PosInquiryTitleResponseModel()
            {
                Title = "شماره مشتری : ",
                MinimumCharacter = 3,
                MaximumCharacter = 6
            };
        }

        /// <summary>
        /// The result object is turned into text by string concatenation, so its ToString output is
        /// what subscribers see.
        /// </summary>
        public void OnTransactionDone(PosInterface.TransactionResult result)
        {
            SendResult("msg\r\n" + result);
        }

        /// <summary>
        /// Device 3 over ConType 3. Connects to host and port, or port 1024, and sends
        /// {"amount":price} as ASCII. It reads the reply, parses it as a string-to-string JSON
        /// object and maps its ResponseCode through nhsp_codeToString. All work runs on a worker
        /// thread.
        /// </summary>
        private void nhshp1_tcp(double price)
        {
            Thread t = new Thread(() =>
            {
                TcpClient client = null;
                try
                {
                    ServicePointManager.Expect100Continue = false;
                    byte[] buffer = new byte[10025];
                    string[] s = GetIP(IP);
                    if (s.Length > 1)
                        client = new TcpClient(s[0], int.Parse(s[1]));
                    else
                        client = new TcpClient(s[0], 1024);

                    if (!client.Connected)
                    {
                        MessageBox.Show("connection_error");
                        return;
                    }

                    NetworkStream stream = client.GetStream();
                    string request = "{";
                    request = request + "\"amount\":" + price.ToString();
                    request += "}";
                    byte[] data = Encoding.ASCII.GetBytes(request);
                    stream.Write(data, 0, data.Length);
                    stream.ReadTimeout = 180000;
                    // One Read call collects the reply, waiting up to 180 seconds because of
                    // ReadTimeout.
                    stream.Read(buffer, 0, buffer.Length);

                    Dictionary<string, string> response =
                        JsonConvert.DeserializeObject<Dictionary<string, string>>(Encoding.UTF8.GetString(buffer));
                    string code = "";
                    // If ResponseCode is absent, code stays empty and nhsp_codeToString returns
                    // "response_error".
                    foreach (KeyValuePair<string, string> item in response)
                    {
                        if (item.Key == "ResponseCode")
                            code = item.Value;
                    }

                    SendResult(nhsp_codeToString(code));
                    client.Close();
                }
                catch
                {
                    try
                    {
                        SendResult("connection_error");
                        try
                        {
                            if (client != null)
                                client.Close();
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                    }
                }
            });
            t.Start();
        }

        /// <summary>
        /// Device 3 over ConType 1 or 2 through the vendor transaction library. It uses TCP to host
        /// and port (1024 by default) for ConType 1 and RS232 at 9600 baud otherwise, with a
        /// 60-second socket receive timeout. The return code is mapped through nhsp_codeToString,
        /// and exceptions are reported as their message.
        /// </summary>
        private void nhshp1(double price)
        {
            Thread t = new Thread(() =>
            {
                POS_PC_v3.Transaction.Connection con = new POS_PC_v3.Transaction.Connection();
                con.POSPC_TCPCOMMU_SocketRecTimeout = 60000;
                if (ConType == 1)
                {
                    con.CommunicationType = "TCP/IP";
                    string[] s = GetIP(IP);
                    con.POS_IP = s[0];
                    con.POS_PORTtcp = s.Length > 1 ? int.Parse(s[1]) : 1024;
                }
                else
                {
                    con.CommunicationType = "RS232";
                    con.PC_PORT_Name = Com;
                    con.PC_PORT_BaudRate = 9600;
                }

                try
                {
                    POS_PC_v3.Result res = new POS_PC_v3.Transaction(con).Debits_Goods_And_Service("0", "", "1", price.ToString(), "", "", "");
                    SendResult(nhsp_codeToString(res.ReturnCode.ToString()));
                }
                catch (Exception ex)
                {
                    SendResult(ex.Message);
                }
            });
            t.Start();
        }

        /// <summary>
        /// Maps a device 3 return code to a message key. 100 means "successful", and a non-numeric
        /// value gives "response_error". codes and strs are parallel arrays, so entry i of one
        /// matches entry i of the other. Keep their order and length equal when editing. A code not
        /// listed gives "unk_error".
        /// </summary>
        private string nhsp_codeToString(string returnCode)
        {
            int code;
            if (!int.TryParse(returnCode, out code))
                return "response_error";

            if (code == 100)
                return "successful";

            int[] codes = {101,102,103,104,105,106,107,108,109,110,111,112,113,
                114,115,116,117,118,119,120,121,122,123,124,125,126,127,128,129,130,131,
                132,133,134,161,162,163,164,165,166,167,168,169,170,171,172,173,174,175,
                176,200};

            string[] strs = {"wrong_comm_mode",
"wrong_serial",
"wrong_password",
"wrong_operator",
"wrong_com_operator",
"wrong_sale_type",
"wrong_credit",
"wrong_notSatna",
"wrong_trn",
"wrong_description",
"wrong_amount",
"can_not_trn",
"not_trn_gen",
"not_trn_amount",
"wrong_card",
"key_exchange",
"receiver_trn_error",
"comm_problem",
"masterKey_error",
"receiver_masterKey_error",
"reversal_trn_error",
"masterKey_hold",
"Pos_masterKey_hold",
"response_error",
"masterTransmit_error",
"responseance_error",
"centeralExchange_error",
"centeralBank_error",
"endPoint_error",
"system_error",
"error_131",
"error_132",
"error_133",
"error_134",
"error_161",
"error_162",
"error_163",
"error_164",
"error_165",
"error_166",
"error_167",
"error_168",
"error_169",
"error_170",
"error_171",
"error_172",
"error_173",
"error_174",
"error_175",
"error_176",
"error_200"};

            // Linear search over the parallel arrays: code 115 sits at index 14 of codes, so it
            // returns strs[14], "wrong_card". Code 150 is not listed and gives "unk_error".
            for (int i = 0; i < codes.Length; i++)
            {
                if (codes[i] == code)
                    return strs[i];
            }

            return "unk_error";
        }

        /// <summary>
        /// Device 4 over ConType 3 or 4. It starts the timeout and writes a star-separated request
        /// file into TempDir. A watcher then waits for a file with the same name in AMNetDir, and
        /// ResponseWatcher_Changed reports its content.
        /// </summary>
        private void nhshp2_tcp(double price)
        {
            Timer1.Start();
            Thread t = new Thread(() =>
            {
                // The name has one-second resolution, so two requests within the same second share
                // a file name.
                string fileName = "req" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                ResponseWatcher = new FileSystemWatcher()
                {
                    Path = AMNetDir,
                    Filter = System.IO.Path.GetFileName(fileName),
                    EnableRaisingEvents = true
                };
                ResponseWatcher.Changed += ResponseWatcher_Changed;

                string input = "3*" + price.ToString();
                // Only ConType 3 or 4 reach this method, so 3 takes the network form and 4 the
                // serial one. Example: price 25000 with IP "posbox" gives "3*25000*0*posbox*502";
                // with "posbox:600" it gives "3*25000*0*posbox*600".
                if (ConType == 1 || ConType == 3)
                {
                    input += "*0";
                    string[] ports = GetIP(IP);
                    if (ports.Length > 1)
                    {
                        input = input + "*" + ports[0];
                        input = input + "*" + ports[1];
                    }
                    else
                    {
                        input = input + "*" + IP;
                        input += "*502";
                    }
                }
                else
                {
                    input += "*1";
                    input = input + "*" + Com;
                }

                StreamWriter sw = new StreamWriter(TempDir + @"\" + fileName);
                sw.Write(input);
                sw.Close();
            });
            t.Start();
        }

        /// <summary>
        /// Stops the timeout and reads the response file. Text containing "received" is reported as
        /// "check_pos"; otherwise everything before "errormessage" is reported, using a
        /// case-insensitive search. The file is deleted in the finally block on every path.
        /// </summary>
        private void ResponseWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            Timer1.Stop();
            try
            {
                string res;
                try
                {
                    StreamReader sr = new StreamReader(e.FullPath);
                    res = sr.ReadToEnd();
                    sr.Close();

                    if (res.ToLower().Contains("received"))
                    {
                        SendResult("check_pos");
                        return;
                    }

                    // Example: "Code=55 ErrorMessage=x" is cut to "Code=55 ", which SendResult
                    // turns into "code=55". Without the marker, the whole text is sent.
                    int index = res.ToLower().IndexOf("errormessage");

                    if (index < 0)
                        index = res.Length;

                    SendResult(res.Substring(0, index));
                    return;
                }
                catch (Exception ex)
                {
                    res = ex.Message;
                    SendResult(res);
                    return;
                }
            }
            finally
            {
                try
                {
                    File.Delete(e.FullPath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Device 4 over ConType 1 (LAN, port 1362 by default) or 2 (serial) through the second
        /// vendor library. The timeout starts before the worker thread runs. The purchase result
        /// arrives through sadadpre_processResult, the callback registered in the constructor.
        /// </summary>
        private void nhshp2(double price)
        {
            Timer1.Start();
            if (ConType == 1)
            {
                sadadPre.SetConnectionType(SadadPreStarter.ConnectionType.Lan);
                string[] ports = GetIP(IP);
                if (ports.Length > 1)
                {
                    sadadPre.SetIP(ports[0]);
                    sadadPre.SetPort(int.Parse(ports[1]));
                }
                else
                {
                    sadadPre.SetIP(ports[0]);
                    sadadPre.SetPort(1362);
                }
            }
            else if (ConType == 2)
            {
                sadadPre.SetConnectionType(SadadPreStarter.ConnectionType.Serial);
                sadadPre.SetComPort(Com);
            }

            sadadPre.Amount = price.ToString();
            Thread t = new Thread(() =>
            {
                // The connection-test branch answers directly with "pos_connected" or
                // "pos_not_connected".
                if (price < 0)
                {
                    if (sadadPre.TestConnection())
                    {
                        SendResult("pos_connected");
                        return;
                    }

                    SendResult("pos_not_connected");
                    return;
                }

                sadadPre.Purchase();
            });
            t.Start();
        }

        /// <summary>
        /// Reads the transaction response code from the library. A non-numeric code parses as 0,
        /// and the library's text for that code is reported.
        /// </summary>
        private void sadadpre_processResult(string a)
        {
            int res;
            int.TryParse(sadadPre.GetResponse().GetTrxnResp(),out res);
            SendResult(sadadPre.GetResponse().ResponseText(res));
        }

        /// <summary>
        /// Device 5 route. ConType 1 uses LAN to host and port (8888 by default); any other ConType
        /// uses the serial port in Com. The synchronous sale runs on a worker thread and reports
        /// PcPosStatus, or the exception message.
        /// </summary>
        private void andis_sendToPos(double price)
        {
            Thread t = new Thread(() =>
            {
                PcPosBusiness pos;
                if (ConType == 1)
                {
                    string[] s = GetIP(IP);
                    pos = new PcPosBusiness()
                    {
                        Amount = price.ToString(),
                        ConnectionType = PcPosConnectionType.Lan,
                        Ip = s[0],
                        Port = s.Length > 1 ? int.Parse(s[1]) : 8888
                    };
                }
                else
                {
                    pos = new PcPosBusiness()
                    {
                        Amount = price.ToString(),
                        ConnectionType = PcPosConnectionType.Serial,
                        ComPortName = Com
                    };
                }

                try
                {
                    Sadad.PcPos.Core.PosResult res = pos.SyncSaleTransaction();
                    SendResult(res.PcPosStatus);
                }
                catch (Exception ex)
                {
                    SendResult(ex.Message);
                }
            });
            t.Start();
        }

        /// <summary>
        /// Device 6 route. ConType 1 uses host and port (7000 by default), otherwise Com. The sale
        /// runs synchronously on a worker thread, and the reply is reported as "no_response", the
        /// library's error message or "transaction_done".
        /// </summary>
        private void paya_sendToPos(double price)
        {
            Thread t = new Thread(() =>
            {
                PcPosClassLibrary.PCPOS pos;
                if (ConType == 1)
                {
                    string[] s = GetIP(IP);
                    pos = new PcPosClassLibrary.PCPOS(s.Length > 1 ? int.Parse(s[1]) : 7000, s[0]);
                }
                else
                {
                    pos = new PcPosClassLibrary.PCPOS(Com);
                }

                try
                {
                    // The cast to long drops the fraction, so 25000.9 is sent as 25000.
                    PcPosClassLibrary.RecievedData res = pos.SyncSale((long)price);
                    if (res == null)
                        SendResult("no_response");
                    else if (res.HasError)
                        SendResult(res.ErrorMessage);
                    else
                        SendResult("transaction_done");

                    pos.Close();
                }
                catch (Exception ex)
                {
                    SendResult(ex.Message);
                }
            });
            t.Start();
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Returns all rows when status is null, otherwise only rows whose Status matches; the bool
        /// is written into the SQL text as True or False. useDefaultOrder lists the default
        /// terminal first, and the alternative order is by Name. Each row becomes a full Pos
        /// through ReadItem.
        /// </summary>
        public static List<Pos> GetList(bool? status, bool useDefaultOrder)
        {
            List<Pos> list = new List<Pos>();
            Utils.OpenConnection();
            OleDbDataReader reader =
                new OleDbCommand("SELECT [Pos].* FROM [Pos] " + 
                ((status == null) ? "" : string.Format(" WHERE Status={0} ", status)) + 
                (useDefaultOrder? " ORDER BY [Default] DESC": " ORDER BY [Name] ASC"), DBEngine.Connection)
                    .ExecuteReader();
            while (reader.Read())
            {
                Pos p = ReadItem(reader);
                list.Add(p);
            }
            reader.Close();
            DBEngine.Connection.Close();
            return list;
        }

        /// <summary>
        /// Returns null when no row has the given ID.
        /// </summary>
        public static Pos Get(int id)
        {
            Pos pos = null;
            Utils.OpenConnection();
            OleDbDataReader reader =
                new OleDbCommand(
                    string.Format("SELECT [Pos].* FROM [Pos] WHERE ID={0}",id),
                    DBEngine.Connection).ExecuteReader();
            if (reader.Read())
            {
                pos = ReadItem(reader);
            }

            reader.Close();

            DBEngine.Connection.Close();

            return pos;
        }

        /// <summary>
        /// Returns the first row flagged as default, or null if there is none.
        /// </summary>
        public static Pos GetDefault()
        {
            Pos pos = null;
            Utils.OpenConnection();
            OleDbDataReader reader =
                new OleDbCommand(
                    "SELECT Pos.*" +
                    "FROM Pos " +
                    "WHERE [Default]=true",
                    DBEngine.Connection).ExecuteReader();
            if (reader.Read())
            {
                pos = ReadItem(reader);
            }

            reader.Close();

            DBEngine.Connection.Close();

            return pos;
        }

        /// <summary>
        /// Clears the flag on every row, then sets it on one, so at most one row stays default. An
        /// ID that matches no row leaves no default.
        /// </summary>
        public static void SetDefault(int id)
        {
            Utils.OpenConnection();

            DBEngine.ExecuteNonQuery("UPDATE [Pos] SET [Pos].[Default]=false");

            DBEngine.ExecuteNonQuery(
                string.Format("UPDATE [Pos] SET Pos.[Default]=true WHERE Pos.ID={0}",
                id));

            DBEngine.Connection.Close();
        }

        public static void SetStatus(int id, bool status)
        {
            Utils.OpenConnection();

            DBEngine.ExecuteNonQuery(
                string.Format("UPDATE [Pos] SET Pos.[Status]={0} WHERE Pos.ID={1}",
                status, id));

            DBEngine.Connection.Close();
        }

        /// <summary>
        /// Inserts with showAll false, so Default and Status are written as well.
        /// </summary>
        public static int Insert(Pos item)
        {
            return DBEngine.InsertWithNewID(GetFieldList(item, false), "Pos");
        }

        /// <summary>
        /// Updates with showAll true, which omits Default and Status; those columns change only
        /// through SetDefault and SetStatus.
        /// </summary>
        public static int Update(Pos item)
        {
            return DBEngine.Update(GetFieldList(item, true), "Pos");
        }

        public static void Delete(int id)
        {
            Utils.OpenConnection();
            DBEngine.ExecuteNonQuery(
                    string.Format("DELETE FROM Pos WHERE ID={0}", id));
                    DBEngine.Connection.Close();
        }

        /// <summary>
        /// Passes the trimmed name and the record's ID to DBEngine.Exists. A null name throws
        /// before the call.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DBEngine.Exists("Pos", "Name", name.Trim(), "ID", id);
        }

        /// <summary>
        /// Column names differ from field names: Method maps to MethodID and Bank to BankID. String
        /// columns go through ToString, so a DBNull becomes "", while the int and bool casts need
        /// non-null values.
        /// </summary>
        private static Pos ReadItem(OleDbDataReader reader)
        {
            return new Pos()
            {
                ID = (int)reader["ID"],
                Name = reader["Name"].ToString(),
                MethodID = (int)reader["Method"],
                Terminal = reader["Terminal"].ToString(),
                Com = reader["Com"].ToString(),
                IP = reader["IP"].ToString(),
                ConType = (int)reader["ConType"],
                DeviceID = (int)reader["DeviceID"],
                PSPID = (int)reader["PSPID"],
                BankID = (int)reader["Bank"],
                Default = (int)reader["Default"],
                Status = (bool)reader["Status"]
            };
        }

        /// <summary>
        /// Name, Com, IP and Terminal are trimmed, so they must not be null. Despite its name,
        /// showAll true returns fewer fields, leaving out Default and Status.
        /// </summary>
        private static List<DBQueryField> GetFieldList(Pos pos, bool showAll)
        {
            var fl = new List<DBQueryField>()
            {
                new DBQueryField("ID", pos.ID, DBDataType.Integer),
                new DBQueryField("Name", pos.Name.Trim(), DBDataType.String),
                new DBQueryField("Method", pos.MethodID, DBDataType.Integer),
                new DBQueryField("PSPID", pos.PSPID, DBDataType.Integer),
                new DBQueryField("DeviceID", pos.DeviceID, DBDataType.Integer),
                new DBQueryField("ConType", pos.ConType, DBDataType.Integer),
                new DBQueryField("Com", pos.Com.Trim(), DBDataType.String),
                new DBQueryField("IP", pos.IP.Trim(), DBDataType.String),
                new DBQueryField("Bank", pos.BankID, DBDataType.Integer),
                new DBQueryField("Terminal", pos.Terminal.Trim(), DBDataType.String)
            };

            if(!showAll)
            {
                fl.Add(new DBQueryField("Default", pos.Default, DBDataType.Integer));
                fl.Add(new DBQueryField("Status", pos.Status, DBDataType.Boolean));
            }

            return fl;
        }

        #endregion

    }

    #endregion

}
