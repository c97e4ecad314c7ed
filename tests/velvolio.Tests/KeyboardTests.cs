/*
 * Checks that the main window's xjpbut button starts exactly one new xvkbd process: ids running
 * before the click are kept apart, new ones are polled for, and the one found is killed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class KeyboardTests
    {
        private readonly ClinicFixture clinic;

        public KeyboardTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        private static int[] Keyboards()
        {
            // Reading a name can throw for a process that exits or denies access; such a process
            // is not counted.
            return Process.GetProcesses().Where(p =>
            {
                try
                {
                    return Path.GetFileName(p.ProcessName) == "xvkbd";
                }
                catch (Exception)
                {
                    return false;
                }
            }).Select(p => p.Id).ToArray();
        }

        [Fact]
        public void KeyboardButtonStartsTheOnScreenKeyboard()
        {
            int[] before = Keyboards();
            // Sets WINDIR for this process, and so for processes it starts, to a folder five
            // levels above the output folder.
            Environment.SetEnvironmentVariable("WINDIR", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/windir")));
            clinic.Ui(() => ClinicFixture.Field<Button>(clinic.Main, "xjpbut").PerformClick());
            int[] started = new int[0];
            // Up to 50 polls of 100 ms, about five seconds.
            for (int i = 0; i < 50 && started.Length == 0; i++)
            {
                Thread.Sleep(100);
                started = Keyboards().Except(before).ToArray();
            }
            Assert.Single(started);
            Process.GetProcessById(started[0]).Kill();
        }
    }
}
