// A library user's example: asks the OMS reference service (the stand-in, see App.config) for picker
// columns and rows of the warehouse list and the department tree, then shows one message box.
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.OrderCenter.CommonCls;
using SelsaRo.U8.OrderCenter.CommonCls.CommonMethod;
using SelsaRo.U8.OrderCenter.CommonCls.Config;
using SelsaRo.U8.OrderCenter.OmsDevRef;

class Program
{
    static void Main()
    {
        // The result is a dictionary whose "refColumnsTB" entry is cast to a DataTable. Its rows
        // must have cName and cCaption columns.
        DataTable cols = (DataTable)RefData.GetSourceData(RefConfig.RefName_Warehouse)["refColumnsTB"];
        Console.WriteLine("Columns:");
        foreach (DataRow c in cols.Rows) Console.WriteLine("  " + c["cName"] + " " + c["cCaption"]);

        DataTable firstPage = RefData.GetData(new Dictionary<string, string> { { "refCode", RefConfig.RefName_Warehouse }, { "likeValue", "上海" } }, 10, 1);
        Console.WriteLine("GetData likeValue=上海: " + firstPage.Rows.Count + " rows");

        // Asks for page 1, 2, … until the reported pageIndex reaches pageCount. A pageCount of 0
        // still stops after the first pass, as does a pageIndex reported lower than the page asked
        // for.
        for (int page = 1; ; page++)
        {
            var result = RefData.GetDataAndPageInfo(new Dictionary<string, string> { { "refCode", RefConfig.RefName_Warehouse } }, 2, page);
            Page info = (Page)result["PagInfo"];
            Console.WriteLine("Page " + info.pageIndex + "/" + info.pageCount + " of " + info.recordCount + " rows:");
            foreach (DataRow r in ((DataTable)result["DataTable"]).Rows) Console.WriteLine("  " + r["code"] + " " + r["name"]);
            if (info.pageIndex >= info.pageCount) break;
        }

        var tree = RefData.GetDataAndPageInfo(new Dictionary<string, string> { { "refCode", RefConfig.RefName_departmentref } }, 10, 1);
        TreeHelper helper = new TreeHelper();
        helper.TreeConvertList((string)tree["treeData"]);
        Console.WriteLine("Departments (" + tree["refDataType"] + "):");
        // Each level below 1 indents two more spaces: level "1" gives none and "3" gives four. A
        // level that is not a whole number makes int.Parse throw.
        foreach (var item in helper.childrenItems) Console.WriteLine("  " + new string(' ', 2 * (int.Parse(item.level) - 1)) + item.code + " " + item.name);

        DevTips.ShowMsg("参照数据读取完成", DevTips.MsgType.OK);
    }
}
