/*
 * Extends the Sunny.UI button with its own DoubleClick event and click-timing fields.
 */
using Sunny.UI;
using System;

namespace DriverCore.Utils
{
    public class UIButtonEx : UIButton
    {
        public new event EventHandler DoubleClick;

        public UIButtonEx()
        {
        }

        private DateTime preClick;

        private bool intervalFlag = false;
    }
}
