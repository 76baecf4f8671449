using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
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
        /// Raises a protected On&lt;Event&gt; of the control as the user's input would.
        /// </summary>
        public static void Raise(object control, string method = "OnClick", EventArgs e = null)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Handles the next dialog of that type (and type name) once it shows.
        /// </summary>
        public static void OnDialog<T>(Action<T> act, string type = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            timer.Tick += (sender, e) => Application.OpenForms.OfType<T>().Where(f => f.Visible && (type ?? f.GetType().Name) == f.GetType().Name).Take(1).ToList()
                .ForEach(f => { timer.Dispose(); act(f); });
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
