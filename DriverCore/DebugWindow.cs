/*
 * A Sunny.UI form that shows a timestamped, color-coded log in a rich text box. LogError,
 * LogWarning and LogMessage prefix the current time as "HH:mm:ss " and route LogAppend through
 * Invoke, so they can be called from worker threads. LogInNoThread writes directly and must run on
 * the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Sunny.UI;

namespace DriverCore
{
    public class DebugWindow : UIForm
    {
        private IContainer components;

        public bool bShow;
        public UIRichTextBox richTbLog;
        public UIRadioButton btnMsgInfo;

        public UIRadioButton btnMsgError;

        public delegate void LogAppendDelegate(Color color, string text);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebugWindow()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogAppend(Color color, string text)
        {
            richTbLog.AppendText("\r\n");
            // Setting SelectionColor after the line break colors the text appended next, so each
            // entry starts on its own line in its own color.
            richTbLog.SelectionColor = color;
            richTbLog.AppendText(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogError(string text)
        {
            LogAppendDelegate method = LogAppend;
            // Invoke blocks the calling thread until the UI thread has run LogAppend, so entries
            // appear in call order.
            richTbLog.Invoke(method, Color.Red, DateTime.Now.ToString("HH:mm:ss ") + text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogWarning(string text)
        {
            LogAppendDelegate method = LogAppend;
            richTbLog.Invoke(method, Color.Violet, DateTime.Now.ToString("HH:mm:ss ") + text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogMessage(string text)
        {
            LogAppendDelegate method = LogAppend;
            richTbLog.Invoke(method, Color.Black, DateTime.Now.ToString("HH:mm:ss ") + text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInNoThread(string text)
        {
            richTbLog.AppendText("\r\n");
            richTbLog.SelectionColor = Color.Black;
            richTbLog.AppendText(DateTime.Now.ToString("HH:mm:ss ") + text);
            // Unlike LogAppend, this scrolls so the newest entry stays visible.
            richTbLog.ScrollToCaret();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            richTbLog = new UIRichTextBox();
            btnMsgInfo = new UIRadioButton();
            btnMsgError = new UIRadioButton();
            SuspendLayout();
            richTbLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richTbLog.FillColor = Color.White;
            richTbLog.Font = new Font("Microsoft Sans Serif", 12f);
            richTbLog.Location = new Point(4, 83);
            richTbLog.Margin = new Padding(4, 5, 4, 5);
            richTbLog.MinimumSize = new Size(1, 1);
            richTbLog.Name = "richTbLog";
            richTbLog.Padding = new Padding(2);
            richTbLog.ScrollBarStyleInherited = false;
            richTbLog.ShowText = false;
            richTbLog.Size = new Size(1432, 722);
            richTbLog.Style = UIStyle.Custom;
            richTbLog.TabIndex = 0;
            richTbLog.TextAlignment = ContentAlignment.MiddleCenter;
            btnMsgInfo.Checked = true;
            btnMsgInfo.Cursor = Cursors.Hand;
            btnMsgInfo.Font = new Font("Microsoft Sans Serif", 12f);
            btnMsgInfo.Location = new Point(18, 46);
            btnMsgInfo.MinimumSize = new Size(1, 1);
            btnMsgInfo.Name = "btnMsgInfo";
            btnMsgInfo.RadioButtonColor = Color.FromArgb(0, 128, 255);
            btnMsgInfo.Size = new Size(150, 29);
            btnMsgInfo.TabIndex = 1;
            btnMsgInfo.Text = "提示INFO";
            btnMsgError.Cursor = Cursors.Hand;
            btnMsgError.Font = new Font("Microsoft Sans Serif", 12f);
            btnMsgError.Location = new Point(205, 46);
            btnMsgError.MinimumSize = new Size(1, 1);
            btnMsgError.Name = "btnMsgError";
            btnMsgError.RadioButtonColor = Color.FromArgb(0, 128, 255);
            btnMsgError.Size = new Size(150, 29);
            btnMsgError.TabIndex = 2;
            btnMsgError.Text = "错误ERROR";
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(1440, 810);
            Controls.Add(btnMsgError);
            Controls.Add(btnMsgInfo);
            Controls.Add(richTbLog);
            Font = new Font("Microsoft Sans Serif", 12f);
            Name = "DebugWindow";
            ShowIcon = false;
            Style = UIStyle.Custom;
            Text = "日志 - Logger";
            TitleColor = Color.FromArgb(0, 128, 255);
            TitleFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            ResumeLayout(false);
        }
    }
}
