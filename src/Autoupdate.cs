/*
 * Decides whether the program must be updated and, if so, hands over to an external updater. It
 * compares the version stored in a local ini file beside the executable with the first "version="
 * line of a text file read from a remote host. AutoUpdateMainProcess calls IsNeedUpdate first.
 * When the versions differ it calls StartUpgradeUpdater, either straight away or after the user
 * agrees, depending on mustUpdate. StartUpgradeUpdater builds a quoted command line through
 * QuoteArgument, launches AutoUpdater.exe and ends this process. The boolean result tells the
 * caller whether the current version may keep starting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using velvolio.utils;
using System.Diagnostics;
using System.Net;
using System.Text;

namespace velvolio
{
    class Autoupdate
    {
        /// <summary>
        /// Resolved once from the startup directory. StartUpgradeUpdater checks that this file
        /// exists before launching it.
        /// </summary>
        private static readonly string fullPath = Path.Combine(Application.StartupPath, "AutoUpdater.exe");

        /// <summary>
        /// 自动更新主流程
        /// </summary>
        /// <param name="applicationName">项目名称</param>
        /// <param name="mustUpdate">是否强制更新</param>
        /// <param name="ftpHost">ftp远程路径</param>
        /// <param name="userName">对应ftp连接用户名</param>
        /// <param name="passWord">对应ftp连接密码</param>
        public static bool AutoUpdateMainProcess(string applicationName, int mustUpdate, string ftpHost, string userName, string passWord)
        {
            try
            {
                string lastVersion = String.Empty;
                Logger.WriteLog("==>比较版本号");
                // 需要更新
                if (IsNeedUpdate(applicationName, ftpHost, userName, passWord, out lastVersion))
                {
                    Logger.WriteLog("==>本地程序不是最新，需要更新");
                    // Any mustUpdate other than 1 asks the user first. If the user chooses Cancel,
                    // execution falls through to return true and the old version keeps running.
                    if (!mustUpdate.Equals(1))
                    {
                        if (MessageBox.Show($"发现新程序，版本号为：{lastVersion}，需关闭主程序进行更新，否则不进行更新继续使用更新前版本。", "自动更新", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            bool started = StartUpgradeUpdater(applicationName, ftpHost, userName, passWord, lastVersion);
                            if (!started)
                            {
                                Logger.WriteLog("==>启动Autoupdter.exe失败");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // When mustUpdate is 1 the updater is launched without asking. A failure
                        // to launch blocks startup.
                        bool started = StartUpgradeUpdater(applicationName, ftpHost, userName, passWord, lastVersion);
                        if (!started)
                        {
                            Logger.WriteLog("==>启动Autoupdter.exe失败");
                            return false;
                        }
                    }
                }
                // Reached when no update is needed or the user declined. A successful launch ends
                // the process before this point.
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as the remote file being unreachable in IsNeedUpdate, blocks
                // startup only when the update is mandatory.
                if (mustUpdate.Equals(1))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 是否需要升级
        /// </summary>
        /// <param name="applicationName">应用程序名称</param>
        /// <param name="ftpHost">ftp远程路径</param>
        /// <param name="userName">对应ftp连接用户名</param>
        /// <param name="passWord">对应ftp连接密码</param>
        /// <param name="lastVersion">输出对应ftp服务器版本号</param>
        /// <returns>是否需要升级</returns>
        private static bool IsNeedUpdate(string applicationName, string ftpHost, string userName, string passWord, out string lastVersion)
        {
            // Same ini path, section and key as GetCurrentVersion, so both report the same local
            // version.
            string configFile = Path.Combine(Application.StartupPath, applicationName + ".ini");
            IniHelper iniHelper = new IniHelper(configFile);
            //获得本地当前文件版本  
            if (!File.Exists(configFile))
            {
                // Creates an empty file on first run so that later reads and writes have a file to
                // work on.
                File.Create(configFile).Close();
                Logger.WriteLog("=>创建本地版本号配置文件");
            }

            string currentVersion = iniHelper.IniReadValue(applicationName, "Version").Trim();
            Logger.WriteLog("=>获取本地当前版本号：" + currentVersion);

            List<string> info = new List<string>();
            using (WebClient client = new WebClient())
            {
                // The remote file name is the host, a slash, then the application name with
                // ".txt". For example, "host/dir" and "App" give "host/dir/App.txt".
                string updateConfigurationFileRemote = ftpHost + "/" + applicationName + ".txt";   
                using (Stream myStream = client.OpenRead(updateConfigurationFileRemote))
                using (StreamReader sr = new StreamReader(myStream, Encoding.Default))
                {
                    string InputLine;
                    //获得更新文件中关于版本的信息   
                    while ((InputLine = sr.ReadLine()) != null)
                    {
                        // Spaces are stripped from the stored copy, so "version = 2.1" is kept as
                        // "version=2.1". The stop test below checks the raw line, so reading stops
                        // only at the first line that already contains "version=" without spaces.
                        info.Add(InputLine.Replace(" ", ""));
                        if (InputLine.Contains("version="))
                        {
                            break;
                        }
                    }
                }
            }
            // Takes the first stored line containing the marker and removes it, so "version=2.1"
            // yields "2.1". If no line has the marker, the result is an empty string.
            lastVersion = info.Exists(a=>a.Contains("version=")) ? info.Find(t => t.Contains("version=")).Replace("version=", "").Trim() : string.Empty;
            Logger.WriteLog("=>获取服务器版本号：" + lastVersion);
            // Plain string inequality, not an ordering: a local "1.0" and a remote "0.9" also
            // count as needing an update. An empty remote version never triggers one.
            return lastVersion != currentVersion && !String.IsNullOrEmpty(lastVersion);
        }

        /// <summary>
        /// 获取指定ini文件中当前版本号
        /// </summary>
        /// <param name="applicationName">应用程序名称</param>
        /// <returns>返回版本号</returns>
        public static string GetCurrentVersion(string applicationName)
        {
            string ini = Path.Combine(Application.StartupPath, applicationName + ".ini");
            IniHelper iniHelper = new IniHelper(ini);

            if (!File.Exists(ini))
            {
                File.Create(ini).Close();
            }
            //获得本地当前文件版本  
            string result = iniHelper.IniReadValue(applicationName, "Version").Trim();
            return result;
        }

        /// <summary>
        /// 开始运行更新器
        /// </summary>
        /// <param name="applicationName">应用程序名称</param>
        /// <param name="ftpHost">ftp远程路径</param>
        /// <param name="userName">对应ftp连接用户名</param>
        /// <param name="passWord">对应ftp连接密码</param>
        /// <param name="lastVersion">服务器版本号</param>
        /// <returns>启动更新器是否成功</returns>
        private static bool StartUpgradeUpdater(string applicationName, string ftpHost, string userName, string passWord, string lastVersion)
        {
            try
            {
                if (string.IsNullOrEmpty(ftpHost))
                {
                    MessageBox.Show("ftp服务器路径不允许为空,请联系管理员");
                    return false;
                }

                if (!File.Exists(fullPath))
                {
                    MessageBox.Show("缺少文件[AutoUpdater.exe],请联系管理员");
                    return false;
                }
                // Positional order is application, host, user, password, version, and each is
                // quoted separately so embedded spaces or quotes survive parsing.
                string arguments = $"{QuoteArgument(applicationName)} {QuoteArgument(ftpHost)} {QuoteArgument(userName)} {QuoteArgument(passWord)} {QuoteArgument(lastVersion)}";
                // Same layout with the password masked, so the log line never carries it.
                string logArguments = $"{QuoteArgument(applicationName)} {QuoteArgument(ftpHost)} {QuoteArgument(userName)} \"******\" {QuoteArgument(lastVersion)}";

                // With UseShellExecute off the executable is started directly. Its working
                // directory is the current directory, which need not be the startup path.
                ProcessStartInfo startInfo = new ProcessStartInfo(fullPath, arguments)
                {
                    UseShellExecute = false,
                    WorkingDirectory = Environment.CurrentDirectory
                };
                Process.Start(startInfo);
                Logger.WriteLog("==>启动Autoupdter.exe传入参数" + logArguments);
                // Ends this process right after the updater starts, so on success control does not
                // return to AutoUpdateMainProcess.
                Process currentProc = Process.GetCurrentProcess();
                currentProc.Kill();

                // 关闭主程序
                Application.Exit();

                Environment.Exit(0);
                return true;
            }
            catch (Exception ex)
            {
                // Any launch error is shown to the user and reported as a failed start.
                MessageBox.Show(ex.Message, "自动更新");
                return false;
            }
        }

        /// <summary>
        /// 按命令行规则为参数加引号并转义
        /// </summary>
        /// <param name="value">参数值</param>
        /// <returns>加引号后的参数</returns>
        private static string QuoteArgument(string value)
        {
            // A null value becomes an empty quoted argument, "".
            if (value == null)
            {
                value = string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append('"');
            // Backslashes are held back until the next character shows whether they precede a
            // quote.
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // Before a quote, each pending backslash is doubled and one more escapes the
                    // quote. For example, a\"b becomes "a\\\"b".
                    sb.Append('\\', backslashes * 2 + 1);
                    sb.Append('"');
                }
                else
                {
                    // Backslashes not followed by a quote are literal and are copied as they are.
                    sb.Append('\\', backslashes);
                    sb.Append(c);
                }
                backslashes = 0;
            }
            // Trailing backslashes are doubled so the closing quote is not escaped. For example,
            // dir\ becomes "dir\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
    }
}
