/*
 * A dialog whose single button either closes it or raises ScanPair, chosen by the nPairStatus and
 * bScanPair values set from outside.
 */
using System;
using System.Windows.Forms;

namespace DriverCore.View
{
    public partial class PairForm : Sunny.UI.UIForm
    {
        public bool bScanPair;

        public int nPairStatus = 0;

        public event ScanPairEventHandler ScanPair;

        public PairForm()
        {
            InitializeComponent();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Status 1 wins over bScanPair: the form closes and the status returns to 0.
            if (nPairStatus == 1)
            {
                Close();
                nPairStatus = 0;
                return;
            }

            if (bScanPair)
            {
                // Raises the event with true and keeps the form open; nothing happens if no
                // handler is attached.
                ScanPair?.Invoke(this, true);
            }
            else
            {
                Close();
            }
        }

        public delegate void ScanPairEventHandler(object sender, bool scanning);
    }
}
