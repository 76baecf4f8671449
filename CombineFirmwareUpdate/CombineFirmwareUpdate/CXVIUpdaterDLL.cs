/*
 * Declares the managed entry points into the native XviUpdaterDLL.dll firmware updater, all using
 * the Cdecl calling convention. A caller loads an update file with xvi_load_updater and then
 * starts the update, either with progress and completion callbacks or with no callbacks. In the
 * no-callback case, progress can be polled with xvi_get_per and success read with xvi_get_result.
 * xvi_unload_updater releases the loaded file, and the class itself holds no state.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CombineFirmwareUpdate
{
    public class CXVIUpdaterDLL
    {
        /// <summary>
        /// Completion callback handed to xvi_start_updater. As with any delegate passed to native
        /// code, the caller must keep a reference to it until the native side stops calling it, or
        /// the garbage collector may free it.
        /// </summary>
        public delegate void ReportPassCallbackFn();
        /// <summary>
        /// Progress callback for xvi_start_updater; the native side passes the progress as an int
        /// in per.
        /// </summary>
        public delegate void ReportPercentCallbackFn(int per);

        /// <summary>
        /// 载入升级内容文件
        /// </summary>
        /// <param name="updaterPath"></param>
        [DllImport("XviUpdaterDLL.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void xvi_load_updater(string updaterPath);
        /// <summary>
        /// 开始升级
        /// </summary>
        [DllImport("XviUpdaterDLL.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern bool xvi_start_updater(ReportPercentCallbackFn reportPerFn, ReportPassCallbackFn reportPassFn);
        /// <summary>
        /// 开始升级
        /// </summary>
        [DllImport("XviUpdaterDLL.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void xvi_start_updater_no_callback();
        /// <summary>
        /// 获取升级进度
        /// </summary>
        [DllImport("XviUpdaterDLL.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int xvi_get_per();
        /// <summary>
        /// 释放升级内容文件
        /// </summary>
        [DllImport("XviUpdaterDLL.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void xvi_unload_updater();
        /// <summary>
        /// 是否升级成功
        /// </summary>
        [DllImport("XviUpdaterDLL.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern bool xvi_get_result();
        /// <summary>
        /// CXVIUpdaterDLL 无参的空白构造方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CXVIUpdaterDLL()
        {

        }
    }
}
