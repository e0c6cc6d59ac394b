using System;
using System.IO;
using System.Xml;

namespace EasyWS
{
    /// <summary>
    /// Where the maker's web services (comments, update, system registration) are reached: the
    /// appSettings key "VendorServiceUrl" of the program's .config file, else this machine. Each
    /// service adds its own path to it.
    /// </summary>
    public static class ServiceSettings
    {
        public static string Url = Read() ?? "http://127.0.0.1:8731/";

        private static string Read()
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (file == null || !File.Exists(file))
                return null;
            var document = new XmlDocument();
            document.Load(file);
            return (document.SelectSingleNode("/configuration/appSettings/add[@key='VendorServiceUrl']/@value") as XmlAttribute)?.Value;
        }
    }
}
