/*
 * Flattens a JSON tree into a list. TreeConvertList deserialises the text into TreeData and walks
 * each top-level item depth-first. For each node, DiGui appends a field-by-field copy without its
 * children, then recurses into them. For roots A and C, where A has child B, the list becomes A,
 * B, C. The list is created once in the constructor and never cleared, so repeated calls append to
 * it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using SelsaRo.U8.OrderCenter.CommonCls.Model;

namespace SelsaRo.U8.OrderCenter.CommonCls.CommonMethod
{
    public class TreeHelper
    {
        // 保存解析后树结构对象的属性
        public List<TreeDataItem> childrenItems
        {
            get;
            set;
        }

        // 构造器
        public TreeHelper()
        {
            childrenItems = new List<TreeDataItem>();
        }

        // json转List对象
        public void TreeConvertList(string json)
        {
            TreeData tn = Newtonsoft.Json.JsonConvert.DeserializeObject<TreeData>(json);
            foreach (TreeDataItem tdi in tn.treeData)
            {
                //保存第一级
                DiGui(tdi);
            }
        }

        // 递归获得树状列表
        private void DiGui(TreeDataItem tn)
        {
            //把位置信息传入Model
            TreeDataItem tdi = new TreeDataItem();
            // Only these ten fields are copied; the node's children are not carried into the
            // stored item.
            tdi.code = tn.code;
            tdi.id = tn.id;
            tdi.isEnd = tn.isEnd;
            tdi.level = tn.level;
            tdi.name = tn.name;
            tdi.orgid = tn.orgid;
            tdi.orgtype = tn.orgtype;
            tdi.parent = tn.parent;
            tdi.pubts = tn.pubts;
            tdi.sort = tn.sort;
            // 将树列表写入到对象列表属性中
            childrenItems.Add(tdi);
            // Children are visited in list order right after their parent, giving pre-order; a
            // null or empty children list ends the branch.
            if (tn.children != null && tn.children.Count > 0)
            {
                foreach (TreeDataItem tmpItem in tn.children)
                {
                    DiGui(tmpItem);
                }
            }
        }
    }
}
