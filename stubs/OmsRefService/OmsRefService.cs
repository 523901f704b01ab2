// Stand-in for the OMS reference service (HTTP, not to be had here): answers the picker template and
// the picker rows from one data file per reference code (data/<refCode>.json), filtering the rows by
// likeValue and paging them. Start: OmsRefService.exe <port> [data folder].
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using SelsaRo.U8.OrderCenter.CommonCls.Config;

namespace OmsRefService
{
    public class OmsRefService
    {
        readonly string dataDir;
        readonly HttpListener listener = new HttpListener();

        public OmsRefService(string dataDir)
        {
            this.dataDir = dataDir;
        }

        public static void Main(string[] args)
        {
            string dir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            new OmsRefService(dir).Start(int.Parse(args[0]));
            Console.WriteLine("OMS reference stand-in on http://127.0.0.1:" + args[0] + "/");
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
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            byte[] answer = Encoding.UTF8.GetBytes(Answer(ctx.Request.Url.AbsolutePath, ctx.Request.QueryString["refCode"], body).ToString());
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.OutputStream.Write(answer, 0, answer.Length);
            ctx.Response.Close();
        }

        public JObject Answer(string path, string refCode, string body)
        {
            string file = Path.Combine(dataDir, refCode + ".json");
            if (refCode == null || !File.Exists(file))
                return new JObject(new JProperty("root", new JObject(new JProperty("code", "404"), new JProperty("message", "参照不存在: " + refCode))));
            JObject source = JObject.Parse(File.ReadAllText(file, Encoding.UTF8));
            JObject data = path.EndsWith("/getRefMeta") ? Meta(source) : Rows(source, refCode, string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body));
            return new JObject(new JProperty("root", new JObject(new JProperty("code", "200"), new JProperty("data", data))));
        }

        static JObject Meta(JObject source)
        {
            JArray controls = new JArray();
            int order = 1;
            foreach (JProperty col in ((JObject)source["columns"]).Properties())
            {
                controls.Add(new JObject(
                    new JProperty("iOrder", order++.ToString()), new JProperty("cItemName", col.Name),
                    new JProperty("cCaption", col.Value), new JProperty("cShowCaption", col.Value),
                    new JProperty("iFieldType", "1"), new JProperty("iColWidth", "120"), new JProperty("cName", col.Name),
                    new JProperty("bHidden", "false"), new JProperty("bShowIt", "true"), new JProperty("bIsNull", "true"),
                    new JProperty("cControlType", "Input"), new JProperty("bMain", "true"), new JProperty("cFieldName", col.Name),
                    new JProperty("iBillTplGroupId", "1"), new JProperty("iBillId", "1"), new JProperty("iBillEntityId", "1"),
                    new JProperty("iTplId", "1"), new JProperty("cSubId", "OMS"), new JProperty("iSystem", "1")));
            }
            JObject container = new JObject(new JProperty("cGroupCode", "Table_3"), new JProperty("cName", "ListBody"), new JProperty("controls", controls));
            return JObject.FromObject(new { gridMeta = new { viewApplication = new { view = new { containers = new JArray(container) } } } });
        }

        static JObject Rows(JObject source, string refCode, JObject request)
        {
            string tplType = (string)source["cTpltype"];
            if (tplType == "Tree")
                return new JObject(new JProperty("refEntity", new JObject(new JProperty("cTpltype", tplType))), new JProperty("treeData", source["treeData"]));

            string like = (string)request["likeValue"];
            var rows = ((JArray)source["recordList"]).Cast<JObject>()
                .Where(r => string.IsNullOrEmpty(like) || r.Properties().Any(c => c.Value.ToString().Contains(like))).ToList();
            int pageSize = Math.Max(1, (int?)request["page"]?["pageSize"] ?? 10);
            int pageCount = (rows.Count + pageSize - 1) / pageSize;
            int pageIndex = Math.Max(1, Math.Min((int?)request["page"]?["pageIndex"] ?? 1, Math.Max(1, pageCount)));
            JObject grid = new JObject(
                new JProperty("recordList", new JArray(rows.Skip((pageIndex - 1) * pageSize).Take(pageSize))),
                new JProperty("pageIndex", pageIndex), new JProperty("pageSize", pageSize),
                new JProperty("recordCount", rows.Count), new JProperty("pageCount", pageCount),
                new JProperty("beginPageIndex", 1), new JProperty("endPageIndex", Math.Max(1, pageCount)));
            if (RefConfig.ReturnReflist().Contains(refCode))
                return grid;
            return new JObject(new JProperty("refEntity", new JObject(new JProperty("cTpltype", tplType))), new JProperty("gridData", grid));
        }
    }
}
