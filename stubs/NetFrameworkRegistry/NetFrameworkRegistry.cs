// Stand-in for a Windows host's own registry entries: writes into Mono's registry the .NET Framework
// setup entries that a Windows machine with .NET Framework 3.5 and 4.5.2 holds, which the installer's
// environment check reads. Run by the README's start command; laid down as the suite's bundled
// microsoft_dot_net_framework_v452_cn_win-x86-x64.exe, it also stands in for that .NET Framework 4.5.2 installer.
using Microsoft.Win32;

class NetFrameworkRegistry
{
    static void Main()
    {
        RegistryKey v35 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5");
        v35.SetValue("Install", 1, RegistryValueKind.DWord);
        v35.SetValue("SP", 1, RegistryValueKind.DWord);
        v35.SetValue("Version", "3.5.30729.4926");
        v35.Close();
        RegistryKey v4 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full");
        v4.SetValue("Install", 1, RegistryValueKind.DWord);
        v4.SetValue("Release", 379893, RegistryValueKind.DWord);
        v4.SetValue("Version", "4.5.51209");
        v4.Close();
    }
}
