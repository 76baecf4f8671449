using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace FileManager
{
    /// <summary>
    /// Reads what the system records about the installed .NET Framework.
    /// </summary>
    public static class RegeditManager
    {
        // Release values that .NET Framework 4.5 and later write under NDP\v4\Full.
        private static readonly string[] versions = { "4.5", "4.5.1", "4.5.2", "4.6", "4.6.1", "4.6.2", "4.7", "4.7.1", "4.7.2", "4.8" };
        private static readonly int[] releases = { 378389, 378675, 379893, 393295, 394254, 394802, 460798, 461308, 461808, 528040 };

        /// <summary>
        /// True when the installed .NET Framework is minVersion ("4.6") or later. Without the
        /// registry record (a runtime such as Mono keeps none), the file version of the running
        /// core library, whose major and minor numbers are the framework level, decides.
        /// </summary>
        public static bool GetDotNetVersion(string minVersion)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
            {
                object release = key?.GetValue("Release");
                int index = Array.IndexOf(versions, minVersion);
                if (release is int && index >= 0)
                {
                    return (int)release >= releases[index];
                }
            }
            Version running = new Version(FileVersionInfo.GetVersionInfo(typeof(object).Assembly.Location).FileVersion);
            return new Version(running.Major, running.Minor) >= new Version(minVersion);
        }
    }
}
