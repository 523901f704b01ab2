/*
 * Holds one field's layout and editing settings for a card: position, size, type, reference, enum
 * and grouping data. Every member is a plain get/set with no checks and no links between members.
 * A new instance therefore has ints at zero, strings null and bools false, so the field is hidden,
 * read-only and required until these are set.
 */
namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
	    /// <summary>
        /// 卡片格式
        /// </summary>
        public class HeadCellInfo
        {
            /// <summary>
            /// 字段是否自定义的
            /// </summary>
            private bool m_bSelfDefine = false;
            /// <summary>
            /// 是否自定义的，如果是就取cfieldname为actaulname的值，cfieldvalue为itemno_controltype的值
            /// </summary>
            public bool bSelfDefine
            {
                // This class only stores the flag; nothing here swaps cfieldname or cfieldvalue as
                // the summary describes.
                get { return m_bSelfDefine; }
                set { m_bSelfDefine = value; }
            }
            /// <summary>
            /// 实际自定义项控件类型
            /// </summary>
            private string m_realControlType;
            /// <summary>
            /// 实际自定义项控件类型
            /// </summary>
            public string realControlType
            {
                get { return m_realControlType; }
                set { m_realControlType = value; }
            }
            /// <summary>
            /// 列宽
            /// </summary>
            private int m_colwidth;
            /// <summary>
            /// colwidth and width are separate fields, so setting one does not change the other.
            /// </summary>
            public int colwidth
            {
                get { return m_colwidth; }
                set { m_colwidth = value; }
            }
            /// <summary>
            /// refReturn and cRefRetId are auto-properties without named backing fields, and the
            /// two are independent strings.
            /// </summary>
            public string refReturn { get; set; }
            /// <summary>
            /// 单据号
            /// </summary>
            private string m_cardnum;
            /// <summary>
            /// cardnum is a string, so codes such as 050 and 100 keep their leading zero and must
            /// be compared as text.
            /// </summary>
            public string cardnum
            {
                get { return this.m_cardnum; }
                set { this.m_cardnum = value; }
            }
            /// <summary>
            /// 单据模板唯一编号
            /// </summary>
            private int m_vt_id;
            public int vt_id
            {
                get { return this.m_vt_id; }
                set { this.m_vt_id = value; }
            }
            /// <summary>
            /// 表头和表体，head|body|sum,如果是累加边显示在合计行
            /// </summary>
            private string m_cardsection;
            /// <summary>
            /// cardsection is free text; nothing limits it to head, body or sum.
            /// </summary>
            public string cardsection
            {
                get { return this.m_cardsection; }
                set { this.m_cardsection = value; }
            }
            /// <summary>
            /// 字段显示名称
            /// </summary>
            private string m_fieldname;
            public string fieldname
            {
                get { return this.m_fieldname; }
                set { this.m_fieldname = value; }
            }
            /// <summary>
            /// 字段值——cardnum为100时，用于保存已选的连接
            /// </summary>
            private string m_fieldvalue;
            /// <summary>
            /// fieldvalue, carditemname and cardformula1 change meaning with cardnum, so read
            /// cardnum before parsing them.
            /// </summary>
            public string fieldvalue
            {
                get { return this.m_fieldvalue; }
                set { this.m_fieldvalue = value; }
            }
            /// <summary>
            /// 程序中的引用名
            /// </summary>
            private string m_carditemname;
            /// <summary>
            /// cardnum为050时，用于保存查询语句中使用的区间，如：dArriveDate,dArriveDate
            /// </summary>
            public string carditemname
            {
                // A range pair is stored as one comma-joined string; splitting it is left to the
                // reader.
                get { return this.m_carditemname; }
                set { this.m_carditemname = value; }
            }
            /// <summary>
            /// 字段值
            /// </summary>
            private string m_cardformula1;
            /// <summary>
            /// cardnum为100时，用于保存可选的连接，如：iScaleValue_And|iDiscountValue_And|cMinPrice_Not
            /// </summary>
            public string cardformula1
            {
                // The option list is stored as one pipe-separated string; splitting on the pipe
                // and underscore is left to the reader.
                get { return this.m_cardformula1; }
                set { this.m_cardformula1 = value; }
            }
            /// <summary>
            /// 在编辑面板上的TabOrder,当更名时可用与顺序号
            /// </summary>
            private int m_tabindex;
            public int tabindex
            {
                get { return this.m_tabindex; }
                set { this.m_tabindex = value; }
            }
            /// <summary>
            /// 在编辑面板上的显示位置
            /// 这对显示位置也是表体中列的位置，如果有表体的话
            /// 对同一位置的显示，表现为表体在上，表头在下
            /// </summary>
            private int m_cox;
            /// <summary>
            /// cox and coy accept any int, including negatives, and no check is made when two cells
            /// share a position.
            /// </summary>
            public int cox
            {
                get { return this.m_cox; }
                set { this.m_cox = value; }
            }
            /// <summary>
            /// 在编辑面板上的显示位置
            /// 这对显示位置也是表体中列的位置，如果有表体的话
            /// 对同一位置的显示，表现为表体在上，表头在下
            /// </summary>
            private int m_coy;
            public int coy
            {
                get { return this.m_coy; }
                set { this.m_coy = value; }
            }
            /// <summary>
            /// 是否显示
            /// </summary>
            private bool m_showit;
            /// <summary>
            /// The default is false, so a cell stays hidden until showit is set.
            /// </summary>
            public bool showit
            {
                get { return this.m_showit; }
                set { this.m_showit = value; }
            }
            /// <summary>
            /// 数据库中的字段类型，char,numeric,datetime,amount,rowno,ranges,column
            /// </summary>
            private string m_fieldtype;
            /// <summary>
            /// fieldtype is a plain string, so the listed types are not enforced.
            /// </summary>
            public string fieldtype
            {
                get { return this.m_fieldtype; }
                set { this.m_fieldtype = value; }
            }
            /// <summary>
            /// 参照类型，如果参照类型是个视图，是个什么样的条件表达式，用t_sql的方式写，如err_itemcode
            /// </summary>
            private string m_refertype;
            public string refertype
            {
                get { return this.m_refertype; }
                set { this.m_refertype = value; }
            }
            /// <summary>
            /// 是否可修改
            /// </summary>
            private bool m_canmodify;
            /// <summary>
            /// The default is false, so a cell is read-only until canmodify is set.
            /// </summary>
            public bool canmodify
            {
                get { return this.m_canmodify; }
                set { this.m_canmodify = value; }
            }
            /// <summary>
            /// 最大长度
            /// </summary>
            private int m_maxlength;
            public int maxlength
            {
                get { return this.m_maxlength; }
                set { this.m_maxlength = value; }
            }
            /// <summary>
            /// 最大显示长度
            /// </summary>
            private int m_maxshowlen;
            public int maxshowlen
            {
                get { return this.m_maxshowlen; }
                set { this.m_maxshowlen = value; }
            }
            /// <summary>
            /// 精度
            /// </summary>
            private int m_numpoint;
            public int numpoint
            {
                get { return this.m_numpoint; }
                set { this.m_numpoint = value; }
            }
            /// <summary>
            /// 是否允许为空
            /// </summary>
            private bool m_isnull;
            /// <summary>
            /// The default is false, which leaves the field not nullable until set.
            /// </summary>
            public bool isnull
            {
                get { return this.m_isnull; }
                set { this.m_isnull = value; }
            }
            /// <summary>
            /// 是否可删除
            /// </summary>
            private int m_candelete;
            /// <summary>
            /// candelete is an int rather than a bool, so it must be tested as a number.
            /// </summary>
            public int candelete
            {
                get { return this.m_candelete; }
                set { this.m_candelete = value; }
            }
            /// <summary>
            /// 输入格式
            /// </summary>
            private string m_formatchar;
            public string formatchar
            {
                get { return this.m_formatchar; }
                set { this.m_formatchar = value; }
            }
            /// <summary>
            /// 宽度
            /// </summary>
            private int m_width;
            public int width
            {
                get { return this.m_width; }
                set { this.m_width = value; }
            }
            /// <summary>
            /// 是不是枚举
            /// </summary>
            private bool m_isenum;
            /// <summary>
            /// isenum, enumtypestring and enumtype are stored separately; setting isenum neither
            /// needs nor fills either enum string.
            /// </summary>
            public bool isenum
            {
                get { return this.m_isenum; }
                set { this.m_isenum = value; }
            }
            /// <summary>
            /// 枚举定义
            /// </summary>
            private string m_enumtypestring;
            public string enumtypestring
            {
                get { return this.m_enumtypestring; }
                set { this.m_enumtypestring = value; }
            }
            /// <summary>
            /// 枚举定义
            /// </summary>
            private string m_enumtype;
            public string enumtype
            {
                get { return this.m_enumtype; }
                set { this.m_enumtype = value; }
            }
            /// <summary>
            /// 参照ID
            /// </summary>
            private string m_refid;
            public string refid
            {
                get { return this.m_refid; }
                set { this.m_refid = value; }
            }
            /// <summary>
            /// 格式化数据
            /// </summary>
            private string m_formatdata;
            public string formatdata
            {
                get { return this.m_formatdata; }
                set { this.m_formatdata = value; }
            }
            /// <summary>
            /// 字段组ID，程序内定
            /// 1，基本信息（客户，地区，代理人，发货日期，运输方式）
            /// 2，价格信息（币符，折扣，税率，汇率）
            /// 3，付款信息（付款条件，折扣，收款方式，运费，手续费，预收款日期）
            /// 4，剩余的信息（最低售价，定金，）
            /// 5，扩展类
            /// </summary>
            private int m_groupid;
            /// <summary>
            /// Any int is accepted, the five listed groups are not enforced, and groupName is not
            /// derived from groupid.
            /// </summary>
            public int groupid
            {
                get { return this.m_groupid; }
                set { this.m_groupid = value; }
            }
            /// <summary>
            /// 字段组名
            /// </summary>
            private string m_groupName;
            public string groupName
            {
                get { return this.m_groupName; }
                set { this.m_groupName = value; }
            }
            /// <summary>
            /// 单据唯一标示，在做表体叠加时用
            /// </summary>
            private int m_iorder;
            /// <summary>
            /// The iOrder property wraps m_iorder, a plain int with no check for uniqueness across
            /// cells.
            /// </summary>
            public int iOrder
            {
                get { return this.m_iorder; }
                set { this.m_iorder = value; }
            }
            /// <summary>
            /// 参照返回字段
            /// </summary>
            public string cRefRetId { get; set; }
            
        }
}
