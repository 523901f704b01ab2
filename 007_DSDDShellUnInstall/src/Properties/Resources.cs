/*
 * Typed access to the one embedded error icon. Each read fetches it anew from the shared
 * ResourceManager and gives null if it is absent.
 */
using System.Drawing;
using System.Resources;

namespace DSDDShellUnInstall.Properties
{
    /// <summary>
    /// 强类型资源类，图片来自Properties/Resources.resx
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("DSDDShellUnInstall.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap icon_error_48 { get { return (Bitmap)resourceMan.GetObject("icon_error_48"); } }
    }
}
