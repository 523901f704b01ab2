/*
 * Talks to the update server over HTTP, using the base URL read from the configuration file. One
 * call fetches the list of updatable files, another downloads a single file's entry with its
 * content as JSON, and a third returns the server's version reply. All of them go through
 * HttpHelper, whose "error" text signals a failure. The private proxy fields are filled only by
 * GetProxyInfo, from the netsetting section of the same file.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using SelsaRo.U8.OrderCenter;
using System.Xml.Serialization;

using fastJSON;

namespace WebUpdateClient
{
 	public class UpdateWebServiceClient
	{
		/// <summary>
		/// Proxy settings; GetProxyInfo overwrites all seven together.
		/// </summary>
		private int _Method;
		private string _Host;
	    private int _Port;
		private string _Username;
		private string _Userpwd;
		private string _RequireDomain;
		private string _Domain;
        private string _url;
        private HttpHelper _helper;
        /// <summary>
        /// Lets the download loop reuse this client's HttpHelper; the value is null if construction
        /// failed.
        /// </summary>
        public HttpHelper getHelper() {
            return this._helper;
        }       
		private int timeout = -1;	
			
		public UpdateWebServiceClient()
		{
            // Reading the URL sits outside the try, so a missing or malformed configuration file
            // makes the constructor throw.
            _url = CommonFunction.GetRequestURL();
            try
            {
                // A failure here is only logged and leaves _helper null.
                _helper = new HttpHelper();
            }
            catch (Exception ex) {
                LogManager.WriteLogFile(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #region FromRPCClient

		
		public List<UpdateInfo> GetAllUpdateInfosCompressed(string type)
		{
			LogManager.WriteLogFile(" GetAllUpdateInfosCompressed " + type);
			LogManager.WriteLogFile("GetAllUpdateInfosCompressed   Start  ");
            string url = _url + "/GetAllUpdateInfosCompressed";

            List<UpdateInfo> list;
            string str;
            try
            {
                 // Get reports failures as the text "error" rather than throwing, so this catch
                 // returns null mainly when _helper itself is null.
                 str = _helper.Get(url);
            }
            catch (Exception e) {
                return null;
            }
            
            // Parses the reply as a JSON array of UpdateInfo; frmUpdate treats a null list as
            // meaning no update information is available.
            list = JSON.ToObject<List<UpdateInfo>>(str);
            LogManager.WriteLogFile("GetAllUpdateInfosCompressed   end  ");
             return list;
		}

		/// <summary>
		/// Downloads one file's entry including its content. The helper argument lets the caller
		/// share a client; a null helper is replaced with a new HttpHelper.
		/// </summary>
		public UpdateInfo GetFileCompressed(string targetpath, string fpath,string type, HttpHelper helper)
		{
			LogManager.WriteLogFile("  GetFileCompressed(string targetpath, string fpath,string type) ");
            LogManager.WriteLogFile("GetFileCompressed   Start  ");
			UpdateInfo ret = null;
            // Backslashes become forward slashes in the query: "bin\a.dll" gives
            // "<base>/download/?filepath=bin/a.dll".
            string url = _url + "/download/?filepath="+fpath.Replace("\\","/");

            string str;
            try
            {
                if (helper == null)
                    helper = new HttpHelper();

                str = helper.Get(url);
            }
            catch (Exception e) {
                return null;
            }
            ret = JSON.ToObject<UpdateInfo>(str);
            // Replaces the server's time with the local download moment; DownloadUpdates writes
            // this as the file's last write time, so later comparisons see the file as current.
            ret.time = DateTime.Now;
            LogManager.WriteLogFile("GetFileCompressed   end  ");
            return ret;
		}
        /// <summary>
        /// 获取服务器端的最高版本
        /// </summary>
        public string GetUpdateVersion(string requestType)
        {
            // Always asks for the CSC version, whatever requestType is; the raw JSON body is
            // returned for the caller to parse.
            string url = _url + "/GetSeverVersion?type=CSC";
            string str = "0";
            try
            {
                // A failed request comes back as "error", not as an exception, because
                // HttpHelper.Get catches everything.
                str = _helper.Get(url);
            }
            catch (Exception e) {
                return "0";
            }            
            return str;
        }

        /// <summary>
        /// Reads proxy settings for the given request type from netsetting/internetsetting into the
        /// private fields. A missing element or attribute, or a non-numeric method or port, throws
        /// to the caller.
        /// </summary>
        private void GetProxyInfo(string type)
        {
            LogManager.WriteLogFile("根据请求的类型，获取代理信息 CSC 表示补丁更新客户端请求  CSS 表示补丁更新服务端请求 ");
            LogManager.WriteLogFile("默认的UpdateConfig.xml 开始时的配置是 requesttype CSC ，如果是服务器端的请求就修改 CSC为CSS ");

            if (type == "EBServerCSC")
            {
                XmlDocument m_xmlDoc = new XmlDocument();
                string configPath = Application.StartupPath + "\\EBSpusConfig.xml";
                m_xmlDoc.Load(configPath);
                XmlElement xe1 = (XmlElement)m_xmlDoc.DocumentElement.SelectSingleNode("/configuration/EBServerCSC/netsetting/internetsetting");  
                int method = Int32.Parse(xe1.Attributes.GetNamedItem("method").Value.Trim());
                string host = xe1.Attributes.GetNamedItem("host").Value.Trim();
                string strport = xe1.Attributes.GetNamedItem("port").Value.Trim();
                // An empty port attribute defaults to 80 before parsing.
                if (strport.Length == 0)
                {
                    strport = "80";
                }
                int port = Int32.Parse(strport);
                string username =xe1.Attributes.GetNamedItem("username").Value.Trim();
                string userpwd = xe1.Attributes.GetNamedItem("userpwd").Value.Trim();
                string requireDomain = xe1.Attributes.GetNamedItem("requiredomain").Value.Trim();
                string domain = xe1.Attributes.GetNamedItem("domain").Value.Trim();
                _Method = method;
                _Port = port;
                _Host = host;
                _Username = username;
                _Userpwd = userpwd;
                _RequireDomain = requireDomain;
                _Domain = domain;
            }
            else
            {
                // This branch reads the same attributes from the EBServerCSS section instead.
                LogManager.WriteLogFile("根据请求的类型，获取代理信息 EBServerCSC 表示补丁更新客户端请求  EBServerCSS 表示补丁更新服务端请求 ");
                LogManager.WriteLogFile("EBServerCSS  更新服务端请求");
                XmlDocument m_xmlDoc = new XmlDocument();
                string configPath = Application.StartupPath + "\\EBSpusConfig.xml";
                m_xmlDoc.Load(configPath);
                XmlElement xe1 = (XmlElement)m_xmlDoc.DocumentElement.SelectSingleNode("/configuration/EBServerCSS/netsetting/internetsetting");  
                int method = Int32.Parse(xe1.Attributes.GetNamedItem("method").Value.Trim());
                string host = xe1.Attributes.GetNamedItem("host").Value.Trim();
                string strport = xe1.Attributes.GetNamedItem("port").Value.Trim();
                if (strport.Length == 0)
                {
                    strport = "80";
                }
                int port = Int32.Parse(strport);
                
                string username = xe1.Attributes.GetNamedItem("username").Value.Trim();
                string userpwd = xe1.Attributes.GetNamedItem("userpwd").Value.Trim();
                string requireDomain = xe1.Attributes.GetNamedItem("requiredomain").Value.Trim();
                string domain = xe1.Attributes.GetNamedItem("domain").Value.Trim();
                _Method = method;
                _Port = port;
                _Host = host;
                _Username = username;
                _Userpwd = userpwd;
                _RequireDomain = requireDomain;
                _Domain = domain;
            }

        }
		#endregion
	}
}
