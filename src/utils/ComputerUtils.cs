/*
 * Forces a full garbage collection and waits for the finalizers it queued to finish.
 */
using System;

namespace velvolio.utils
{
    public static class ComputerUtils
    {
        /// <summary>
        /// 释放内存
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
