/*
 * Response shape with a numeric code, a message and a list of batch rows.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class BatchNo
    {
        public int code { get; set; }
        public string message { get; set; }
        public List<BatchNoData> data { get; set; }
    }
}
