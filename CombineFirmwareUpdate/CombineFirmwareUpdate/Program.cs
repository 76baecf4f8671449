/*
 * Starts the firmware updater: turns on visual styles and GDI+ text rendering, then shows
 * UpdateForm.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CombineFirmwareUpdate
{
    /// <summary>
    /// 程序入口: opens the updater window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the updater window closes, then Main returns.
            Application.Run(new UpdateForm());
        }
    }
}
