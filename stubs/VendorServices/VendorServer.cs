// Stand-in for the maker's web services, which can't be had: the product service (comments and the maker's answers,
// EasyWS.ir.valdalor.product.ApiConnection), the two system registration services (SystemWebService.AddSystem) and
// the update service (Utils.GetLastVersion). A small HttpListener on this machine, at the address the program's
// setting EasyWS.ServiceSettings.Url names, that answers their SOAP calls and version queries from what it keeps:
// the comments sent, the answers given through Answer, the systems added, and the newest version it is told of.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json;

namespace VendorServices
{
    public class VendorServer : IDisposable
    {
        public class Comment
        {
            public string AppCode, SystemCode, Name, Text, Answer = "";
            public DateTime Date;
        }

        private readonly HttpListener listener = new HttpListener();
        public readonly string Url;
        public readonly List<Comment> Comments = new List<Comment>();
        /// <summary>Each AddSystem call: application code, system code, version, fingerprints.</summary>
        public readonly List<string[]> Systems = new List<string[]>();
        public string LastVersion = "", DownloadUrl = "";

        /// <summary>Listens on 127.0.0.1 at the port, or at a free one when it is 0.</summary>
        public VendorServer(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The maker answers the comment (in the order received).</summary>
        public void Answer(int index, string text)
        {
            lock (Comments)
                Comments[index].Answer = text;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                try { Handle(context); }
                catch { context.Response.StatusCode = 500; }
                context.Response.Close();
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string reply;
            if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/update")
            {
                if (LastVersion == "")
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                reply = LastVersion + "\r\n" + DownloadUrl;
                context.Response.ContentType = "text/plain; charset=utf-8";
            }
            else
            {
                var document = new XmlDocument();
                document.Load(context.Request.InputStream);
                XmlElement call = (XmlElement)document.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
                Func<string, string> arg = name => call[name, call.NamespaceURI]?.InnerText ?? "";
                string result;
                lock (Comments)
                    switch (call.LocalName)
                    {
                        case "SendComment":
                            Comments.Add(new Comment { AppCode = arg("appCode"), SystemCode = arg("systemCode"), Name = arg("name"), Text = arg("text"), Date = DateTime.Now });
                            result = "true";
                            break;
                        case "GetComments":
                            result = JsonConvert.SerializeObject(Comments.Where(c => c.AppCode == arg("appCode") && c.SystemCode == arg("systemCode"))
                                .Select(c => new { c.Date, c.Name, c.Text, c.Answer }));
                            break;
                        case "AddSystem":
                            Systems.Add(new[] { arg("appCode"), arg("systemCode"), arg("version"), arg("hashes") });
                            result = "true";
                            break;
                        default:
                            context.Response.StatusCode = 404;
                            return;
                    }
                reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<" + call.LocalName + "Response xmlns=\"" + call.NamespaceURI + "\"><" + call.LocalName + "Result>" + SecurityElement.Escape(result)
                    + "</" + call.LocalName + "Result></" + call.LocalName + "Response></soap:Body></soap:Envelope>";
                context.Response.ContentType = "text/xml; charset=utf-8";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
