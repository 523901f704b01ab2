/*
 * TreeData holds a list of root TreeDataItem entries, and each item nests its children in another
 * list, so the tree is walked recursively. Every field, including level, sort and isEnd, is a
 * string.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class TreeDataItem
    {
        public string orgtype { get; set; }
        public string parent { get; set; }
        public string code { get; set; }
        public string level { get; set; }
        public List<TreeDataItem> children { get; set; }
        public string name { get; set; }
        public string sort { get; set; }
        public string id { get; set; }
        public string pubts { get; set; }
        public string isEnd { get; set; }
        public string orgid { get; set; }

    }

    public class TreeData
    {
        public List<TreeDataItem> treeData { get; set; }
    }
}
