/*
 * Runs the web update client against a local update server that serves a temp folder. The fixture
 * writes two files into updtest with a fixed timestamp and starts the server reporting version 7.
 * It then points the ussurl setting in the client's config file beside the test binaries at that
 * server, and restores the original text on dispose. Tests set the locally recorded version and
 * check that an update is offered, how many files it covers, that running the updater copies them
 * and records the new version, and that IniFile round-trips values.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using WebUpdateClient;
using Xunit;

namespace OrderCenter.Tests
{
    public class UpdateServerFixture : IDisposable
    {
        public readonly UpdateServer.UpdateServer Server;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ordercenter-update-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The client reads this config from the application folder, so the fixture edits it in
        /// place and keeps originalConfig to put back.
        /// </summary>
        public readonly string Config = Path.Combine(Application.StartupPath, "EBSpusConfig.xml");
        /// <summary>
        /// Every served file gets this write time, so the test can check that downloaded copies are
        /// not older.
        /// </summary>
        public readonly DateTime FileTime = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);
        readonly string originalConfig;

        public UpdateServerFixture()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "updtest"));
            File.WriteAllText(Path.Combine(Folder, "updtest", "a.txt"), "new a");
            File.WriteAllText(Path.Combine(Folder, "updtest", "b.txt"), "new b");
            // Timestamps are set only after all files exist, and subfolders are included.
            foreach (string f in Directory.GetFiles(Folder, "*", SearchOption.AllDirectories)) File.SetLastWriteTimeUtc(f, FileTime);
            Server = new UpdateServer.UpdateServer(Folder, "7");
            int port = OmsServiceFixture.FreePort();
            Server.Start(port);
            // The text is read before the change is saved, so Dispose can restore it.
            originalConfig = File.ReadAllText(Config);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(originalConfig);
            // Only the value attribute of ussurl changes, and the rest of the config stays as it
            // was.
            doc.SelectSingleNode("/configuration/EBServerCSC/othersetting/ussurl/@value").Value = "http://127.0.0.1:" + port;
            doc.Save(Config);
        }

        public void SetLocalVersion(string version)
        {
            // Records the version the client believes it has, which is what the server's version
            // is compared against.
            CommonFunction.UpdateRequestVersion(version);
        }

        public void Dispose()
        {
            Server.Stop();
            File.WriteAllText(Config, originalConfig);
            Directory.Delete(Folder, true);
            // The updater downloads into updtest under the startup path, so that copy is removed
            // as well.
            if (Directory.Exists(Path.Combine(Application.StartupPath, "updtest")))
                Directory.Delete(Path.Combine(Application.StartupPath, "updtest"), true);
        }
    }

    public class UpdateClientTests : IClassFixture<UpdateServerFixture>
    {
        readonly UpdateServerFixture fx;

        public UpdateClientTests(UpdateServerFixture fixture)
        {
            fx = fixture;
            // The fixture is shared across tests and another test sets Version to null, so each
            // test resets it to 7.
            fx.Server.Version = "7";
        }

        [Fact]
        public void UpdateJob_DownloadsNewerFilesRecordsTheVersionAndIsThenUpToDate()
        {
            // A local version of 3, below the server's 7, makes both served files due for update.
            fx.SetLocalVersion("3");
            string local = Path.Combine(Application.StartupPath, "updtest");
            // Local copies are deleted so the files checked afterwards can only have come from
            // this run.
            if (Directory.Exists(local)) Directory.Delete(local, true);

            Assert.True(frmUpdate.GetIsHasNewVersion());
            Assert.Equal(2, frmUpdate.GetNumberToUpdate());
            // The program's start, as a user runs it; with a newer version it shows no box.
            typeof(frmUpdate).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });

            Assert.Equal("new b", File.ReadAllText(Path.Combine(local, "b.txt")));
            // Downloaded files must not be older than the served ones.
            Assert.True(File.GetLastWriteTimeUtc(Path.Combine(local, "a.txt")) >= fx.FileTime);
            // After the run the recorded version equals the server's, so neither a new version nor
            // any files to update are reported.
            Assert.Equal("7", CommonFunction.GetRequestVersion(CommonFunction.GetRequesType()));
            Assert.False(frmUpdate.GetIsHasNewVersion());
            Assert.Equal(0, frmUpdate.GetNumberToUpdate());
        }

        [Fact]
        public void ServerErrorOrSameVersionMeansNoUpdate()
        {
            fx.SetLocalVersion("7");
            Assert.False(frmUpdate.GetIsHasNewVersion());
            fx.SetLocalVersion("3");
            // With a null version the server's version request fails, and the client reports no
            // update instead of throwing.
            fx.Server.Version = null;
            Assert.False(frmUpdate.GetIsHasNewVersion());
        }

        [Fact]
        public void IniFile_WritesThenReads()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            // An unrelated section comes first to show that writes leave other sections untouched.
            File.WriteAllText(path, "[other]\nkey=keep\n[update]\nurl=old\n");
            try
            {
                IniFile ini = new IniFile(path);
                ini.IniWriteValue("update", "url", "http://127.0.0.1:1");
                // Writing to a section that does not exist creates it.
                ini.IniWriteValue("new", "version", "8");
                Assert.Equal("http://127.0.0.1:1", ini.IniReadValue("update", "url"));
                Assert.Equal("8", ini.IniReadValue("new", "version"));
                Assert.Equal("keep", ini.IniReadValue("other", "key"));
                // A missing key reads as an empty string.
                Assert.Equal("", ini.IniReadValue("update", "missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
