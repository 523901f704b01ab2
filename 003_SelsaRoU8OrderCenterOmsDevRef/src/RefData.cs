/*
 * Fetches reference metadata and reference data from the OMS service over HTTP and turns the
 * replies into DataTables for a picker. GetSourceData requests a reference's column metadata and
 * appends a selection column row. GetData and GetDataAndPageInfo build a request body keyed by
 * refCode, post it, check the reply with JsonUtils.ParseJsonResponse, convert the JSON to XML and
 * read the record list into a DataTable. GetDataAndPageInfo also returns paging details or tree
 * data. The static properties and fields (edited field name, header flag, shop, department, SKU
 * and serial-number filters) shape those request bodies, so callers set them before calling;
 * nothing in this class resets them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SelsaRo.U8.OrderCenter.OmsDevRef.Model;
using System.Data;
using Newtonsoft.Json;
using SelsaRo.U8.OrderCenter.HttpHelper;
using SelsaRo.U8.OrderCenter.CommonCls.Config;
using SelsaRo.U8.OrderCenter.CommonCls.CommonMethod;
using SelsaRo.U8.OrderCenter.CommonCls.Enum;
using SelsaRo.U8.OrderCenter.CommonCls.Model;

namespace SelsaRo.U8.OrderCenter.OmsDevRef
{
    /// <summary>
    /// Every member is static, so the settings below are shared by all callers and keep their
    /// values between calls until reassigned.
    /// </summary>
    public static class RefData
    {
        //传入的需要修改字段label
        public static string editFieldName = null;

        //判断是账表头还是表体
        public static bool bHeader = false;//fasle是表体

        //条件
        public static string condition = null;

        /// <summary>
        /// SKU参照获取的数据
        /// </summary>
        public static SkuRefData skurefdata
        {
            // Read only by the productskuref branch of GetDataAndPageInfo; when it and its data
            // are set, data.citemIds goes out comma-joined as ids.
            get;
            set;
        }

        //是否按单品拆分
        public static bool isSplitByGood
        {
            // Consulted only when skurefdata carries at least one oriItemCode; then true sends
            // those codes as id.
            get;
            set;
        }

        //添加已有层级传参
        public static string shopIds
        {
            // Sent as id for the warehouse reference in both data methods, and as
            // externalData.shopId for codes in the head-data list; a null or empty value leaves it
            // out.
            get;
            set;
        }

        //部门id
        public static string deptId
        {
            // Sent as externalData.deptId only for ucf-staff-center.bd_staff_outer_ref, and only
            // when that code is also in RefConfig.GetHeadDataReflist.
            get;
            set;
        }

        /// <summary>
        /// 序列号参照中sku唯一
        /// </summary>
        public static string skuCode
        {
            // skuCode, citemId, warehouse and sBachNo are read only for ustock.sn_snref, where
            // each non-empty value becomes a same-named key in externalData.
            get;
            set;
        }

        /// <summary>
        /// 序列号参照中商品唯一
        /// </summary>
        public static string citemId
        {
            get;
            set;
        }

        /// <summary>
        /// 序列号参照中仓库唯一
        /// </summary>
        public static string warehouse
        {
            get;
            set;
        }

        /// <summary>
        /// 序列号参照中的批号
        /// </summary>
        public static string sBachNo
        {
            get;
            set;
        }

        /// <summary>
        /// Requests the reference's column metadata with getRefMeta and returns it under the single
        /// key refColumnsTB, with the selcol row appended.
        /// </summary>
        public static Dictionary<string, object> GetSourceData(string refCode)
        {
            string papms = string.Empty;
            Dictionary<string, object> DicReturn = new Dictionary<string, object>();
            List<RefColumn> refColumnlist = new List<RefColumn>();
            UrlPrefix urlpre = new UrlPrefix();

            // The code aa_warehouseref is mapped to productcenter.aa_warehouse for the request;
            // the match here is case-sensitive, unlike in GetData.
            if ("aa_warehouseref" == refCode)
            {
                urlpre.refCode = "productcenter.aa_warehouse";
            }
            else
            {
                urlpre.refCode = refCode;
            }

            urlpre.Requestfun = UrlPrefix.Reqfun.getRefMeta;

            string xmlstr = HttpHelper.HttpHelper.OMSGet(urlpre.ToString(), "");
            // Every ! becomes _, the same replacement GetDataAndPageInfo applies to its data
            // replies.
            xmlstr = xmlstr.Replace("!", "_");
            //解析成字典
            CommonCls.CommonMethod.ColMapToDataTable clmap = new CommonCls.CommonMethod.ColMapToDataTable(xmlstr);
            DataTable refcoldt = clmap.GetRefColsDt();
            // Appends the selcol row so the column list also describes the bool selcol column that
            // GetDataAndPageInfo adds to each data table.
            addCheckColumn(ref refcoldt);
            DicReturn.Add("refColumnsTB", refcoldt);
            return DicReturn;
        }

        /// <summary>
        /// 参照数据
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static DataTable GetData(Dictionary<string, string> paras, int pageSize, int pageIndex)
        {
            //如果前端传过来aa_warehouseref
            if (paras.SingleOrDefault(t => t.Key == "refCode").Value.ToLower() == "aa_warehouseref")
            {
                // The check above lowercases the value, so aa_warehouseref in any casing is
                // rewritten, and paras is changed in place, so the caller sees the new code. A
                // missing refCode entry yields a default pair whose null Value throws on ToLower.
                paras["refCode"] = "productcenter.aa_warehouse";
            }

            UrlPrefix urlpre = new UrlPrefix();
            // The request goes to the /bill path with getRefData; urlpre.ToString() is the address
            // passed to OMSPost.
            urlpre.refCode = paras.SingleOrDefault(t => t.Key == "refCode").Value;
            urlpre.Requestfun = UrlPrefix.Reqfun.getRefData;
            urlpre.UrlMainPath = "/bill";
            Page p = new Page();
            p.pageIndex = pageIndex;
            p.pageSize = pageSize;

            RefRequestBusData busParas = new RefRequestBusData();
            busParas.refCode = paras.SingleOrDefault(t => t.Key == "refCode").Value;
            busParas.key = paras.SingleOrDefault(t => t.Key == "key").Value;
            // Here billnum is copied from the refCode entry, whereas GetDataAndPageInfo reads a
            // billnum entry; either way busParas.billnum is not put into the body, which gets
            // literal billnum values below.
            busParas.billnum = paras.SingleOrDefault(t => t.Key == "refCode").Value;
            busParas.likeValue = paras.SingleOrDefault(t => t.Key == "likeValue").Value;
            busParas.page = p;

            Dictionary<string, object> txt = new Dictionary<string, object>();
            // page is the only entry shared by every body; each branch below adds the rest.
            txt.Add("page", p);

            //自定义单品参照（组合）
            if (editFieldName != null && editFieldName.ToLower().Contains("customitem") && editFieldName.ToLower().Contains("define"))
            {
                // Taken when editFieldName contains both customitem and define in any casing; the
                // body then carries bSelfDefine and a computed cSelfDefineType.
                txt.Add("refCode", busParas.refCode);
                txt.Add("bSelfDefine", true);
                string cSelfDefineType = "";
                string aa = "";
                if (!string.IsNullOrEmpty(editFieldName))
                {
                    // Takes the second underscore-separated part of editFieldName; a name without
                    // an underscore throws IndexOutOfRangeException.
                    aa = editFieldName.Split('_')[1];

                    // Drops the first six characters of that part, e.g. part define3 leaves 3; a
                    // part shorter than six characters throws.
                    cSelfDefineType = aa.Substring(6, aa.Length - 6);

                    // Both length branches build the same value: header fields get headDefine plus
                    // the number, body fields get bodyDefine plus the number raised by 30, e.g. 3
                    // gives bodyDefine33 and 12 gives bodyDefine42. A non-numeric suffix makes
                    // Convert.ToInt32 throw for body fields.
                    if (cSelfDefineType.Length == 1)
                    {
                        if (bHeader)
                            cSelfDefineType = "headDefine" + cSelfDefineType;
                        else
                            cSelfDefineType = "bodyDefine" + (30 + Convert.ToInt32(cSelfDefineType)).ToString();
                    }
                    else
                    {
                        if (bHeader)
                            cSelfDefineType = "headDefine" + cSelfDefineType;
                        else
                            cSelfDefineType = "bodyDefine" + (30 + Convert.ToInt32(cSelfDefineType)).ToString();
                    }
                }
                txt.Add("cSelfDefineType", cSelfDefineType);
                // billnum is fixed to ec_tradeorder_add whatever the reference code is.
                txt.Add("billnum", "ec_tradeorder_add");

                string returnstr1 = HttpHelper.HttpHelper.OMSPost(urlpre.ToString(), txt);

                //判断返回的json对象里面是否有错误
                string returnState1 = string.Empty;
                if (JsonUtils.ParseJsonResponse(returnstr1, ref returnState1))
                {
                    //把得到的字符串转换为XML
                    XmlDocument doc1 = JsonConvert.DeserializeXmlNode(returnstr1);
                    // Replies to this request are read one level deeper, under
                    // data/gridData/recordList, than the general path used at the end.
                    return JsonUtils.GetDataTable(doc1.OuterXml, "root/data/gridData/recordList");
                }
            }
            else
            {
                if (busParas.refCode == "aa_deliverycorp")
                {
                    // aa_deliverycorp always sends likeValue, even when empty, unlike the
                    // warehouse and default branches.
                    txt.Add("billnum", "aa_deliverycorp");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("externalData", busParas.externalData);
                    txt.Add("refCode", busParas.refCode);
                    txt.Add("key", busParas.key);
                    txt.Add("likeValue", busParas.likeValue);
                    urlpre.Requestfun = UrlPrefix.Reqfun.getRefData;
                }
                else if (busParas.refCode == "productcenter.aa_warehouse")
                {
                    txt.Add("billnum", "productcenter.aa_warehouse");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("externalData", busParas.externalData);
                    // The URL uses productcenter.aa_warehouse, but the body's refCode is
                    // ustock.aa_warehouse.
                    txt.Add("refCode", "ustock.aa_warehouse");
                    // Skipped only for an exactly empty string; a missing likeValue entry gives
                    // null, which is not equal to "" and so is still added.
                    if (busParas.likeValue != "") { txt.Add("likeValue", busParas.likeValue); }
                    txt.Add("key", busParas.key);
                    //用来传是否聚合店铺
                    if (!string.IsNullOrEmpty(shopIds))
                    {
                        // Because shopIds is static, a value set before an earlier call is still
                        // sent unless the caller clears it.
                        txt.Add("id", shopIds);
                    }
                }
                else
                {
                    // Every other reference code is requested with billnum ec_productskuref.
                    txt.Add("billnum", "ec_productskuref");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("externalData", busParas.externalData);
                    txt.Add("refCode", busParas.refCode);
                    txt.Add("key", busParas.key);
                    if (busParas.likeValue != "") { txt.Add("likeValue", busParas.likeValue); }
                    urlpre.Requestfun = UrlPrefix.Reqfun.getRefData;
                }

            }


            // General path: records are read from data/recordList, and a failed check throws with
            // the state text ParseJsonResponse placed in returnState.
            string returnstr = HttpHelper.HttpHelper.OMSPost(urlpre.ToString(), txt);

            //判断返回的json对象里面是否有错误
            string returnState = string.Empty;
            if (JsonUtils.ParseJsonResponse(returnstr, ref returnState))
            {
                //把得到的字符串转换为XML
                XmlDocument doc = JsonConvert.DeserializeXmlNode(returnstr);
                return JsonUtils.GetDataTable(doc.OuterXml, "root/data/recordList");
            }
            else
                throw new Exception(returnState);
        }

        /// <summary>
        /// 参照数据和分页信息 为实现下拉翻页取数据
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetDataAndPageInfo(Dictionary<string, string> paras, int pageSize, int pageIndex)
        {
            // Returns either DataTable and PagInfo for list replies or treeData and refDataType
            // for tree replies, so callers must check which keys are present.
            Dictionary<string, object> retDic = new Dictionary<string, object>();
            //如果前端传过来aa_warehouseref
            if (paras.SingleOrDefault(t => t.Key == "refCode").Value == "aa_warehouseref")
            {
                // Unlike GetData, this comparison is case-sensitive, so only the exact lowercase
                // code is rewritten.
                paras["refCode"] = "productcenter.aa_warehouse";
            }
            #region 传统参照请求
            UrlPrefix urlpre = new UrlPrefix();
            urlpre.refCode = paras.SingleOrDefault(t => t.Key == "refCode").Value;
            urlpre.Requestfun = UrlPrefix.Reqfun.getRefData;
            urlpre.UrlMainPath = "/bill";
            Page p = new Page();
            p.pageIndex = pageIndex;
            p.pageSize = pageSize;

            RefRequestBusData busParas = new RefRequestBusData();
            busParas.refCode = paras.SingleOrDefault(t => t.Key == "refCode").Value;
            busParas.key = paras.SingleOrDefault(t => t.Key == "key").Value;
            // Here billnum is read from a billnum entry in paras rather than copied from refCode.
            busParas.billnum = paras.SingleOrDefault(t => t.Key == "billnum").Value;
            busParas.likeValue = paras.SingleOrDefault(t => t.Key == "likeValue").Value;
            busParas.page = p;

            string queryString = JsonConvert.SerializeObject(busParas);
            #endregion
            urlpre.Requestfun = UrlPrefix.Reqfun.getRefData;
            Dictionary<string, object> txt = new Dictionary<string, object>();
            txt.Add("page", p);


            // Codes listed in RefConfig.ReturnReflist get a hand-built body and are answered at
            // the end of the method from data/recordList. Any other code takes the else branch,
            // where the reply's cTpltype decides the result shape.
            if (CommonCls.Config.RefConfig.ReturnReflist().Contains(busParas.refCode))
            {
                if (busParas.refCode == "ec_customerref")
                {
                    txt.Add("billnum", "ec_customerref");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("externalData", busParas.externalData);
                    txt.Add("refCode", busParas.refCode);
                    txt.Add("key", busParas.key);
                    txt.Add("likeValue", busParas.likeValue);
                }
                else if (busParas.refCode == "productcenter.aa_warehouse")
                {
                    txt.Add("billnum", "productcenter.aa_warehouse");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("externalData", busParas.externalData);
                    txt.Add("refCode", "ustock.aa_warehouse");
                    txt.Add("key", busParas.key);
                    if (busParas.likeValue != "") { txt.Add("likeValue", busParas.likeValue); }
                    //用来传是否聚合店铺
                    if (!string.IsNullOrEmpty(shopIds))
                    {
                        txt.Add("id", shopIds);
                    }
                }
                else if (busParas.refCode == "ec_allshopref")
                {
                    // ec_allshopref is requested under billnum ec_orderDetailReport with
                    // isMasterOrg and datasource added, and sends no externalData.
                    txt.Add("billnum", "ec_orderDetailReport");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("refCode", busParas.refCode);
                    txt.Add("key", busParas.key);
                    txt.Add("likeValue", busParas.likeValue);
                    txt.Add("isMasterOrg", "true");
                    txt.Add("datasource", "shop_id");
                }
                else if (busParas.refCode == "u8c-userdefine.pb_userdefine")
                {
                    // Follows the self-defined branch of GetData but without the +30 offset, e.g.
                    // body field part define3 gives bodyDefine3. Nothing here is converted to a
                    // number, so a non-numeric suffix passes through, and an empty editFieldName
                    // sends an empty cSelfDefineType.
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("refCode", busParas.refCode);
                    txt.Add("bSelfDefine", true);
                    string aa = "", cSelfDefineType = "";
                    if (!string.IsNullOrEmpty(editFieldName))
                    {
                        aa = editFieldName.Split('_')[1];

                        cSelfDefineType = aa.Substring(6, aa.Length - 6);

                        if (cSelfDefineType.Length == 1)
                        {
                            if (bHeader)
                                cSelfDefineType = "headDefine" + cSelfDefineType;
                            else
                                cSelfDefineType = "bodyDefine" + cSelfDefineType;
                        }
                        else
                        {
                            if (bHeader)
                                cSelfDefineType = "headDefine" + cSelfDefineType;
                            else
                                cSelfDefineType = "bodyDefine" + cSelfDefineType;
                        }
                    }
                    txt.Add("cSelfDefineType", cSelfDefineType);
                    txt.Add("billnum", "ec_tradeorder_add");
                }
                else if (busParas.refCode.Contains("productskuref"))
                {
                    // Any code containing productskuref, ec_productskuref included, lands here,
                    // because the exact-match branches above are tested first.
                    txt.Add("billnum", "ec_productskuref");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("externalData", busParas.externalData);
                    txt.Add("refCode", busParas.refCode);
                    txt.Add("key", busParas.key);
                    txt.Add("likeValue", busParas.likeValue);
                    if (skurefdata != null && skurefdata.data != null)
                    {
                        txt.Add("ids", string.Join(",", skurefdata.data.citemIds.ToArray()));
                        //需要按商品进行拆分，将商品id传进去
                        if (skurefdata.data.oriItemCodes != null && skurefdata.data.oriItemCodes.Count > 0)
                            if (isSplitByGood)
                            {
                                // oriItemCodes are sent as id only when the list is non-empty and
                                // isSplitByGood is true.
                                txt.Add("id", string.Join(",", skurefdata.data.oriItemCodes.ToArray()));
                            }
                    }
                }
                else if (busParas.refCode == "aa_expressref")
                {
                    // Same extras as ec_allshopref, but under billnum aa_expressref.
                    txt.Add("billnum", "aa_expressref");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("refCode", busParas.refCode);
                    txt.Add("key", busParas.key);
                    txt.Add("likeValue", busParas.likeValue);
                    txt.Add("isMasterOrg", "true");
                    txt.Add("datasource", "shop_id");
                }
                else
                {
                    txt.Add("billnum", "ec_productskuref");
                    txt.Add("dataType", busParas.dataType);
                    txt.Add("externalData", busParas.externalData);
                    txt.Add("refCode", busParas.refCode);
                    txt.Add("key", busParas.key);
                    txt.Add("likeValue", busParas.likeValue);
                }
            }
            else
            {
                //对于需要获取父级节点参照（如行政组织）单独处理
                if (CommonCls.Config.RefConfig.GetHeadDataReflist().Contains(busParas.refCode))
                {
                    // externalData is added even when it ends up empty, so the key is present for
                    // every code in the head-data list.
                    Dictionary<string, object> ext = new Dictionary<string, object>();
                    if (!string.IsNullOrEmpty(shopIds))
                    {
                        ext.Add("shopId", shopIds);
                    }
                    if (!string.IsNullOrEmpty(deptId) && busParas.refCode == "ucf-staff-center.bd_staff_outer_ref")
                    {
                        ext.Add("deptId", deptId);
                    }
                    txt.Add("externalData", ext);
                }
                //序列号参照增加查询参数
                if ("ustock.sn_snref" == busParas.refCode)
                {
                    // A code that is both in the head-data list and equal to ustock.sn_snref would
                    // make this second Add of externalData throw, since Dictionary.Add rejects a
                    // duplicate key.
                    Dictionary<string, object> ext = new Dictionary<string, object>();
                    if (!string.IsNullOrEmpty(skuCode))
                    {
                        ext.Add("skuCode", skuCode);
                    }
                    if (!string.IsNullOrEmpty(citemId))
                    {
                        ext.Add("citemId", citemId);
                    }
                    if (!string.IsNullOrEmpty(warehouse))
                    {
                        ext.Add("warehouse", warehouse);
                    }
                    if (!string.IsNullOrEmpty(sBachNo))
                    {
                        ext.Add("sBachNo", sBachNo);
                    }
                    // snstate 1 is sent on every serial-number request, whatever filters are set.
                    ext.Add("snstate", "1");
                    txt.Add("externalData", ext);
                }
                // Unlike the listed branches, likeValue is left out here when it is null or empty.
                if (!string.IsNullOrEmpty(busParas.likeValue))
                {
                    txt.Add("likeValue", busParas.likeValue);
                }

                // The generic body carries only page, refCode and the optional likeValue and
                // externalData; no key or billnum is sent.
                txt.Add("refCode", busParas.refCode);


                string returnstr = HttpHelper.HttpHelper.OMSPost(urlpre.ToString(), txt);
                // The replacement happens before OmsRefDataHandle reads cTpltype, so both the type
                // check and the later parsing see the replaced text.
                returnstr = returnstr.Replace("!", "_");

                string returnState = string.Empty;
                OmsRefDataHandle omsref = new OmsRefDataHandle(returnstr);
                //列表型
                if (omsref.GetcTpltype().ToLower() == EnumRefDataType.table.ToString())
                {
                    if (JsonUtils.ParseJsonResponse(returnstr, ref returnState))
                    {
                        XmlDocument doc = new XmlDocument();
                        if (busParas.refCode == "ec_productskuref")
                        {
                            returnstr = returnstr.Replace("!", "_");
                        }

                        doc = JsonConvert.DeserializeXmlNode(returnstr);

                        #region 维护参照数据和分页信息至数据字典
                        DataTable recordList = JsonUtils.GetDataTable(doc.OuterXml, "root/data/gridData/recordList");
                        // selcol is added as a bool column set to false in every row, matching the
                        // selcol entry GetSourceData adds to the column list.
                        recordList.Columns.Add("selcol", typeof(bool));
                        foreach (DataRow dr in recordList.Rows)
                        {
                            dr["selcol"] = false;
                        }
                        retDic.Add("DataTable", recordList);
                        // Paging is read back from the reply, so PagInfo holds the server's
                        // values, not necessarily the requested pageIndex and pageSize.
                        p.pageIndex = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/gridData/pageIndex"));
                        p.pageSize = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/gridData/pageSize"));
                        p.recordCount = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/gridData/recordCount"));
                        p.pageCount = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/gridData/pageCount"));
                        p.beginPageIndex = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/gridData/beginPageIndex"));
                        p.endPageIndex = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/gridData/endPageIndex"));
                        // The key is spelled PagInfo, and readers must use that exact string.
                        retDic.Add("PagInfo", p);
                        return retDic;
                        #endregion
                    }
                }
                else if (omsref.GetcTpltype().ToLower() == EnumRefDataType.tree.ToString())
                {
                    #region 维护参照数据和分页信息至数据字典
                    retDic.Add("treeData", omsref.GetTreeData());
                    // Tree replies carry no paging; refDataType is added only on this path, so its
                    // presence marks a tree result.
                    retDic.Add("refDataType", EnumRefDataType.tree.ToString());
                    return retDic;
                    #endregion
                }
                else
                {
                    // Any cTpltype other than table or tree ends the call with an exception.
                    throw new Exception("暂时不支持此类型参照");
                }
            }

            // Listed references are posted here; their records and paging sit directly under data,
            // without the gridData level of the generic path.
            string returnstr1 = HttpHelper.HttpHelper.OMSPost(urlpre.ToString(), txt);

            //判断返回的json对象里面是否有错误
            string returnState1 = string.Empty;
            if (JsonUtils.ParseJsonResponse(returnstr1, ref returnState1))
            {
                XmlDocument doc = new XmlDocument();
                if (busParas.refCode == "ec_productskuref")
                {
                    returnstr1 = returnstr1.Replace("!", "_");
                }

                doc = JsonConvert.DeserializeXmlNode(returnstr1);

                DataTable recordList = JsonUtils.GetDataTable(doc.OuterXml, "root/data/recordList");
                // Same selection column as the generic path, so both result shapes give the picker
                // a selcol column to tick.
                recordList.Columns.Add("selcol", typeof(bool));
                foreach (DataRow dr in recordList.Rows)
                {
                    dr["selcol"] = false;
                }
                retDic.Add("DataTable", recordList);
                p.pageIndex = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/pageIndex"));
                p.pageSize = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/pageSize"));
                p.recordCount = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/recordCount"));
                p.pageCount = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/pageCount"));
                p.beginPageIndex = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/beginPageIndex"));
                p.endPageIndex = Convert.ToInt32(XmlHelper.GetNodeValue(doc, "/root/data/endPageIndex"));
                retDic.Add("PagInfo", p);

                return retDic;
            }
            else
                throw new Exception(returnState1);
        }

        /// <summary>
        /// Appends one row describing the selcol check column. The table must already contain every
        /// column named below, or the DataRow indexer throws.
        /// </summary>
        private static void addCheckColumn(ref DataTable dt)
        {
            DataRow dr = dt.NewRow();
            dr["iOrder"] = "0";
            dr["cItemName"] = "selcol";
            dr["cCaption"] = "选择";
            dr["cShowCaption"] = "选择";
            dr["iFieldType"] = "1";
            dr["iColWidth"] = "50";
            dr["cName"] = "selcol";
            dr["bHidden"] = "false";
            // This second assignment replaces the 50 above, so the stored width is 100.
            dr["iColWidth"] = "100";
            dr["bShowIt"] = "true";
            dr["bIsNull"] = "true";
            dr["cControlType"] = "Input";
            dr["iOrder"] = "0";
            dr["bMain"] = "true";
            dr["cFieldName"] = "selcol";
            dr["iBillTplGroupId"] = "";
            dr["iBillId"] = "";
            dr["iBillEntityId"] = "";
            dr["iTplId"] = "";
            dr["cSubId"] = "";
            dr["iSystem"] = "1";

            // The row is added after the metadata rows, even though its iOrder is 0.
            dt.Rows.Add(dr);
        }

    }
}
