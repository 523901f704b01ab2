/*
 * Finds and removes the product's traces on this machine: running processes, .NET Framework 3.5,
 * its Uninstall entries, the recorded install path, and its files, folders, registry keys and
 * shortcuts. Every registry path is SoftwareKey() plus a relative key, and SoftwareKey() picks the
 * Wow6432Node branch by looking for SysWOW64 files, so reads, writes and deletes always meet in
 * the same branch. Methods taking a Label report through OnControlThread, so they can run on a
 * worker thread. Removal comes in two steps: DeleteAllFileDSDD empties the tree, then
 * DeleteAllDirectoryDSDD removes its folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DSDD.Common
{
    /// <summary>
    /// 安装与卸载共用的环境检测：进程、.NET Framework、旧版客户端的安装记录、注册表和快捷方式
    /// </summary>
    public class EnviromentCheck
    {
        //旧版客户端的产品代码
        public const string DSDDProductCode = "{8C90249B-CAA4-4514-8C06-C5AAAA1180CA}";
        //控制面板"添加删除程序"中的安装记录
        public const string UninstallKey = "Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
        public const string ShortCutName = "B2C订单中心.lnk";
        //安装路径记录在此键的默认值中，安装完成时写入，卸载时读取
        public const string InstallPathKey = "DSDD\\CurrentInstPath";
        //控制面板中显示的产品名称
        public const string DisplayName = "B2C订单中心";

        /// <summary>
        /// 进程是否在运行；onlyCheck为false时结束这些进程
        /// </summary>
        public bool CheckProcessRunning(string processName, bool onlyCheck)
        {
            // The name is given without ".exe", and an empty array means none is running. The
            // returned flag counts processes found before any kill, and Kill does not wait for
            // them to exit.
            Process[] procs = Process.GetProcessesByName(processName);
            if (!onlyCheck)
            {
                foreach (Process p in procs)
                {
                    p.Kill();
                }
            }
            return procs.Length > 0;
        }

        public bool CheckNetFramework35()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5");
            // A missing key gives false, and so does a key without Install, which is read as 0.
            return key != null && Convert.ToInt32(key.GetValue("Install", 0)) == 1;
        }

        /// <summary>
        /// 旧版客户端仍有安装记录时返回其产品代码，否则返回""
        /// </summary>
        public string ISDSDDRetainGUID()
        {
            return CheckInstallDSDD(DSDDProductCode) ? DSDDProductCode : "";
        }

        public bool CheckInstallDSDD(string productCode)
        {
            // Example on 64-bit Windows:
            // SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{8C90249B-CAA4-4514-8C06-C5AAAA1180CA}.
            // Only the key's presence counts.
            return Registry.LocalMachine.OpenSubKey(SoftwareKey() + UninstallKey + productCode) != null;
        }

        //卸载程序的检测，结果显示在label上
        public bool CheckInstallDSDD(string productCode, Label label)
        {
            bool installed = CheckInstallDSDD(productCode);
            OnControlThread(label, delegate { label.Text = installed ? "检测到旧版本，正在卸载..." : "未检测到旧版本"; });
            return installed;
        }

        //安装完成时记录的安装路径，未记录时返回""
        public string GetInstallDSDDinstallpath()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(SoftwareKey() + InstallPathKey);
            // GetValue("") reads the key's default value. A missing value gives null, which
            // Convert.ToString turns into "".
            return key == null ? "" : Convert.ToString(key.GetValue(""));
        }

        //删除目录及其子目录中的所有文件，正在删除的文件显示在label上
        public void DeleteAllFileDSDD(string path, Label label)
        {
            if (!Directory.Exists(path)) return;
            // The whole tree is listed before deleting starts. A read-only or locked file makes
            // File.Delete throw and leaves the remaining files in place.
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
            {
                OnControlThread(label, delegate { label.Text = "正在删除" + file; });
                File.Delete(file);
            }
        }

        //由深到浅删除已清空的子目录，最后删除目录本身
        public void DeleteAllDirectoryDSDD(string path)
        {
            if (!Directory.Exists(path)) return;
            foreach (string dir in Directory.GetDirectories(path))
            {
                DeleteAllDirectoryDSDD(dir);
            }
            // Directory.Delete without recursion throws on a folder that still holds files, so
            // DeleteAllFileDSDD must run on the same path first.
            Directory.Delete(path);
        }

        //删除控制面板"添加删除程序"中以本产品名称登记的其余记录
        public void DeleteRegisterControlPanel()
        {
            string uninstallKey = SoftwareKey() + UninstallKey;
            // The constant ends in a backslash so a product code can be appended; trimming it
            // opens the Uninstall key itself.
            RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(uninstallKey.TrimEnd('\\'));
            if (uninstall == null) return;
            foreach (string name in uninstall.GetSubKeyNames())
            {
                using (RegistryKey entry = uninstall.OpenSubKey(name))
                {
                    // Entries without DisplayName read as "" and never match. A match is deleted
                    // by its full path from LocalMachine, so the read-only handle used for listing
                    // is enough.
                    if (Convert.ToString(entry.GetValue("DisplayName")) == DisplayName)
                    {
                        DeleteKey(uninstallKey + name);
                    }
                }
            }
            uninstall.Close();
        }

        //删除Windows Installer的安装记录
        public void DeleteMsiInformationALL()
        {
            DeleteKey(SoftwareKey() + UninstallKey + DSDDProductCode);
        }

        //删除U8中DSDD的注册表
        public void DeleteDSDDu8Register()
        {
            DeleteKey(SoftwareKey() + "Selsaro\\WF\\V8.700\\Install\\Installed\\DSDD");
        }

        //删除DSDD的注册表
        public void DeleteRegisterDSDD()
        {
            DeleteKey(SoftwareKey() + "DSDD");
        }

        //删除桌面和开始菜单中的快捷方式
        public void DeleteShortCutDSDD()
        {
            foreach (Environment.SpecialFolder folder in new[] { Environment.SpecialFolder.Desktop, Environment.SpecialFolder.CommonDesktopDirectory, Environment.SpecialFolder.Programs, Environment.SpecialFolder.CommonPrograms })
            {
                string path = Environment.GetFolderPath(folder);
                // GetFolderPath gives "" for a folder that does not exist on this machine, so such
                // folders are skipped.
                if (path != "" && File.Exists(Path.Combine(path, ShortCutName)))
                {
                    File.Delete(Path.Combine(path, ShortCutName));
                }
            }
        }

        //重新启动
        public void ShutdownMachine()
        {
            Process.Start("shutdown.exe", "-r -t 0");
        }

        /// <summary>
        /// SysWOW64在System旁且有cmd.exe和msiexec.exe时返回"64"，否则"32"
        /// </summary>
        public string Detect3264()
        {
            string system = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string syswow64 = Path.Combine(system, "..", "SysWOW64");
            if (File.Exists(Path.Combine(system, "cmd.exe")) && File.Exists(Path.Combine(syswow64, "cmd.exe")) && File.Exists(Path.Combine(syswow64, "msiexec.exe")))
            {
                return "64";
            }
            return "32";
        }

        //64位系统上32位程序的注册表位于Wow6432Node下
        public string SoftwareKey()
        {
            return Detect3264() == "64" ? "SOFTWARE\\Wow6432Node\\" : "SOFTWARE\\";
        }

        //在控件所属的线程上修改控件，安装与卸载的后台线程经此更新界面
        public static void OnControlThread(Control control, MethodInvoker change)
        {
            // Invoke blocks until the change has run on the UI thread, so the label is updated
            // before the worker goes on.
            if (control.InvokeRequired)
                control.Invoke(change);
            else
                change();
        }

        private void DeleteKey(string key)
        {
            // false makes a missing key no error, so every Delete method can run even when nothing
            // was installed.
            Registry.LocalMachine.DeleteSubKeyTree(key, false);
        }
    }
}
