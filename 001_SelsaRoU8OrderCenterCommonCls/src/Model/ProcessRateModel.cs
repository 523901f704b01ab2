/*
 * Holds success and failure counts, a message, two string keys and an action name; the two counts
 * are plain ints that are not linked to each other.
 */
namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class ProcessRateModel
    {
        public int sucCount { get; set; }

        public int failCount { get; set; }

        public string message { get; set; }
        /// <summary>
        /// 递归k
        /// </summary>
        public string firstkey { get; set; }

        /// <summary>
        /// 递归k1
        /// </summary>
        public string secondkey { get; set; }


        /// <summary>
        /// 执行方法名称
        /// </summary>
        public string actionname { get; set; }
    }
}
