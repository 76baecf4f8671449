using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DriverCore.Utils;
using DriverCore.View;
using Microsoft.Win32;
using MouseStandIn;
using Xunit;

namespace DriverCore.Tests
{
    // The settings page as MainForm creates it, with the stand-in mouse and receiver plugged in.
    // Needs a display (Xvfb), MONO_IOMAP=all and stubs/rundll32 on PATH; see tests/run.
    public class SettingsPageTests : IDisposable
    {
        private readonly StandIn standIn;
        private readonly MainForm form;
        private readonly SettingsPage page;

        public SettingsPageTests()
        {
            standIn = Ui.Devices();
            form = Ui.Open();
            // Load lists both devices and hands the page their plug events; these run first.
            Ui.Pump(() => false, 500);
            form.btnSettings.PerformClick();
            page = form.settingsPage;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private static bool CN => IniLanguageData.getInstance().strLanguage == "CN";

        private static void Click(Control control)
        {
            // OnClick is looked up on Control itself, so this works for check boxes and link
            // labels that have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Paired needs both the try-pair button shown and the tip text in the current language.
        /// </summary>
        private bool Paired => page.btnTryPair.Visible && page.lbPairTips.Text == (CN ? "已配对" : "Paired");

        [Fact]
        public void StartUpIsWrittenRemovedAndReadBack()
        {
            // This is the per-user Run key, read through the registry's full key name.
            const string run = "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Run";
            try
            {
                Click(page.chkShellStartUp);
                Assert.True(page.chkShellStartUp.Checked);
                // The entry ends with a closing quote and the /s switch.
                Assert.EndsWith("\" /s", (string)Registry.GetValue(run, "DriverCore", null));
                // A new form reads the check box state back from the registry, not from the first
                // form.
                using (MainForm next = new MainForm())
                    Assert.True(next.settingsPage.chkShellStartUp.Checked);
                Click(page.chkShellStartUp);
                Assert.False(page.chkShellStartUp.Checked);
                Assert.Null(Registry.GetValue(run, "DriverCore", null));
                using (MainForm next = new MainForm())
                    Assert.False(next.settingsPage.chkShellStartUp.Checked);
            }
            finally
            {
                // The entry is removed even when an assertion fails.
                page.SetStartUp(false);
            }
        }

        [Fact]
        public void MousePropertiesLinkStartsRundll32WithTheMouseApplet()
        {
            const string log = "/tmp/rundll32.log";
            // The log can hold lines from earlier runs, so only lines added after this count are
            // checked.
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            Click(page.linkLabelWindowMS);
            // The stub runs as another process, so the test pumps until its line appears.
            Ui.Pump(() => File.Exists(log) && File.ReadAllLines(log).Length > before);
            // Single also fails if the click started the applet more than once.
            Assert.Equal("rundll32.exe shell32.dll,Control_RunDLL main.cpl @0", File.ReadAllLines(log).Skip(before).Single());
        }

        [Fact]
        public void TryPairGivesTheReceiverTheMouseAddress()
        {
            standIn.Firmware.ReceiverRF = new byte[] { 1, 2, 3, 4 };
            // Clearing the selection first makes selecting 0 raise a change even if 0 was already
            // selected, so the page reads the addresses again.
            page.comboxModelNo.SelectedIndex = -1;
            page.comboxModelNo.SelectedIndex = 0;
            Assert.EndsWith("01.02.03.04", page.lbPairMouse.Text);
            Assert.EndsWith("01.02.03.05", page.lbPairReceiver.Text);
            Assert.True(page.btnTryPair.Visible);
            Assert.False(Paired);

            Click(page.btnTryPair);
            // After pairing, the receiver holds the mouse's address.
            Assert.Equal(standIn.Firmware.MouseRF, standIn.Firmware.ReceiverRF);
            // The receiver behind PID 2022 is the model's 1K dongle, so the mouse is switched to 1K.
            Assert.Equal(1, standIn.Firmware.DongleType);
            Assert.True(Paired);
        }

        [Fact]
        public void ScanPairSucceedsWithTheMouseAndFailsWithoutIt()
        {
            // The fixture starts with both devices plugged, so the first scan reads success.
            Assert.Equal(61533, ScanPair());
            standIn.Unplug(standIn.Mouse);
            // Waiting until the home list drops to one item lets the form process the unplug
            // before the second scan.
            Ui.Pump(() => form.homePage.flowLayoutPanel1.Controls.Count == 1);
            Assert.Equal(61532, ScanPair());
        }

        // Clicks the page's pair button, starts the scan in the dialog and returns the dialog's
        // icon once the pairing timer has read success (61533) or failure (61532).
        private int ScanPair()
        {
            int symbol = 0;
            // This timer drives the dialog from the message loop that runs while the pair click is
            // handled; symbol is read right after the click, so that click has to return only once
            // the dialog is closed.
            System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime end = DateTime.Now.AddSeconds(10);
            driver.Tick += (sender, e) =>
            {
                PairForm dialog = Application.OpenForms.OfType<PairForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // The scan starts only while Apply shows, the status is 0 and the button text does
                // not end in "...", so Apply is clicked only once per scan.
                if (dialog.btnApply.Visible && dialog.nPairStatus == 0 && !dialog.btnApply.Text.EndsWith("..."))
                    Click(dialog.btnApply);
                else if (dialog.btnIcon.Symbol == 61533 || dialog.btnIcon.Symbol == 61532 || DateTime.Now > end)
                {
                    symbol = dialog.btnIcon.Symbol;
                    // The timer stops before Close, so no later tick touches the closed dialog.
                    driver.Stop();
                    dialog.Close();
                }
            };
            driver.Start();
            Click(page.btnPair);
            driver.Dispose();
            return symbol;
        }

        [Fact]
        public void PlugAndUnplugShowOnTheOpenPage()
        {
            // The fixture starts with the mouse and receiver paired.
            Assert.True(Paired);
            standIn.Unplug(standIn.Receiver);
            Ui.Pump(() => !page.btnTryPair.Visible);
            Assert.Equal(CN ? "请插入接收器" : "Please plug in your receiver", page.lbPairReceiver.Text);
            standIn.Unplug(standIn.Mouse);
            Ui.Pump(() => !page.lbPairMouse.Text.Contains("01.02.03.04"));
            Assert.Equal(CN ? "请插入鼠标" : "Please plug in your mouse", page.lbPairMouse.Text);

            standIn.Plug(standIn.Mouse);
            // The mouse is replugged and its address shown before the receiver returns.
            Ui.Pump(() => page.lbPairMouse.Text.EndsWith("01.02.03.04"));
            standIn.Plug(standIn.Receiver);
            Ui.Pump(() => Paired);
            Assert.EndsWith("01.02.03.05", page.lbPairReceiver.Text);
            Assert.True(Paired);
        }
    }
}
