using System.Windows.Forms;

namespace DriverCore
{
    /// <summary>
    /// A flow layout panel that repaints itself whole while it scrolls, so the home items do not
    /// smear.
    /// </summary>
    public class CustomFlowLayoutPanel : FlowLayoutPanel
    {
        protected override void OnScroll(ScrollEventArgs se)
        {
            Invalidate();
            base.OnScroll(se);
        }
    }
}
