/*
 * Runs an environment-check step: a framed panel lists the .NET Framework 4.5.2 check and the old
 * order client check, each with a success or failed icon, and a button painted at the lower right
 * starts the checks. Any click on the form runs the old-client check through EnviromentCheck; a
 * click inside the button also runs the framework check. Results go into static fields, so a later
 * instance of this form restores the same icons, and EnvChecked() reports whether both checks
 * passed. The "详情" and "卸载" links start background workers. These workers animate the progress
 * bar, install the framework or remove the old client, then write the icons and static flags back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Data;
using System.Threading;
using Microsoft.Win32;
using DSDD.Common;

namespace DSDDInstallShell
{
    public partial class EnviromentForm : Form
    {
        /// <summary>
        /// Bounds of the painted check button, recomputed on each paint and read by the mouse
        /// handlers; until the first paint it is an empty rectangle, so no click counts as inside
        /// it.
        /// </summary>
        private Rectangle CheckEnvButtonRect;
        /// <summary>
        /// Fill brush for the button, created and disposed inside each paint.
        /// </summary>
        private SolidBrush solidBrush ;
        /// <summary>
        /// Static, so the result outlives this form instance; true only when both checks have
        /// passed, read through EnvChecked().
        /// </summary>
        private static  Boolean isEnvChecked = false;
        /// <summary>
        /// True while the pointer is over the button; it selects the green hover fill.
        /// </summary>
        private bool isInEnvCheck = false;
        /// <summary>
        /// Icon state codes shared by the constructor and the handlers: 1 means success, 0 failed,
        /// and anything else no icon; the starting 100 falls in that last case, so a fresh run
        /// shows no icons.
        /// </summary>
        private static  int picNetType = 100;
        private static  int picInstallType = 100;
        /// <summary>
        /// Set on the UI thread just before a worker thread starts, and read by that worker to
        /// choose its branch.
        /// </summary>
        private bool isRemove = false;

        private EnviromentCheck CheckEnv;
        private InstallForm Install;
        /// <summary>
        /// Holds the most recent worker; each install or uninstall start replaces it.
        /// </summary>
        private Thread thread;

        private string isdintalldirisd = "";
        private string isdintalldiru8 = "";
        private Point ptClient;
        

        public EnviromentForm()
        {
            // InitializeComponent must run first, because every control used below is created
            // there.
            InitializeComponent();
            CheckEnv = new EnviromentCheck();
            Install = new InstallForm(false);
            // Turns off the exception WinForms raises on cross-thread control access; the worker
            // threads below hand their control changes to this form's thread instead.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The blank label lies over the progress bar and sits above it in z-order, so keeping
            // it visible hides the bar until a worker hides the label.
            labelHideProgressBar.Visible = true;
            linkLabelInstallPath.Visible = false;
            linkLabelNetFrameWork.Visible = false;

            // Restores the icons from the static codes left by an earlier instance; a failed
            // result also shows its link so the user can act on it.
            if (picNetType == 1)
            {
                setPictures(pictureBoxNetFrameWork, 1);
            }
            else if (picNetType == 0)
            {
                setPictures(pictureBoxNetFrameWork, 0);
                linkLabelNetFrameWork.Visible = true;
            }
               
            else 
            {
                setPictures(pictureBoxNetFrameWork, -1);
            }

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
        /// Lets other code ask whether the last check passed without holding this form.
        /// </summary>
        public static Boolean EnvChecked() {
            return isEnvChecked;
        }

        private void setPictures(PictureBox pictureBox,int type)
        {
            // Icons load from files beside the executable, e.g. success.ico in the same folder as
            // the .exe; any type other than 1 or 0 clears the image.
            string startupPath = Application.ExecutablePath;
            startupPath = System.IO.Path.GetDirectoryName(startupPath);
            switch (type)
            {
                case 1: pictureBox.Image = Image.FromFile(System.IO.Path.Combine(startupPath, "success.ico")); break;
                case 0: pictureBox.Image = Image.FromFile(System.IO.Path.Combine(startupPath, "failed.ico")); break;
                default:pictureBox.Image = null; break;
            }
        }


        private void EnviromentForm_Paint(object sender, PaintEventArgs e)
        {
            // Draws a frame around the environment label and a hand-painted button in place of a
            // button control; the button's position follows the form size.
            Graphics g = e.Graphics;
            Pen ppRect = new Pen(Color.FromArgb(204, 204, 204), 2);
            Pen pRect = new Pen(Color.FromArgb(204, 204, 204), 1);
            SolidBrush solidBrush_Font = new SolidBrush(Color.Black);
            if (isInEnvCheck)
                solidBrush = new SolidBrush(Color.FromArgb(234, 251, 209));
            else
                solidBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;  //垂直对齐
            sf.Alignment = StringAlignment.Center;     //水平对齐
            Rectangle rcEnvRect = new Rectangle(labelEnviroment.Location.X, labelEnviroment.Location.Y, labelEnviroment.Width, labelEnviroment.Height);
            // With the 524 x 237 borderless form, Width and Height equal the client size, so the
            // button spans x 400 to 488 and y 199 to 224.
            CheckEnvButtonRect = new Rectangle(this.Width - 124, this.Height - 38, 88, 25);
            g.FillRectangle(solidBrush, CheckEnvButtonRect);
            g.DrawRectangle(ppRect, rcEnvRect);
            g.DrawRectangle(pRect, CheckEnvButtonRect);
            // The text is centred on (Width - 80, Height - 25), here (444, 212), which is the
            // middle of the button rectangle.
            g.DrawString("环境检测", labelEnviroment.Font, solidBrush_Font, this.Width - 80, this.Height - 25, sf);
            // Pens and brushes are made on each paint, so each is disposed before returning.
            ppRect.Dispose();
            pRect.Dispose();
            solidBrush_Font.Dispose();
            solidBrush.Dispose();
            sf.Dispose();
        }

        private void EnviromentForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Every move invalidates the form, so the button repaints with the hover or normal
            // fill as the pointer enters or leaves it.
            Point MousePoint = new Point(e.X, e.Y);
            if (CheckEnvButtonRect.Contains(MousePoint))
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

        private void EnviromentForm_MouseClick(object sender, MouseEventArgs e)
        {
            Point MousePoint = new Point(e.X, e.Y);
            bool nettype = picNetType == 1;
            bool installtype = false;
            // The framework check runs only for clicks inside the button, so other clicks keep its
            // last result; the old-client check below runs on every click in the form.
            if (CheckEnvButtonRect.Contains(MousePoint))
            {
                // CheckNetFramework35 decides both the icon and picNetType; a failure also shows
                // the 详情 link, which leads to the install prompt.
                if (CheckEnv.CheckNetFramework35())
                {
                    setPictures(pictureBoxNetFrameWork, 1);
                    picNetType = 1;
                    nettype = true;
                }
                else
                {
                    setPictures(pictureBoxNetFrameWork, 0);
                    picNetType = 0;
                    linkLabelNetFrameWork.Visible = true;
                    nettype = false;
                }
           
            }

            // A non-empty string from ISDSDDRetainGUID counts as the old client still being
            // present; the uninstall link is shown only in that case and hidden otherwise.
            if (CheckEnv.ISDSDDRetainGUID() != "")
            {
                setPictures(pictureBoxInstallDSDD, 0);
                picInstallType = 0;
                linkLabelInstallPath.Visible = true;
                installtype = false;
            }
            else
            {
                setPictures(pictureBoxInstallDSDD, 1);
                picInstallType = 1;
                linkLabelInstallPath.Visible = false;
                installtype = true;
            }

            // Ready only when both checks have passed.
            isEnvChecked = nettype & installtype;
        }

        private void linkLabelNetFrameWork_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The installer is looked for under the 3rdPrograms folder of the path read from the
            // registry; an empty path or a missing file leads to the manual-install notice
            // instead.
            string U8softpath = GetU8softpath();
            if (U8softpath != "" && System.IO.File.Exists(U8softpath + @"\3rdPrograms\microsoft_dot_net_framework_v452_cn_win-x86-x64.exe"))
            {
                string sCheckNet452 = "检测到未安装.Net Framework 4.5.2,是否立即安装!\r\n如果自动安装失败，请打开路径手工安装:\r\n" + U8softpath + @"\3rdPrograms\microsoft_dot_net_framework_v452_cn_win-x86-x64.exe" + "\r\n安装后提示重启必须重启后再检测";
                DialogResult drCheckNet452 = MessageBox.Show(sCheckNet452, "B2C订单中心", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (drCheckNet452 == DialogResult.Yes)
                {
                    // Runs only on Yes; the install itself then happens on a background worker.
                    StartInstallNet452();
                }
            }
            else
            {
                string sNoNet452 = "检测到未安装微软的.Net Framework 4.5.2\r\n请手工安装:\r\nmicrosoft_dot_net_framework_v452_cn_win-x86-x64.exe\r\n安装后提示重启必须重启后再检测";
                DialogResult drNoNet452 = MessageBox.Show(sNoNet452, "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Question);
                if (drNoNet452 == DialogResult.OK) {
                }
            }
        }

        /// <summary>
        /// Reads the default value of an install-path key under HKEY_LOCAL_MACHINE, picking the
        /// plain or the Wow6432Node location from Detect3264's answer; returns an empty string when
        /// the key is absent or any registry step throws.
        /// </summary>
        public string GetU8softpath() {
            string strResult = "";
            RegistryKey R_local = null;
            try
            {
                if (Detect3264() == "32")
                {
                    R_local = Registry.LocalMachine;
                    // The key is opened with write access, although its value is only read.
                    R_local = R_local.OpenSubKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath", true);
                    if (R_local != null)
                    {
                        // A key without a default value makes ToString throw, and the catch below
                        // turns that into an empty result.
                        strResult = R_local.GetValue("").ToString();
                        R_local.Close();
                    }
                }
            }
            catch
            { }

            try 
            {
                if (Detect3264() == "64")
                {
                    R_local = Registry.LocalMachine;
                    R_local = R_local.OpenSubKey("SOFTWARE\\Wow6432Node\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath", true);
                    if (R_local != null)
                    {
                        strResult = R_local.GetValue("").ToString();
                        R_local.Close();
                    }
                }
            }
            catch 
            { }
            return strResult;
        }

        /// <summary>
        /// Reports "64" when cmd.exe exists in the system folder and both cmd.exe and msiexec.exe
        /// exist in a SysWOW64 folder next to it, and "32" otherwise; the answer rests on these
        /// files, not on the bitness of this process.
        /// </summary>
        public String Detect3264() {
            String bits = null;
            String direct = Environment.GetFolderPath(Environment.SpecialFolder.System);
            String syswow64 = System.IO.Path.Combine(direct, "..", "SysWOW64");
            if (System.IO.File.Exists(direct + @"\cmd.exe") && System.IO.File.Exists(syswow64 + @"\cmd.exe") && System.IO.File.Exists(syswow64 + @"\msiexec.exe"))
            {
                bits = "64";
            }
            else {
                bits = "32";
            }
            return bits;
        }

        /// <summary>
        /// The value of isRemove set here, before the worker starts, decides whether the installer
        /// runs.
        /// </summary>
        private void StartInstallNet452()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            thread = new Thread(new ThreadStart(StartInstall452));
            thread.IsBackground = true;
            // If isSuccessInstalledNET452 already reports the framework, the link is disabled and
            // the worker skips the installer, going to its retry prompt.
            if (!Install.isSuccessInstalledNET452()) {
                EnviromentCheck.OnControlThread(this, delegate { linkLabelNetFrameWork.Enabled = true; });
                isRemove = true;
            } else {
                EnviromentCheck.OnControlThread(this, delegate { linkLabelNetFrameWork.Enabled = false; });
                isRemove = false;
            }
            thread.Start();
        }

        public void StartInstall452()
        {
            // Hides the cover label and resets the bar to 0 of 900.
            EnviromentCheck.OnControlThread(this, delegate
            {
                labelHideProgressBar.Visible = false;
                progressBarUninstall.Visible = true;
                progressBarUninstall.Minimum = 0;
                progressBarUninstall.Maximum = 900;
                progressBarUninstall.Value = 0;
            });
            // Fifty 100 ms steps, about 5 seconds, leave the bar at 50 of 900, roughly 6 percent.
            for (int i = 0; i < 50; i++)
            {
                Thread.Sleep(100);
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Value += 1; });
            }
            if (isRemove)
            {
                string strU8path = GetU8softpath();
                string strNet452path = strU8path + @"\3rdPrograms\microsoft_dot_net_framework_v452_cn_win-x86-x64.exe";
                if (strU8path != "" && System.IO.File.Exists(strNet452path))
                {
                    // The installer runs hidden without the shell, and this worker waits for it to
                    // exit before rechecking.
                    ProcessStartInfo startInfo = new ProcessStartInfo(strNet452path);
                    startInfo.FileName = strNet452path;
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.UseShellExecute = false;
                    Process.Start(startInfo).WaitForExit();
                }
                // Success is judged by a fresh isSuccessInstalledNET452 call after the installer
                // exits, not by its exit code; on failure the failed icon and link come back and
                // the static result is set false.
                if (Install.isSuccessInstalledNET452())
                {
                    EnviromentCheck.OnControlThread(this, delegate
                    {
                        progressBarUninstall.Visible = true;
                        setPictures(pictureBoxNetFrameWork, 1);
                        picNetType = 1;
                        linkLabelNetFrameWork.Visible = false;
                    });
                    isEnvChecked = true;
                    isRemove = false;
                }
                else
                {
                    EnviromentCheck.OnControlThread(this, delegate
                    {
                        progressBarUninstall.Visible = false;
                        setPictures(pictureBoxNetFrameWork, 0);
                        picNetType = 0;
                        linkLabelNetFrameWork.Visible = true;
                    });
                    isEnvChecked = false;
                    isRemove = true;
                }
            }
            else
            {
                // Retry starts a new install worker, with the flag worked out again.
                if(MessageBox.Show("安装失败,此操作系统不支持 .NET Framework 4.5.2","B2C订单中心",MessageBoxButtons.RetryCancel,MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Retry){
                    StartInstallNet452();
                    RunProgressBar();
                }
                // This failed state is applied on this same worker, after any retry's
                // RunProgressBar has returned.
                EnviromentCheck.OnControlThread(this, delegate
                {
                    progressBarUninstall.Visible = true;
                    setPictures(pictureBoxNetFrameWork, 0);
                    picNetType = 0;
                    linkLabelNetFrameWork.Visible = true;
                });
                isEnvChecked = false;
            }
            // Ends this worker from inside itself; nothing after this call runs.
            Thread.CurrentThread.Abort();
        }

        private void linkLabelInstallPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link stays disabled while an uninstall is under way; UnInstallMsi re-enables it
            // only when CheckInstallDSDD finds nothing to remove.
            linkLabelInstallPath.Enabled = false;
            UnInstallMsi();
        }

        public  void UnInstallMsi()
        {
            // The uninstall worker starts only when CheckInstallDSDD reports the product code.
            if (CheckEnv.CheckInstallDSDD(EnviromentCheck.DSDDProductCode))
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                thread = new Thread(new ThreadStart(StartUnInstall));
                thread.IsBackground = true;
                // The worker, started once isRemove is set, reads it; true means the old client is
                // still installed and will be removed.
                if (!Install.isSuccessInstalled(EnviromentCheck.DSDDProductCode))
                {
                    isRemove = false;
                }
                else
                {
                    isRemove = true;
                }
                thread.Start();
            }
            else {
                EnviromentCheck.OnControlThread(this, delegate { linkLabelInstallPath.Enabled = true; });
            }
        }

        /// <summary>
        /// Runs on the calling worker: it resets the bar to 0 of 1000 and then takes 100 steps of
        /// one, so it ends at 100 of 1000 (10 percent) after about one second, and the cover label
        /// then hides the bar again.
        /// </summary>
        public void RunProgressBar() {
            EnviromentCheck.OnControlThread(this, delegate
            {
                labelHideProgressBar.Visible = false;
                progressBarUninstall.Visible = true;
                progressBarUninstall.Minimum = 0;
                progressBarUninstall.Maximum = 1000;
                progressBarUninstall.Value = 0;
            });
            for (int i = 0; i < 100; i++)
            {
                // Step 0 sleeps 5 ms and steps 1 to 99 sleep 10 ms each, about 995 ms in all.
                if (i > 0 && i <= 100)
                    Thread.Sleep(10);
                else if (i > 100 && i <= 200)
                    Thread.Sleep(10);
                else if (i > 200 && i <= 300)
                    Thread.Sleep(5);
                else if (i > 300 && i <= 400)
                    Thread.Sleep(5);
                else
                    Thread.Sleep(5);
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Value += 1; });
            }
            EnviromentCheck.OnControlThread(this, delegate { labelHideProgressBar.Visible = true; });
        }

        public void StartUnInstall()
        {
            // Resets the bar to 0 of 900; ninety 10 ms steps then bring it to 90, which is 10
            // percent, in about 0.9 seconds.
            EnviromentCheck.OnControlThread(this, delegate
            {
                labelHideProgressBar.Visible = false;
                progressBarUninstall.Visible = true;
                progressBarUninstall.Minimum = 0;
                progressBarUninstall.Maximum = 900;
                progressBarUninstall.Value = 0;
            });
            for (int i = 0; i < 90; i++ )
            {
                Thread.Sleep(10);
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Value += 1; });
            }
            if (isRemove)
            {
                EnviromentCheck.OnControlThread(this, delegate { progressBarUninstall.Visible = false; });
                // The removal steps run on a new local EnviromentCheck that hides the field of the
                // same name; the shutdown call below goes through this.CheckEnv.
                EnviromentCheck CheckEnv = new EnviromentCheck();
                CheckEnv.DeleteMsiInformationALL();
                CheckEnv.DeleteDSDDu8Register();
                CheckEnv.DeleteRegisterDSDD();
                CheckEnv.DeleteShortCutDSDD();

                // OK calls ShutdownMachine and Cancel skips it; either way the form then marks the
                // old client as gone.
                if(MessageBox.Show("卸载完成，务必重启后再安装！","B2C订单中心",MessageBoxButtons.OKCancel,MessageBoxIcon.Error)
                    == System.Windows.Forms.DialogResult.OK)
                {
                    this.CheckEnv.ShutdownMachine();
                }
                Thread.Sleep(500);
                EnviromentCheck.OnControlThread(this, delegate
                {
                    setPictures(pictureBoxInstallDSDD, 1);
                    picInstallType = 1;
                    linkLabelInstallPath.Visible = false;
                });
                isEnvChecked = true;
            }
            else
            {
                // Reached when CheckInstallDSDD found the product but isSuccessInstalled did not
                // confirm it; nothing is removed and the failed state is kept.
                EnviromentCheck.OnControlThread(this, delegate
                {
                    progressBarUninstall.Visible = true;
                    setPictures(pictureBoxInstallDSDD, 0);
                    picInstallType = 0;
                    linkLabelInstallPath.Visible = true;
                });
                isEnvChecked = false;
                if (MessageBox.Show("卸载失败", "B2C订单中心", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error)
                    == System.Windows.Forms.DialogResult.Retry)
                {
                    // Retry repeats the whole uninstall decision with a new worker, while this
                    // worker runs RunProgressBar before it ends.
                    UnInstallMsi();
                    RunProgressBar();
                }
            }
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Bound to the environment label's Click event in the designer file; clicking the label
        /// does nothing.
        /// </summary>
        private void labelEnviroment_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
        }






    }
}
