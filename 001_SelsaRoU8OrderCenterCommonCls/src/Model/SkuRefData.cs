/*
 * SkuRefData wraps a code and message around SkuRefDataInfo, which holds three string lists: item
 * ids, product ids and original item codes.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class SkuRefDataInfo
    {
        public List<string> citemIds { get; set; }


        public List<string> productIds { get; set; }


        public List<string> oriItemCodes { get; set; }
    }
    public class SkuRefData
    {
        public int code { get; set; }

        public string message { get; set; }

        public SkuRefDataInfo data { get; set; }



    }
}
