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
            Application.Run(new EnviromentForm());
        }
    }
}
