/*
 * Asks the Windows wininet library whether the machine has an internet connection;
 * IsConnectInternet returns its answer as a bool, querying afresh on every call.
 */
using System.Management;
using System.Runtime.InteropServices;

namespace velvolio.check
{
    static class CheckConn
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue);

        /// <summary>
        /// 判断网络是否畅通
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectInternet()
        {
            int Description = 0;
            return InternetGetConnectedState(Description, 0);
        }
    }
}
