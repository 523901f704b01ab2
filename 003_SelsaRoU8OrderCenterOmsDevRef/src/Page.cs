/*
 * Plain paging holder used as RefRequestBusData.page; nothing shown here computes or checks these
 * numbers.
 */
namespace SelsaRo.U8.OrderCenter.OmsDevRef
{
    public class Page
    {
        public int pageSize { get; set; }
        public int pageIndex { get; set; }
        public int recordCount { get; set; }
        public int pageCount { get; set; }
        public int beginPageIndex { get; set; }
        public int endPageIndex { get; set; }
    }
}
