/*
 * Two wrappers around lists of Reason, under the property names holdReason and reasonList; each
 * Reason holds one string.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class HoldReasonRoot
    {
        public List<Reason> holdReason { get; set; }
    }

    public class HoldReson
    {
        public List<Reason> reasonList { get; set; }
    }

    public class Reason
    {
        public string reason { get; set; }
    }
}
