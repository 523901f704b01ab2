/*
 * Turns service output into usable values. ParseJsonResponse reads the status under root,
 * GetDataTable flattens the XML elements picked by an XPath into rows, and json turns an object of
 * objects into a DataTable; the methods share no state.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace SelsaRo.U8.OrderCenter.OmsDevRef
{
    /// <summary>
    /// Json处理
    /// </summary>
    public static class JsonUtils
    {
        /// <summary>
        /// 解析JSon响应数据
        /// </summary>
        /// <param name="jsonResponse">json响应字符串</param>
        /// <param name="ReInfo">出错信息</param>
        /// <returns>bool</returns>
        public static bool ParseJsonResponse(string jsonResponse, ref string ReInfo)
        {
            // The text must be a JSON object with root.code; "200" returns true and leaves ReInfo
            // as it was, while any other code copies root.message into ReInfo and returns false.
            JObject jObj = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonResponse);
            //如果报错，获得出错信息
            string code = jObj["root"]["code"].ToString();
            if (code == "200")
            {
                //没有出错
                return true;
            }
            ReInfo = jObj["root"]["message"].ToString();
            return false;
        }

         
        public static DataTable GetDataTable(string xmlStr,string xmlpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlStr);
           XmlNodeList nl= doc.SelectNodes(xmlpath);

            DataTable tb = new DataTable();
             DataRow dr;
            // Columns are added as new names appear, so rows lacking one hold DBNull: for <r><i
            // a="1"><n>x</n></i><i><m>y</m></i></r> and path "/r/i", columns @a, n and m give rows
            // (1, x, empty) and (empty, empty, y).
            for(int i=0;i<nl.Count;i++)
            {
                    dr = tb.NewRow();
                    // The path must select elements, since the cast needs an XmlElement.
                    XmlElement xe = (XmlElement)nl.Item(i);
                for (int j = 0; j < xe.Attributes.Count; j++)
                {
                    if (!tb.Columns.Contains("@" + xe.Attributes[j].Name))
                     tb.Columns.Add("@" + xe.Attributes[j].Name);
                    dr["@" + xe.Attributes[j].Name] = xe.Attributes[j].Value;
                }
                // A repeated child name overwrites the earlier value in the same row.
                for (int j = 0; j < xe.ChildNodes.Count; j++)
                {
                    if (!tb.Columns.Contains(xe.ChildNodes.Item(j).Name))
                        tb.Columns.Add(xe.ChildNodes.Item(j).Name);
                    dr[xe.ChildNodes.Item(j).Name] = xe.ChildNodes.Item(j).InnerText;
                }                
                tb.Rows.Add(dr);
            }
            doc = null;
              return tb;
        }

        #region

        public static DataTable json(string response)
        {
            JObject joPython = JObject.Parse(response);
            IEnumerable<JProperty> jProperties = joPython.Properties();
            JArray jArr = new JArray();
            DataTable dtResult = new DataTable();
            foreach (JProperty jr in jProperties)
            {
                // Each property value must itself be an object; {"a":{"x":1},"b":{"x":2}} gives
                // two rows in column x, and the names a and b are dropped.
                JObject joRow = JObject.Parse(jr.Value.ToString());
                jArr.Add(joRow);
            }

            dtResult = JsonConvert.DeserializeObject<DataTable>(jArr.ToString());

            return dtResult;            
        }
        #endregion
    }
}
