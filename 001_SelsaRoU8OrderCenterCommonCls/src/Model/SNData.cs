/*
 * SNData returns a code, a message and serial numbers as strings; SNDataModel pairs one serial
 * number with a selection flag.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class SNData
    {
        public int code { get; set; }
        public string message { get; set; }
        public List<string> data { get; set; }
    }

    public class SNDataModel
    {
        public bool selcol { get; set; }
        public string sn { get; set; }
    }
}
