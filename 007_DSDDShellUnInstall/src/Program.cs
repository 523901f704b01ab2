/*
 * Starts the uninstaller by hosting the borderless EnviromentForm page inside a fixed-size framed
 * window titled with the product name plus 卸载.
 */
using System;
using System.Windows.Forms;

namespace DSDDShellUnInstall
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //此页画成无边框的页面，如安装程序的各页一样放进一个有标题栏、可关闭的窗体
            EnviromentForm page = new EnviromentForm();
            // A form can only be added to another control's Controls once TopLevel is false; a
            // top-level form is refused with an exception.
            page.TopLevel = false;
            Form frame = new Form();
            frame.FormBorderStyle = FormBorderStyle.FixedSingle;
            frame.Text = DSDD.Common.EnviromentCheck.DisplayName + "卸载";
            frame.ClientSize = page.Size;
            frame.Controls.Add(page);
            page.Show();
            Application.Run(frame);
        }
    }
}
