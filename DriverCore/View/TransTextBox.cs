/*
 * A text box that opts into a transparent background and, when msftedit.dll loads, is created as a
 * RichEdit 5.0 window with the WS_EX_TRANSPARENT extended style.
 */
namespace DriverCore.View
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class TransTextBox : TextBox
    {
        public TransTextBox()
        {
            base.BorderStyle = BorderStyle.FixedSingle;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // CreateParams is read whenever the handle is created; if the library fails to
                // load, the base edit class is used unchanged.
                if (LoadLibrary("msftedit.dll") != IntPtr.Zero)
                {
                    createParams.ExStyle |= 0x20;
                    createParams.ClassName = "RICHEDIT50W";
                }
                return createParams;
            }
        }

        [DllImport("kernel32.dll", CharSet=CharSet.Auto)]
        private static extern IntPtr LoadLibrary(string lpFileName);
    }
}
