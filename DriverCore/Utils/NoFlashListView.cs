using System.Windows.Forms;

namespace DriverCore.Utils
{
    public class NoFlashListView : ListView
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NoFlashListView()
        {
            // Without EnableNotifyMessage OnNotifyMessage is never called; AllPaintingInWmPaint
            // is what skips the background erase, and the double buffer paints without flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.EnableNotifyMessage, true);
        }

        /// <summary>
        /// Passes on every message but WM_ERASEBKGND (0x14), whose background clear before each
        /// repaint is what flickers; the style set in the constructor skips that clear.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnNotifyMessage(Message m)
        {
            //Filter out the WM_ERASEBKGND message
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
    }
}
