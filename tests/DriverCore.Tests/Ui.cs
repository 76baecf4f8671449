using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DriverCore;
using MouseStandIn;

namespace DriverCore.Tests
{
    /// <summary>
    /// Opens the main window as Startup.Main does, with the stand-in device, and pumps its messages.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// A fresh stand-in with the wired mouse and the receiver plugged in, or none when plugged is false.
        /// </summary>
        public static StandIn Devices(bool plugged = true)
        {
            StandIn standIn = StandIn.Install();
            if (!plugged)
            {
                standIn.Unplug(standIn.Mouse);
                standIn.Unplug(standIn.Receiver);
            }
            return standIn;
        }

        public static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            Pump(() => true);
            return form;
        }

        /// <summary>
        /// Opens the device page of a home item as a click on it does, and waits for the page to
        /// finish reading the device.
        /// </summary>
        public static void OpenDevicePage(MainForm form, Control item)
        {
            form.PicDevice_Click(item, EventArgs.Empty);
            Pump(() => !form.devicePage.progressForm.Visible);
        }

        /// <summary>
        /// Processes window messages until done holds, for at most the given time.
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
            return false;
        }
    }
}
