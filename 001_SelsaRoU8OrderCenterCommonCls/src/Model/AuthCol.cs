/*
 * Pairs an admin flag with a column dictionary whose values are untyped objects.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class AuthCol
    {
        public bool isAdmin { get; set; }
        public Dictionary<string,object> colDic { get; set; }
    }
}
