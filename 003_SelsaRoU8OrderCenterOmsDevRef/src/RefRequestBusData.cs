/*
 * Request body for reference data: a Page, the refCode, search strings and two settings with
 * defaults. Properties without a default stay null until set, while externalData and dataType
 * start with fixed values.
 */
namespace SelsaRo.U8.OrderCenter.OmsDevRef
{
    public class RefRequestBusData
    {
        /// <summary>
        /// 业务数据
        /// </summary>
        public Page page { get; set; }
        public string refCode { get; set; }

        /// <summary>
        /// externalData returns "filter" until something else is assigned.
        /// </summary>
        private string _externaldata = "filter";

        /// <summary>
        /// simple搜索
        /// </summary>
        public string key { get; set; }

        /// <summary>
        /// NC中传递
        /// </summary>
        public string billnum { get; set; }

        public string externalData
        {
            get
            {
                return _externaldata;
            }
            set
            {
                _externaldata = value;
            }
        }

        /// <summary>
        /// dataType returns "grid" until something else is assigned.
        /// </summary>
        private string _datatype = "grid";
        public string dataType
        {
            get
            {
                return _datatype;
            }
            set
            {
                _datatype = value;
            }
        }

        /// <summary>
        /// 模糊搜索值
        /// </summary>
        public string likeValue { get; set; }
    }
}
