// Stand-in for Sunny.UI's global KeyboardHook and MouseHook. Global hooks do not exist under
// Mono/X11, so Start() filters the program's own message loop (Application.AddMessageFilter)
// and turns its key and mouse messages into the events; Stop() removes the filter. Messages are
// passed on, except keys whose KeyDown/KeyUp handler sets Handled.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>Start and Stop of both hooks: the filter is added once and removed once.</summary>
    public abstract class MessageHook : IMessageFilter
    {
        private bool started;

        public void Start()
        {
            if (started) return;
            Application.AddMessageFilter(this);
            started = true;
        }

        public void Stop()
        {
            if (!started) return;
            Application.RemoveMessageFilter(this);
            started = false;
        }

        public abstract bool PreFilterMessage(ref Message m);
    }

    public class KeyboardHook : MessageHook
    {
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        /// <summary>WM_KEYDOWN/WM_SYSKEYDOWN raise KeyDown, WM_KEYUP/WM_SYSKEYUP raise KeyUp.</summary>
        public override bool PreFilterMessage(ref Message m)
        {
            bool down = m.Msg == 0x100 || m.Msg == 0x104;
            bool up = m.Msg == 0x101 || m.Msg == 0x105;
            if (!down && !up) return false;
            KeyEventArgs e = new KeyEventArgs((Keys)((long)m.WParam & 0xFFFF) | Control.ModifierKeys);
            (down ? KeyDown : KeyUp)?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class MouseHook : MessageHook
    {
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;
        public event MouseEventHandler MouseMove;

        /// <summary>Button down/double-click, button up, wheel and move messages raise the events, at Cursor.Position.</summary>
        public override bool PreFilterMessage(ref Message m)
        {
            int msg = m.Msg;
            if (msg < 0x200 || msg > 0x20D) return false;
            int high = (short)(((long)m.WParam >> 16) & 0xFFFF);
            MouseButtons button = MouseButtons.None;
            if (msg >= 0x201 && msg <= 0x203) button = MouseButtons.Left;
            else if (msg >= 0x204 && msg <= 0x206) button = MouseButtons.Right;
            else if (msg >= 0x207 && msg <= 0x209) button = MouseButtons.Middle;
            else if (msg >= 0x20B) button = high == 2 ? MouseButtons.XButton2 : MouseButtons.XButton1;
            MouseEventHandler handler =
                msg == 0x200 ? MouseMove :
                msg == 0x20A ? MouseWheel :
                msg == 0x202 || msg == 0x205 || msg == 0x208 || msg == 0x20C ? MouseUp : MouseDown;
            if (handler != null)
                handler(this, new MouseEventArgs(button, 1, Cursor.Position.X, Cursor.Position.Y, msg == 0x20A ? high : 0));
            return false;
        }
    }
}
