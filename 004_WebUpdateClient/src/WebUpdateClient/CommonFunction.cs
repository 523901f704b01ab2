/*
 * Static helpers around EBSpusConfig.xml in the application's startup folder. Each call loads the
 * file afresh, then reads or writes one node under /configuration/EBServerCSC, and saves it when
 * writing. The stored version number is compared with the server's before updating and is
 * overwritten after a run. The ussurl value supplies the base address for every HTTP request.
 */
using System.Windows.Forms;
using System.Xml;

namespace WebUpdateClient
{
    public class CommonFunction
    {
        public CommonFunction()
        {
        }
        /// <summary>
        /// Always returns the same constant; callers use it to choose which configuration section
        /// to read.
        /// </summary>
        public static string GetRequesType()
        {
             return "EBServerCSC";
        }

        public static void UpdateRequestVersion(string newVersion)
        {
            XmlDocument xd = new XmlDocument();
            xd.Load(Application.StartupPath + "\\EBSpusConfig.xml");
            // When the version node is missing, xe1 is null and the next line throws, so the
            // configuration file must contain this element.
            XmlElement xe1 = (XmlElement)xd.DocumentElement.SelectSingleNode("/configuration/EBServerCSC/version");  
            xe1.InnerText = newVersion;
            xd.Save(Application.StartupPath + "\\EBSpusConfig.xml");
        }

        public static string GetRequestVersion(string requesttype)
        {
            string version = "";
            XmlDocument xd = new XmlDocument();
            xd.Load(Application.StartupPath + "\\EBSpusConfig.xml");
            XmlElement xe1 = (XmlElement)xd.DocumentElement.SelectSingleNode("/configuration/EBServerCSC/version");  
            // Returned as raw text; the caller parses it as an integer before comparing.
            version = xe1.InnerText.ToString();
            return version;
        }
        public static string GetRequestURL()
        {
            XmlDocument xd = new XmlDocument();
            xd.Load(Application.StartupPath + "\\EBSpusConfig.xml");
            // The address comes from the value attribute of the ussurl element, not from its inner
            // text.
            XmlElement xe1 = (XmlElement)xd.DocumentElement.SelectSingleNode("/configuration/EBServerCSC/othersetting/ussurl");  
            LogManager.WriteLogFile("  获取请求的服务端地址 " + xe1.Attributes.GetNamedItem("value").Value);
            return xe1.Attributes.GetNamedItem("value").Value;
        }
    }
}
