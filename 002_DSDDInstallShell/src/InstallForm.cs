/*
 * The constructor starts a background thread that runs a silent MSI install and then, for a full
 * install with a database chosen, restores the database. Progress goes to the label and bar
 * through OnControlThread. The static progressFinished flag is set at the end whatever the
 * outcome, and success is judged from the product's Uninstall registry entry.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DSDD.Common;
using DSDD.Const;
using Microsoft.Win32;

namespace DSDDInstallShell
{
    /// <summary>
    /// 第四页：用Windows Installer安装程序旁的安装包，全产品安装且选择了数据库时再恢复数据库。
    /// 完成后置progressFinished，主窗体据此显示完成页或错误页
    /// </summary>
    public class InstallForm : Form
    {
        public const string PackageName = "DSDD.msi";
        /// <summary>
        /// The flag is static, so one flag serves every instance; a form built with isStart false
        /// leaves it untouched.
        /// </summary>
        public static bool progressFinished = false;

        private Label labelInstall;
        private ProgressBar progressBarInstall;
        private EnviromentCheck CheckEnv = new EnviromentCheck();

        /// <summary>
        /// isStart为false时只用于检测，不安装
        /// </summary>
        public InstallForm(bool isStart)
        {
            this.labelInstall = new Label();
            this.labelInstall.Location = new Point(30, 80);
            this.labelInstall.Size = new Size(470, 20);
            this.labelInstall.Text = "准备安装...";
            this.progressBarInstall = new ProgressBar();
            this.progressBarInstall.Location = new Point(30, 110);
            this.progressBarInstall.Size = new Size(470, 20);
            this.ClientSize = new Size(530, 237);
            this.Controls.Add(this.labelInstall);
            this.Controls.Add(this.progressBarInstall);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "InstallForm";
            this.Text = "InstallForm";
            if (isStart)
            {
                // Cleared before the thread starts, so a poll never sees a true left over from an
                // earlier run.
                progressFinished = false;
                Thread thread = new Thread(new ThreadStart(Install));
                // As a background thread it does not keep the process alive, so closing the
                // application ends it even mid-install.
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void Install()
        {
            PathBrowser.SqlLoginInfor sqlinfos = DSDDMainForm.GETSqlLoginInfor();
            SetProgress("正在安装B2C订单中心...", 10);
            try
            {
                // Example: msiexec.exe /i "C:\Setup\DSDD.msi" TARGETDIR="D:\B2C" /qn runs with no
                // UI. WaitForExit blocks this worker until msiexec ends.
                Process.Start("msiexec.exe", "/i \"" + Path.Combine(Application.StartupPath, PackageName) + "\" TARGETDIR=\"" + sqlinfos.setuupathinstall + "\" /qn").WaitForExit();
            }
            catch (Exception ex)
            {
                SetProgress("安装失败:" + ex.Message, 100);
            }
            // All four must hold: the product is registered, this is a full install (1), a
            // database was requested, and the main form's environment check passes.
            if (isSuccessInstalled(EnviromentCheck.DSDDProductCode) && sqlinfos.setuptype == (int)SETUP_TYPE.SETUP_TYPE_ALL
                && sqlinfos.SetupDataBase && DSDDMainForm.JudgetIsSatisfyJianKongPinTaiEnvCheck())
            {
                SetProgress("正在恢复数据库UFMonitor...", 60);
                string sMsg = "";
                // A failure is reported only when CreateDB leaves a message; a failure with an
                // empty sMsg passes silently.
                if (!new PathBrowser(false).CreateDB(sqlinfos.sqlconnectionstr, sqlinfos, ref sMsg) && sMsg != "")
                {
                    MessageBox.Show("数据库恢复失败\n" + sMsg, "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            SetProgress("安装结束", 100);
            progressFinished = true;
        }

        private void SetProgress(string text, int value)
        {
            EnviromentCheck.OnControlThread(this, delegate
            {
                labelInstall.Text = text;
                // The bar keeps its default 0–100 range, and the values 10, 60 and 100 used here
                // stay within it.
                progressBarInstall.Value = value;
            });
        }

        //产品是否已在Windows Installer中登记
        public bool isSuccessInstalled(string productCode)
        {
            return CheckEnv.CheckInstallDSDD(productCode);
        }

        //.NET Framework 4.5.2 的Release值为379893
        public bool isSuccessInstalledNET452()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full");
            return key != null && Convert.ToInt32(key.GetValue("Release", 0)) >= 379893;
        }
    }
}
