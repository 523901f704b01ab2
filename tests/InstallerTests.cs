/*
 * Drives the DSDD installer's WinForms wizard and its single pages against the real HKLM registry,
 * a temp folder and a SqlServer.SqlServer on port 1433, all set up by InstallerFixture. The
 * fixture writes .NET Framework setup keys so that the environment check can pass, starts the
 * server and creates the folder. Its Dispose removes all three. Before every test the constructor
 * clears the product's uninstall and DSDD keys, so that an install record left by one test does
 * not make the next environment check fail. Wizard tests move through the pages by clicking named
 * controls and reading which page sits in panelMiddle. Writing under HKLM needs administrator
 * rights.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DSDD.Common;
using DSDDInstallShell;
using Microsoft.Win32;
using Xunit;
using static OrderCenter.Tests.FormDriver;

namespace OrderCenter.Tests
{
    public class InstallerFixture : IDisposable
    {
        /// <summary>
        /// Root of the .NET Framework setup keys. Dispose deletes this whole tree.
        /// </summary>
        public const string NetKey = "SOFTWARE\\Microsoft\\NET Framework Setup\\NDP";
        public const string Password = "Sa-Secret1";
        /// <summary>
        /// Tests compare the count of its Statements list before and after a run to see which SQL
        /// the installer sent.
        /// </summary>
        public readonly SqlServer.SqlServer Server = new SqlServer.SqlServer(Password, 1433);
        /// <summary>
        /// The GUID in "N" format has no dashes, so each fixture gets its own folder name.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ordercenter-install-" + Guid.NewGuid().ToString("N"));

        public InstallerFixture()
        {
            // The environment check reads these two values. Test 344 deletes and rewrites the v3.5
            // key to drive a failing check.
            Registry.LocalMachine.CreateSubKey(NetKey + "\\v3.5").SetValue("Install", 1);
            Registry.LocalMachine.CreateSubKey(NetKey + "\\v4\\Full").SetValue("Release", 379893);
            Server.Start();
            Directory.CreateDirectory(Folder);
        }

        /// <summary>
        /// Static, so that the test class constructor can call it without the fixture. Passing
        /// false to DeleteSubKeyTree keeps a missing key from throwing.
        /// </summary>
        public static void RemoveInstallRecords()
        {
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\" + EnviromentCheck.UninstallKey + EnviromentCheck.DSDDProductCode, false);
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\DSDD", false);
        }

        public void Dispose()
        {
            // The registry is cleared before the server stops and the folder is deleted. The
            // folder goes last because the server may still use files in it.
            Registry.LocalMachine.DeleteSubKeyTree(NetKey, false);
            RemoveInstallRecords();
            Server.Stop();
            Directory.Delete(Folder, true);
        }
    }

    public class InstallerTests : IClassFixture<InstallerFixture>
    {
        readonly InstallerFixture fx;

        /// <summary>
        /// xUnit builds a new test class instance for each Fact, so the records are cleared before
        /// every test while the fixture lives for the whole class.
        /// </summary>
        public InstallerTests(InstallerFixture fixture)
        {
            fx = fixture;
            InstallerFixture.RemoveInstallRecords();
        }

        // The suite's folder, under whose 3rdPrograms the .NET Framework 4.5.2 offer looks for its installer.
        const string SuiteKey = "SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath";

        /// <summary>
        /// The wizard shows its current page as the first control of the private panelMiddle, which
        /// Field reads by name.
        /// </summary>
        static Control Page(DSDDMainForm form)
        {
            return Field<Panel>(form, "panelMiddle").Controls[0];
        }

        /// <summary>
        /// Passing true searches all descendants. [0] throws IndexOutOfRangeException when no
        /// control has that name.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Agreement, environment check, path page with installPath, then Install.</summary>
        DSDDMainForm WizardToInstall(string installPath)
        {
            DSDDMainForm form = new DSDDMainForm();
            form.Show();
            Pump(form);
            Assert.IsType<AgreementForm>(Page(form));
            // Next before the agreement box is ticked must leave the agreement page in place.
            Click(form, "btRectMiddle");
            Assert.IsType<AgreementForm>(Page(form));
            Find<CheckBox>(form, "checkBoxAgree").Checked = true;
            Click(form, "btRectMiddle");
            EnviromentForm env = Assert.IsType<EnviromentForm>(Page(form));
            Pump(form);
            // The check has to run before Next leads to the path page. The Pump calls let the form
            // handle pending messages between steps.
            Click(env, "CheckEnvButtonRect");
            Pump(form);
            Click(form, "btRectMiddle");
            Assert.IsType<PathBrowser>(Page(form));
            // Back and then Next again must reach the path page once more, so the passed check
            // survives the round trip.
            Click(form, "btRectLeft");
            Assert.IsType<EnviromentForm>(Page(form));
            Click(form, "btRectMiddle");
            PathBrowser path = Assert.IsType<PathBrowser>(Page(form));
            Find<TextBox>(path, "textBoxInputPath").Text = installPath;
            Pump(form);
            // Clicking Install must show at least one box whose text contains "杀毒软件"; its return
            // value lists the boxes shown.
            List<string> boxes = Click(form, "btRectMiddle");
            Assert.Contains(boxes, b => b.Contains("杀毒软件"));
            // Waits until the install page has been replaced, by either the finish page or the
            // error page.
            WaitFor(form, () => !(Page(form) is InstallForm));
            return form;
        }

        [Fact]
        public void EnvironmentCheck_PassesWithFrameworkAndNoOldClient()
        {
            // With the fixture's keys and no install record, the check passes and the .NET picture
            // gets an image. A click at (5,5) on the form must not reset the result.
            EnviromentForm env = new EnviromentForm();
            env.Show();
            Pump(env);
            Click(env, "CheckEnvButtonRect");
            Assert.True(EnviromentForm.EnvChecked());
            Assert.NotNull(Find<PictureBox>(env, "pictureBoxNetFrameWork").Image);
            ClickAt(env, new System.Drawing.Point(5, 5));
            Assert.True(EnviromentForm.EnvChecked());

            EnviromentCheck check = new EnviromentCheck();
            // An uninstall entry plus a DSDD install path count as an old client. The check then
            // fails and shows the uninstall link.
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + EnviromentCheck.UninstallKey + EnviromentCheck.DSDDProductCode);
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\DSDD\\CurrentInstPath");
            Click(env, "CheckEnvButtonRect");
            Assert.False(EnviromentForm.EnvChecked());
            LinkLabel link = Find<LinkLabel>(env, "linkLabelInstallPath");
            Assert.True(link.Visible);

            // The uninstall worker hands its control changes to the page's own thread.
            List<int> threads = new List<int>();
            // Records the thread of every VisibleChanged, so the test can see which thread changed
            // the link.
            link.VisibleChanged += (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
            Assert.Equal(new[] { "卸载完成，务必重启后再安装！" }, CloseBoxes(() =>
            {
                // OnLinkClicked is protected, so it is invoked by reflection with the first link,
                // which raises LinkClicked as a user click would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                // The check must pass again once the uninstall has removed the old records.
                WaitFor(env, EnviromentForm.EnvChecked);
            }));
            // Exactly one VisibleChanged must happen, and it must be on the test thread, which
            // owns the page.
            Assert.Equal(new[] { System.Threading.Thread.CurrentThread.ManagedThreadId }, threads);
            // After the uninstall, no retained GUID is reported and the DSDD key is gone.
            Assert.Equal("", check.ISDSDDRetainGUID());
            Assert.Null(Registry.LocalMachine.OpenSubKey("SOFTWARE\\DSDD"));

            // Without the v3.5 key the check fails and shows the .NET Framework link.
            Registry.LocalMachine.DeleteSubKeyTree(InstallerFixture.NetKey + "\\v3.5");
            Click(env, "CheckEnvButtonRect");
            Assert.False(EnviromentForm.EnvChecked());
            Assert.True(Find<LinkLabel>(env, "linkLabelNetFrameWork").Visible);
            // GetU8softpath returns the default value of SuiteKey. The suite key is then removed
            // and the v3.5 key rewritten, so later tests see the fixture's starting state.
            Registry.LocalMachine.CreateSubKey(SuiteKey).SetValue("", fx.Folder);
            Assert.Equal(fx.Folder, env.GetU8softpath());
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Selsaro");
            Registry.LocalMachine.CreateSubKey(InstallerFixture.NetKey + "\\v3.5").SetValue("Install", 1);
            env.Close();
        }

        [Fact]
        public void PathPage_ReadsSpaceLoginAndConnection()
        {
            PathBrowser path = new PathBrowser(true);
            path.Show();
            Label space = Find<Label>(path, "labelSpace");
            Find<TextBox>(path, "textBoxInputPath").Text = fx.Folder;
            Pump(path);
            // The label must show free space starting with a nonzero digit and ending in G, which
            // proves Pump let the page read the drive.
            Assert.Matches(@"可用空间:[1-9][0-9.]*G", space.Text);
            Assert.True(path.getDiskExists());

            Find<TextBox>(path, "textBoxDataDemo").Text = "127.0.0.1";
            Find<TextBox>(path, "textBoxSaPassword").Text = InstallerFixture.Password;
            // The login info carries the page's setup type 3 and the typed folder. Its connection
            // string logs in as SA to master.
            PathBrowser.SqlLoginInfor info = path.GetSqlLoginInformation();
            Assert.Equal(3, info.setuptype);
            Assert.Equal(fx.Folder, info.setuupathinstall);
            Assert.Contains("User ID=SA", info.sqlconnectionstr);
            Assert.Contains("Initial Catalog=master", info.sqlconnectionstr);

            // Invoking Button.OnClick by reflection raises Click, so the page's own test handler
            // runs.
            Action test = () => typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Find<Button>(path, "buttonTest"), new object[] { EventArgs.Empty });
            // With the right password exactly one box appears. With a wrong one the single box
            // text must include the server's "Login failed" message.
            Assert.Equal(new[] { "连接成功" }, CloseBoxes(test));
            Find<TextBox>(path, "textBoxSaPassword").Text = "wrong";
            Assert.Contains("Login failed", CloseBoxes(test).Single());

            // Ticking the Windows box switches the connection string to integrated security.
            Find<CheckBox>(path, "checkBoxWindwosCheck").Checked = true;
            Assert.Contains("Integrated Security=True", path.GetConnectString());
            path.Close();
        }

        [Fact]
        public void VerificationSqlInformation_ChecksInstanceMissingPasswordAndDataPath()
        {
            DSDDMainForm form = new DSDDMainForm();
            // The checks run in order. An empty instance fails even under Windows login, and the
            // instance error must be the only box.
            PathBrowser.SqlLoginInfor info = new PathBrowser.SqlLoginInfor { sqldemo = "", sqlwindowscheck = true, sqlpath = fx.Folder };
            Assert.Equal(new[] { "数据库实例不能为空！" }, CloseBoxes(() => Assert.False(form.VerificationSqlInformationIsCorrect(info))));
            // With SQL login and an empty password, the combined instance-or-password message is
            // shown.
            info = new PathBrowser.SqlLoginInfor { sqldemo = "127.0.0.1", sqlpassword = "", sqlpath = fx.Folder };
            Assert.Equal(new[] { "数据库实例或者密码不能为空！" }, CloseBoxes(() => Assert.False(form.VerificationSqlInformationIsCorrect(info))));
            info.sqlpassword = InstallerFixture.Password;
            // A valid instance and password with a missing Data folder pass without any box, and
            // the folder is created.
            info.sqlpath = Path.Combine(fx.Folder, "Data");
            Assert.Empty(CloseBoxes(() => Assert.True(form.VerificationSqlInformationIsCorrect(info))));
            Assert.True(Directory.Exists(info.sqlpath));
            // An empty data path is rejected as a disk partition that does not exist.
            info.sqlpath = "";
            Assert.Equal(new[] { "你输入了不存在的磁盘分区！" }, CloseBoxes(() => Assert.False(form.VerificationSqlInformationIsCorrect(info))));
            form.Dispose();
        }

        [Fact]
        public void Wizard_InstallsThenFinishRecordsThePath()
        {
            string target = Path.Combine(fx.Folder, "app");
            // The unchanged statement count shows that this wizard run sent no SQL. Only the
            // backup file is copied into BAK.
            int statements = fx.Server.Statements.Count;
            DSDDMainForm form = WizardToInstall(target);
            Assert.IsType<FinishForm>(Page(form));
            Assert.True(File.Exists(Path.Combine(target, "BAK", "UFMonitor.bak")));
            Assert.True(new InstallForm(false).isSuccessInstalled(EnviromentCheck.DSDDProductCode));
            Assert.Equal(statements, fx.Server.Statements.Count);

            // Finish must record the install folder as the default value of CurrentInstPath and
            // dispose the wizard.
            Click(form, "btRectRight");
            Assert.Equal(target, Registry.LocalMachine.OpenSubKey("SOFTWARE\\DSDD\\CurrentInstPath").GetValue(""));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Wizard_RestartChoiceShutsDownAndRecordsThePath()
        {
            string target = Path.Combine(fx.Folder, "restart");
            DSDDMainForm form = WizardToInstall(target);
            FinishForm finish = Assert.IsType<FinishForm>(Page(form));
            // The restart choice is off by default and on once radioButtonRestart is checked.
            Assert.False(finish.IsRestartWinswosSystem(DSDDMainForm.GETSqlLoginInfor()));
            Find<RadioButton>(finish, "radioButtonRestart").Checked = true;
            Assert.True(finish.IsRestartWinswosSystem(DSDDMainForm.GETSqlLoginInfor()));
            Click(form, "btRectRight");
            Assert.Equal(target, Registry.LocalMachine.OpenSubKey("SOFTWARE\\DSDD\\CurrentInstPath").GetValue(""));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Wizard_WithoutPackageShowsTheErrorPage()
        {
            // The package is moved aside so the install fails. The finally block moves it back
            // even when an assertion throws, so later tests find it.
            string package = Path.Combine(Application.StartupPath, InstallForm.PackageName);
            File.Move(package, package + ".away");
            try
            {
                DSDDMainForm form = WizardToInstall(Path.Combine(fx.Folder, "nopackage"));
                Assert.IsType<ErrorForm>(Page(form));
                Assert.False(new InstallForm(false).isSuccessInstalled(EnviromentCheck.DSDDProductCode));
                form.Close();
            }
            finally
            {
                File.Move(package + ".away", package);
            }
        }

        [Fact]
        public void Install_FullSetupRestoresTheDatabase()
        {
            string target = Path.Combine(fx.Folder, "full");
            PathBrowser path = new PathBrowser(false);
            Find<TextBox>(path, "textBoxDataDemo").Text = "127.0.0.1";
            Find<TextBox>(path, "textBoxSaPassword").Text = InstallerFixture.Password;
            // SetField writes DSDDMainForm's m_sqlinfos, so InstallForm picks up these settings
            // without going through the wizard. The connection string comes from a path page that
            // never becomes visible.
            SetField(typeof(DSDDMainForm), "m_sqlinfos", new PathBrowser.SqlLoginInfor
            {
                setuptype = 1, SetupDataBase = true, setuupathinstall = target, sqlpath = fx.Folder,
                sqlconnectionstr = path.GetConnectString()
            });
            // Passing true makes InstallForm start on creation. WaitFor polls until
            // progressFinished becomes true.
            InstallForm install = new InstallForm(true);
            WaitFor(install, () => InstallForm.progressFinished);
            Assert.True(InstallForm.progressFinished);
            // Exactly one RESTORE of UFMonitor must use the copied UFMonitor.bak, and a DROP of
            // the same database must also have been sent.
            string restore = fx.Server.Statements.Single(s => s.Contains("RESTORE DATABASE [UFMonitor]"));
            Assert.Contains("UFMonitor.bak", restore);
            Assert.Contains(fx.Server.Statements, s => s.Contains("DROP DATABASE [UFMonitor]"));
        }
    }
}
