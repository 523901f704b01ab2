/*
 * Unit tests for the order center's shared helpers: value conversion and formatting, rebuilding a
 * DataTable from a field template, reading column layouts from JSON, merging and deep-copying
 * collections, flattening a tree, granting card permissions and building reference lists. Each
 * Fact builds its own input inline and checks only return values or the state of objects it made,
 * so the tests share no state and can run in any order. Message boxes go through
 * FormDriver.CloseBoxes, and the tests compare the string list it returns with the expected texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.OrderCenter.CommonCls;
using SelsaRo.U8.OrderCenter.CommonCls.CommonMethod;
using SelsaRo.U8.OrderCenter.CommonCls.Config;
using SelsaRo.U8.OrderCenter.CommonCls.Enum;
using SelsaRo.U8.OrderCenter.CommonCls.Model;
using Xunit;

namespace OrderCenter.Tests
{
    public class CommonClsTests
    {
        [Fact]
        public void DevTips_ShowsTheYesNoBoxAlsoForAnOwner()
        {
            // The second call casts null to IWin32Window so that the overload taking an owner is
            // chosen. Both overloads must yield exactly one box with the same text.
            Assert.Equal(new[] { "继续吗？" }, FormDriver.CloseBoxes(() => DevTips.ShowMsg("继续吗？", DevTips.MsgType.YesNo)));
            Assert.Equal(new[] { "继续吗？" }, FormDriver.CloseBoxes(() => DevTips.ShowMsg((System.Windows.Forms.IWin32Window)null, "继续吗？", DevTips.MsgType.YesNo)));
        }

        [Fact]
        public void ConvertMethod_ConvertsAndFormatsValues()
        {
            Assert.Equal(42, ConvertMethod.ConvertToInt32("42"));
            // DBNull, text that is not a number and null must all come out as 0 rather than
            // throwing.
            Assert.Equal(0, ConvertMethod.ConvertToInt32(DBNull.Value));
            Assert.Equal(0, ConvertMethod.ConvertToInt32("abc"));
            Assert.Equal(0, ConvertMethod.ConvertToInt16(null));
            // The text "是" must convert to true, while DBNull gives false.
            Assert.True(ConvertMethod.ConvertToBoolean("是"));
            Assert.False(ConvertMethod.ConvertToBoolean(DBNull.Value));
            // Empty input gives DBNull.Value, not a string, so it can be stored as a database
            // null. 3.14159 with 2 places comes back as the string "3.14".
            Assert.Equal(DBNull.Value, ConvertMethod.ConvertFromInputToDB_Decimal("", 2));
            Assert.Equal("3.14", ConvertMethod.ConvertFromInputToDB_Decimal("3.14159", 2));
            // A place count of 2 yields a composite format string with two zeros after the point.
            Assert.Equal("{0:0.00}", ConvertMethod.GetFormatNumericString(2));
            // The first argument chooses the pattern. For "5" the mixed-case input becomes the
            // .NET pattern with MM for month and HH for the 24-hour clock. For "7" the time
            // pattern is returned whatever the second argument holds.
            Assert.Equal("yyyy-MM-dd HH:mm:ss", ConvertMethod.GetFormatDataString("5", "YYYY-MM-DD hh:mm:ss"));
            Assert.Equal("HH:mm:ss", ConvertMethod.GetFormatDataString("7", "anything"));
            // Even with lower-case mm in the pattern, the month comes out as "03". Text that does
            // not parse as a date is returned unchanged.
            Assert.Equal("2024-03-05", ConvertMethod.FormatDateTime("2024-03-05 10:11:12", "yyyy-mm-dd"));
            Assert.Equal("not a date", ConvertMethod.FormatDateTime("not a date", "yyyy-mm-dd"));
            Assert.Equal("3.14", ConvertMethod.FormatNumpoint("3.14159", 2));
            Assert.False(ConvertMethod.IsCanConvertToDecimal("x"));
            Assert.False(ConvertMethod.IsCanConvertToInt("seventy"));
        }

        [Fact]
        public void GetDataTableXML_LeavesTheCallersTableOutsideAnyDataSet()
        {
            DataTable dt = new DataTable("t");
            dt.Columns.Add("a");
            dt.Rows.Add("1");
            // The XML must hold the row, and afterwards dt.DataSet must still be null. So
            // GetDataTableXML may not leave the caller's table attached to any DataSet it used to
            // write the XML.
            Assert.Contains("<a>1</a>", ConvertMethod.GetDataTableXML(dt));
            Assert.Null(dt.DataSet);
            // Null input gives an empty string, not an exception.
            Assert.Equal("", ConvertMethod.GetDataTableXML(null));
        }

        [Fact]
        public void DataTableHandler_RebuildsTableFromTemplateAndCopiesRows()
        {
            DataTable data = new DataTable();
            data.Columns.Add("code");
            data.Columns.Add("made");
            data.Columns.Add("extra");
            data.Rows.Add("A1", "2024-01-02", "x");
            // Each template row gives fieldname, fieldtype and bSelfDefine. "made" has type "5"
            // and must become a DateTime column. "extra" is not in the template.
            DataTable template = new DataTable();
            template.Columns.Add("fieldname");
            template.Columns.Add("fieldtype");
            template.Columns.Add("bSelfDefine");
            template.Rows.Add("code", "1", "false");
            template.Rows.Add("made", "5", "true");

            DataTable rebuilt = DataTableHandler.UpdateDataTable(data, template);

            // The column types show the result: "made" is a DateTime column holding the parsed
            // 2024-01-02, and "extra" stays a string column with its row value kept.
            Assert.Equal(typeof(DateTime), rebuilt.Columns["made"].DataType);
            Assert.Equal(typeof(string), rebuilt.Columns["extra"].DataType);
            Assert.Equal("A1", rebuilt.Rows[0]["code"]);
            Assert.Equal(new DateTime(2024, 1, 2), rebuilt.Rows[0]["made"]);

            // ToDataTable copies the selected rows into a table. An empty array gives null rather
            // than an empty table.
            DataTable copied = DataTableHandler.ToDataTable(data.Select("code = 'A1'"));
            Assert.Equal(1, copied.Rows.Count);
            Assert.Null(DataTableHandler.ToDataTable(new DataRow[0]));
        }

        [Fact]
        public void DataTableHandler_ReturnsTheInputWhenTheTemplateLacksFieldname()
        {
            DataTable data = new DataTable();
            data.Columns.Add("code");
            DataTable template = new DataTable();
            template.Columns.Add("other");
            template.Rows.Add("x");
            // Assert.Same requires the very same instance back, not a copy, when the template has
            // no fieldname column.
            Assert.Same(data, DataTableHandler.UpdateDataTable(data, template));
        }

        [Fact]
        public void ColMapToDataTable_ReadsTheListBodyControls()
        {
            // The controls are found under root.data.gridMeta.viewApplication.view.containers.
            // Only the container whose cName is ListBody counts, so the "skip" control in the
            // Other group is left out. That leaves two rows in document order.
            string json = "{\"root\":{\"data\":{\"gridMeta\":{\"viewApplication\":{\"view\":{\"containers\":["
                + "{\"cGroupCode\":\"Other\",\"controls\":[{\"cName\":\"skip\"}]},"
                + "{\"cName\":\"ListBody\",\"controls\":[{\"cName\":\"code\",\"cCaption\":\"编码\"},{\"cName\":\"name\",\"cCaption\":\"名称\"}]}"
                + "]}}}}}}";
            DataTable cols = new ColMapToDataTable(json).GetRefColsDt();
            Assert.Equal(2, cols.Rows.Count);
            Assert.Equal("code", cols.Rows[0]["cName"]);
            Assert.Equal("名称", cols.Rows[1]["cCaption"]);

            // A layout that a DataSet cannot hold gives its own error, not a null table.
            string nested = json.Replace("{\"cName\":\"code\"", "{\"cName\":\"code\",\"refer\":{\"controls\":[{\"cName\":\"id\"}]}");
            // Assert.Throws requires exactly ArgumentException, not a derived type, for the layout
            // whose control holds its own nested controls array.
            Assert.Throws<ArgumentException>(() => new ColMapToDataTable(nested).GetRefColsDt());
        }

        [Fact]
        public void ComMethod_MergesWithoutOverwritingAndDeepCopies()
        {
            var first = new Dictionary<string, string> { { "a", "1" } };
            // Key "a" is in both dictionaries and the first one's "1" wins. "b" is added from the
            // second dictionary.
            var merged = ComMethod.MergeDictionary(first, new Dictionary<string, string> { { "a", "2" }, { "b", "3" } });
            Assert.Equal("1", merged["a"]);
            Assert.Equal("3", merged["b"]);
            // Two null inputs give an empty dictionary, not null.
            Assert.Empty(ComMethod.MergeDictionary(null, null));

            var original = new List<string> { "x" };
            // Adding to the copy must leave the original with one element. So DeepCopy must build
            // a new list instead of returning the same reference.
            var copy = ComMethod.DeepCopy(original);
            copy.Add("y");
            Assert.Single(original);
        }

        [Fact]
        public void TreeHelper_FlattensDepthFirst()
        {
            TreeHelper helper = new TreeHelper();
            // Node 1 holds 2, which holds 3, and node 4 is a sibling of 1. The expected order
            // 1,2,3,4 puts each node before its children and a whole subtree before the next
            // sibling.
            helper.TreeConvertList("{\"treeData\":[{\"id\":\"1\",\"name\":\"总部\",\"children\":[{\"id\":\"2\",\"name\":\"销售部\",\"children\":[{\"id\":\"3\",\"name\":\"华东\"}]}]},{\"id\":\"4\",\"name\":\"财务部\"}]}");
            Assert.Equal(new[] { "1", "2", "3", "4" }, helper.childrenItems.ConvertAll(i => i.id));
            // Flattened items carry no children list, so the nesting appears only in the order.
            Assert.Null(helper.childrenItems[0].children);
        }

        [Fact]
        public void AuthCardEdit_GrantsCardsByCode()
        {
            // The single code ECORDER0720 grants both the ShippedDoc and the UnShippedDoc card,
            // while AllDoc stays false. The dictionary is keyed by the enum names as strings.
            var user = new AuthCardEdit(new List<string> { EnumAuthCardEdit.ECORDER0720.ToString() }, false);
            Assert.True(user.CardAndAuthEdit[enumCardType.ShippedDoc.ToString()]);
            Assert.True(user.CardAndAuthEdit[enumCardType.UnShippedDoc.ToString()]);
            Assert.False(user.CardAndAuthEdit[enumCardType.AllDoc.ToString()]);

            var admin = new AuthCardEdit(new List<string>(), true);
            // With true as the second argument and no codes, all 7 entries must be true. The count
            // also fixes how many card types the dictionary holds.
            Assert.Equal(7, admin.CardAndAuthEdit.Count);
            Assert.All(admin.CardAndAuthEdit.Values, Assert.True);
        }

        [Fact]
        public void RefConfig_SeparatesFlatListsFromHeadDataCodes()
        {
            // Warehouse is in the flat list while departmentref is not. departmentref is only in
            // the head-data list, which in turn leaves out sn_snref.
            Assert.Contains(RefConfig.RefName_Warehouse, RefConfig.ReturnReflist());
            Assert.DoesNotContain(RefConfig.RefName_departmentref, RefConfig.ReturnReflist());
            Assert.Contains(RefConfig.RefName_departmentref, RefConfig.GetHeadDataReflist());
            Assert.DoesNotContain(RefConfig.RefName_sn_snref, RefConfig.GetHeadDataReflist());
        }
    }
}
