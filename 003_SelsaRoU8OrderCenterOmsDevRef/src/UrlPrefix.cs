/*
 * Builds the fixed front part of a reference request URL from its properties. Traced with the
 * defaults, Requestfun set to getRefData and refCode "dept", ToString gives
 * "/pub/ref/getRefData?terminalType=1&refCode=dept".
 */
namespace SelsaRo.U8.OrderCenter.OmsDevRef
{
    public class UrlPrefix
    {
        private string _urlmainpath = "/pub";
        public string UrlMainPath
        {
            get
            {
                return _urlmainpath;
            }
            set
            {
                _urlmainpath = value;
            }
        }

        private string _type = "ref";
        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Left unset this is 0, which is no named member, so ToString writes "0" in the path.
        /// </summary>
        public Reqfun Requestfun { get; set; }

        private int _terminalType = 1;
        public int terminalType
        {
            get
            {
                return _terminalType;
            }
            set
            {
                _terminalType = value;
            }
        }

        public string refCode { get; set; }

        /// <summary>
        /// 转换为url前面固定的那部分
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The enum is written by its member name, not its number.
            return $"{UrlMainPath}/{type}/{Requestfun}?terminalType={terminalType}&refCode={refCode}";
        }

        /// <summary>
        /// 用户自定义的，就是多个requestfunction特别固定的参数
        /// </summary>
        public enum Reqfun
        {
            getRefMeta = 1,

            getRefData = 2,

        }

    }
}
