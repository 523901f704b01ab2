/*
 * Plain data holders for a query condition: Condition holds a list of SimpleVO entries and an
 * isExtend flag, and each entry carries a field, an op and a value1 string.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.OmsDevRef
{
    /// <summary>
    /// 条件类
    /// </summary>
    public class Condition
    {
        public List<SimpleVO> simpleVOs { get; set; }
        public bool isExtend { get; set; }
    }

    /// <summary>
    /// 封装查询条件
    /// </summary>
    public class SimpleVO
    {
        public string field { get; set; }
        public string op { get; set; }
        public string value1 { get; set; }
    }
}
