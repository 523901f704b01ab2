/*
 * Drives the uninstaller's environment form through real registry keys, files and clicks. The
 * first test plants an old client's uninstall entries, install path, product key, files and
 * desktop shortcut, and expects the environment check to fail. Clicking the install-path link must
 * then remove everything tied to the old client while keeping unrelated entries and the BAK
 * folder, after which a second check passes. Dispose deletes everything a test may have created,
 * so later tests start from an empty registry.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DSDD.Common;
using DSDDShellUnInstall;
using Microsoft.Win32;
using Xunit;
using static OrderCenter.Tests.FormDriver;

namespace OrderCenter.Tests
{
    public class UninstallerTests : IDisposable
    {
        const string Uninstall = "SOFTWARE\\" + EnviromentCheck.UninstallKey;
        /// <summary>
        /// A second entry with the same display name but another product code, so the test can show
        /// that entries are removed by display name and not by one fixed code.
        /// </summary>
        const string OtherEntry = "{00000000-0000-0000-0000-000000000001}";
        const string U8Key = "SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\Installed\\DSDD";
        /// <summary>
        /// Each test gets its own temp folder, since xUnit builds a new instance for every test.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "ordercenter-uninstall-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Dispose also runs after a failed assertion. Passing false as the second argument
            // keeps a key that was never created from throwing.
            InstallerFixture.RemoveInstallRecords();
            Registry.LocalMachine.DeleteSubKeyTree(Uninstall + OtherEntry, false);
            Registry.LocalMachine.DeleteSubKeyTree(Uninstall + "Unrelated", false);
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Selsaro", false);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        [Fact]
        public void Uninstall_RemovesTheOldClientThenCheckPasses()
        {
            Registry.LocalMachine.CreateSubKey(Uninstall + EnviromentCheck.DSDDProductCode).SetValue("DisplayName", EnviromentCheck.DisplayName);
            Registry.LocalMachine.CreateSubKey(Uninstall + OtherEntry).SetValue("DisplayName", EnviromentCheck.DisplayName);
            Registry.LocalMachine.CreateSubKey(Uninstall + "Unrelated").SetValue("DisplayName", "Other");
            // The default value of CurrentInstPath points the uninstaller at the folder it deletes
            // from.
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\DSDD\\CurrentInstPath").SetValue("", folder);
            Registry.LocalMachine.CreateSubKey(U8Key);
            Directory.CreateDirectory(Path.Combine(folder, "ordercenter", "bin", "x86"));
            File.WriteAllText(Path.Combine(folder, "ordercenter", "OrderCenter.txt"), "");
            File.WriteAllText(Path.Combine(folder, "ordercenter", "bin", "x86", "a.dll"), "");
            // BAK sits beside ordercenter and must survive, so only the ordercenter subtree may be
            // removed.
            Directory.CreateDirectory(Path.Combine(folder, "BAK"));
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Directory.CreateDirectory(desktop);
            File.WriteAllText(Path.Combine(desktop, EnviromentCheck.ShortCutName), "");

            EnviromentForm env = new EnviromentForm();
            env.Show();
            Click(env, "CheckEnvButtonRect");
            // With the old entries present the check fails, and the install-path link appears to
            // offer removal.
            Assert.False(EnviromentForm.EnvChecked());
            LinkLabel link = (LinkLabel)env.Controls["linkLabelInstallPath"];
            Assert.True(link.Visible);
            // Records the thread of every change to the link's visibility and to the progress
            // label's text, so the test can assert that all UI updates ran on the test's own
            // thread.
            var threads = new System.Collections.Generic.HashSet<int>();
            link.VisibleChanged += (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
            env.Controls["labelHideProgressBar"].TextChanged += (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);

            var boxes = CloseBoxes(() =>
            {
                // OnLinkClicked is not public, so reflection raises the click through the
                // LinkClicked event just as a user's click would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                // After the click the test waits until EnvChecked turns true, and CloseBoxes
                // returns the text of every message box shown in that time. That must be exactly
                // the one completion message.
                WaitFor(env, EnviromentForm.EnvChecked);
            });
            Assert.Equal(new[] { "卸载完成，务必重启后再安装！" }, boxes);
            // A single thread id, the test's own, shows that no UI update came from another
            // thread.
            Assert.Equal(new[] { System.Threading.Thread.CurrentThread.ManagedThreadId }, threads);
            Assert.Null(Registry.LocalMachine.OpenSubKey(Uninstall + EnviromentCheck.DSDDProductCode));
            Assert.Null(Registry.LocalMachine.OpenSubKey(Uninstall + OtherEntry));
            Assert.NotNull(Registry.LocalMachine.OpenSubKey(Uninstall + "Unrelated"));
            // The whole SOFTWARE\DSDD key must go, not just CurrentInstPath.
            Assert.Null(Registry.LocalMachine.OpenSubKey("SOFTWARE\\DSDD"));
            Assert.Null(Registry.LocalMachine.OpenSubKey(U8Key));
            Assert.False(Directory.Exists(Path.Combine(folder, "ordercenter")));
            Assert.True(Directory.Exists(Path.Combine(folder, "BAK")));
            Assert.False(File.Exists(Path.Combine(desktop, EnviromentCheck.ShortCutName)));

            // A second check now passes and hides the link.
            Click(env, "CheckEnvButtonRect");
            Assert.True(EnviromentForm.EnvChecked());
            Assert.False(link.Visible);
            env.Close();
        }

        [Fact]
        public void Uninstall_WithNothingInstalledLeavesTheLinkEnabled()
        {
            EnviromentForm env = new EnviromentForm();
            Label label = (Label)env.Controls["labelHideProgressBar"];
            LinkLabel link = (LinkLabel)env.Controls["linkLabelInstallPath"];
            // The link is disabled first so the test can see the method enable it again when there
            // is nothing to remove.
            link.Enabled = false;
            // Called directly without showing the form. With no old entries it writes the
            // not-found text into the given label.
            env.UnInstallMsi(label);
            Assert.Equal("未检测到旧版本", label.Text);
            Assert.True(link.Enabled);
            env.Dispose();
        }

        [Fact]
        public void ErrorPage_OpensWithItsIcon()
        {
            ErrorForm error = new ErrorForm();
            error.Show();
            // A non-null image 48 pixels wide shows that the icon resource loaded.
            Assert.Equal(48, ((PictureBox)error.Controls["pictureBoxError"]).Image.Width);
            error.Close();
        }
    }
}
