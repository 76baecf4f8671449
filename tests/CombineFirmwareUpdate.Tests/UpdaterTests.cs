using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using CombineFirmwareUpdate;
using Lang;
using ThreadTool;
using Xunit;

namespace CombineFirmwareUpdate.Tests
{
    // Needs a display (Xvfb), MONO_IOMAP=all and stubs/cmd on PATH; see tests/run.
    public class UpdaterTests
    {
        /// <summary>
        /// BaseDirectory ends in a directory separator, so names are appended to it directly.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void UpdateWritesTheShippedFileAndFailsWithoutOne()
        {
            UpdateForm form = new UpdateForm();
            // The shipped mouse file must take both the form's progress bar and the DLL's own
            // percentage to 100.
            Assert.True(form.UpdateTarget("Mouse", IniLanguageData.getInstance().strUpdaterMouse));
            Assert.Equal(100, form.progressBar.Value);
            Assert.Equal(100, CXVIUpdaterDLL.xvi_get_per());
            // A file name that is not shipped must make UpdateTarget return false.
            Assert.False(form.UpdateTarget("Mouse", "Missing.bin"));
        }

        [Fact]
        public void SetInstanceSwitchesTheTexts()
        {
            // The current language is restored in finally, so a failing assert doesn't leave later
            // tests on another language.
            string select = IniLanguageData.getInstance().strLanguage;
            try
            {
                string title = IniLanguageData.setInstance("EN").strTitle;
                IniLanguageData cn = IniLanguageData.setInstance("CN");
                // After setInstance, a newly built instance reads the chosen language too.
                Assert.Equal("CN", new IniLanguageData().strLanguage);
                Assert.NotEqual(title, cn.strTitle);
                // The CN title must hold at least one CJK unified ideograph (U+4E00 to U+9FFF).
                Assert.Matches("[\u4e00-\u9fff]", cn.strTitle);
            }
            finally
            {
                IniLanguageData.setInstance(select);
            }
        }

        [Fact]
        public void ProcessIsFoundAndKilled()
        {
            // A copy of sleep under its own name, so that only this test's process is killed.
            if (!File.Exists(Dir + "fwutestsleep"))
                File.Copy("/bin/sleep", Dir + "fwutestsleep");
            Process sleep = Process.Start(Dir + "fwutestsleep", "10");
            string title = null;
            Assert.True(ThreadUtils.ThreadCheck("fwutestsleep", ref title));
            Assert.True(ThreadUtils.ThreadExitis("fwutestsleep", false));
            // sleep runs 10 s, so an exit within the 5 s wait shows that this call ended it.
            ThreadUtils.ThreadExitis("fwutestsleep", true);
            Assert.True(sleep.WaitForExit(5000));
        }

        [Fact]
        public void CommandsRunThroughCmd()
        {
            Assert.Equal(new[] { "hello" }, ThreadUtils.CmdCallSilient("echo hello", Dir));
            // Deleting first keeps a file from an earlier run from passing the check.
            File.Delete(Dir + "cmdcall.txt");
            ThreadUtils.CmdCall("echo hello > cmdcall.txt", Dir);
            // CmdCall may return before the command has written the file, so it is polled for up
            // to 50 × 100 ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(Dir + "cmdcall.txt"); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(Dir + "cmdcall.txt"));
        }
    }
}
