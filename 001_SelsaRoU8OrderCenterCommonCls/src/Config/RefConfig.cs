/*
 * Holds reference model names as string constants and builds lists of them for callers.
 * ReturnReflist, GetHeadDataReflist and GetItemNotClear each build a new list on every call, so a
 * caller may change the list it gets without affecting later calls. IsPopBill is a single static
 * flag shared by all callers; it starts at false and is never set in this class.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Config
{
    /// <summary>
    /// 把目前所有的负责人字段及对应的参照模型名称
    /// 新加时可在此处添加，不需要修改Helper
    /// </summary>
    public class RefConfig
    {
        /// <summary>
        /// 商品sku参照
        /// </summary>
        public const string RefName_Productskuref = "ec_productskuref";
        /// <summary>
        /// 仓库参照
        /// </summary>
        public const string RefName_Warehouse = "aa_warehouseref";
        /// <summary>
        /// Unlike RefName_Warehouse, this name carries a dot-separated prefix, as the department,
        /// customer, staff and serial-number names do.
        /// </summary>
        public const string RefName_WareHouse_Head = "productcenter.aa_warehouse";
        /// <summary>
        /// 快递公司
        /// </summary>
        public const string RefName_ExpressCompany = "aa_expressref";
        /// <summary>
        /// 所有店铺
        /// </summary>
        public const string RefName_Allshopref = "ec_allshopref";
        /// <summary>
        /// 自定义项
        /// </summary>
        public const string RefName_UerDefine = "u8c-userdefine.pb_userdefine";
        /// <summary>
        /// 渠道客户
        /// </summary>
        public const string RefName_ec_customerref = "ec_customerref";
        /// <summary>
        /// 配送物流公司
        /// </summary>
        public const string RefName_aa_deliverycorpref = "aa_deliverycorp";


        /// <summary>
        /// 维修商参照
        /// </summary>
        public const string RefName_ec_scaleMaintainref = "ec_scaleMaintainref";


        /// <summary>
        /// 部门参照
        /// </summary>
        public const string RefName_departmentref = "ucf-org-center.bd_adminorgsharetreeref";

        /// <summary>
        /// 客商参照
        /// </summary>
        public const string RefName_customerref = "productcenter.aa_merchantref";

        /// <summary>
        /// 职员参照
        /// </summary>
        public const string RefName_salesmanref = "ucf-staff-center.bd_staff_outer_ref";

        /// <summary>
        /// 序列号
        /// </summary>
        public const string RefName_sn_snref = "ustock.sn_snref";

        /// <summary>
        /// 会返返回值的列表
        /// </summary>
        public static List<string> ReturnReflist()
        {
            // Nine names are added in this order, and both warehouse names are among them.
            List<string> retList = new List<string>();
            retList.Add(RefName_Productskuref);
            retList.Add(RefName_Warehouse);
            retList.Add(RefName_WareHouse_Head);
            retList.Add(RefName_Allshopref);
            retList.Add(RefName_ExpressCompany);
            retList.Add(RefName_UerDefine);
            retList.Add(RefName_aa_deliverycorpref);
            retList.Add(RefName_ec_customerref);
            retList.Add(RefName_ec_scaleMaintainref);
            return retList;
        }


        /// <summary>
        /// 卡片表头字段
        /// </summary>
        /// <returns></returns>
        public static List<string> GetHeadDataReflist()
        {
            // Three names: customer, department and staff; none of them is in ReturnReflist.
            List<string> retList = new List<string>();
            retList.Add(RefName_customerref);
            retList.Add(RefName_departmentref);
            retList.Add(RefName_salesmanref);
            return retList;
        }


        /// <summary>
        /// 存在映射关系但是找不到来源的字段
        /// </summary>
        /// <returns></returns>
        public static List<string> GetItemNotClear()
        {
            // Unlike the other lists, these are field names rather than reference model names.
            List<string>retList = new List<string>();
            retList.Add("department");
            retList.Add("department_name");
            return retList;
        }

        /// <summary>
        /// 用来判断是否是弹出面板中
        /// </summary>
        public static bool IsPopBill = false;
    }
}
