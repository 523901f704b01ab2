// Stand-in for the order center's update server (HTTP, not to be had here): serves a folder of files
// and its version number to WebUpdateClient. Start: UpdateServer.exe <port> <folder> [version];
// without a version it answers the version request with code -1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using SelsaRo.U8.OrderCenter;

namespace UpdateServer
{
    public class UpdateServer
    {
        const string Prefix = "APPFILES";
        readonly string folder;
        public string Version;
        readonly HttpListener listener = new HttpListener();

        public UpdateServer(string folder, string version)
        {
            this.folder = Path.GetFullPath(folder);
            Version = version;
        }

        public static void Main(string[] args)
        {
            new UpdateServer(args[1], args.Length > 2 ? args[2] : null).Start(int.Parse(args[0]));
            Console.WriteLine("update server stand-in on http://127.0.0.1:" + args[0] + "/ serving " + args[1]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try { ctx = listener.EndGetContext(ar); } catch (Exception) { return; }
            listener.BeginGetContext(OnRequest, null);
            object answer;
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            if (path.EndsWith("/GetSeverVersion"))
                answer = Version == null ? new { code = -1, data = (string)null, msg = "no version published" } : (object)new { code = 0, data = Version, msg = "" };
            else if (path.EndsWith("/GetAllUpdateInfosCompressed"))
                answer = List();
            else if (path.EndsWith("/download"))
                answer = Download(ctx.Request.QueryString["filepath"]);
            else
                answer = null;
            if (answer == null)
                ctx.Response.StatusCode = 404;
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        List<UpdateInfo> List()
        {
            var list = new List<UpdateInfo>();
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                string relative = file.Substring(folder.Length + 1).Replace('/', '\\');
                list.Add(new UpdateInfo { filepath = Prefix + "\\" + relative, time = File.GetLastWriteTimeUtc(file) });
            }
            return list;
        }

        UpdateInfo Download(string filepath)
        {
            if (filepath == null || !filepath.StartsWith(Prefix + "/"))
                return null;
            string file = Path.GetFullPath(Path.Combine(folder, filepath.Substring(Prefix.Length + 1)));
            if (!file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file))
                return null;
            return new UpdateInfo { filepath = filepath, bin = File.ReadAllBytes(file), time = File.GetLastWriteTimeUtc(file) };
        }
    }
}
