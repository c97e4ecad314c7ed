/*
 * Entry point that allows one running copy at a time through a named mutex. An administrator copy
 * runs the mandatory auto-update check, using host and credentials from the application settings,
 * and opens the login form only if that check allows it. A non-administrator copy relaunches
 * itself elevated with the same arguments and exits.
 */
using System;
using System.Management;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using velvolio.utils;

namespace velvolio
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] Args)
        {
            bool createdNew;
            // The mutex is requested as initially owned. A createdNew of false means another
            // process already holds the name.
            Mutex mutex = new Mutex(true, "velvolio", out createdNew);
            if (createdNew)
            {
                WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();
                Application.EnableVisualStyles();
                WindowsPrincipal windowsPrincipal = new WindowsPrincipal(windowsIdentity);
                if (windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    string application = Application.ProductName;
                    // Set to 1 so an update check that throws or fails to launch the updater stops
                    // the program from starting.
                    int mustUpdate = 1;
                    string ftpHost = System.Configuration.ConfigurationManager.AppSettings["ftpHost"];
                    string username = System.Configuration.ConfigurationManager.AppSettings["ftpUser"];
                    string password = System.Configuration.ConfigurationManager.AppSettings["ftpPassword"];
                    bool canStart = Autoupdate.AutoUpdateMainProcess(application, mustUpdate, ftpHost, username, password);
                    if (canStart)
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(login.GetLog());
                    }
                    else
                    {
                        MessageBox.Show("自动更新有问题");
                    }
                }
                else
                {
                    Logger.WriteLog("==>启动runas");
                    var startInfo = new System.Diagnostics.ProcessStartInfo();
                    startInfo.FileName = Application.ExecutablePath;
                    startInfo.Arguments = String.Join(" ", Args);
                    // The "runas" verb asks Windows to start the copy with administrator rights.
                    startInfo.Verb = "runas";
                    // The mutex is let go first, so the elevated copy can create it anew.
                    mutex.ReleaseMutex();
                    mutex.Close();
                    try
                    {
                        // A refused elevation prompt surfaces as an exception, which is only
                        // written to the console.
                        System.Diagnostics.Process.Start(startInfo);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    Application.Exit();
                }
            }
            else
            {
                // The second instance shows a message and then ends without opening any form.
                MessageBox.Show("当前程序已经运行");
            }
            // Keeps the mutex reachable until Main ends, so a collection cannot close it early.
            GC.KeepAlive(mutex);
        }

    }
}
