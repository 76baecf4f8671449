using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Lang;
using ThreadTool;

namespace CombineFirmwareUpdate
{
    /// <summary>
    /// 升级窗口: one button each for the mouse, the receiver and the 4K receiver, a progress bar
    /// and the outcome of the last update. Texts come from Config\Language.ini.
    /// </summary>
    public class UpdateForm : Form
    {
        public ProgressBar progressBar;
        public Label lbResult;
        private IniLanguageData lang;

        /// <summary>
        /// Kept in fields for the form's lifetime, so the garbage collector does not free them
        /// while XviUpdaterDLL.dll may call them.
        /// </summary>
        private CXVIUpdaterDLL.ReportPercentCallbackFn reportPerFn;
        private CXVIUpdaterDLL.ReportPassCallbackFn reportPassFn;

        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateForm()
        {
            lang = IniLanguageData.getInstance();
            reportPerFn = ReportPercent;
            reportPassFn = ReportPass;

            Text = lang.strTitle + " V" + ThreadUtils.GetAppVer();
            ClientSize = new Size(420, 190);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            AddTargetButton(0, lang.strTitleMouse, lang.strUpdaterMouse);
            AddTargetButton(1, lang.strTitleReceiver, lang.strUpdaterDongle);
            AddTargetButton(2, lang.strTitle4KReceiver, lang.strUpdater4KDongle);
            Controls.Add(new Label { Text = lang.strTips, Location = new Point(12, 60), Size = new Size(396, 36) });
            progressBar = new ProgressBar { Location = new Point(12, 100), Size = new Size(396, 24) };
            lbResult = new Label { Location = new Point(12, 134), Size = new Size(396, 44) };
            Controls.Add(progressBar);
            Controls.Add(lbResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTargetButton(int index, string title, string updaterName)
        {
            Button button = new Button { Text = title, Location = new Point(12 + index * 136, 12), Size = new Size(124, 36) };
            button.Click += (sender, e) => UpdateTarget(title, updaterName);
            Controls.Add(button);
        }

        /// <summary>
        /// 升级一个目标: loads Config\updaterName into XviUpdaterDLL.dll, runs the update on the
        /// calling thread with the progress bar following the percent callback, shows and
        /// returns the result, and unloads. A missing or empty file gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateTarget(string title, string updaterName)
        {
            progressBar.Value = 0;
            lbResult.Text = title + ": " + lang.strUpdateMsg;
            lbResult.Refresh();
            CXVIUpdaterDLL.xvi_load_updater(AppDomain.CurrentDomain.BaseDirectory + "Config\\" + updaterName);
            CXVIUpdaterDLL.xvi_start_updater(reportPerFn, reportPassFn);
            bool result = CXVIUpdaterDLL.xvi_get_result();
            CXVIUpdaterDLL.xvi_unload_updater();
            lbResult.Text = title + ": " + (result ? "OK" : "FAIL") + " (" + updaterName + ")";
            return result;
        }

        /// <summary>
        /// 升级进度回调 (0..100)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportPercent(int per)
        {
            progressBar.Value = per;
            progressBar.Refresh();
        }

        /// <summary>
        /// 升级完成回调
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportPass()
        {
            progressBar.Value = progressBar.Maximum;
        }
    }
}
