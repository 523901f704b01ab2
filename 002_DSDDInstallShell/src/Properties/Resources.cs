/*
 * Gives typed access to four embedded images. Each property fetches its image again on every read
 * through the one shared ResourceManager, and a name the resources lack gives null.
 */
using System.Drawing;
using System.Resources;

namespace DSDDInstallShell.Properties
{
    /// <summary>
    /// 强类型资源类，图片来自Properties/Resources.resx
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("DSDDInstallShell.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap setup_banner1 { get { return (Bitmap)resourceMan.GetObject("setup_banner1"); } }
        internal static Bitmap min_green { get { return (Bitmap)resourceMan.GetObject("min_green"); } }
        internal static Bitmap close_green { get { return (Bitmap)resourceMan.GetObject("close_green"); } }
        internal static Bitmap icon_error_48 { get { return (Bitmap)resourceMan.GetObject("icon_error_48"); } }
    }
}
