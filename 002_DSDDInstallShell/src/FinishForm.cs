/*
 * Last installer page. Building it already writes the chosen install path, taken from
 * DSDDMainForm.GETSqlLoginInfor().setuupathinstall, into the registry key that
 * GetInstallDSDDinstallpath reads at uninstall. The caller then asks IsRestartWinswosSystem which
 * option is chosen and calls ShutDownWindows for an immediate restart through shutdown.exe.
 */
using System.Drawing;
using System.Windows.Forms;
using DSDD.Common;
using Microsoft.Win32;

namespace DSDDInstallShell
{
    /// <summary>
    /// 第五页：安装完成，选择立即重启，或完成安装并启动服务
    /// </summary>
    public class FinishForm : Form
    {
        private Label labelFinish;
        private RadioButton radioButtonRestart;
        private RadioButton radioButtonLater;

        public FinishForm()
        {
            this.labelFinish = new Label();
            this.labelFinish.Location = new Point(30, 40);
            this.labelFinish.Size = new Size(470, 40);
            this.labelFinish.Text = "B2C订单中心已成功安装。";
            this.radioButtonRestart = new RadioButton();
            this.radioButtonRestart.Location = new Point(30, 100);
            this.radioButtonRestart.Name = "radioButtonRestart";
            this.radioButtonRestart.Size = new Size(300, 24);
            this.radioButtonRestart.Text = "立即重新启动计算机";
            this.radioButtonLater = new RadioButton();
            // Restart later is the default, so a user who changes nothing gets no reboot.
            this.radioButtonLater.Checked = true;
            this.radioButtonLater.Location = new Point(30, 130);
            this.radioButtonLater.Name = "radioButtonLater";
            this.radioButtonLater.Size = new Size(300, 24);
            this.radioButtonLater.Text = "稍后重新启动，现在完成安装并启动服务";
            this.ClientSize = new Size(530, 237);
            this.Controls.Add(this.labelFinish);
            this.Controls.Add(this.radioButtonRestart);
            this.Controls.Add(this.radioButtonLater);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FinishForm";
            this.Text = "FinishForm";
            //此页只在安装成功后显示：无论选择哪一项都先记录安装路径
            FinishInstall();
        }

        //用户是否选择了立即重启
        public bool IsRestartWinswosSystem(PathBrowser.SqlLoginInfor sqlinfos)
        {
            return radioButtonRestart.Checked;
        }

        //记录安装路径，卸载程序从这里读取
        public void FinishInstall()
        {
            EnviromentCheck checkEnv = new EnviromentCheck();
            // CreateSubKey opens the key or creates it along with any missing parents, and it
            // throws without write access to HKLM. Building the path with SoftwareKey() keeps the
            // key in the branch the uninstaller reads.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(checkEnv.SoftwareKey() + EnviromentCheck.InstallPathKey);
            // The empty value name writes the key's default value, which is the one
            // GetInstallDSDDinstallpath reads back.
            key.SetValue("", DSDDMainForm.GETSqlLoginInfor().setuupathinstall);
            key.Close();
        }

        public void ShutDownWindows()
        {
            new EnviromentCheck().ShutdownMachine();
        }
    }
}
