/*
 * Runs an installer page that collects the install folder, setup type and SQL Server login
 * settings, shows free space on the chosen drive, and can test a connection and restore the
 * database. Path changes run setLabelSpace, which stores free megabytes in diskSpace; WndProc then
 * turns that into isDiskExists on each window message and copies the path textbox into the static
 * InstallPath. The setup-type radio buttons and the database checkbox decide which panels are
 * visible. Other code reads the choices through GetInstallPath, GetInstallType and
 * GetSqlLoginInformation, and CreateDB takes a connection string plus a SqlLoginInfor to drop and
 * restore the database from a backup under the install folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using DSDD.Common;
using DSDD.Const;


namespace DSDDInstallShell
{
    public partial class PathBrowser : Form
    {
        /// <summary>
        /// Native check from EnvCheckDLL.dll; its true or false result decides whether the
        /// all-product handlers offer the SQL credential panel or only show the "no SQL Server"
        /// message.
        /// </summary>
        [DllImport("EnvCheckDLL.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi,
		   SetLastError = true)]
        public static extern bool JudgetIsSatisfyJianKongPinTaiEnvCheck();
        //区域参数变量
        private Rectangle InputTextBoxRect;
        /// <summary>
        /// Hit rectangle of the painted browse button, rebuilt on every paint from the textbox
        /// position and tested in MouseMove.
        /// </summary>
        private Rectangle BrowserButton;
        /// <summary>
        /// Second hover rectangle, 31 pixels below BrowserButton, also rebuilt on every paint and
        /// tested only in MouseMove.
        /// </summary>
        private Rectangle DiskCaptionButton;
        /// <summary>
        /// Fill for the browse button, recreated on every paint from the hover flag and disposed at
        /// the end of that paint.
        /// </summary>
        private SolidBrush BrushBrowserButton;
        private SolidBrush BrushDiskSpaceButton;
        //目录鼠标移动
        private bool isInBrowserButton = false;
        /// <summary>
        /// Set by MouseMove when the pointer is over DiskCaptionButton; cleared only when the
        /// pointer leaves both rectangles.
        /// </summary>
        private bool isInDiskSpaceButton = false;
        //是否可以使用浏览按钮
        private bool isEnableBrowserButton = false;
        /// <summary>
        /// Helper from DSDD.Common; only its Detect3264 result ("32" or "64") is used, to pick the
        /// registry view in IsU8DbServer.
        /// </summary>
        private EnviromentCheck CheckEnv;

        /// <summary>
        /// Static, so the value is shared by every PathBrowser instance; WndProc overwrites it with
        /// the textbox text on each message.
        /// </summary>
        private static string InstallPath = "";

        private static bool m_checktypeAllprocuct=false;
		private static bool m_checktypeServerprocuct=false;
		private static bool m_checktypeClientprocuct=false;

        /// <summary>
        /// Not read or written by any code on this page.
        /// </summary>
        private int InvalidateOnce = 0;
        private bool isKeyDown = false;
        public PathBrowser(bool isStart)
        {
            // Controls must exist before the defaults below are written into them.
            InitializeComponent();
            CheckEnv = new EnviromentCheck();
            // Only a starting page fills in defaults; with false the path and data boxes stay
            // empty, so free space is not shown until the user types or picks a folder.
            if (isStart == true) 
            {
                this.labelSpace.ForeColor = Color.FromArgb(102, 102, 102);
                // Assigning Text raises TextChanged, which already runs setLabelSpace; the
                // explicit call below runs it a second time.
                this.textBoxInputPath.Text = GetDefaultInstallPath();
                // Example: with Program Files at "C:\Program Files" the data folder defaults to
                // "C:\Program Files\Data".
                textBoxDataServerPath.Text = this.GetDefaultInstallPath() + "\\Data";
                setLabelSpace();
            }
        }
        /// <summary>
        /// Snapshot of the page's choices filled by GetSqlLoginInformation; setuptype holds a
        /// SETUP_TYPE value cast to int, and setuupathinstall is the root under which CreateDB
        /// looks for BAK\UFMonitor.bak.
        /// </summary>
        public struct SqlLoginInfor 
        {
            public string sqldemo;
            public string sqlpassword;
            public string sqlpath;
            public bool sqlwindowscheck;
            public int setuptype;
            public string sqlconnectionstr;
            public string setuupathinstall;
            public bool SetupDataBase;
        
        }
        //测试画表格
        private void PathBrowser_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel outline around the borderless install-path textbox and a 70x21
            // "浏览" button to its right.
            Graphics BrowserGraphics = e.Graphics;
            //目录按钮颜色
            Pen Pen = new Pen(Color.FromArgb(204, 204, 204), 1);
            // Hover colour for the browse button when the pointer is over it, plain grey
            // otherwise.
            if (isInBrowserButton == true)
                BrushBrowserButton = new SolidBrush(Color.FromArgb(234, 251, 209));
            else
                BrushBrowserButton = new SolidBrush(Color.FromArgb(243, 243, 243));

            if (isInDiskSpaceButton == true)
                BrushDiskSpaceButton = new SolidBrush(Color.FromArgb(234, 251, 209));
            else
                BrushDiskSpaceButton = new SolidBrush(Color.FromArgb(243, 243, 243));

            // Worked example with the designer layout (textbox at 117,31, size 280x16): outline
            // rectangle is 115,27 sized 282x21.
            InputTextBoxRect = new Rectangle(textBoxInputPath.Location.X - 2, textBoxInputPath.Location.Y - 4, textBoxInputPath.Width + 2, textBoxInputPath.Height + 5);

            // Same layout: browse button at 407,27 and the hover rectangle below it at 407,58,
            // both 70x21.
            BrowserButton = new Rectangle(textBoxInputPath.Location.X + textBoxInputPath.Width + 10, textBoxInputPath.Location.Y - 4, 70, 21);
            DiskCaptionButton = new Rectangle(textBoxInputPath.Location.X + textBoxInputPath.Width + 10, textBoxInputPath.Location.Y + 27, 70, 21);

            SolidBrush TextBrush = new SolidBrush(Color.Black);

            Pen Pen2 = new Pen(Color.FromArgb(204, 204, 204), 1);
            SolidBrush BackBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
            SolidBrush DisableBrush = new SolidBrush(Color.FromArgb(204, 204, 204));

            StringFormat drawFormat = new StringFormat();
            drawFormat.LineAlignment = StringAlignment.Center;
            drawFormat.Alignment = StringAlignment.Center;
            // When isEnableBrowserButton is true the button gets the plain grey fill and greyed
            // text; when false it gets the hover-aware fill and black text.
            if (isEnableBrowserButton == true)
            {
                BrowserGraphics.DrawRectangle(Pen2, InputTextBoxRect);

            }
            else
            {
                BrowserGraphics.DrawRectangle(Pen, InputTextBoxRect);

            }


            if (isEnableBrowserButton == true)
            {
                BrowserGraphics.FillRectangle(BackBrush, BrowserButton);
            }
            else
            {
                BrowserGraphics.FillRectangle(BrushBrowserButton, BrowserButton);
            }
            BrowserGraphics.DrawRectangle(Pen, BrowserButton);

            if (isEnableBrowserButton == true)
            {
                // Text is centred on textbox right edge + 45 and top + 6, which is 442,37 in the
                // designer layout, the middle of the 70x21 button.
                BrowserGraphics.DrawString("浏览", this.labelInstallPath.Font, DisableBrush, textBoxInputPath.Location.X + textBoxInputPath.Width + 45, textBoxInputPath.Location.Y + 6, drawFormat);
            }
            else
            {
                BrowserGraphics.DrawString("浏览", this.labelInstallPath.Font, TextBrush, textBoxInputPath.Location.X + textBoxInputPath.Width + 45, textBoxInputPath.Location.Y + 6, drawFormat);
            }
            // Every pen, brush and format is created per paint, so each is disposed here before
            // the handler returns.
            Pen.Dispose();
            Pen2.Dispose();
            TextBrush.Dispose();
            BackBrush.Dispose();
            DisableBrush.Dispose();
            BrushBrowserButton.Dispose();
            BrushDiskSpaceButton.Dispose();
            drawFormat.Dispose();
        }

        private void PathBrowser_MouseMove(object sender, MouseEventArgs e)
        {
            // Converts the screen cursor position to client coordinates so it can be compared with
            // the rectangles built in paint.
            Point p = this.PointToClient(Control.MousePosition);

            if (BrowserButton.Contains(p) == true)
            {
                isInBrowserButton = true;
                // Each branch invalidates, so every mouse move over the form triggers a full
                // repaint with the new hover state.
                this.Invalidate();
            }
            else if (DiskCaptionButton.Contains(p) == true)
            {
                isInDiskSpaceButton = true;
                this.Invalidate();
            }
            else
            {
                isInBrowserButton = false;
                isInDiskSpaceButton = false;
                this.Invalidate();
            }
        }

        //返回默认安装目录
        private string GetDefaultInstallPath()
        {
            // Resolves the Program Files folder for the running process; used as the default
            // install root.
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        public bool IsSetUpSqlserver()
        {
            // Returns the native environment check unchanged.
            bool issetup = JudgetIsSatisfyJianKongPinTaiEnvCheck();
            return issetup;
        }


        /// <summary>
        /// Returns true when a specific installed-component registry key exists under HKLM; any
        /// exception, such as lacking rights to open it writable, leaves the result false.
        /// </summary>
        public bool IsU8DbServer()
        {
            bool bResult = false;

            RegistryKey regkeytcpip;
            try
            {
                // On a 32-bit system the key is read from the normal SOFTWARE tree.
                if (CheckEnv.Detect3264() == "32")
                {
                    //windows7 32位和windowsXP 32位
                    regkeytcpip = Registry.LocalMachine;
                    regkeytcpip = regkeytcpip.OpenSubKey("SOFTWARE\\\\Selsaro\\\\WF\\\\V8.700\\\\Install\\\\Installed\\\\DBServer", true);

                    //判断regkeytcpip是否为空

                    if (regkeytcpip != null)
                    {
                        //有数据库
                        bResult = true;
                        regkeytcpip.Close();
                    }
                }
            }
            catch { }

            try
            {
                // On a 64-bit system the key is read from Wow6432Node, the 32-bit registry view;
                // any other Detect3264 value skips both checks and returns false.
                if (CheckEnv.Detect3264() == "64")
                {
                    //判断windows7 64
                    regkeytcpip = Registry.LocalMachine;
                    regkeytcpip = regkeytcpip.OpenSubKey("SOFTWARE\\Wow6432Node\\Selsaro\\WF\\V8.700\\Install\\Installed\\DBServer", true);

                    //判断regkeytcpip是否为空

                    if (regkeytcpip != null)
                    {
                        //有数据库
                        bResult = true;
                        regkeytcpip.Close();
                    }
                }
            }
            catch { }

            return bResult;
        }


        public string GetInstallPath() 
        {
            // Only fills InstallPath when it is still empty; since WndProc refreshes it on every
            // message, the value returned is normally the current textbox text.
            if (InstallPath.Equals(""))
            {
                InstallPath = this.textBoxInputPath.Text;
            }
            return InstallPath;
        }

        /// <summary>
        /// Defaults to SETUP_TYPE_ALL; the client check runs last, so if both buttons were checked
        /// the client value would win.
        /// </summary>
        public int GetInstallType() 
        {
            int result = (int)SETUP_TYPE.SETUP_TYPE_ALL; //dsdd_all
            if (this.radioButtonAllProduct.Checked == true)
            {
                // The static m_checktype* flags are set here but are not read anywhere on this
                // page.
                m_checktypeAllprocuct = true;
                result = (int)SETUP_TYPE.SETUP_TYPE_ALL;// 1 全部产品信息
            }

            if(this.radioButtonClient.Checked==true)
	        {
                m_checktypeClientprocuct = true;
                result = (int)SETUP_TYPE.SETUP_TYPE_STATION;// 3 客户端
	        }
            return result;
        }
        public SqlLoginInfor GetSqlLoginInformation() 
        {
            SqlLoginInfor infor;

            infor = new SqlLoginInfor();

            infor.sqldemo = textBoxDataDemo.Text;
            infor.sqlpassword = textBoxSaPassword.Text;
            infor.sqlpath = textBoxDataServerPath.Text;

            // Compares CheckState with Checked exactly, so an indeterminate Windows-auth box would
            // count as SQL login.
            if (checkBoxWindwosCheck.CheckState == CheckState.Checked)
            { 
                infor.sqlwindowscheck = true;
            }
            else
            {
                infor.sqlwindowscheck = false;
            }

            // If neither radio button is checked, setuptype keeps the struct default of 0.
            if (this.radioButtonAllProduct.Checked == true)
            {
                infor.setuptype = (int)SETUP_TYPE.SETUP_TYPE_ALL;
            }

            if (this.radioButtonClient.Checked == true)
            {
                infor.setuptype = (int)SETUP_TYPE.SETUP_TYPE_STATION;
            }

            // The connection string is rebuilt from the current textboxes at call time, not
            // cached.
            infor.sqlconnectionstr = this.GetConnectString();
            infor.setuupathinstall = this.textBoxInputPath.Text.Trim();
            // CheckBox.Checked is also true for CheckState.Indeterminate, which the client
            // handlers set, so SetupDataBase is true unless the user cleared the box.
            if (checkBoxSetupDataBase.Checked == true)
            {
                infor.SetupDataBase = true;
            }
            else 
            {
                infor.SetupDataBase = false;
            }
            return infor;
        }


        private void labelDefaultPath_Click(object sender, EventArgs e)
        {
            // Resets the install path, data path and free-space label together, matching what the
            // constructor does on a starting page.
            this.textBoxInputPath.Text = GetDefaultInstallPath();
            InstallPath = textBoxInputPath.Text;
            textBoxDataServerPath.Text = textBoxInputPath.Text + "\\Data";
            setLabelSpace();
        }

        private void labelDefaultPath_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void labelDefaultPath_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        

        private void PathBrowser_MouseClick(object sender, MouseEventArgs e)
        {
            // The click position is not tested against BrowserButton, so any click on the form's
            // own surface (not on a child control) opens the folder picker.
            if (isEnableBrowserButton == false)
            {
                FolderBrowserDialog buttonClickDlg = new FolderBrowserDialog();
                DialogResult result = buttonClickDlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    textBoxInputPath.Text = buttonClickDlg.SelectedPath;
                    // Label is cleared first and then rewritten by setLabelSpace; it stays empty
                    // if the picked path has no root.
                    this.labelSpace.Text = "";
                    textBoxDataServerPath.Text = textBoxInputPath.Text.Trim() + "\\Data";
                    InstallPath = textBoxInputPath.Text;
                    setLabelSpace();
                }
            }
        }

		/// <summary>
		/// Reflects the last WndProc evaluation of diskSpace, so it lags a path change by at most
		/// one window message.
		/// </summary>
		public bool getDiskExists()
        {
            return isDiskExists;
        }
        public bool isDiskExists = false;

        private double diskSpace = 0;
        /// <summary>
        /// Runs for every window message: syncs InstallPath with the textbox and sets isDiskExists
        /// only when more than 60 MB was found. Example: 1.92 GB free gives diskSpace 1966.08, so
        /// true; a missing or non-fixed drive gives 0, so false.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            InstallPath = textBoxInputPath.Text;

            if (diskSpace <= 60)
                isDiskExists = false;
            else
                isDiskExists = true;
            base.WndProc(ref m);
        }
        public void setLabelSpace() 
        {
            double Space = 0;
            // Reset first so a path whose drive is not found leaves 0 for WndProc.
            diskSpace = 0;
            string Disk = "";
            string disk = "";
            Disk = textBoxInputPath.Text;

            try
            {
                // Takes the drive root in the same form as DriveInfo.Name, for example "C:\" from
                // "C:\Program Files". Empty text throws, leaves disk empty, and the method returns
                // without touching the label.
                disk = Path.GetPathRoot(Disk);
            }
            catch (Exception ee)
            { 
            
            }
            // A relative path such as "abc" has an empty root and also ends here, keeping the
            // previous label text.
            if (disk.Equals(""))
                return;

            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo d in allDrives)
            {
                // Matches the root case-insensitively against the drive name and only counts fixed
                // disks; removable, network or optical drives leave Space at 0.
                if (d.Name.Equals(disk, StringComparison.OrdinalIgnoreCase)&&(d.DriveType.ToString()).Equals("FIXED",StringComparison.OrdinalIgnoreCase))
                {
                    // Bytes to gibibytes rounded to one decimal, e.g. 2,061,584,302 bytes gives
                    // 1.92 then 1.9.
                    Space = d.AvailableFreeSpace * 1.0D / (1024.0D * 1024.0D * 1024.0D);
                    Space = Math.Round(Space, 1);
                }
                // Written on every loop pass, but Space is not reset per drive, so after the loop
                // the label and diskSpace reflect the matched drive, or 0 if none matched.
                this.labelSpace.Text = "所需空间:155M(可用空间:" + Space.ToString() + "G)";

                // Converts the rounded GB value back to MB for the 60 MB test in WndProc; 1.9
                // becomes 1945.6.
                diskSpace = Space * 1024;
            }
        }
        private void textBoxInputPath_TextChanged(object sender, EventArgs e)
        {
            setLabelSpace();
        }
       
        private void buttonGetDataPath_Click(object sender, EventArgs e)
        {
            // A new dialog is created each time, so SelectedPath is empty after Cancel and the old
            // data path is kept.
            FolderBrowserDialog folderBrowserGetFolder = new FolderBrowserDialog();
            folderBrowserGetFolder.ShowDialog();
            string s = textBoxDataServerPath.Text;
            if (folderBrowserGetFolder.SelectedPath.ToString() == "")
            {
                textBoxDataServerPath.Text = s;
            }
            else
            {
                textBoxDataServerPath.Text = folderBrowserGetFolder.SelectedPath.ToString();
            }
            //数据库的SQL口令和密码不能为空，不能选择使用Windows集成认准



            if ((this.textBoxDataDemo.Text == "" || this.textBoxSaPassword.Text == "") && (this.radioButtonClient.Checked == false) && (this.checkBoxWindwosCheck.Checked == false))
            {
                DialogResult DR = MessageBox.Show("SA口令和密码不能为空！", "B2C订单中心", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DR == DialogResult.Yes)
                { }
                else
                { }

            }

        }

        /// <summary>
        /// Runs on both check and uncheck of the all-product button, calling the native environment
        /// check each time.
        /// </summary>
        private void radioButtonAllProduct_CheckedChanged(object sender, EventArgs e)
        {
            bool state = PathBrowser.JudgetIsSatisfyJianKongPinTaiEnvCheck();
            if (state == false) 
            {
                labelSqlNoInstall.Text = "检测当前环境没有安装数据库SQLSERVER" + "\r\n" + "本次安装无法安装数据库" + "\r\n" + "只安装服务和客户端";
                panelSAcheck.Visible = false;
                checkBoxSetupDataBase.Visible = true;
                labelSqlNoInstall.Visible = true;
                paneldataserverinfo.Visible = true;
                checkBoxSetupDataBase.Enabled = false;
            }
            else 
            {
                panelSAcheck.Visible = true;
                checkBoxSetupDataBase.Enabled = true;
                if (radioButtonAllProduct.Checked == true)
                {
                    labelSqlNoInstall.Text = "已经选择了全产品安装模式，需要选择安装数据库";
                    
                }
                // Checked forces database setup in all-product mode; Indeterminate on uncheck
                // still reads as Checked == true.
                if (radioButtonAllProduct.Checked == true)
                {
                    checkBoxSetupDataBase.CheckState = CheckState.Checked;
                    paneldataserverinfo.Visible = true;
                }
                else
                {
                    checkBoxSetupDataBase.CheckState = CheckState.Indeterminate;
                }
            }
        }


        /// <summary>
        /// Same logic as the all-product handler, including its tests of radioButtonAllProduct.
        /// </summary>
        private void radioButtonServer_CheckedChanged(object sender, EventArgs e)
        {
            bool state = PathBrowser.JudgetIsSatisfyJianKongPinTaiEnvCheck();
            if(state==false)
            {
                labelSqlNoInstall.Text = "检测当前环境没有安装数据库SQLSERVER" + "\r\n" + "本次安装无法安装数据库" + "\r\n" + "只安装服务和客户端";
                panelSAcheck.Visible = false;
                checkBoxSetupDataBase.Visible = true;
                paneldataserverinfo.Visible = true;
                labelSqlNoInstall.Visible = true;
                checkBoxSetupDataBase.Enabled = false;
            }
            else
            {
                panelSAcheck.Visible = true;
                checkBoxSetupDataBase.Enabled = true;
                if (radioButtonAllProduct.Checked == true)
                {
                    labelSqlNoInstall.Text = "已经选择了全产品安装模式，需要选择安装数据库";

                }
                if (radioButtonAllProduct.Checked == true)
                {
                    checkBoxSetupDataBase.CheckState = CheckState.Checked;
                    paneldataserverinfo.Visible = true;
                }
                else
                {
                    checkBoxSetupDataBase.CheckState = CheckState.Indeterminate;
                }
            }

        }

        /// <summary>
        /// Client mode hides the whole database section; Indeterminate still reports Checked as
        /// true for GetSqlLoginInformation.
        /// </summary>
        private void radioButtonClient_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonClient.Checked == true)
            {
                checkBoxSetupDataBase.CheckState = CheckState.Indeterminate;
                paneldataserverinfo.Visible = false;
            }
            else
            {
                checkBoxSetupDataBase.CheckState = CheckState.Checked;
            
            }
        }

        //建立连接
        public static bool TestConnection(string connstring, ref string sMsg)
        {
            // Only SqlException is caught; an invalid connection string makes setting
            // ConnectionString throw ArgumentException, which reaches the caller.
            SqlConnection conn = new SqlConnection();
            try
            {
                conn.ConnectionString = connstring;
                conn.Open();
                // The finally block still runs after this return and closes the open connection.
                return true;

            }
            catch (SqlException e)
            {
                sMsg = e.Message;
                return false;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        
        }
        //获得链接的字符串
        public string GetConnectString()
        {
            string connectstring = string.Empty;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // Builds keywords for Data Source, Current Language, either Integrated Security=True
            // or User ID SA with the trimmed password, and Initial Catalog master.
            builder.DataSource = textBoxDataDemo.Text.Trim();
            builder.CurrentLanguage = "Simplified Chinese";
            if (checkBoxWindwosCheck.Checked)//windows的集成认证
            {
                builder.IntegratedSecurity = true;

            }
            else {
                builder.UserID = "SA";
                builder.Password = textBoxSaPassword.Text.Trim();

            }
            // Connects to master because CreateDB drops and restores UFMonitor and cannot be using
            // that database itself.
            builder.InitialCatalog = "master";
            connectstring = builder.ConnectionString;
            return connectstring;
        }

        /// <summary>
        /// Returns true only after the backup restores; sMsg is written only when a SQL step
        /// throws, while the two file checks report through a message box instead.
        /// </summary>
        public bool CreateDB(string connString, SqlLoginInfor m_sqlinfos, ref string sMsg)
        {
            string str = "";
            SqlCommand cmd = null;
            SqlConnection con = null;
            string bakPath = m_sqlinfos.setuupathinstall;
            string sqlPath = m_sqlinfos.sqlpath;

            // Example: install path "C:\Program Files" gives backup file "C:\Program
            // Files\BAK\UFMonitor.bak", and data path "D:\Data" gives "D:\Data\UFMonitor.mdf" and
            // ".ldf".
            if (!bakPath.EndsWith("\\"))
            {
                bakPath += "\\";
            }
            bakPath += "BAK\\";
            if (!sqlPath.EndsWith("\\"))
            {
                sqlPath += "\\";
            }
            // Both checks use this machine's file system, while RESTORE resolves the paths on the
            // SQL Server host.
            if (!File.Exists(bakPath + "UFMonitor.bak"))
            {
                System.Windows.Forms.MessageBox.Show("在路径下" + bakPath + "\r\n" + "不存在电商订单中心的数据UFMonitor.bak", "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            if (!Directory.Exists(sqlPath))
            {
                System.Windows.Forms.MessageBox.Show("找不到数据库存放路径" + sqlPath, "B2C订单中心", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                
                con = new SqlConnection();
                con.ConnectionString = connString;
                con.Open();
                
                cmd = con.CreateCommand();
                // Two hours, in seconds, for the long-running restore.
                cmd.CommandTimeout = 7200;
                // Single-user mode with immediate rollback disconnects other sessions so the DROP
                // that follows does not fail on open connections.
                str = "IF DB_ID('UFMonitor') IS NOT NULL ALTER DATABASE [UFMonitor]  SET SINGLE_USER WITH ROLLBACK IMMEDIATE ";
                cmd.CommandText = str;
                cmd.ExecuteNonQuery();

                str = "IF DB_ID('UFMonitor') IS NOT NULL DROP DATABASE [UFMonitor]";
                cmd.CommandText = str;
                cmd.ExecuteNonQuery();

                // The MOVE clauses require the backup's logical files to be named UFMonitor and
                // UFMonitor_log; REPLACE lets the restore overwrite existing files.
                str = "RESTORE DATABASE [UFMonitor] FROM DISK = @bakFile "
                    + " WITH FILE = 1,"
                    + "RECOVERY, REPLACE,"
                    + "Move 'UFMonitor' TO @mdfFile,Move 'UFMonitor_log' TO @ldfFile";



                cmd.CommandText = str;
                // Parameters are added only now, since the two earlier statements use none and the
                // same command object is reused.
                cmd.Parameters.AddWithValue("@bakFile", bakPath + "UFMonitor.bak");
                cmd.Parameters.AddWithValue("@mdfFile", sqlPath + "UFMonitor.mdf");
                cmd.Parameters.AddWithValue("@ldfFile", sqlPath + "UFMonitor.ldf");
                cmd.ExecuteNonQuery();

                return true;

            }
            catch (Exception ee)
            {
                sMsg = ee.Message;
                
                return false;

            }
            finally
            {
                // The inner try absorbs errors here, including when cmd or con is still null
                // because opening the connection failed.
                try
                {
                    cmd.Dispose();
                    con.Close();
                }
                catch
                {
                }
            }
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            // Stops before building a connection string when the instance is empty or only spaces.
            if (textBoxDataDemo.Text.Trim() == "")
            {
                MessageBox.Show("数据库实例不能为空", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string connstring = GetConnectString();
            string sMsg = "";
            if (PathBrowser.TestConnection(connstring, ref sMsg))
            {
                MessageBox.Show("连接成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else 
            {
                MessageBox.Show("连接不成功\n" + sMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void checkBoxWindwosCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Windows authentication needs no SA password, so its label and box are hidden;
            // GetConnectString ignores the password in that case.
            if (checkBoxWindwosCheck.Checked)
            {
                textBoxSaPassword.Visible = false;
                labelsacode.Visible = false;
            }
            else 
            {
                textBoxSaPassword.Visible = true;
                labelsacode.Visible = true;
            }
        }

        private void checkBoxSetupDataBase_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking hides the credential panel; in all-product mode the red label switches to
            // the not-selected wording.
            if (checkBoxSetupDataBase.Checked == false)
            {
                panelSAcheck.Visible = false;
                if (radioButtonAllProduct.Checked == true)
                {              
                    labelSqlNoInstall.Text = "你选择了全产品安装模式，但没有选择安装数据库";
                }
            }
            else 
            {
                if (radioButtonAllProduct.Checked == true)
                {
                    labelSqlNoInstall.Text = "已经选择了全产品安装模式，需要选择安装数据库";

                }
                panelSAcheck.Visible = true;
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }
    }
}
