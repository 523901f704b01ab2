/*
 * Entry point and progress window of the updater. Main asks the server for its version, compares
 * it with the one in the configuration file, then fetches the file list and counts files that are
 * missing or older locally. The form is shown only when both checks pass. Once shown, it starts
 * the download at once on the UI thread through Threads, which feeds messages and progress back
 * through two delegates. Closing writes the server version into the configuration and, when Main
 * received any argument, starts the portal executable. The static fields carry state from the
 * checks in Main into the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

using SelsaRo.U8.OrderCenter;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.IO;

using fastJSON;

namespace WebUpdateClient
{
    public class frmUpdate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.TextBox txtOutput;
		private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.Button btWebUpdate;
        private System.Windows.Forms.Label lblProgress;

        /// <summary>
        /// Shared client, created by whichever static check runs first and reused by the form for
        /// its HttpHelper.
        /// </summary>
        private static UpdateWebServiceClient upd;
        /// <summary>
        /// Server file list loaded by GetNumberToUpdate before the form exists; null when the
        /// request failed.
        /// </summary>
        private static List<UpdateInfo> updates;
        /// <summary>
        /// Server version text kept from GetIsHasNewVersion and saved to the configuration on exit.
        /// </summary>
        private static string serverVersion;
        private static bool isnewversion;
        /// <summary>
        /// True when Main received any command-line argument; the argument values themselves are
        /// not read.
        /// </summary>
        private static bool needLoadPortal;

        /// <summary>
        /// Signatures Threads uses to report text and progress back to the form.
        /// </summary>
        public delegate void OutputDelegate(String appendText);
        public delegate void ProgressDelegate(int current, int total);


        private System.ComponentModel.Container components = null;
	
		public frmUpdate()
		{
			InitializeComponent();

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdate));
            this.btWebUpdate = new System.Windows.Forms.Button();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btExit = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btWebUpdate
            // 
            this.btWebUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btWebUpdate.Location = new System.Drawing.Point(245, 217);
            this.btWebUpdate.Name = "btWebUpdate";
            this.btWebUpdate.Size = new System.Drawing.Size(72, 24);
            this.btWebUpdate.TabIndex = 0;
            this.btWebUpdate.Text = "开始升级";
            this.btWebUpdate.UseVisualStyleBackColor = false;
            this.btWebUpdate.Click += new System.EventHandler(this.btWebUpdate_Click);
            // 
            // txtOutput
            // 
            this.txtOutput.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtOutput.Location = new System.Drawing.Point(10, 8);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutput.Size = new System.Drawing.Size(398, 136);
            this.txtOutput.TabIndex = 1;
            // 
            // btExit
            // 
            this.btExit.Enabled = false;
            this.btExit.Location = new System.Drawing.Point(333, 216);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(72, 24);
            this.btExit.TabIndex = 2;
            this.btExit.Text = "退出";
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 187);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(398, 17);
            this.progressBar1.TabIndex = 4;
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(10, 167);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(144, 17);
            this.lblProgress.TabIndex = 5;
            this.lblProgress.Text = "升级进度：";
            // 
            // frmUpdate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(416, 253);
            this.Controls.Add(this.btWebUpdate);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.txtOutput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电商通客户端升级";
            this.Shown += new System.EventHandler(this.frmUpdate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
                needLoadPortal = false;
            else
                needLoadPortal = true;
            // A server version that cannot be read counts as no new version.
            isnewversion = GetIsHasNewVersion();

            if (!isnewversion)
            {
                MessageBox.Show("已经是最新版本，无需升级!");
                // Application.Exit before Application.Run has no message loop to stop, so Main
                // simply returns.
                Application.Exit();
            }
            else
            {
                // Also fills the static update list the form will use; -1 on failure falls into
                // the "already current" branch just as 0 does.
                int updatenum = GetNumberToUpdate();

                if (updatenum > 0) {
                    Application.Run(new frmUpdate());
                }
                else
                {
                    MessageBox.Show("已经是最新版本文件，无需升级!");
                    Application.Exit();
                }
            }
        }
        /// <summary>
        /// Returns true only when the server reports a numeric version greater than the stored one.
        /// For example, server "12" against local "10" returns true and sets serverVersion to "12".
        /// </summary>
        public static bool GetIsHasNewVersion()
        {
            bool hasnewversion = false;

            try
            {

                string requesttype = CommonFunction.GetRequesType();
                string strVersion = "";
                string strtmpVersion = "";
                try
                {                    
                    if (upd == null)
                        upd = new UpdateWebServiceClient();                    
                    
                    JsonResult result = new JsonResult();
                    String re= upd.GetUpdateVersion(requesttype);
                    
                    // A code of -1 in the raw text marks a failure reply.
                    if (re.Contains("\"code\":-1"))
                    {
                        strVersion = "0";
                    }

                    // An "error" reply from HttpHelper or an empty body is not parsed, which
                    // leaves result as a fresh object with code 0.
                    if (re != "" && re != "error")
                    {
                        result = JSON.ToObject<JsonResult>(re);
                    }
                    // Falls back to "0" when parsing gave null, the code is -1, or the body
                    // contains "error"; otherwise data holds the version text.
                    if (!(result != null && result.code != -1) || re.Contains("error"))
                    {
                        strVersion = "0";
                    }
                    else
                        strVersion = result.data;
                }
                catch
                {
                    strVersion = "0";
                }
                // "0" means there is no usable server version, so no update is offered.
                if (strVersion == "0")
                {
                    return false;
                }


                strtmpVersion = CommonFunction.GetRequestVersion(requesttype);

                if (strtmpVersion != "" && strVersion != "")
                {
                    // Both versions are compared as integers; non-numeric text throws, is logged
                    // below, and yields false.
                    if (Int32.Parse(strVersion) > Int32.Parse(strtmpVersion))
                    {
                        serverVersion = strVersion;
                        hasnewversion = true;
                    }
                }
            }
            catch (Exception  e)
            {
                
                LogManager.WriteLogFile("GetIsHasNewVersion " + e.Message.ToString());
            }

            return hasnewversion;
        }
        /// <summary>
        /// 获取需要下载的文件个数。
        /// </summary>
        /// <returns>需要下载的文件个数。</returns>
        public static int GetNumberToUpdate() {
            // Counts by the same missing-or-older rule that Threads applies when downloading.
            int num = 0;
            string strRequestType= CommonFunction.GetRequesType();
           
            try
            {
                if (upd == null)
                    upd = new UpdateWebServiceClient();
               
                updates = upd.GetAllUpdateInfosCompressed(strRequestType);
            }
            catch
            {
                updates = null;
            }
            if (updates == null)
            {
                // -1 signals that no list could be fetched.
                return -1;
            }
            else
            {
                foreach (UpdateInfo info in updates)
                {
                    LogManager.WriteLogFile(" 此处获取电商的安装路径 APPFILES ");
                    string type = GetInstallpath(info.filepath);
                    
                    // Same path mapping as in Threads, which must stay identical so this count
                    // matches what is downloaded.
                    string path = type+"\\"+info.filepath.Substring(info.filepath.IndexOf("\\") + 1, info.filepath.Length- info.filepath.IndexOf("\\")-1);
                    LogManager.WriteLogFile("安装路径:" + path);
                    // The local write time is compared in UTC with the server time.
                    if (!File.Exists(path) || File.GetLastWriteTimeUtc(path) < info.time.ToUniversalTime() )
                    {
                        num++;
                    }
                }
                return num;
            }
        }

        public static string GetInstallpath(string type)
        {

            string installpath = Application.StartupPath;
            return installpath;

        }

        public static string Detect3264()
        {
            String type = null;

            String windir64 = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // SysWOW64 is derived as a sibling of the System folder, as in Threads.Detect3264.
            String windir32 = windir64.Substring(0, windir64.LastIndexOf("\\")) + "\\SysWOW64";

            if (File.Exists(windir64 + "\\cmd.exe") && File.Exists(windir32 + "\\cmd.exe") && File.Exists(windir32 + "\\msiexec.exe"))
            {
                type = "64";
            }
            else
            {
                type = "32";
            }
            return type;

        }
        private void btWebUpdate_Click(object sender, System.EventArgs e)
        {

            LogManager.WriteLogFile("调用 WebUpdateClient  中的 btWebUpdate_Click ");
            // Disabled so the user cannot start a second run while this one blocks.
            this.btWebUpdate.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            this.txtOutput.Text += "正在搜索升级文件 ... " + "\r\n";
            txtOutput.SelectionStart = txtOutput.Text.Length;
            // Lets the form paint the message before the blocking download starts.
            Application.DoEvents();
            if (updates == null)
            {
                MessageBox.Show("没有搜索到任何更新信息，您的工具可能是最新版本!");
            }
            else
            {


                LogManager.WriteLogFile(" Threads(updates, Application.StartupPath, new OutputDelegate( UpdateText ), new ProgressDelegate( UpdateProgress ) ) ");
                // Passes the shared client's HttpHelper, so every file download reuses one
                // connection pool.
                Threads t = new Threads(updates, Application.StartupPath, new OutputDelegate(UpdateText), new ProgressDelegate(UpdateProgress),upd.getHelper());

                // Runs synchronously on the UI thread, so the delegates update the controls
                // directly rather than through BeginInvoke.
                t.DownloadUpdates();
                this.Cursor = Cursors.Default;
                btExit.Enabled = false;
                // Leaves the final message visible for one second before the window closes itself.
                System.Threading.Thread.Sleep(1000);
                btExit_Click(null,null);
            }

        }
        private void UpdateText(String appendText) 
        {
            // From another thread, the call is queued onto the UI thread with BeginInvoke, which
            // returns without waiting.
            if (this.InvokeRequired)
            {
                BeginInvoke(new OutputDelegate(UpdateText), new Object[] { appendText });
            }
            else {
                txtOutput.Text += appendText;
                txtOutput.SelectionStart = txtOutput.Text.Length;
                txtOutput.ScrollToCaret();
            }
        }
        private void UpdateProgress(int current, int total)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new ProgressDelegate(UpdateProgress), new Object[] { current, total });
            }
            else
            {
                
                progressBar1.Value = current;
                progressBar1.Maximum = total;
            }
        }

        private void btExit_Click(object sender, System.EventArgs e)
        {
            // Records the server version as the local one only when Main detected a newer version.
            if(isnewversion)
                CommonFunction.UpdateRequestVersion(serverVersion);
            // Starts the portal executable from the startup folder with no arguments.
            if (needLoadPortal )
                System.Diagnostics.Process.Start(Application.StartupPath + "\\SelsaRo.U8.OrderCenter.Portal.exe","");

            this.Close();
        }
        /// <summary>
        /// Handles the Shown event of the frmUpdate control.
        /// 窗体显示后直接升级
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmUpdate_Shown(object sender, EventArgs e)
        {
            // Starts the update as soon as the form is displayed, without waiting for a click.
            btWebUpdate_Click(sender, e);
        }
    }
}
