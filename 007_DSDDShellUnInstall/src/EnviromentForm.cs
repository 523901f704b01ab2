/*
 * Lets the user find an earlier DSDD install and remove it. A mouse click on the form surface runs
 * the detection through EnviromentCheck, sets the status icon and shows the uninstall link when
 * the old version is found. The link starts a background worker that animates the progress bar
 * and, if isRemove was set beforehand, deletes MSI records, files, directories, registry entries
 * and shortcuts, then offers a restart. Results live in static fields, so a new instance restores
 * the icon and EnvChecked reports the outcome. A .NET Framework 4.5.2 install path follows the
 * same set-the-flag-then-start-the-worker pattern.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security;
using System.Threading;
using IWshRuntimeLibrary;
using DSDD.Common;
using DSDDInstallShell;

namespace DSDDShellUnInstall
{
    public partial class EnviromentForm : Form
    {
        /// <summary>
        /// Recomputed on every Paint from the current form size, and MouseMove hit-tests against
        /// it, so before the first paint it is empty and no hover is detected.
        /// </summary>
        private Rectangle CheckEnvButtonRect;//检测环境的框架
        /// <summary>
        /// Replaced and disposed inside each Paint; it holds no live brush between paints.
        /// </summary>
        private SolidBrush solidBrush;//画笔

        /// <summary>
        /// Used for detection, the uninstall pre-check and the restart; StartUnInstall builds its
        /// own separate EnviromentCheck for the deletions.
        /// </summary>
        private EnviromentCheck CheckEnv;//new实例化的军环境检测变量
        /// <summary>
        /// Only its installed-or-not queries are used here: isSuccessInstalled for DSDD and
        /// isSuccessInstalledNET452.
        /// </summary>
        private InstallForm Install;    //实例化的安装类

        /// <summary>
        /// Holds the most recent worker; each start overwrites the reference.
        /// </summary>
        Thread thread;                      //线程用于执行安装的主要方法
       
        private Point ptClient;//进度条横坐标的初始值

        /// <summary>
        /// Static so the result outlives this form instance and can be read through EnvChecked
        /// without a reference to the form.
        /// </summary>
        private static bool isEnvChecked = false;//检测环境是否安装的bool值

        private static int picNetType = 100;//shell.net类型 1为成功 0为失败 所有的类型 1为成功 0为失败 100为不可见
        /// <summary>
        /// Static and read by the constructor to restore the icon: 1 shows success, 0 shows failure
        /// plus the uninstall link, and anything else (including the initial 100) shows no icon.
        /// </summary>
        private static int picInstallType = 100;//安装message 1为成功 0为失败

        /// <summary>
        /// Set by MouseMove and read by Paint to pick the hover or default fill of the drawn
        /// button.
        /// </summary>
        private bool isInEnvCheck = false;  //判断鼠标悬停时检测框样式移动的bool值
        /// <summary>
        /// Written on the starting thread before the worker starts and read by the worker to pick
        /// its branch. For uninstall it is true when DSDD is still reported installed; for .NET it
        /// is true when 4.5.2 is not installed.
        /// </summary>
        private bool isRemove = false;//移除线程过程中的值

        private string isdintalldirisd = "";//安装路径
        private string isdintalldiru8 = "";

        public delegate void SetLabelText(string strshow);

        public void SetLabelHideProgressBar(String strshow)
        {
            // Shows the text in the label that sits over the progress bar; Invalidate makes the
            // custom Paint run again.
            labelHideProgressBar.Text = strshow;
            labelHideProgressBar.Visible = true;
            this.Invalidate(); 
        }

        public static void SetLabelValue(String strshow)
        {
            EnviromentForm enviromentForm = new EnviromentForm();
            enviromentForm.SetLabelHideProgressBar(strshow);
           
        }


        public EnviromentForm()
        {
            InitializeComponent();
            CheckEnv = new EnviromentCheck();//实例化环境检测对象
            Install = new InstallForm(false);   //实例化安装类型
            // This static switch turns off the WinForms cross-thread access check for every
            // control in the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;  //忽略线程安全
            labelHideProgressBar.Visible = true;

            
            // Hidden by default; only the picInstallType == 0 branch reveals it, so uninstall is
            // offered only after an earlier check found the old version.
            linkLabelInstallPath.Visible = false;//判断图片的内容进行转换

            //判断安装的图片
            if (picInstallType == 1)
            {
                setPictures(pictureBoxInstallDSDD, 1);
            }
            else if (picInstallType == 0)
            {
                setPictures(pictureBoxInstallDSDD, 0);
                linkLabelInstallPath.Visible = true;
            }
            else
            {
                setPictures(pictureBoxInstallDSDD, -1);
            }
        }

        /// <summary>
        /// 返回环境是否检测通过
        /// </summary>
        /// <returns>返回环境检测结果的bool值</returns>
        public static bool EnvChecked()
        {
            // False until a check or a worker has set it; reflects whichever ran last.
            return isEnvChecked;
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="pictureBox">使用pictrue的类型进行pictureBox</param>
        /// <param name="type">例如 : picInstallType:1为成功按钮 0为失败按钮</param>
        private void setPictures(PictureBox pictureBox, int type)
        {
            // Icons load from the folder of the running executable, so Image.FromFile throws if
            // success.ico or failed.ico is missing there; any type other than 0 or 1 clears the
            // image.
            string url = Application.ExecutablePath;//获取执行的路径        
            url = Path.GetDirectoryName(url);
            switch (type)
            {
                case 1:
                    pictureBox.Image = Image.FromFile(Path.Combine(url, "success.ico"));//正确的小打勾

                    break;
                case 0:
                    pictureBox.Image = Image.FromFile(Path.Combine(url, "failed.ico"));  //错误的小打叉
                    break;
                default:
                    pictureBox.Image = null;
                    break;
            }

        }

       
        /// <summary>
        /// 绘制组件的结构
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnviromentForm_Paint(object sender, PaintEventArgs e)
        {

            Graphics graphics = e.Graphics;
            // Pens, brushes and the StringFormat are created and disposed on every paint.
            Pen penDeepGreen = new Pen(Color.FromArgb(204, 204, 204), 2f);//深绿边框
            Pen penDeKuangGray = new Pen(Color.FromArgb(204, 204, 204), 1f);//灰色边框
            SolidBrush solidWordBlack = new SolidBrush(Color.Black);//黑色的画刷
            if (isInEnvCheck)
                solidBrush = new SolidBrush(Color.FromArgb(234, 251, 209));//当鼠标悬停时变换的颜色
            else
                solidBrush = new SolidBrush(Color.FromArgb(243, 243, 243));//默认的颜色

            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            Rectangle labelEnviromentRect = new Rectangle(labelEnviroment.Location.X, labelEnviroment.Location.Y, labelEnviroment.Width, labelEnviroment.Height);//环境检测在form中的位置

            // Anchored to the bottom-right corner: for the 524x237 borderless form the rectangle
            // is (400, 199, 88, 25), and the text drawn at (Width - 80, Height - 25) = (444, 212)
            // with centered alignment lands at its middle.
            CheckEnvButtonRect = new Rectangle(this.Width - 124, this.Height - 38, 88, 25);//环境检测框样式在form窗体中的长与宽
            graphics.FillRectangle(solidBrush, CheckEnvButtonRect);//填充环境检测背景颜色鼠标悬停变换的环境
            graphics.DrawRectangle(penDeepGreen, labelEnviromentRect);//绘制深绿色的大框在环境检测中
            graphics.DrawRectangle(penDeKuangGray, CheckEnvButtonRect);//绘制灰色的检测样式框
            graphics.DrawString("环境检测", labelEnviroment.Font, solidWordBlack, this.Width - 80, this.Height - 25, sf);//绘制在环境检测中的字体样式
            penDeepGreen.Dispose();
            penDeKuangGray.Dispose();
            solidWordBlack.Dispose();
            solidBrush.Dispose();
            sf.Dispose();
        }
        
        /// <summary>
        ///  当鼠标悬停框架颜色移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnviromentForm_MouseMove(object sender, MouseEventArgs e)
        {

            Point ptClientTemp = new Point(e.X, e.Y);
            // Both branches invalidate, so every mouse move over the form repaints it.
            if (CheckEnvButtonRect.Contains(ptClientTemp))
            {
                isInEnvCheck = true;
                this.Invalidate();
            }
            else
            {
                isInEnvCheck = false;
                this.Invalidate();
            }
        }
       
        /// <summary>
        /// 检测环境的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnviromentForm_MouseClick(object sender, MouseEventArgs e)
        {

            // The click point is not compared with CheckEnvButtonRect, so a click anywhere on the
            // form surface runs the detection.
            Point ptClientTemp = new Point(e.X, e.Y);
            bool bresultTmp = false;
            #region --检测IsInstallDSDD--
            // A non-empty string from ISDSDDRetainGUID is treated as the old version being
            // present: failed icon, uninstall link shown and the check reported as not passed. An
            // empty string gives the success icon.
            if (CheckEnv.ISDSDDRetainGUID()!="")
            {
                setPictures(pictureBoxInstallDSDD, 0);
                picInstallType = 0;
                linkLabelInstallPath.Visible = true;
                bresultTmp = false;

            }
            else
            {
                setPictures(pictureBoxInstallDSDD, 1);
                picInstallType = 1;
                linkLabelInstallPath.Visible = false;
                bresultTmp = true;
            }
            isEnvChecked = bresultTmp;
            #endregion
        }

        #region 选择的接口
        /// <summary>
        /// 当点击不显示的标签文件时，可进行安装微软的Net Frame
        /// </summary>
        /// <returns></returns>
        private void linkLabelNetFrameWork_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //安装Net.Frame微软的版本
            string installPath = GetU8softpath();
            // The installer is looked for under the registry path plus 3rdPrograms. Yes starts the
            // install worker, and the other branch only shows manual instructions.
            if (installPath != "" && File.Exists(installPath + "\\3rdPrograms\\microsoft_dot_net_framework_v452_cn_win-x86-x64.exe"))//安装微软的版本语言
            {
                    //安装Net.Frame微软的版本
                    string tmpInfo = "检测到未安装.Net Framework 4.5.2,是否立即安装!\r\n如果自动安装失败，请打开路径手工安装:\r\n" + installPath + "\\3rdPrograms\\microsoft_dot_net_framework_v452_cn_win-x86-x64.exe" + "\r\n安装后提示重启必须重启后再检测";
                    DialogResult drResult = MessageBox.Show(tmpInfo, "B2C订单中心", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (drResult == DialogResult.Yes)
                    {
                        StartInstallNet452();
                    }
            }
            else
            {  //显示手动两种语言的提示
                string tmpInfo = "检测到未安装微软的.Net Framework 4.5.2\r\n请手工安装:\r\nmicrosoft_dot_net_framework_v452_cn_win-x86-x64.exe\r\n安装后提示重启必须重启后再检测";
                DialogResult drResult = MessageBox.Show(tmpInfo, "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Question);
                if (drResult == DialogResult.OK)
                {
                }
            }
        }

        /// <summary>
        /// 获取U8软件的安装套路
        /// </summary>
        /// <returns></returns>
        public String GetU8softpath()
        {
            String returnValue = "";
            // Reads the default value of CurrentInstPath under HKLM, using the Wow6432Node key
            // when Detect3264 reports 64. A missing key or any exception leaves the result as an
            // empty string.
            RegistryKey rootKey = Registry.LocalMachine;
            String tmpPath = "";
            if (Detect3264() == "32")
            {
                tmpPath = "SOFTWARE\\DSDD\\CurrentInstPath";
            }
            else if (Detect3264() == "64")
            {
                tmpPath = "SOFTWARE\\Wow6432Node\\DSDD\\CurrentInstPath";
            }

            try
            {
                rootKey = Registry.LocalMachine;
                // Opening with writable true needs write access to the key; if it is refused, the
                // exception is swallowed below and the path comes back empty.
                RegistryKey childKey = rootKey.OpenSubKey(tmpPath, true);//wow6432bit.从Software开始
                if (childKey != null)
                {
                    returnValue = childKey.GetValue("").ToString();
                    childKey.Close();
                }
            }
            catch
            {
            }
            return returnValue;
        }

        /// <summary>
        /// 确定操作系统的位数
        /// </summary>
        /// <returns></returns>
        public String Detect3264()
        {
            String returnValue = null;
            String sysPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // With System as C:\Windows\System32 this gives C:\Windows\SysWOW64. The result is
            // "64" only when cmd.exe exists in both folders and msiexec.exe exists in SysWOW64.
            String sysPath64 = sysPath.Substring(0, sysPath.LastIndexOf("\\")) + "\\SysWOW64";
            if (File.Exists(sysPath + "\\cmd.exe") && File.Exists(sysPath64 + "\\cmd.exe") && File.Exists(sysPath64 + "\\msiexec.exe"))
            {
                returnValue = "64";
            }
            else
            {
                returnValue = "32";
            }
            return returnValue;
        }

        /// <summary>
        /// 开始安装net452
        /// </summary>
        private void StartInstallNet452()
        {
            Control.CheckForIllegalCrossThreadCalls = false;//忽略线程安全
            thread = new Thread(StartInstall452);               //实例化一个线程用于安装
            thread.IsBackground = true;
            // Evaluated before Start so the worker reads an already settled flag.
            isRemove = !Install.isSuccessInstalledNET452();//未安装Net452时才运行安装程序
            thread.Start();//启动线程进行开始安装NetFramework452
        }
        /// <summary>
        /// 执行安装 Net452的安装
        /// </summary>
        public void StartInstall452()
        {
            EnviromentCheck.OnControlThread(this, delegate
            {
                labelHideProgressBar.Visible = true;
                progressBarUninstall.Visible = true;
                progressBarUninstall.Minimum = 0;
                progressBarUninstall.Maximum = 900;
                progressBarUninstall.Value = 0;
            });
            // The bar ranges 0..900 and gets 50 steps of 100 ms, so about 5 seconds of animation
            // ending at 50 of 900.
            for (int i = 0; i < 50; i++)//循环绘制进度条
            {
                Thread.Sleep(100);
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Value += 1; });
            }
            // The installer runs only when isRemove is set. Otherwise the unsupported-system
            // message is shown, and Retry starts a new install worker.
            if (isRemove)//重新必须安装的线程
            {
                //安装微软的.NET Frame452
                String installPath = GetU8softpath();
                String execstr = installPath + "\\3rdPrograms\\microsoft_dot_net_framework_v452_cn_win-x86-x64.exe";//获取执行的Path
                if (installPath != "" && File.Exists(execstr))//判断执行的路径是否为空
                {
                    ProcessStartInfo info = new ProcessStartInfo(execstr);//当安装了U8执行U8软件的安装
                    info.FileName = execstr;
                    info.WindowStyle = ProcessWindowStyle.Hidden;
                    info.UseShellExecute = false;
                    // Runs the installer with no window and blocks this worker until it exits; the
                    // install state is queried again afterwards.
                    Process.Start(info).WaitForExit();
                }
                if (Install.isSuccessInstalledNET452())//当判断Netframework安装成功
                {
                    EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Visible = true; });
                    picInstallType = 1;
                    isEnvChecked = true;
                    isRemove = false;
                }
                else//安装失败的方式
                {
                    EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Visible = false; });
                    picInstallType = 0;
                    isEnvChecked = false;
                    isRemove = true;
                }
            }
            else//判断不是必须重新局限的方式要么安装失败要么安装成功
            {
                if (MessageBox.Show("安装失败,此操作系统不支持 .NET Framework 4.5.2", "B2C订单中心",
                             MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                {//如果安装失败点击重试进行安装 
                    // Retry starts a fresh worker, and this worker then runs RunProgressBar itself
                    // for about 5.5 seconds before finishing.
                    StartInstallNet452();
                    RunProgressBar();
                }
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Visible = true; });
                picInstallType = 0;
                isEnvChecked = false;
            }
            // Raises ThreadAbortException on this worker, so nothing after this line runs.
            Thread.CurrentThread.Abort();//关闭本线程并abort销毁列
        }

        #endregion
        #region 开始安装DSDD
        //点击卸载DSDD
        /// <summary>
        /// 卸载DSDD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelInstallPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Disabled so repeated clicks cannot start a second worker; UnInstallMsi re-enables it
            // only when its pre-check fails, and on success the worker hides it.
            linkLabelInstallPath.Enabled = false;//设置该控件不可用
            
                
                UnInstallMsi(labelHideProgressBar);//卸载MSI
           
        }
       
       
        /// <summary>
        /// 卸载MSI
        /// </summary>
        /// <param name="labelHideProgressBar">卸载MSI时进度条的显示</param>
        public void UnInstallMsi(Object labelHideProgressBar)
        {

            // Called from the click on the UI thread and from a Retry in StartUnInstall on a
            // worker thread. A worker starts only when CheckInstallDSDD returns true.
            if (CheckEnv.CheckInstallDSDD(EnviromentCheck.DSDDProductCode
                , labelHideProgressBar as Label))//检测DSDD框架没有的时候
            {
                Control.CheckForIllegalCrossThreadCalls = false;//忽略线程安全
                thread = new Thread(StartUnInstall);
                thread.IsBackground = true;//线程安装
                // This decides isRemove, which StartUnInstall, started after it, reads to choose
                // between the cleanup path and the failure path.
                if (Install.isSuccessInstalled(EnviromentCheck.DSDDProductCode))//检测DSDD成功的时候
                {
                    isRemove = true;
                }
                else
                {
                    isRemove = false;
                }
                thread.Start(labelHideProgressBar);
            }
            else
            {
                EnviromentCheck.OnControlThread(this, delegate { linkLabelInstallPath.Enabled = true; });//当卸载失败时
            }
        }

        /// <summary>
        /// 1000 steps reach Maximum 1000. Step 0 has no sleep, steps 101–200 sleep 10 ms and all
        /// others sleep 5 ms, about 5.5 seconds in total (500 + 1000 + 500 + 495 + 3000 ms).
        /// </summary>
        public void RunProgressBar()
        {
            EnviromentCheck.OnControlThread(this, delegate
            {
                labelHideProgressBar.Visible = true;
                progressBarUninstall.Visible = true;
                progressBarUninstall.Minimum = 0;
                progressBarUninstall.Maximum = 1000;
                progressBarUninstall.Value = 0;
            });
            for (int i = 0; i < 1000; i++)//循环1000次绘制进度条
            {
                if (i > 0 && i <= 100)
                    Thread.Sleep(5);
                else if (i > 100 && i <= 200)
                    Thread.Sleep(10);
                else if (i > 200 && i <= 300)
                    Thread.Sleep(5);
                else if (i > 300 && i < 400)
                    Thread.Sleep(5);
                else
                    Thread.Sleep(5);
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Value += 1; });
            }

            EnviromentCheck.OnControlThread(this, delegate { labelHideProgressBar.Visible = true; });
        }
       
        /// <summary>
        /// 删除注册表和快捷方式等等
        /// </summary>
        public void StartUnInstall(Object labelHideProgressBar)
        {
          
            EnviromentCheck.OnControlThread(this, delegate
            {
                this.labelHideProgressBar.Visible = true;
                progressBarUninstall.Visible = true;
                progressBarUninstall.Minimum = 0;
                progressBarUninstall.Maximum = 900;
                progressBarUninstall.Value = 0;
            });
            // 90 steps of 10 ms on a 0..900 bar: about 0.9 seconds, ending at 90 of 900.
            for (int i = 0; i < 90; i++)//循环绘制进度条
            {
                Thread.Sleep(10);
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Value += 1; });
            }           
            if (isRemove)
            {
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Visible = false; });
                EnviromentCheck envCheckTmp = new EnviromentCheck();
                // MSI records are removed first, then the files and directories under the install
                // path's ordercenter folder. The install path is looked up before any of the
                // registry deletions below run.
                envCheckTmp.DeleteMsiInformationALL();//删除软件卸载里的trace与添加删除程序的相关信息
                envCheckTmp.DeleteAllFileDSDD(envCheckTmp.GetInstallDSDDinstallpath() + "\\ordercenter", labelHideProgressBar as Label);//删除文件
                envCheckTmp.DeleteAllDirectoryDSDD(envCheckTmp.GetInstallDSDDinstallpath() + "\\ordercenter");//删除目录
                envCheckTmp.DeleteDSDDu8Register();//删除U8中DSDD的注册表
                envCheckTmp.DeleteRegisterControlPanel();//删除控制面板的注册表
                envCheckTmp.DeleteRegisterDSDD();//删除DSDD的注册表
                envCheckTmp.DeleteShortCutDSDD();//删除快捷方式
                if (MessageBox.Show("卸载完成，务必重启后再安装！", "B2C订单中心", 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Error)
                    == DialogResult.OK)
                {
                    // OK triggers ShutdownMachine; on either answer the status is still switched
                    // to success and the link hidden.
                    CheckEnv.ShutdownMachine();//重新启动
                }
                Thread.Sleep(50);
                EnviromentCheck.OnControlThread(this, delegate
                {
                    setPictures(pictureBoxInstallDSDD, 1);//设置为可选的图片
                    picInstallType = 1;
                    linkLabelInstallPath.Visible = false;//设置隐藏路径的显示
                });
                // Set outside the marshaled block, directly from the worker thread.
                isEnvChecked = true;//判断环境是否被卸载
            }
            else
            {
                EnviromentCheck.OnControlThread(this, delegate
                {
                    progressBarUninstall.Visible = true;
                    setPictures(pictureBoxInstallDSDD, 0);
                    picInstallType = 0;
                    linkLabelInstallPath.Visible = true;
                });
                isEnvChecked = false;
                // On Retry this worker calls UnInstallMsi, which may start a new worker, then
                // animates the bar itself before aborting.
                if (MessageBox.Show("卸载失败", "B2C订单中心",
                          MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                {//如果卸载失败点击重试进行卸载 
                    UnInstallMsi(labelHideProgressBar);
                    RunProgressBar();
                }
            }
            Thread.CurrentThread.Abort();
        }

        #endregion

        /// <summary>
        /// Wired to labelEnviroment's Click but left empty, so clicks on the bordered text area do
        /// not run the detection; only a click on the form surface does.
        /// </summary>
        private void labelEnviroment_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }
    }
}
