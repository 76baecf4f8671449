using System.Windows.Forms;

namespace DriverCore.Utils
{
    public class NoFlashListView : ListView
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NoFlashListView()
        {
        }

        /// <summary>
        /// Drops WM_ERASEBKGND (0x14) so the background is not cleared before each repaint, which
        /// is what flickers. Every other message passes through.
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
