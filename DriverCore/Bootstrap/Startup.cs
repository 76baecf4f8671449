/*
 * Starts the Windows Forms application. It clears a TempWL folder beside the temp directory, then
 * picks a mutex name and a flag that depend on whether it was launched from a folder marked
 * 7ZipSfx. If the .NET 4.6 check fails, it stops with an install prompt. Otherwise it installs
 * exception handlers, reloads settings and runs MainForm only if it created the named mutex, so a
 * second copy just shows a message. GetParentProcess, an extension on Process, supplies the parent
 * used by the launch check.
 */
using DriverCore.Resources2;
using FileManager;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Bootstrap
{
    internal static class Startup
    {
        /// <summary>
        /// The main entry point for the application.
        /// zh-cn:应用程序的主入口点。
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        private static void Main()
        {
            // GetTempPath ends with a separator, so the ..\ step leaves the temp folder:
            // ...\Local\Temp\ gives ...\Local\TempWL\, a sibling rather than a child.
            string tempFolderPath = Path.GetTempPath() + @"..\TempWL\";
            // Deletion is recursive, and any failure (for example a file still in use) is ignored
            // so startup goes on.
            try
            {
                if (Directory.Exists(tempFolderPath))
                {
                    Directory.Delete(tempFolderPath, true);
                }
            }
            catch (Exception)
            {
            }

            Process currentProcess = Process.GetCurrentProcess();
            Process parentProcess = currentProcess.GetParentProcess();

            // The mutex name defaults to the product name and changes only in the marked-folder
            // case below.
            string mtx = Application.ProductName;
            bool bRuningFrom7z = false;
            string appFullPath = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                // Reading MainModule can throw, for example when access to the parent is denied;
                // that lands in the catch and keeps the default name.
                if (parentProcess != null && parentProcess.MainModule != null)
                {
                    mtx = Application.ProductName;
                    // BaseDirectory ends with a separator, so GetDirectoryName returns the base
                    // directory itself; the marker may appear anywhere in that path, and a Config
                    // subfolder must also exist.
                    bRuningFrom7z = Path.GetDirectoryName(appFullPath).Contains("7ZipSfx.") && Directory.Exists(appFullPath + @"\Config\");
                    if (bRuningFrom7z)
                    {
                        // Naming the mutex after the parent's file name ties the single-instance
                        // check to the launching executable instead of the product name.
                        mtx = Path.GetFileName(parentProcess.MainModule.FileName);
                        ImageResources.ParentProcessPath = parentProcess.MainModule.FileName;
                    }
                    else
                    {
                        mtx = Application.ProductName;
                    }
                    ImageResources.IsRunningFrom7z = bRuningFrom7z;
                }
            }
            catch (Exception)
            {
                // The flag keeps whatever value was reached before the failure, so it can be true
                // even though the mutex name falls back.
                mtx = Application.ProductName;
                ImageResources.IsRunningFrom7z = bRuningFrom7z;
            }

            // When this check fails the user is asked to install; both answers end with Exit and
            // return before any window or mutex exists.
            if (!RegeditManager.GetDotNetVersion("4.6"))
            {
                string caption = AppDomain.CurrentDomain.FriendlyName + " - This application could not be started.";
                if (MessageBox.Show("This application requires one of the following versions of the NET Framework:\r\n.NETFramework.Version=v4.61\r\n\r\nDo you want to install this .NET Framewok version now?", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                {
                    Application.Exit();
                    return;
                }
                try
                {
                    // A failure to open the page or start the bundled installer is shown to the
                    // user, and startup still stops afterwards.
                    Process.Start("https://dotnet.microsoft.com/zh-cn/download/dotnet-framework/net461");
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Config\\ndp461-web.exe"))
                    {
                        Process.Start(AppDomain.CurrentDomain.BaseDirectory + "Config\\ndp461-web.exe");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                Application.Exit();
                return;
            }
            // These calls come before any window is created, since Windows Forms rejects
            // SetUnhandledExceptionMode and SetCompatibleTextRenderingDefault once a window
            // exists.
            SetupExceptionHandling();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Console.WriteLine(Application.ProductName);

            // zh-cn:查看此进程是否已在运行
            using (Mutex mutex = new Mutex(true, mtx, out bool createNew))
            {
                // createNew is true only when this process made the mutex. The using block holds
                // it until MainForm closes, so later launches with the same name find it taken.
                if (createNew)
                {
                    ImageResources.Setting.Reload();

                    // zh-cn:以下代码仅在进程尚未运行的情况下运行
                    // zh-cn:这样一来，程序的两个实例就无法同时运行
                    Application.Run(new DriverCore.MainForm());
                }
                else
                {
                    // zh-cn:此进程已在运行…
                    MessageBox.Show("Instance already running", "");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetupExceptionHandling()
        {
            // CatchException sends UI-thread exceptions to OnThreadException instead of the
            // default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += OnThreadException;
            // Exceptions on other threads reach only OnUnhandledException, which logs them but
            // cannot keep the process alive.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The exception is shown; the window goes on running.
            MessageBox.Show(e.Exception.Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Console.WriteLine((e.ExceptionObject as Exception).Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Process GetParentProcess(this Process e)
        {
            try
            {
                // Win32_Process reports the parent id; the process id is joined into the query
                // text as an integer.
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT ParentProcessId FROM Win32_Process WHERE ProcessId=" + e.Id);
                try
                {
                    // ParentProcessId comes back boxed as uint, hence the double cast. No matching
                    // row gives null, and if the parent has already exited GetProcessById throws,
                    // which the outer catch also turns into null.
                    return (from t in managementObjectSearcher.Get().OfType<ManagementObject>()
                            select Process.GetProcessById((int)(uint)t["ParentProcessId"])).FirstOrDefault();
                }
                finally
                {
                    if (managementObjectSearcher != null)
                    {
                        managementObjectSearcher.Dispose();
                    }
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
