using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace OpenNETCF.AppSettings
{
    /// <summary>
    /// The program's settings, kept in one XML file beside the program.
    /// </summary>
    public static class AppSettings
    {
        private static readonly string configFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "MSIS.config.xml");

        public static string AppTitle
        {
            get { return "MSIS"; }
        }

        public static bool ConfigFileExists
        {
            get { return File.Exists(configFile); }
        }

        /// <summary>
        /// The address under which the web services (UserService.asmx, LocationService.asmx) stand.
        /// </summary>
        public static string WebServiceUrl
        {
            get { return GetSetting("WebServiceUrl"); }
        }

        /// <summary>
        /// The address under which the map images stand.
        /// </summary>
        public static string MapUrl
        {
            get { return GetSetting("MapUrl"); }
        }

        public static void Save(string webServiceUrl, string mapUrl)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("settings"));
            doc.DocumentElement.SetAttribute("WebServiceUrl", webServiceUrl);
            doc.DocumentElement.SetAttribute("MapUrl", mapUrl);
            doc.Save(configFile);
        }

        private static string GetSetting(string name)
        {
            if (!ConfigFileExists) return "";

            XmlDocument doc = new XmlDocument();
            doc.Load(configFile);

            return doc.DocumentElement.GetAttribute(name);
        }
    }
}
