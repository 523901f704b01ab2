/*
 * One batch row: a selection flag plus the batch number and dates, held as strings.
 */
namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class BatchNoData
    {
        public bool selcol { get; set; }
        public string batchno { get; set; }
        public string invaliddate { get; set; }
        public string producedate { get; set; }
    }
}
