// Stand-in for the vendor's AutoUpdater.exe, which src/Autoupdate.cs starts with
// "app host user password version": instead of downloading the new version it records that
// version in <app>.ini beside itself and starts <app>.exe from its folder again.
using System;
using System.Diagnostics;
using System.IO;

namespace AutoUpdater
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string app = args[0];
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllText(Path.Combine(dir, app + ".ini"), "[" + app + "]\r\nVersion=" + args[4] + "\r\n");
            Process.Start(new ProcessStartInfo(Path.Combine(dir, app + ".exe")) { UseShellExecute = false, WorkingDirectory = dir });
        }
    }
}
