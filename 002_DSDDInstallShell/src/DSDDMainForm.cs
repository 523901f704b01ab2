/*
 * Runs a borderless installer wizard: a header strip that drags the window, a middle panel that
 * hosts one step form at a time, and three buttons painted straight onto the form and hit-tested
 * by hand. Boolean step flags record which step is showing; the click handler reads them to choose
 * the next step, and AddSubFormInMainForm swaps the hosted form and raises its flag. Install
 * progress, the environment check and the disk check are polled inside WndProc, so each incoming
 * message, including the paints caused by the one-second timer, re-reads that state. The SQL
 * settings taken when Install is clicked are kept in a static field for the finish step and for
 * GETSqlLoginInfor.
 */
using DSDD.Const;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DSDD.Common;

namespace DSDDInstallShell
{
    public partial class DSDDMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mouse position inside the header at the moment the left button went down, used as the
        /// drag origin.
        /// </summary>
        int starX, starY;
        /// <summary>
        /// True between a left press and release on the header; only then does a mouse move shift
        /// the window.
        /// </summary>
        private bool down = false;
        /// <summary>
        /// Size shared by all three painted buttons, in pixels.
        /// </summary>
        private int btWidth = 70;
        private int btHeight = 25;
        /// <summary>
        /// Button captions: the right one reads cancel and becomes finish after an install result;
        /// the middle one reads next and becomes install on the path step; the left one reads
        /// previous.
        /// </summary>
        private string btRight = "取消";//"完成";
        private string btMiddle = "下一步";
        private string btLeft = "上一步";
        /// <summary>
        /// Top-left corner of the left button; the middle and right buttons sit 85 and 170 pixels
        /// to its right. At the designed 542x400 size it is (282, 365).
        /// </summary>
        private Point ptClient;
        private Rectangle btRectRight;
        private Rectangle btRectMiddle;
        private Rectangle btRectLeft;
        /// <summary>
        /// The previous button is drawn and clickable only from the environment step onward.
        /// </summary>
        private bool isShowLeft = false;
        private bool isInLeftButton = false;
        private bool isInMiddleButton = false;
        private bool isInRightButton = false;
        /// <summary>
        /// Starts true to match the unchecked agreement box; while true the next button is grayed
        /// and its clicks are ignored.
        /// </summary>
        private bool isCancelAgreement = true;
        private bool isInCloseButton = false, isInMinButton = false;
        /// <summary>
        /// Step flags: AddSubFormInMainForm raises one, and the click handler lowers the one it
        /// leaves, so the order of its checks decides how far one click moves.
        /// </summary>
        private bool isFirstFormShow = false;
        private bool isSecondFormShow = false;
        private bool isThirdFormShow = false;
        /// <summary>
        /// Set on reaching the path step so the middle button stays highlighted when the cursor is
        /// over no button.
        /// </summary>
        private bool isDefaultButton = false;
        /// <summary>
        /// Refreshed from EnviromentForm.EnvChecked on every message; the next button on the
        /// environment step stays disabled until it is true.
        /// </summary>
        private bool isEnvChecked = false;
        private SolidBrush btLeftBrush;
        private Pen penLeftButton;
        private SolidBrush btMiddleBrush;
        private Pen penMiddleButton;
        private SolidBrush btRightBrush;
        private Pen penRightButton;
        private Rectangle rectClose, rectMin;
        private SolidBrush solidBrushClose, solidBrushMin;
        /// <summary>
        /// True while the agreement step is showing; it lets the first next click pass even though
        /// the environment check has not run yet.
        /// </summary>
        private bool isFirstIn = true;

        /// <summary>
        /// Step forms hosted in panelMiddle; each is recreated whenever its step is shown again.
        /// </summary>
        private AgreementForm FirstForm;
        private PathBrowser ThirdForm;
        private EnviromentForm SecondForm;
        private InstallForm FouthForm;
        private bool isFouthFormShow = false;
        /// <summary>
        /// Holds 100 until WndProc assigns one of the two install result constants, which also
        /// switches the right button to finish.
        /// </summary>
        private int isFinished = 100;
        private FinishForm FiveForm;
        private bool isFiveFormShow = false;
        private ErrorForm SixForm;
        private bool isSixFormShow = false;
        /// <summary>
        /// Copied from the path step on every message; false grays the next button and blocks its
        /// click.
        /// </summary>
        private bool isDiskExists = true;
        private EnviromentCheck EnvCheck;
        /// <summary>
        /// Counts the first time the environment check is seen as done, so that forces one extra
        /// repaint and no more.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Guards the switch to the finish or error step so WndProc performs it once.
        /// </summary>
        private int finish = 0;
        /// <summary>
        /// Static so it survives step changes and can be read through GETSqlLoginInfor; it is
        /// filled when Install is clicked.
        /// </summary>
        private static PathBrowser.SqlLoginInfor m_sqlinfos;
        /// <summary>
        /// Native export from EnvCheckDLL.dll; its result decides whether the SQL settings are
        /// validated and tested before installing.
        /// </summary>
        [DllImport("EnvCheckDLL.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool JudgetIsSatisfyJianKongPinTaiEnvCheck();

        /// <summary>
        /// Native export that is handed a command line; its int result is not used here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("EnvCheckDLL.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int RunNoBlock(String commandstr);

        public DSDDMainForm()
        {
            // Must run first: the button origin is computed from the form size, and the first step
            // is added into panelMiddle, which this creates.
            InitializeComponent();
            // With no border, Width and Height equal the client size, so the buttons land 260
            // pixels from the right edge and 35 from the bottom.
            this.ptClient = new Point(this.Width - 260, this.Height - 35);
            this.AddSubFormInMainForm("FIRST");
            EnvCheck = new EnviromentCheck();
            // Start enables the timer again, so it ticks every 1000 ms from construction onward.
            this.timerInvalidate.Enabled = false;
            this.timerInvalidate.Interval = 1000;
            this.timerInvalidate.Start();
        }
        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.down = true;
                // Saved coordinates are relative to the header panel, which moves with the form,
                // so later moves can be measured against them.
                this.starX = e.X;
                this.starY = e.Y;
            }
        }
        private void panelTop_MouseUp(object sender, MouseEventArgs e)
        {
            this.down = false;
        }
        private void panelTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.down)
            {
                // Moves the window by how far the cursor has moved since the press: pressing at
                // (100, 40) and moving to (110, 45) shifts the form 10 right and 5 down.
                this.Location = new Point(this.Location.X + e.X - this.starX, this.Location.Y + e.Y - this.starY);
            }
        }
        /// <summary>
        /// Draws the border, the divider 50 pixels above the bottom, and the three buttons,
        /// choosing each button's colors from the hover, agreement, environment, disk and
        /// install-step state.
        /// </summary>
        private void DSDDMainForm_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            Graphics g = e.Graphics;
            Pen borderPen = new Pen(Color.FromArgb(204, 204, 204), 2);
            Pen linePen = new Pen(Color.FromArgb(204, 204, 204), 1);
            SolidBrush btBackBrush = new SolidBrush(System.Drawing.Color.Black);
            SolidBrush btDisableBrush = new SolidBrush(Color.FromArgb(204, 204, 204));
            StringFormat objStringFormat = new StringFormat();
            objStringFormat.LineAlignment = StringAlignment.Center;
            objStringFormat.Alignment = StringAlignment.Center;
            // Pens and brushes are fields, so a button not touched by the branch taken here keeps
            // the colors chosen on the previous paint.
            if (this.isInLeftButton)
            {
                this.penLeftButton = new Pen(Color.FromArgb(156, 210, 63), 1);
                this.btLeftBrush = new SolidBrush(Color.FromArgb(234, 251, 209));
            }
            else if (this.isInRightButton)
            {
                this.penRightButton = new Pen(Color.FromArgb(156, 210, 63), 1);
                this.btRightBrush = new SolidBrush(Color.FromArgb(234, 251, 209));
            }
            else
            {
                this.penLeftButton = new Pen(Color.FromArgb(204, 204, 204), 1);
                this.btLeftBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
                this.penMiddleButton = new Pen(Color.FromArgb(204, 204, 204), 1);
                this.btMiddleBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
                this.penRightButton = new Pen(Color.FromArgb(204, 204, 204), 1);
                this.btRightBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
            }
            if (this.isInMiddleButton)
            {
                this.penMiddleButton = new Pen(Color.FromArgb(156, 210, 63), 1);
                this.btMiddleBrush = new SolidBrush(Color.FromArgb(234, 251, 209));
            }
            // The next button is grayed unless the agreement is accepted, the environment check
            // has passed or the environment step is not showing, and the disk exists; this
            // overrides a hover highlight.
            if (!(!this.isCancelAgreement && (this.isEnvChecked || !this.isSecondFormShow)) || !this.isDiskExists)
            {
                this.penMiddleButton = new Pen(Color.FromArgb(204, 204, 204), 1);
                this.btMiddleBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
            }
            // During installation both previous and next are forced gray, whatever the hover
            // state.
            if (this.isFouthFormShow)
            {
                this.penLeftButton = new Pen(Color.FromArgb(204, 204, 204), 1);
                this.btLeftBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
                this.penMiddleButton = new Pen(Color.FromArgb(204, 204, 204), 1);
                this.btMiddleBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
            }
            // The caption change happens here, so the right button's click logic sees finish only
            // after a paint that follows the install result.
            if (this.isFinished == CommonConst.INSTALL_IS_SUCCESS || this.isFinished == CommonConst.INSTALL_IS_SUCCESS_FILED)
                this.btRight = "完成";
            g.DrawRectangle(borderPen, r);
            g.DrawLine(linePen, 0, this.Height - 50, this.Width, this.Height - 50);
            if (this.isShowLeft == true)
            {
                // The left rectangle is rebuilt only while it is shown, so when hidden it keeps
                // its last bounds; the click and move handlers also test isShowLeft before using
                // it.
                btRectLeft = new Rectangle(this.ptClient.X, this.ptClient.Y, btWidth, btHeight);
                g.FillRectangle(this.btLeftBrush, btRectLeft);
                g.DrawRectangle(this.penLeftButton, btRectLeft);

                if (isFouthFormShow)
                    g.DrawString(btLeft, checkBoxAgree.Font, btDisableBrush, this.ptClient.X + 35, this.ptClient.Y + 12, objStringFormat);
                else
                    g.DrawString(btLeft, checkBoxAgree.Font, btBackBrush, this.ptClient.X + 35, this.ptClient.Y + 12, objStringFormat);
            }
            // Each rectangle is rebuilt on every paint and is the same one the click and move
            // handlers hit-test. Text is centered at the button middle: x + 35, y + 12 for a 70x25
            // button.
            btRectMiddle = new Rectangle(this.ptClient.X + 85, this.ptClient.Y, btWidth, btHeight);
            g.FillRectangle(this.btMiddleBrush, btRectMiddle);
            g.DrawRectangle(this.penMiddleButton, btRectMiddle);
            // Same test as the color choice above, with the install step added, so the caption
            // turns gray exactly when the button cannot be used.
            if (!(!this.isCancelAgreement && (this.isEnvChecked || !this.isSecondFormShow) && !isFouthFormShow) || !this.isDiskExists)
                g.DrawString(btMiddle, checkBoxAgree.Font, btDisableBrush, this.ptClient.X + 120, this.ptClient.Y + 12, objStringFormat);
            else
                g.DrawString(btMiddle, checkBoxAgree.Font, btBackBrush, this.ptClient.X + 120, this.ptClient.Y + 12, objStringFormat);
            // The right button is always drawn with black text, so cancel or finish stays
            // available on every step.
            btRectRight = new Rectangle(this.ptClient.X + 170, this.ptClient.Y, btWidth, btHeight);
            g.FillRectangle(this.btRightBrush, btRectRight);
            g.DrawRectangle(this.penRightButton, btRectRight);

            g.DrawString(btRight, checkBoxAgree.Font, btBackBrush, this.ptClient.X + 205, this.ptClient.Y + 12, objStringFormat);

        }

        /// <summary>
        /// Dispatches clicks by hit-testing the three painted rectangles in order; the step flags
        /// then decide which transition runs.
        /// </summary>
        private void DSDDMainForm_MouseClick(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            if (isShowLeft == true && btRectLeft.Contains(p))
            {
                // Going back is blocked once installation has started.
                if (isFouthFormShow == true)
                    return;
                // Environment step back to agreement: the checkbox reappears and isFirstIn is
                // restored so the next click is again allowed before any environment check.
                if (this.isSecondFormShow)
                {
                    isDefaultButton = false;
                    AddSubFormInMainForm("FIRST");
                    isShowLeft = false;
                    checkBoxAgree.Visible = true;
                    btMiddle = "下一步";
                    this.isSecondFormShow = false;
                    this.isFirstIn = true;
                    this.Invalidate();
                }
                // Path step back to environment step.
                if (this.isThirdFormShow)
                {
                    AddSubFormInMainForm("SECOND");
                    btMiddle = "下一步";
                    isShowLeft = true;
                    checkBoxAgree.Visible = false;
                    this.isThirdFormShow = false;
                    this.Invalidate();
                    this.isSecondFormShow = true;
                    // Resets the path step's disk flag so WndProc does not keep the next button
                    // disabled after leaving that step.
                    this.ThirdForm.isDiskExists = true;
                }
            }
            // Guards run in order: agreement accepted, environment checked unless still on the
            // first step, and the chosen disk present.
            if (btRectMiddle.Contains(p))
            {
                if (isCancelAgreement)
                    return;
                // On the environment step isFirstIn is false, so next waits for the check to pass.
                if (!this.isEnvChecked && !this.isFirstIn)
                    return;
                if (this.ThirdForm != null && !this.ThirdForm.isDiskExists)
                    return;
                // The install caption is only set on the path step; once the install step is
                // showing this block is skipped.
                if (this.btMiddle.Equals("安装") && !this.isFouthFormShow)
                {
                    //安装时参数检查
                    m_sqlinfos = ThirdForm.GetSqlLoginInformation();
                    // The native check runs on every Install click, but its result matters only
                    // for a full setup that includes the database.
                    bool issatisfy = JudgetIsSatisfyJianKongPinTaiEnvCheck();
                    bool checkPass = true;
                    // Example: setup type ALL, database wanted and the native check passing leads
                    // to field validation and a connection test; any other combination goes
                    // straight to the antivirus notice with checkPass still true.
                    if (m_sqlinfos.setuptype == (long)SETUP_TYPE.SETUP_TYPE_ALL && m_sqlinfos.SetupDataBase && issatisfy)
                    {
                        checkPass = VerificationSqlInformationIsCorrect(m_sqlinfos);
                        if (!checkPass)
                        {
                            return;
                        }

                        string connectionString = m_sqlinfos.sqlconnectionstr;
                        string outString = "";

                        // With Windows authentication the connection is tested only when a data
                        // path was given; with SQL authentication a path or a password is enough
                        // to trigger the test.
                        if (m_sqlinfos.sqlwindowscheck)
                        {
                            if (m_sqlinfos.sqlpath != "")
                            {
                                //测试数据库链接
                                if (PathBrowser.TestConnection(connectionString, ref outString))
                                {
                                    checkPass = true;
                                }
                                else
                                {
                                    MessageBox.Show("连接不成功\n" + outString, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    checkPass = false;
                                }
                            }
                        }
                        else
                        {
                            if (m_sqlinfos.sqlpath != "" || m_sqlinfos.sqlpassword != "")
                            {
                                //测试数据库链接
                                if (PathBrowser.TestConnection(connectionString, ref outString))
                                {
                                    checkPass = true;
                                }
                                else
                                {
                                    MessageBox.Show("连接不成功\n" + outString, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    checkPass = false;
                                }
                            }
                        }
                    }

                    // Any failed check leaves the wizard on the path step so the user can correct
                    // the fields.
                    if (checkPass)
                    {
                        MessageBox.Show("为避免订单处理客户端安装过程中被杀毒软件误识别的情况,建议暂时关闭杀毒软件", "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        AddSubFormInMainForm("FOUTH");
                        this.Invalidate();
                    }
                }
                // Tested before the first-step check so one click moves a single step: advancing
                // from the first step raises isSecondFormShow only after this test has already
                // been passed over.
                if (this.isSecondFormShow)
                {
                    isInMiddleButton = true;
                    isDefaultButton = true;
                    AddSubFormInMainForm("THIRD");
                    isShowLeft = true;
                    checkBoxAgree.Visible = false;
                    btMiddle = "安装";
                    this.isSecondFormShow = false;
                    this.Invalidate();
                }
                // Agreement step forward to the environment step; clearing isFirstIn makes later
                // next clicks wait for the environment check.
                if (this.isFirstFormShow)
                {
                    AddSubFormInMainForm("SECOND");
                    isShowLeft = true;
                    checkBoxAgree.Visible = false;
                    this.Invalidate();
                    this.isFirstFormShow = false;
                    isFirstIn = false;
                    this.Invalidate();
                }
            }
            // The right button asks for confirmation while its caption is cancel and closes
            // directly once it reads finish.
            if (btRectRight.Contains(p))
            {
                // During installation a confirmed cancel first calls CheckProcessRunning for
                // msiexec and then closes.
                if (this.isFouthFormShow && this.btRight.Equals("取消"))
                {
                    if (MessageBox.Show("是否要取消安装?", "B2C订单中心", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        EnvCheck.CheckProcessRunning("msiexec", false);
                        this.Close();
                    }
                }
                else if (this.btRight.Equals("取消"))
                {
                    if (MessageBox.Show("是否要取消安装?", "B2C订单中心", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        this.Close();
                }
                // Finish step: FiveForm decides from the saved SQL settings whether a restart is
                // needed.
                if (this.isFiveFormShow && btRight.Equals("完成"))
                {
                    //判断客户是否需要重启电脑

                    bool bl = FiveForm.IsRestartWinswosSystem(DSDDMainForm.m_sqlinfos);
                    // No restart: completes the install on the finish form, then starts a Windows
                    // service through the sc command without waiting for it.
                    if (!bl)//不需要
                    {
                        FiveForm.FinishInstall();

                        RunNoBlock("sc start U8TaskService");
                    }
                    else
                    {
                        //需要
                        if (DSDDMainForm.m_sqlinfos.setuptype == (Int32)SETUP_TYPE.SETUP_TYPE_STATION)
                        {
                            // With a restart needed, both the station setup type and every other
                            // type end in ShutDownWindows.
                            if (bl)
                            {
                                FiveForm.ShutDownWindows();
                            }
                        }
                        if (m_sqlinfos.setuptype != (Int32)SETUP_TYPE.SETUP_TYPE_STATION)
                        {
                            FiveForm.ShutDownWindows();
                        }
                    }
                    // Closes once the finish step has been handled, whether or not a restart was
                    // requested.
                    this.Close();
                }
                // Also covers the error step, whose right caption becomes finish while FiveForm is
                // never shown.
                if (this.btRight.Equals("完成"))
                {
                    this.Close();
                }

            }

        }

        /// <summary>
        /// Tracks which painted button the cursor is over. Flags are cleared only when the cursor
        /// is over none of them, and each move repaints the form.
        /// </summary>
        private void DSDDMainForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Converting the screen cursor position gives the same client coordinates the
            // rectangles use.
            Point p = this.PointToClient(Control.MousePosition);
            if (isShowLeft == true && btRectLeft.Contains(p))
            {
                isInLeftButton = true;
                this.Invalidate();
            }
            else if (btRectMiddle.Contains(p))
            {
                isInMiddleButton = true;
                this.Invalidate();
            }
            else if (btRectRight.Contains(p))
            {
                isInRightButton = true;
                this.Invalidate();

            }
            else
            {
                isInLeftButton = false;
                // After the path step is reached the middle button keeps its highlighted look even
                // when the cursor leaves it.
                if (isDefaultButton)
                    isInMiddleButton = true;
                else
                    isInMiddleButton = false;
                isInRightButton = false;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Clears the close hover flag, restores the arrow cursor and repaints the header.
        /// </summary>
        private void panelClose_MouseLeave(object sender, EventArgs e)
        {
            this.isInCloseButton = false;
            this.Cursor = Cursors.Arrow;
            this.panelTopImage.Invalidate();
        }

        /// <summary>
        /// Same as the close variant, for the minimize area.
        /// </summary>
        private void panelMin_MouseLeave(object sender, EventArgs e)
        {
            this.isInMinButton = false;
            this.Cursor = Cursors.Arrow;
            this.panelTopImage.Invalidate();
        }

        private void panelMin_MouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Closes the form only after the user confirms the cancel prompt.
        /// </summary>
        private void panelClose_MouseClick(object sender, MouseEventArgs e)
        {
            DialogResult d = MessageBox.Show("是否取消安装", "B2C订单中心", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (d == DialogResult.Yes)
                this.Close();

        }

        /// <summary>
        /// Replaces the panel's content with a new instance of the named step and raises that
        /// step's flag. Lowering the flag of the step being left is the caller's job, and an
        /// unknown name changes nothing.
        /// </summary>
        public void AddSubFormInMainForm(string formName)
        {
            switch (formName)
            {
                case "FIRST":
                    // Each step form is built fresh, so input made on a step is not kept when the
                    // user returns to it.
                    this.panelMiddle.Controls.Clear();
                    FirstForm = new AgreementForm();
                    // A Form can be placed inside another control only after TopLevel is turned
                    // off; adding it while top level throws.
                    FirstForm.TopLevel = false;
                    this.panelMiddle.Controls.Add(FirstForm);
                    this.FirstForm.Show();
                    this.isFirstFormShow = true;
                    break;
                case "SECOND":
                    this.panelMiddle.Controls.Clear();
                    this.SecondForm = new EnviromentForm();
                    this.SecondForm.TopLevel = false;
                    this.panelMiddle.Controls.Add(SecondForm);
                    this.SecondForm.Show();
                    this.isSecondFormShow = true;
                    break;
                case "THIRD":
                    this.panelMiddle.Controls.Clear();
                    this.ThirdForm = new PathBrowser(true);
                    ThirdForm.TopLevel = false;
                    this.panelMiddle.Controls.Add(ThirdForm);
                    this.ThirdForm.Show();
                    this.isThirdFormShow = true;
                    break;
                case "FOUTH":
                    this.panelMiddle.Controls.Clear();
                    this.FouthForm = new InstallForm(true);
                    FouthForm.TopLevel = false;
                    this.panelMiddle.Controls.Add(FouthForm);
                    this.FouthForm.Show();
                    this.isFouthFormShow = true;
                    break;
                case "FIVE":
                    this.panelMiddle.Controls.Clear();
                    // Failures while building the finish form are swallowed, and the flag below is
                    // raised anyway.
                    try
                    {
                        this.FiveForm = new FinishForm();
                        FiveForm.TopLevel = false;
                        this.panelMiddle.Controls.Add(FiveForm);
                        this.FiveForm.Show();
                    }
                    catch (Exception ex)
                    {
                        
                    }
                    // The flag is set even if the form failed to build, and the right button's
                    // finish logic relies on it being true.
                    this.isFiveFormShow = true;
                    break;
                case "SIX":

                    this.panelMiddle.Controls.Clear();
                    this.SixForm = new ErrorForm();
                    SixForm.TopLevel = false;
                    this.panelMiddle.Controls.Add(SixForm);
                    this.SixForm.Show();
                    this.isSixFormShow = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirrors the checkbox into isCancelAgreement and repaints so the next button's enabled
        /// look follows at once.
        /// </summary>
        private void checkBoxAgree_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxAgree.Checked == false)
            {
                this.isCancelAgreement = true;
                this.Invalidate();
            }

            else
            {
                this.isCancelAgreement = false;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Polls wizard state on every window message before normal handling; the one-second
        /// timer's repaints keep messages arriving while the user is idle.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // When the install form reports progress complete, the product's installed state
                // chooses between the success and failure results; exceptions here are ignored so
                // message processing goes on.
                if (DSDDInstallShell.InstallForm.progressFinished == true)//安装完毕
                {
                    if (FouthForm.isSuccessInstalled(EnviromentCheck.DSDDProductCode))
                    {
                        isFinished = CommonConst.INSTALL_IS_SUCCESS;
                    }
                    else
                    {
                        isFinished = CommonConst.INSTALL_IS_SUCCESS_FILED;
                    }
                }
            }
            catch (Exception ec)
            {
            }
            // Read on every message so the next button enables as soon as the environment check
            // finishes.
            isEnvChecked = EnviromentForm.EnvChecked();
            if (isEnvChecked == true && count == 0)
            {
                count++;
                this.Invalidate();
            }
            // A success result shows the finish step once; finish stops it from being rebuilt on
            // later messages.
            if (isFinished == CommonConst.INSTALL_IS_SUCCESS && finish == 0)
            {
                finish++;
                AddSubFormInMainForm("FIVE");
                this.Refresh();
                this.Invalidate();

            }
            // A failure result shows the error step once, sharing the same one-shot counter.
            if (isFinished == CommonConst.INSTALL_IS_SUCCESS_FILED && finish == 0)
            {
                finish++;
                AddSubFormInMainForm("SIX");
                this.Invalidate();
            }
            // Keeps the disk flag in step with the path step once that step has been created.
            if (this.ThirdForm != null)
            {
                this.isDiskExists = this.ThirdForm.getDiskExists();
            }
            // Default processing runs after the polling, so the flags are current before any paint
            // this message triggers.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Returns the settings saved on the last Install click, which are the type's default until
        /// then.
        /// </summary>
        public static PathBrowser.SqlLoginInfor GETSqlLoginInfor()
        {
            return m_sqlinfos;
        }
        /// <summary>
        /// Validates the SQL fields and prepares the data directory, showing a message for each
        /// problem. Checks do not stop early, so several messages can appear, and the directory may
        /// be created even when an earlier check failed.
        /// </summary>
        public bool VerificationSqlInformationIsCorrect(PathBrowser.SqlLoginInfor m_sqlinfos)
        {
            bool returnType = true;
            string sqldemo = m_sqlinfos.sqldemo;
            string sqlpassword = m_sqlinfos.sqlpassword;
            string sqlpath = m_sqlinfos.sqlpath;
            // Windows authentication needs only an instance name; SQL authentication needs both an
            // instance and a password.
            if (m_sqlinfos.sqlwindowscheck)
            {
                //只有数据库实例不为空
                if (sqldemo == "")
                {
                    MessageBox.Show("数据库实例不能为空！", "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    returnType = false;//进度条不显示
                }
            }
            else
            {
                //数据库实例和数据库密码不能为空
                if (sqldemo == "" || sqlpassword == "")
                {
                    MessageBox.Show("数据库实例或者密码不能为空！", "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    returnType = false;//进度条不显示
                }
            }
            // A missing data directory is created rather than rejected. Afterwards its parent must
            // exist: for "D:\Data" that is "D:\". An invalid drive letter ends in the
            // nonexistent-partition message.
            if (!Directory.Exists(sqlpath))
            {
                try
                {
                    Directory.CreateDirectory(sqlpath);//没有目录直接创建目录
                    if (!Directory.Exists(Path.GetDirectoryName(sqlpath)))//连磁盘分区都不存在
                    {
                        MessageBox.Show("数据存放目录不能为空！", "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        returnType = false;//进度条不显示
                    }
                }
                catch (Exception ec)//不存在的盘符
                {
                    MessageBox.Show("你输入了不存在的磁盘分区！", "B2C订单中心", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    returnType = false;//进度条不显示
                }
            }
            // True only if no check above failed.
            return returnType;
        }

        /// <summary>
        /// Repaints every second; besides redrawing, the paint messages make WndProc poll install
        /// progress.
        /// </summary>
        private void timerInvalidate_Tick(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Shared click handler for both header picture boxes, telling them apart by control name.
        /// </summary>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // Names are trimmed and uppercased, so the cases must be written in upper case.
            switch (pb.Name.Trim().ToUpper())
            {
                case "PICTUREBOXCLOSE":
                    if (DialogResult.Yes == MessageBox.Show("是否要退出取消安装?", "B2C订单中心", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        this.Close();
                    break;
                case "PICTUREBOXMIN":
                    this.WindowState = FormWindowState.Minimized;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Restores the normal header icon when the cursor leaves, loading it from a PNG in the
        /// application's startup directory.
        /// </summary>
        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            string strAppPath = Application.StartupPath;
            switch (pb.Name.Trim().ToUpper())
            {
                case "PICTUREBOXCLOSE":
                    // The old image is disposed before being replaced; Image.FromFile throws if
                    // the file is missing from the startup directory.
                    pictureBoxClose.BackgroundImage.Dispose();
                    pictureBoxClose.BackgroundImage = Image.FromFile(Path.Combine(strAppPath, "close_green.png"));
                    break;
                case "PICTUREBOXMIN":
                    pictureBoxMin.BackgroundImage.Dispose();
                    pictureBoxMin.BackgroundImage = Image.FromFile(Path.Combine(strAppPath, "min_green.png"));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Swaps in the hover icon on entry, loaded from a PNG in the startup directory rather than
        /// from the embedded resources the designer uses.
        /// </summary>
        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            string strAppPath = Application.StartupPath;
            switch (pb.Name.Trim().ToUpper())
            {
                case "PICTUREBOXCLOSE":
                    pictureBoxClose.BackgroundImage.Dispose();
                    pictureBoxClose.BackgroundImage = Image.FromFile(Path.Combine(strAppPath, "close_red.png"));
                    break;
                case "PICTUREBOXMIN":
                    pictureBoxMin.BackgroundImage.Dispose();
                    pictureBoxMin.BackgroundImage = Image.FromFile(Path.Combine(strAppPath, "min_ungreen.png"));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws nothing itself; the header shows only its background image and the two picture
        /// boxes.
        /// </summary>
        private void panelTopImage_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
