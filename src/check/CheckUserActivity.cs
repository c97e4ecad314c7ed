/*
 * Polls how long the user has been idle, once a second, and stops polling when the idle span
 * passes a limit. startThread runs GetData on a background thread, and GetData only sets up a
 * System.Timers.Timer, whose ticks then arrive on thread-pool threads. Each tick calls
 * GetIdleTick, which compares the last-input tick from user32 with the system tick count, stores
 * the idle milliseconds in lockLimit and writes them to the console.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;

namespace velvolio.check
{
    class CheckUserActivity
    {
        //锁屏时间
        private double lockTime = 1;
        private int autoClose = 0;

        /// <summary>
        /// 系统无动作时间
        /// </summary>
        private long lockLimit = 1;
        //自动关闭
        private Boolean bAutoClose = false;

        [DllImport("user32.dll")]
        public static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
        public struct LASTINPUTINFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwTime;
        }

        /// <summary>
        /// The thread ends as soon as GetData has set up the timer; polling goes on without it.
        /// </summary>
        public void startThread()
        {
            Thread myThread = new Thread(new ThreadStart(GetData));
            myThread.IsBackground = true;
            myThread.Start();
        }

        /// <summary>
        /// 无操作的时间长度
        /// </summary>
        /// <returns></returns>
        public long GetIdleTick()
        {
            // Returns the milliseconds since the last input, or 0 when the call reports failure or
            // throws.
            try
            {
                LASTINPUTINFO vLastInputInfo;
                vLastInputInfo = new LASTINPUTINFO();
                //得到结构体大小
                vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
                //如果得到系统时间成功
                if (!GetLastInputInfo(ref vLastInputInfo)) return 0;
                //相减 系统运行时间 - 最后一次输入的时间
                // Both tick counts wrap together, so they are subtracted as unsigned 32-bit values.
                return (uint)Environment.TickCount - vLastInputInfo.dwTime;
            }
            catch
            {
                return 0;
            }
        }
        private void GetData()
        {
            //取得最后一次输入的时间
            //每1秒检查一次

            System.Timers.Timer timer = new System.Timers.Timer();
            timer.Interval = 1000;

            //到达时间的时候执行事件
            timer.Enabled = true;
            //设置是执行一次（false）还是一直执行(true)；
            timer.AutoReset = true;
            //是否执行System.Timers.Timer.Elapsed事件；
            timer.Start();

            timer.Elapsed += delegate
            {
                lockLimit = this.GetIdleTick();
                Console.WriteLine(lockLimit);
                CheckConn.IsConnectInternet();

                // With lockTime at 1 the limit is 1 × 10 × 1000 = 10000 ms, so ten seconds without
                // input stops the timer; nothing here starts it again.
                if (lockLimit > this.lockTime * 10 * 1000)
                {
                    //停止计时器
                    timer.Stop();

                    Console.WriteLine("长时间不动，时间停止！");

                }
            };


        }
    }
}
