/*
 * Runs the reference-data layer end to end against a local stub service that serves files from the
 * data folder beside the test binaries. The fixture starts the service on a free loopback port and
 * points the static OMSUrl at it before any test in the class runs, then stops it after the last
 * one. Tests call RefData by reference code and check the columns, filtering, paging, tree output
 * and error messages it produces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SelsaRo.U8.OrderCenter.CommonCls.Config;
using SelsaRo.U8.OrderCenter.OmsDevRef;
using Xunit;

namespace OrderCenter.Tests
{
    public class OmsServiceFixture : IDisposable
    {
        readonly OmsRefService.OmsRefService service;

        public OmsServiceFixture()
        {
            // The service must be started before OMSUrl is set, because the URL carries the port
            // it listens on.
            int port = FreePort();
            service = new OmsRefService.OmsRefService(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            service.Start(port);
            // OMSUrl is static, so every RefData call in this class goes to the stub.
            SelsaRo.U8.OrderCenter.HttpHelper.HttpHelper.OMSUrl = "http://127.0.0.1:" + port;
        }

        public static int FreePort()
        {
            // Port 0 makes the OS pick an unused port, and the listener is stopped so the service
            // can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            service.Stop();
        }
    }

    public class OmsRefDataTests : IClassFixture<OmsServiceFixture>
    {
        /// <summary>
        /// The fixture argument goes unused; requesting it is what makes xUnit create the fixture,
        /// and so start the service, for this class.
        /// </summary>
        public OmsRefDataTests(OmsServiceFixture fixture)
        {
        }

        static Dictionary<string, string> Paras(string refCode, string likeValue = null)
        {
            // likeValue defaults to null, but the key is always present in the dictionary.
            return new Dictionary<string, string> { { "refCode", refCode }, { "likeValue", likeValue } };
        }

        [Fact]
        public void GetSourceData_GivesTheColumnsAndTheSelectionColumn()
        {
            DataTable cols = (DataTable)RefData.GetSourceData(RefConfig.RefName_Warehouse)["refColumnsTB"];
            // The selection column selcol follows the three data columns.
            Assert.Equal(new[] { "code", "name", "address", "selcol" }, Rows(cols, "cName"));
        }

        [Fact]
        public void GetData_FiltersByLikeValue()
        {
            // The like value narrows the SKU reference to the two matching rows, returned in
            // order.
            DataTable rows = RefData.GetData(Paras(RefConfig.RefName_Productskuref, "保温杯"), 10, 1);
            Assert.Equal(new[] { "SKU-1001", "SKU-1002" }, Rows(rows, "cCode"));
        }

        [Fact]
        public void GetDataAndPageInfo_PagesFlatAndGridLists()
        {
            var paras = Paras(RefConfig.RefName_Warehouse);
            // Page size 2 and page index 3 over 5 warehouses give pages of 2, 2 and 1 rows, so
            // page 3 holds only WH005 and pageCount is 3.
            var last = RefData.GetDataAndPageInfo(paras, 2, 3);
            Page page = (Page)last["PagInfo"];
            Assert.Equal(new[] { 3, 5, 3 }, new[] { page.pageIndex, page.recordCount, page.pageCount });
            Assert.Equal(new[] { "WH005" }, Rows((DataTable)last["DataTable"], "code"));
            // The call rewrites refCode in the caller's dictionary to the warehouse head code, so
            // a reused dictionary no longer holds the original code.
            Assert.Equal(RefConfig.RefName_WareHouse_Head, paras["refCode"]);

            // The serial-number reference comes back as a grid. With page size 1, page 2 shows
            // SN0002, and pageCount 2 means two serials match SKU-1001. Each row has selcol set to
            // false.
            var grid = RefData.GetDataAndPageInfo(Paras(RefConfig.RefName_sn_snref, "SKU-1001"), 1, 2);
            Assert.Equal(new[] { "SN0002" }, Rows((DataTable)grid["DataTable"], "sn"));
            Assert.Equal(false, ((DataTable)grid["DataTable"]).Rows[0]["selcol"]);
            Assert.Equal(2, ((Page)grid["PagInfo"]).pageCount);
        }

        [Fact]
        public void GetDataAndPageInfo_ReturnsTheTree()
        {
            // The department reference returns a tree instead of rows, and TreeHelper flattens its
            // JSON into childrenItems, checked here by node name.
            var tree = RefData.GetDataAndPageInfo(Paras(RefConfig.RefName_departmentref), 10, 1);
            Assert.Equal("tree", tree["refDataType"]);
            var helper = new SelsaRo.U8.OrderCenter.CommonCls.CommonMethod.TreeHelper();
            helper.TreeConvertList((string)tree["treeData"]);
            Assert.Equal(new[] { "总部", "电商部", "天猫组", "财务部" }, helper.childrenItems.ConvertAll(i => i.name));
        }

        [Fact]
        public void ACodeWithoutDataThrowsTheServiceMessage()
        {
            // Both an unknown code and a code the stub has no data for raise a plain Exception
            // whose message names the code, through either entry point.
            Exception e = Assert.Throws<Exception>(() => RefData.GetData(Paras("no_such_ref"), 10, 1));
            Assert.Contains("no_such_ref", e.Message);
            e = Assert.Throws<Exception>(() => RefData.GetDataAndPageInfo(Paras("ec_customerref"), 10, 1));
            Assert.Contains("ec_customerref", e.Message);
        }

        static string[] Rows(DataTable dt, string column)
        {
            var list = new List<string>();
            // Values are compared as strings, so a DBNull cell reads as empty.
            foreach (DataRow r in dt.Rows) list.Add(r[column].ToString());
            return list.ToArray();
        }
    }
}
