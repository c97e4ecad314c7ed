/*
 * Appends each message as one timestamped line to log.txt in the program's startup folder,
 * creating the file when it is absent.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace velvolio.utils
{
    /// <summary>
    /// 日志：每行带时间，追加到程序目录下的 log.txt
    /// </summary>
    public static class Logger
    {
        public static void WriteLog(string message)
        {
            File.AppendAllText(Path.Combine(Application.StartupPath, "log.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
