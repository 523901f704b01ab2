/*
 * Sends GET and JSON POST requests to the OMS service and returns the response body decoded as
 * UTF-8. Each address is built by plain concatenation of OMSUrl, the relative url and, for GET,
 * the parameter string. A new WebClient serves each call.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace SelsaRo.U8.OrderCenter.HttpHelper
{
    /// <summary>
    /// 访问OMS参照服务；服务地址取宿主程序appSettings中的OMSUrl
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// Read once, when the class is first used. A missing setting leaves null, and the
        /// addresses then start with the relative url alone.
        /// </summary>
        public static string OMSUrl = ConfigurationManager.AppSettings["OMSUrl"];

        public static string OMSGet(string url, string param)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(OMSUrl + url + param);
            }
        }

        public static string OMSPost(string url, Dictionary<string, object> data)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(OMSUrl + url, JsonConvert.SerializeObject(data));
            }
        }
    }
}
