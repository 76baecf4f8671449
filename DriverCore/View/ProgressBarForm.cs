/*
 * A progress popup where closing, including through its own button, only hides the form.
 */
using System;
using System.Windows.Forms;

namespace DriverCore.View
{
    public partial class ProgressBarForm : Sunny.UI.UIForm
    {
        public ProgressBarForm()
        {
            InitializeComponent();
        }

        private void ProgressBarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            // Cancelling the close keeps this instance alive, so it can be shown again later.
            e.Cancel = true;
        }

        private void ProgressBarForm_Shown(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
