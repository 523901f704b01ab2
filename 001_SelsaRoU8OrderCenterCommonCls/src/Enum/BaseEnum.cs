/*
 * Declares the enums for shipping modes, express print channels, approval stages, WMS cancel
 * results, card types, reference data shapes, permission codes, and refund states for two
 * platforms. No member has an explicit value, so each one's underlying integer is its position
 * counted from zero. Inserting or reordering members therefore shifts every later value. The
 * inline comments give each member's meaning.
 */
using System;

namespace SelsaRo.U8.OrderCenter.CommonCls.Enum
{
    #region 物流类型
    public enum EnumShipMode
    {
        ECDeliver,              //电商物流
        EnterpriseDeliver,      //非电商物流
        WMSDeliver,             //库存物流
        ProviderDeliver,        //供应商物流
    }
    #endregion

    #region 物流公司打印-常量
    public enum EnumExpressPrint
    {
        cnExpressPrint,         //快递公司打印
        pddExpressPrint,        //平台发货单
        yyExpressPrint,         //丰密云打印
    }
    #endregion

    #region 审核状态
    public enum EnumSysStatus
    {
        /// <summary>
        /// Values run from unapprove at 0 to shipconfirm at 3, in declaration order.
        /// </summary>
        unapprove,              //制单
        bizapprove,             //业务审核
        finapprove,             //财务审核
        shipconfirm,            //物流确认
    }
    #endregion
    #region WMS取消状态
    public enum WMSCancelStatus
    {
        /// <summary>
        /// The members are Chinese identifiers for cancel failed (0) and cancel succeeded (1).
        /// </summary>
        取消失败,
        取消成功
    }
    #endregion
    #region 枚举
    public enum enumCardType
    {
        UnApprovedDoc,
        UnBizApprovedDoc,
        UnFinApprovedDoc,
        ApprovedDoc,
        PrintDoc,
        UnShippedDoc,
        ShippedDoc,
        HoldDoc,
        TradeUnPostDoc,
        TradePostedDoc,
        AllDoc,
        OrderListDoc,
        RefundDoc,
        RefundSourceDoc,
        RefundSourceDocTMExchange,
        RefundOrderDocTMExchange,
        RefundSourceJD,
        RefundOrderJD,
        StockQueryDoc,
        ProDetailsQueryDOC,
        Eb_SplitRule,
        EB_PTOOrderSalesProfit,
        MemoAnalysis,
        HistoryAndNowAllDoc,
        TradeYD,
        RefundRefTrade,
        DeliveryOrder,
        RefundWMS,
        ChannelCloud,
        ChannelClouRefund,
        SFDeliver,
        RefundSFWMS,
        TradeWeight,
        ServicecustomerDoc,
        WMSChangeInfo,
        /// <summary>
        /// Inspection is the last of 36 members, so its value is 35.
        /// </summary>
        Inspection //巡检卡片类型
    }
    #endregion
    #region 类型（枚举/Table/树形）
    public enum EnumRefDataType
    {
        table,
        tree //树形
    }

    #endregion  
    #region 操作权限控制名称
    public enum EnumAuthCardEdit
    {
        ECORDER089,//暂挂
        ECORDER0120,//自定义布局
        ECORDER0720,//解挂
        ECORDER0320,//完成解挂
        ECORDER0230,//直接弃审
        /// <summary>
        /// ECRefundDeal0220 also appears in EnumRefundOrder, but the two enums are separate, and
        /// its value is 5 here and 11 there.
        /// </summary>
        ECRefundDeal0220//取消
    }
    #endregion

    #region 售后流程审核状态
    /// <summary>
    /// 淘宝退款状态
    /// </summary>
    public enum EnumRefundOrder
    {
        ECRefundDeal010,//未处理
        ECRefundDeal011,//退款中
        ECRefundDeal012,//商家已同意
        ECRefundDeal013,//商家拒绝
        ECRefundDeal014,//客户已退回
        ECRefundDeal015,//未处理
        /// <summary>
        /// Values follow declaration order, not the digits in the name: ECRefundDeal018 is 6 and
        /// ECRefundDeal016 is 8.
        /// </summary>
        ECRefundDeal018,//已退货
        ECRefundDeal019,//已拒绝退货
        ECRefundDeal016,//已发货
        ECRefundDeal017,//已收货
        ECRefundDeal0210,//已超时
        ECRefundDeal0220,//取消
    }
    #endregion

    #region 售后流程审核状态
    /// <summary>
    /// 京东退货状态
    /// </summary>
    public enum EnumRefundOrderJD
    {
        ECRefundDeal041,//审核中
        ECRefundDeal042,//审核完成
        ECRefundDeal043,//京东收货完成
        ECRefundDeal044,//已退款
        ECRefundDeal045,//售后完成
        ECRefundDeal046,//系统取消
        ECRefundDeal047,//客户取消
        ECRefundDeal048,//售后出库完成
        ECRefundDeal049,//填写客户发运
        /// <summary>
        /// ECRefundDeal0410 is last with value 9, following ECRefundDeal049 at 8.
        /// </summary>
        ECRefundDeal0410,//待初始化
    }
    #endregion

}
