/*
 * Pulls a list of controls out of a JSON bill template and returns it as a DataTable. The
 * constructor stores the template, and Init parses it into the JObject kept in jo. GetRefColsDt
 * walks root.data.gridMeta.viewApplication.view.containers, picks the matching container, wraps it
 * and passes it to GetJsonToDataSet. GetJsonToDataSet wraps it again, turns it into XML with
 * Json.NET and reads that XML into a DataSet, whose controls table is the result.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml;

namespace SelsaRo.U8.OrderCenter.CommonCls.CommonMethod
{
    public class ColMapToDataTable
    {
        JObject jo;

        //模版的字符串
        private string _jsonTemplate;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="jsonTemplate">数据的json字符串</param>
        public ColMapToDataTable( string jsonTemplate)
        {

            
            _jsonTemplate = jsonTemplate;
            // Init must run after _jsonTemplate is set; a template that is not valid JSON makes
            // JObject.Parse throw here, inside the constructor.
            Init();
        }

        public void Init() {


            jo = JObject.Parse(_jsonTemplate);

        }

        /// <summary>
        /// 取单据数据为 DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable GetRefColsDt()
        {
            DataTable retDt = new DataTable();

            string listBodyStr = "{}";

            // Every level of this path must exist: a missing level yields null and the next
            // indexer call throws.
            JToken containers= jo["root"]["data"]["gridMeta"]["viewApplication"]["view"]["containers"];

            foreach (JToken item in containers)
            {
               // If several containers match, the last one wins; if none match, the string stays
               // an empty object and an empty table comes back.
               if(
                   (item["cGroupCode"] != null && item["cGroupCode"].ToString() == "Table_3")
                 || (item["cGroupCode"] != null && item["cGroupCode"].ToString() == "bd_projectcardref_head")
                 || (item["cGroupCode"] != null && item["cGroupCode"].ToString() == "Table_snref_data")
                 || (item["cName"] != null && item["cName"].ToString() == "ListBody")
                )

                    {
                        listBodyStr = item.ToString();
                    }
            }
            
            // With the second wrap in GetJsonToDataSet the text becomes
            // {"root":{"rootdata":{container}}}, so each property of the container becomes a child
            // element of rootdata.
            listBodyStr = "{\"rootdata\":" +listBodyStr + "}";


            DataSet ds = GetJsonToDataSet(listBodyStr);

            // ReadXml builds tables from repeated element names, so the container's controls array
            // arrives as a table named controls; a matched container with no controls also yields
            // the empty table.
            if (ds.Tables.Contains("controls"))
            {

               retDt = ds.Tables["controls"];

            }
            return retDt;
        }

        /// <summary>
        /// 将JSON转为DataSet
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public DataSet GetJsonToDataSet(string jsonStr)
        {

            // DeserializeXmlNode needs a single root property to form the XML document element,
            // and this wrap supplies it.
            jsonStr = "{\"root\":" + jsonStr + "}";

            XmlDocument xmldoc = JsonConvert.DeserializeXmlNode(jsonStr);

            return GetDataSetByXml(xmldoc.InnerXml);
        }

        /// <summary>
        /// xml转DataSet
        /// </summary>
        /// <param name="xmlStr"></param>
        /// <returns></returns>
        private static DataSet GetDataSetByXml(string xmlStr)
        {
            // Returns null for empty input; a read failure is thrown on to the caller.
            if (!string.IsNullOrEmpty(xmlStr))
            {
                StringReader StrStream = null;
                XmlTextReader Xmlrdr = null;
                try
                {
                    DataSet ds = new DataSet();
                    StrStream = new StringReader(xmlStr);
                    Xmlrdr = new XmlTextReader(StrStream);
                    // With no resolver set, the reader fetches no external DTDs or entities while
                    // reading.
                    Xmlrdr.XmlResolver = null;
                    ds.ReadXml(Xmlrdr);
                    return ds;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Closing the XmlTextReader and then the StringReader releases both whether
                    // ReadXml returned or threw.
                    if (Xmlrdr != null)
                    {
                        Xmlrdr.Close();
                        StrStream.Close();
                        StrStream.Dispose();
                    }
                }
            }
            return null;
        }
    }
  }
