/*
 * Static helpers for finding, checking and ending running processes by name or window title, and
 * for running a command line through cmd.exe. CmdCallSilient captures the command's standard
 * output line by line and hands each line to the static callback, which can stop the reading
 * early. CmdCall only launches the command in a visible window. The process lookups print each
 * name they examine to the console and match case-insensitively, and GetAppVer reports the
 * executing assembly's version.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace ThreadTool
{
    public class ThreadUtils
    {
        /// <summary>
        /// Line callback used by LogCmdOutput; while it is null, output lines are not forwarded and
        /// reading cannot be stopped early through it.
        /// </summary>
        private static CmdCallbackFn mCmdCallbackFn;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogCmdOutput(string log, ref bool bCloseCmd)
        {
            if (mCmdCallbackFn != null)
            {
                mCmdCallbackFn(log, ref bCloseCmd);
            }
        }

        // 获取当前程序版本号
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAppVer()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        //线程是否存
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ThreadCheck(string keyWord, ref string windowTitle)
        {
            // Substring match: keyWord "upd" finds a process named "FwUpdater". Only the first
            // match in the list from GetProcesses is used, and windowTitle is left unchanged when
            // nothing matches.
            bool bFind = false;
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // A process that ends after the list was taken has no name left to read.
                try
                {
                Console.WriteLine(process.ProcessName.ToLower());
                if (process.ProcessName.ToLower().Contains(keyWord.ToLower()))
                {
                    bFind = true;
                    windowTitle = process.MainWindowTitle;
                    break;
                }
                }
                catch (InvalidOperationException)
                {
                }
            }

            return bFind;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ThreadExitis(string processName, bool kill)
        {
            bool bFind = false;
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // A process that ends after the list was taken has no name left to read.
                try
                {
                Console.WriteLine(process.ProcessName.ToLower());
                // The equality test alone decides the match; the name must equal processName
                // ignoring case, without the ".exe" extension.
                if (process.ProcessName.ToLower().Contains(processName.ToLower()) && process.ProcessName.ToLower() == processName.ToLower())
                {
                    // With kill true, every process with that exact name is ended and the method
                    // returns false even when some were found; with kill false, it returns true if
                    // any such process exists.
                    if (kill)
                    {
                        bFind = false;
                        process.Kill();
                    }
                    else
                    {
                        bFind = true;
                    }

                }
                }
                catch (InvalidOperationException)
                {
                }
            }

            return bFind;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> CmdCallSilient(string strCmd, string strWorkingDir)
        {
            // Runs strCmd through cmd /c in strWorkingDir and returns every standard-output line
            // read, in order.
            List<string> strResultList = new List<string>();
            List<string> outPut = new List<string>();

            Process pro = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "cmd.exe";
            startInfo.WorkingDirectory = strWorkingDir;
            startInfo.Arguments = "/c " + strCmd;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardInput = false;
            // Only standard output is redirected, so error output never reaches the returned list
            // or the callback.
            startInfo.RedirectStandardOutput = true;
            startInfo.CreateNoWindow = false;
            pro.StartInfo = startInfo;
            startInfo.Verb = "RunAs";

            // Any failure to start or read is swallowed, so the caller gets whatever lines were
            // collected, possibly none.
            try
            {
                pro.Start();
                var reader = pro.StandardOutput;
                bool bClose = false;
                // Reading stops at end of stream, on an OutOfMemoryException while reading a line,
                // or once the callback sets bClose to true; lines already read are kept.
                while (!reader.EndOfStream)
                {
                    string strLine = "";
                    try
                    {
                        strLine = reader.ReadLine();
                    }
                    catch (OutOfMemoryException)
                    {
                        break;
                    }

                    outPut.Add(strLine);
                    Console.WriteLine(strLine);
                    LogCmdOutput(strLine, ref bClose);
                    if (bClose)
                    {
                        break;
                    }
                }
                foreach (var line in outPut)
                {
                    if (line.Contains("已禁用") || line.Contains("已启用") || line.Contains("Disabled") || line.Contains("Enabled"))
                    {
                        strResultList.Add(line);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (pro != null)
                {
                    // Close frees the Process object's resources without waiting for or ending
                    // cmd.exe, so after an early stop the command may still be running.
                    pro.Close();
                }
            }

            return outPut;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> CmdCall(string strCmd, string strWorkingDir)
        {
            List<string> strResultList = new List<string>();
            List<string> outPut = new List<string>();

            // Starts the command without redirection or waiting and returns an empty list; a start
            // failure is swallowed.
            Process pro = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "cmd.exe";
            startInfo.WorkingDirectory = strWorkingDir;
            startInfo.Arguments = "/c " + strCmd;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = false;
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            pro.StartInfo = startInfo;
            startInfo.Verb = "RunAs";
            try
            {
                pro.Start();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (pro != null)
                {
                    // Closing right after Start only releases the handle; the launched window
                    // keeps running on its own.
                    pro.Close();
                }
            }

            return strResultList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Process GetProcess(string windowTitle)
        {
            // Returns the first process whose main window title contains windowTitle, ignoring
            // case, or null when none does.
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                Console.WriteLine(process.MainWindowTitle.ToLower());
                if (process.MainWindowTitle.ToLower().Contains(windowTitle.ToLower()))
                {
                    return process;
                }
            }

            return null;
        }
        /// <summary>
        /// Receives each output line; setting bCloseCmd to true makes CmdCallSilient stop reading
        /// and return.
        /// </summary>
        public delegate void CmdCallbackFn(string output, ref bool bCloseCmd);
    }

}
