/*
 * RefControls describes one control's caption, type, visibility, editing and layout settings, and
 * RefColMain groups a list of them under one container. RefColMain's cGroupCode, cName and
 * controls match the container keys that ColMapToDataTable.GetRefColsDt tests and reads.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class RefControls
    {
        public string cItemName { get; set; }
        public string cCaption { get; set; }
        public string cShowCaption { get; set; }
        /// <summary>
        /// Several i-prefixed values here (iFieldType, iColWidth, iTabIndex, iOrder and the ids)
        /// are strings, so they must be parsed before any numeric use.
        /// </summary>
        public string iFieldType { get; set; }
        public bool bEnum { get; set; }
        public bool bMustSelect { get; set; }
        public bool bHidden { get; set; }
        public bool bCanModify { get; set; }
        public string iColWidth { get; set; }
        public bool bShowIt { get; set; }
        public bool bFilter { get; set; }
        public string iTabIndex { get; set; }
        public bool bIsNull { get; set; }
        public string cControlType { get; set; }
        public string iOrder { get; set; }
        public bool bMain { get; set; }
        public string id { get; set; }
        /// <summary>
        /// bVmExclude is a string, while the other b-prefixed flags are bool.
        /// </summary>
        public string bVmExclude { get; set; }
        public string iBillTplGroupId { get; set; }
        public string iBillId { get; set; }
        public string iBillEntityId { get; set; }
        public string iTplId { get; set; }
        public string cSubId { get; set; }
        public string iSystem { get; set; }
        public string cName { get; set; }
        public string cFieldName { get; set; }
        public string authLevel { get; set; }
        public string cDataSourceName { get; set; }
        public string enterDirection { get; set; }
    }

  
        /// <summary>
        /// iOrder and iCols are strings here as well, and controls holds the RefControls entries of
        /// this container.
        /// </summary>
        public class RefColMain
        {
            /// <summary>
            /// 导航的groupid
            /// </summary>
            public string groupId { get; set; }

            /// <summary>
            /// 导航名称
            /// </summary>
            public string cName { get; set; }

            /// <summary>
            /// 排序
            /// </summary>
            public string iOrder { get; set; }

            public bool bMain { get; set; }

            /// <summary>
            /// 导航编码
            /// MarketCenter_CouponQuery_List
            /// </summary>
            public string cCode { get; set; }

            /// <summary>
            /// 对应哪个参照
            /// MarketCenter_CouponQuery_List
            /// </summary>
            public string cDataSourceName { get; set; }

            /// <summary>
            /// MarketCenter_CouponQuery_List
            /// </summary>
            public string cControlType { get; set; }

            /// <summary>
            /// MarketCenter_CouponQuery_List
            /// 用于查找
            /// </summary>
            public string cGroupCode { get; set; }

            /// <summary>
            /// 对齐类型
            /// </summary>
            public string cAlign { get; set; }

            /// <summary>
            /// Configs中设置为1
            /// </summary>
            public string iCols { get; set; }

            /// <summary>
            /// 子列表
            /// </summary>
            public List<RefControls> controls { get; set; }
        }
    
}
