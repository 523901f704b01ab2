namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    /// <summary>
    /// 模糊匹配地址model
    /// </summary>
    public class AddressMatch
    {
        /// <summary>
        /// 省份
        /// </summary>
        public string province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string city { get; set; }

        /// <summary>
        /// 区域
        /// </summary>
        public string district { get; set; }

        /// <summary>
        /// 街道
        /// </summary>
        public string town { get; set; }

        /// <summary>
        /// 省份id
        /// </summary>
        public string provinceId { get; set; }
        /// <summary>
        /// 城市id
        /// </summary>
        public string cityId { get; set; }

        /// <summary>
        /// 区域id
        /// </summary>
        public string districtId { get; set; }

        /// <summary>
        /// 街道id
        /// </summary>
        public string townId { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string postalcode { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 联系人手机号
        /// </summary>
        public string mobile { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string telephone { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string detailAddress { get; set; }

    }
}
