// Stand-in for Sunny.UI's message helpers: UIMessageTip (a small tip window that closes itself
// after a moment) and UIMessageBox.ShowInfo (a plain MessageBox).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public static class UIMessageTip
    {
        public static void Show(string text) => ShowTip(text);

        public static void ShowOk(string text) => ShowTip(text);

        /// <summary>Shows text in a borderless window near the cursor for about 1.5 s, on the UI thread.</summary>
        private static void ShowTip(string text)
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action<string>(ShowTip), text);
                return;
            }
            Label label = new Label { Text = text, AutoSize = true, Padding = new Padding(8), ForeColor = Color.White };
            Form tip = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                BackColor = Color.FromArgb(48, 48, 48),
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Location = Cursor.Position,
            };
            tip.Controls.Add(label);
            Timer timer = new Timer { Interval = 1500 };
            timer.Tick += (sender, e) => { timer.Dispose(); tip.Close(); };
            tip.FormClosed += (sender, e) => timer.Dispose();
            tip.Show();
            timer.Start();
        }
    }

    public static class UIMessageBox
    {
        public static void ShowInfo(string text, bool showMask, bool topMost)
        {
            MessageBox.Show(text, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
