/*
 * Shared numeric codes: two install result values and the two install types, which are compared as
 * ints against setuptype.
 */
namespace DSDD.Const
{
    /// <summary>
    /// 安装结果，与isFinished的初始值100区分
    /// </summary>
    public class CommonConst
    {
        public const int INSTALL_IS_SUCCESS = 1;
        public const int INSTALL_IS_SUCCESS_FILED = 2;
    }

    /// <summary>
    /// 安装类型，与PathBrowser.GetInstallType一致
    /// </summary>
    public enum SETUP_TYPE
    {
        SETUP_TYPE_ALL = 1,
        SETUP_TYPE_STATION = 3
    }
}
