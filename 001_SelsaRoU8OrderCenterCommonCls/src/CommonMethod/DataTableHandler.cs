/*
 * Rebuilds a DataTable so that its column types follow a field-definition table, and adds small
 * row and boolean helpers. UpdateDataTable first builds an empty schema column by column and then
 * copies each source row into it; the definition table is read only while the columns are built.
 * Every column becomes a string that defaults to "", except self-defined date fields, which become
 * DateTime. Any exception in either pass abandons the rebuild, and the source table is returned as
 * it was.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace SelsaRo.U8.OrderCenter.CommonCls.CommonMethod
{
    /// <summary>
    /// DataTable 处理类
    /// </summary>
    public class DataTableHandler
    {
        /// <summary>
        /// 更新DataTable 已存和固定列
        /// </summary>
        /// <param name="argDataTable">基于数据库中取出存在（包含自定义列的表格）</param>
        /// <param name="templeDataTable">基于门脸信息组装的列</param>
        /// <returns>更新后的表</returns>
        public static DataTable UpdateDataTable(DataTable argDataTable, DataTable templeDataTable)
        {
            try
            {
                DataTable dataTableTemple = new DataTable();
                // Columns keep the source names and order; only their types and defaults come from
                // templeDataTable.
                foreach (DataColumn dc in argDataTable.Columns)
                {
                    bool contains = false;
                    foreach (DataRow dr in templeDataTable.Rows)
                    {
                        // Definition rows are matched by their "fieldname" value. A definition
                        // table without that column throws, and the source table is returned.
                        string temp = dr["fieldname"].ToString();
                        if (dc.ColumnName == temp)
                        {
                            contains = true;
                            string fieldType = string.Empty;
                            bool bSelfDefine = false;

                            // fieldtype and bSelfDefine are optional columns; when either is
                            // absent, the field becomes an ordinary string column.
                            if (templeDataTable.Columns.Contains("fieldtype"))
                            {
                                if (dr["fieldtype"] != null)
                                {
                                    fieldType = dr["fieldtype"].ToString();
                                }
                            }
                            if (templeDataTable.Columns.Contains("bSelfDefine"))
                            {
                                if (dr["bSelfDefine"] != null)
                                {
                                    bSelfDefine = CommonMethod.ConvertMethod.ConvertToBoolean(dr["bSelfDefine"]);
                                }
                            }
                            //自定义4类日期函数型
                            if (fieldType == "5" && bSelfDefine)
                            {
                                // Only fieldtype "5" with a true bSelfDefine (such as "1" or
                                // "true") gets a DateTime column. That column has no default, so
                                // cells skipped later stay DBNull.
                                DataColumn dcDefine = new DataColumn(dc.ColumnName, Type.GetType("System.DateTime"));
                                dataTableTemple.Columns.Add(dcDefine);
                            }
                            else
                            {
                                //行字段type 不存在或者为普通字段

                                DataColumn dcNew = new DataColumn(dc.ColumnName, typeof(string));
                                dcNew.DefaultValue = "";
                                dataTableTemple.Columns.Add(dcNew);
                            }
                            // The first matching definition wins; later rows with the same
                            // fieldname are ignored.
                            break;
                        }
                    }
                    if (!contains)
                    {
                        // Source columns with no definition row also become string columns
                        // defaulting to "".
                        DataColumn dcNew = new DataColumn(dc.ColumnName, typeof(string));
                        dcNew.DefaultValue = "";
                        dataTableTemple.Columns.Add(dcNew);
                    }
                }
                foreach (DataRow dr in argDataTable.Rows)
                {

                    DataRow drnew = dataTableTemple.NewRow();

                    foreach (DataColumn dc in dataTableTemple.Columns)
                    {
                        if (argDataTable.Columns.Contains(dc.ColumnName))
                        {
                            // Empty-string cells are skipped, so the new row keeps the column
                            // default ("" for string columns). DBNull does not equal "" and is
                            // copied as is.
                            if (dr[dc.ColumnName] == null || Equals(dr[dc.ColumnName], ""))
                            {
                                continue;
                            }
                            else
                            {
                                // Assigning into a DateTime column converts the value. Text that
                                // is not a date throws, and the whole method falls back to
                                // argDataTable.
                                drnew[dc.ColumnName] = dr[dc.ColumnName];
                            }
                        }
                    }
                    dataTableTemple.Rows.Add(drnew);
                }
                return dataTableTemple;
            }
            catch (Exception ex)
            {
                // The returned table is then the unmodified input, so the return value alone does
                // not show whether the retyping happened.
                return argDataTable;
            }
        }

        /// <summary>
        /// 转换成布尔值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ConvertToBoolean(object value)
        {
            try
            {
                if (value == null)
                    return false;
                // Same rules as ConvertMethod.ConvertToBoolean: only "1", "true" in any case or
                // the Chinese word for yes give true.
                if (value.ToString() == "1" || value.ToString().ToLower() == "true" || value.ToString().ToLower() == "是")
                    return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// DataRow[]转为DataTable
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(DataRow[] rows)
        {
            // A null or empty array gives null rather than an empty table, so callers must check
            // for null.
            if (rows == null || rows.Length == 0)
                return null;

            // Clone copies only the schema of the first row's table, without its data.
            DataTable dtTemplate = rows[0].Table.Clone();

            foreach (DataRow row in rows)
            {
                // ImportRow copies the values and row state into the new table, and the source
                // rows stay in their own table.
                dtTemplate.ImportRow(row);
            }

            return dtTemplate;
        }
    }
}
