/*
 * Checks start-up in four tests. Sign-in should have seeded and encrypted the company database and
 * opened the main window. A wrong password should keep the current window. A newer server version
 * should run the updater, which restarts the program. Database helper failures should reach the
 * caller. The updater test runs a copy of the build output as a separate mono process and follows
 * it through its log.txt and velvolio.ini.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class StartTests
    {
        private readonly ClinicFixture clinic;

        public StartTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        [Fact]
        public void SignInSeedsTheEncryptedDatabaseAndOpensTheMainWindow()
        {
            Assert.Equal("clinic01", CompanyStatic.companyCode);
            Assert.EndsWith("(clinic01)", clinic.Main.Text);
            Assert.NotEmpty(new UserCategoryDB().listAll());
            Assert.NotEmpty(new UserMedicineHouseDB().listALL());
            string database = Path.Combine(clinic.Databases, CompanyStatic.id, "alvonor.db");
            // Reads 15 bytes, the length of the header text compared below.
            byte[] head = new byte[15];
            using (FileStream file = File.OpenRead(database))
            {
                file.Read(head, 0, head.Length);
            }
            // An unencrypted SQLite file starts with the text "SQLite format 3", so different
            // leading bytes show that this file is encrypted.
            Assert.NotEqual("SQLite format 3", System.Text.Encoding.ASCII.GetString(head));
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessage()
        {
            clinic.TakeMessages();
            index before = clinic.Main;
            clinic.Ui(() => clinic.SignIn("clinic01", "wrong"));
            Assert.Contains("用户名或密码错误", clinic.TakeMessages());
            // index.index1 still refers to the window from the earlier sign-in, so the failed
            // sign-in left it in place.
            Assert.Same(before, index.index1);
        }

        /// <summary>
        /// The real program, started from a copy of its folder: a newer version on the server
        /// starts the updater, which records the version and starts the program again; that start
        /// finds the versions equal and goes on to the sign-in window.
        /// </summary>
        [Fact]
        public void NewerServerVersionStartsTheUpdaterAndTheNextStartGoesToSignIn()
        {
            // The program runs from a fresh temp copy, so the updater changes only that copy.
            string app = Path.Combine(Path.GetTempPath(), "velvolio-app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(app);
            foreach (string file in Directory.GetFiles(Environment.CurrentDirectory))
            {
                File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
            }
            string version = Path.Combine(clinic.ServerData, "velvolio.txt");
            // The server now offers a version newer than the copy's.
            File.WriteAllText(version, "version=1.0.1");
            try
            {
                Process first = Process.Start(new ProcessStartInfo("mono", "velvolio.exe") { WorkingDirectory = app, UseShellExecute = false });
                string log = Path.Combine(app, "log.txt");
                // Waits up to 120 × 0.5 s, one minute, until exactly one log line shows the local
                // version as 1.0.1.
                for (int i = 0; i < 120 && !(File.Exists(log) && File.ReadAllText(log).Split('\n').Count(l => l.Contains("获取本地当前版本号：1.0.1")) == 1); i++)
                {
                    Thread.Sleep(500);
                }
                // The first process must exit within 10 s.
                Assert.True(first.WaitForExit(10000));
                Assert.Contains("Version=1.0.1", File.ReadAllText(Path.Combine(app, "velvolio.ini")));
                // Gives the restarted program time to finish writing its log.
                Thread.Sleep(3000);
                string[] lines = File.ReadAllLines(log);
                Assert.Contains(lines, l => l.Contains("启动Autoupdter.exe传入参数") && l.Contains("\"1.0.1\""));
                // From the first 1.0.1 line onward, the last line must not report an outdated
                // local program.
                Assert.DoesNotContain("本地程序不是最新", lines.SkipWhile(l => !l.Contains("获取本地当前版本号：1.0.1")).Last());
            }
            finally
            {
                // Restores the server version and kills every process whose command line contains
                // the copy's path.
                File.WriteAllText(version, "version=1.0.0");
                Process.Start("pkill", "-f " + app).WaitForExit();
            }
        }

        [Fact]
        public void AFailedStatementOfTheDatabaseHelperReachesItsCaller()
        {
            SqliteHelper helper = new SqliteHelper(Startup.dbName, Startup.dbPwd);
            try
            {
                // Both the read and the update on a missing table must throw to the caller.
                Assert.ThrowsAny<Exception>(() => helper.ReadFullTable("noSuchTable"));
                Assert.ThrowsAny<Exception>(() => helper.UpdateValues("noSuchTable", new[] { "name" }, new[] { "x" }, "id", "1", "="));
            }
            finally
            {
                // Closes the connection even when an assertion fails.
                helper.CloseConnection();
            }
        }
    }
}
