/*
 * Wraps one reference-data response, parsed once in the constructor into a shared JObject, and
 * hands out its parts: the template type as text, tree data as JSON under a "treeData" key, and
 * grid records as a DataTable. Grid records go from JSON to XML to DataSet through
 * GetJsonToDataSet and then GetDataSetByXml. Each getter needs its own path under root.data to
 * exist in the response.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace SelsaRo.U8.OrderCenter.OmsDevRef
{
   public class OmsRefDataHandle
    {
        JObject jo;
        public OmsRefDataHandle(string jsonStr)
        {
            jo = JObject.Parse(jsonStr);
        }

        /// <summary>
        /// 获取参照类型
        /// </summary>
        /// <returns></returns>
        public string GetcTpltype()
        {
            JToken jt = jo["root"]["data"]["refEntity"]["cTpltype"];
            return jt.ToString();
        }

        /// <summary>
        /// 获取树形结构数据
        /// 返回格式是json格式的字符串
        /// </summary>
        /// <returns></returns>
        public string GetTreeData()
        {
            string tableStr = string.Empty;
            DataTable table = new DataTable();
            JToken jt = jo["root"]["data"]["treeData"];
            // The data is passed on as received, only wrapped, e.g. {"treeData":[...]}.
            string json = "{\"treeData\":" + jt.ToString() + "}";
            return json;
        }

        /// <summary>
        /// 获取表格数据
        /// 返回datatable格式
        /// </summary>
        /// <returns></returns>
        public DataTable GetGridData()
        {
            string tableStr = string.Empty;
            DataTable table = new DataTable();
            // Traced: recordList [{"code":"01"},{"code":"02"}] becomes
            // {"root":{"controls":[...]}}, then XML with two <controls> elements, then a controls
            // table with column code and two rows.
            JToken jt = jo["root"]["data"]["gridData"]["recordList"];
            string json = "{\"controls\":" + jt.ToString() + "}";
            DataSet ds = GetJsonToDataSet(json);
            // An empty record list gives an XML root with no table, and so an empty grid.
            if (ds.Tables.Count > 0)
                table = ds.Tables[0];
            return table;
        }

        public string  GetTreeDataForDepartmentref()
        {
            // Unlike GetTreeData, this reads recordList straight under data, not under gridData.
            JToken jt = jo["root"]["data"]["recordList"];
            string json = "{\"treeData\":" + jt.ToString() + "}";
            return json;
        }

        /// <summary>
        /// Json转换DataSet
        /// </summary>
        /// <returns></returns>
        private DataSet GetJsonToDataSet(string jsonStr)
        {
            // The added root key gives the XML one root element; an array under controls would
            // otherwise become several top-level elements, which one XML document cannot hold.
            jsonStr = "{\"root\":" + jsonStr + "}";
            XmlDocument doc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(jsonStr);
            return GetDataSetByXml(doc.InnerXml);
        }

        /// <summary>
        /// 转成DataSet
        /// </summary>
        /// <returns>返回DataSet数据集</returns>
        private DataSet GetDataSetByXml(string xmlStr)
        {
            // Returns null for empty input; a read error is thrown on to the caller.
            if (string.IsNullOrEmpty(xmlStr) == false)
            {
                StringReader sr = null;
                XmlTextReader xtr = null;
                try
                {
                    DataSet ds = new DataSet();
                    sr = new StringReader(xmlStr);
                    xtr = new XmlTextReader(sr);
                    xtr.XmlResolver = null;
                    ds.ReadXml(xtr);
                    return ds;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Closing both readers here runs on the normal return and on the rethrow
                    // alike.
                    if (xtr != null)
                    {
                        xtr.Close();
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
            return null;
        }

    }

}
