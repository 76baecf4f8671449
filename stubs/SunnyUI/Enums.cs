// Stand-in for Sunny.UI: the enums and small helpers (StringEx, ControlEx) the driver uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Custom, Black }

    public enum UIDropDownStyle { DropDown, DropDownList }

    public enum UICornerRadiusSides { None }

    public static class StringEx
    {
        /// <summary>Splits s at every occurrence of separator; empty parts are dropped when removeEmptyEntries.</summary>
        public static string[] Split(string s, string separator, bool removeEmptyEntries)
        {
            return s.Split(new[] { separator }, removeEmptyEntries ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
        }
    }

    public static class ControlEx
    {
        /// <summary>Shows the menu at (x, y) in c's client coordinates, with c as its SourceControl.</summary>
        public static void ShowContextMenuStrip(this Control c, ContextMenuStrip menu, int x, int y)
        {
            // Mono's Show does not set SourceControl (.NET's does); callers read it to find c.
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.Invoke(menu, new object[] { c });
            menu.Show(c, new Point(x, y));
        }
    }
}
