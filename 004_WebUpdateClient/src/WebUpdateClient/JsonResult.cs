/*
 * Envelope for the server's JSON replies: a numeric code, where -1 is treated as failure by the
 * version check, a data string, and a message.
 */
using System;

namespace WebUpdateClient
{
    public class JsonResult
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 返回的具体数据
        /// </summary>
        public String data { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public String msg { get; set; }
    }
}
