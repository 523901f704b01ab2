/*
 * Wraps one process-wide HttpClient for blocking GET requests that return the response body as a
 * string. Failures never reach the caller as exceptions; they come back as the literal text
 * "error", which callers test for.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace WebUpdateClient
{
    public class HttpHelper
    {
        /// <summary>
        /// Handler and client are static, so every HttpHelper instance shares one connection pool
        /// and one set of default headers; gzip replies are decompressed automatically.
        /// </summary>
        static HttpClientHandler handler = new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip };
        static HttpClient http = new HttpClient(handler);
        public HttpHelper()
        {
            http.Timeout = TimeSpan.FromMinutes(60);
            http.DefaultRequestHeaders.Connection.Add("keep-alive");
            http.DefaultRequestHeaders.Add("user-agent", "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.2; WOW64; Trident/6.0)");
            http.DefaultRequestHeaders.Accept.Clear();
            http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public string Get(string url)
        {
            try
            {
                // Blocks the calling thread on the async call; EnsureSuccessStatusCode turns a
                // non-success status into an exception, which becomes "error".
                var response = http.GetAsync(url).Result;
                response.EnsureSuccessStatusCode();
                var resultValue = response.Content.ReadAsStringAsync().Result;

                return resultValue;
            }
            catch (Exception e)
            {
                return "error";
            }
        }
    }
}
