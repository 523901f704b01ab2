/*
 * Checks the helper layer with literal input and no running service. JSON responses become a
 * success flag or a message, XML and JSON payloads become DataTables, and XML config nodes are
 * read and edited in place. A reference response is split into its type, tree and grid, and a
 * request path is built from its parts. Each test builds its own input and asserts only on return
 * values, so no test depends on another's state.
 */
using System.Data;
using System.Xml;
using SelsaRo.U8.OrderCenter.OmsDevRef;
using Xunit;

namespace OrderCenter.Tests
{
    public class OmsHelperTests
    {
        [Fact]
        public void ParseJsonResponse_KeepsMessageOnlyOnError()
        {
            // info starts with a sentinel so the first assertion can show that code 200 leaves the
            // ref argument unchanged.
            string info = "untouched";
            Assert.True(JsonUtils.ParseJsonResponse("{\"root\":{\"code\":\"200\"}}", ref info));
            Assert.Equal("untouched", info);
            // Any other code, here 999, makes the call return false and copies the message field
            // into info.
            Assert.False(JsonUtils.ParseJsonResponse("{\"root\":{\"code\":\"999\",\"message\":\"参照不存在\"}}", ref info));
            Assert.Equal("参照不存在", info);
        }

        [Fact]
        public void GetDataTable_TurnsAttributesAndChildrenIntoColumns()
        {
            // Only the second r element has a name child, yet the table takes the union of
            // children as columns. The id attribute becomes the column @id.
            DataTable dt = JsonUtils.GetDataTable("<root><r id=\"1\"><code>A</code></r><r id=\"2\"><code>B</code><name>b</name></r></root>", "root/r");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("2", dt.Rows[1]["@id"]);
            Assert.Equal("A", dt.Rows[0]["code"]);
            // A column missing from a row holds DBNull, not an empty string.
            Assert.Equal(System.DBNull.Value, dt.Rows[0]["name"]);
        }

        [Fact]
        public void Json_MakesOneRowPerProperty()
        {
            // Each top-level property, a and b, yields one row built from the fields of its inner
            // object, so row 1 holds b's code 2.
            DataTable dt = JsonUtils.json("{\"a\":{\"code\":\"1\",\"qty\":2},\"b\":{\"code\":\"2\",\"qty\":5}}");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("2", dt.Rows[1]["code"]);
        }

        [Fact]
        public void XmlHelper_GetsSetsAndRemoves()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<cfg><item Value=\"1\">text</item></cfg>");
            XmlNode cfg = doc.DocumentElement;
            Assert.Equal("text", XmlHelper.GetNodeValue(cfg, "item"));
            // A missing child reads as an empty string rather than null.
            Assert.Equal("", XmlHelper.GetNodeValue(cfg, "missing"));
            // Given only a node name, the call reads that child's Value attribute.
            Assert.Equal("1", XmlHelper.GetXmlAttributeValue(cfg, "item"));

            // Setting on an existing node overwrites its attribute, while setting on a missing
            // name, added, creates the child together with the attribute.
            XmlHelper.SetXmlAttributeValue(cfg, "item", "Value", "2");
            XmlHelper.SetXmlAttributeValue(cfg, "added", "Value", "3");
            Assert.Equal("2", XmlHelper.GetXmlAttributeValue(cfg, "item"));
            Assert.Equal("3", XmlHelper.GetXmlAttributeValue(cfg, "added"));

            // Once cfg itself carries a Value attribute, reading item returns own instead of 2.
            XmlHelper.AddXmlAttribute(cfg, "Value", "own");
            Assert.Equal("own", XmlHelper.GetXmlAttributeValue(cfg, "item"));
            XmlHelper.RemoveXmlAttribute(cfg, "Value");
            XmlHelper.RemoveXmlNode(cfg, "added");
            // After the node is removed, looking it up gives an empty string.
            Assert.Equal("", XmlHelper.GetXmlAttributeValue(cfg, "added"));
            Assert.Equal("&lt;a&gt;", XmlHelper.XmlReplace("<a>"));
            // Every ampersand is escaped, even one that already starts an entity, so &lt; becomes
            // &amp;lt;.
            Assert.Equal("R&amp;D &amp;lt;", XmlHelper.XmlReplace("R&D &lt;"));
        }

        [Fact]
        public void OmsRefDataHandle_ReadsTypeTreeAndGrid()
        {
            // Everything sits under root.data. refEntity gives the template type, treeData and the
            // data-level recordList feed the two tree getters, and gridData.recordList feeds the
            // grid.
            var handle = new OmsRefDataHandle("{\"root\":{\"data\":{\"refEntity\":{\"cTpltype\":\"Table\"},"
                + "\"treeData\":[{\"id\":\"1\"}],\"gridData\":{\"recordList\":[{\"code\":\"A\"},{\"code\":\"B\"}]},"
                + "\"recordList\":[{\"id\":\"9\"}]}}}");
            Assert.Equal("Table", handle.GetcTpltype());
            // GetTreeData wraps the array under a treeData key, whereas
            // GetTreeDataForDepartmentref reads the data-level recordList, which is why it
            // contains id 9.
            Assert.StartsWith("{\"treeData\":", handle.GetTreeData());
            Assert.Contains("\"9\"", handle.GetTreeDataForDepartmentref());
            DataTable grid = handle.GetGridData();
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("B", grid.Rows[1]["code"]);
            // An empty recordList still yields a table, with zero rows.
            Assert.Equal(0, new OmsRefDataHandle("{\"root\":{\"data\":{\"gridData\":{\"recordList\":[]}}}}").GetGridData().Rows.Count);
        }

        [Fact]
        public void UrlPrefix_BuildsThePath()
        {
            // With UrlMainPath unset the path starts with /pub, followed by the function name,
            // terminalType=1 and refCode.
            var url = new UrlPrefix { refCode = "aa_warehouseref", Requestfun = UrlPrefix.Reqfun.getRefMeta };
            Assert.Equal("/pub/ref/getRefMeta?terminalType=1&refCode=aa_warehouseref", url.ToString());
            url.UrlMainPath = "/bill";
            url.Requestfun = UrlPrefix.Reqfun.getRefData;
            Assert.Equal("/bill/ref/getRefData?terminalType=1&refCode=aa_warehouseref", url.ToString());
            // A default instance renders its unset function as 0 and leaves refCode empty.
            Assert.EndsWith("/0?terminalType=1&refCode=", new UrlPrefix().ToString());
        }
    }
}
