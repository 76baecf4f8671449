using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DriverCore.Utils;
using DriverCore.View;
using MouseStandIn;
using Xunit;

namespace DriverCore.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartupShowsTheNoDevicePageWithoutADevice()
        {
            Ui.Devices(plugged: false);
            // Invoking the entry point with no arguments starts the program as a launch would,
            // with its own message loop on this thread.
            Thread program = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            // Windows Forms needs a single-threaded apartment for its message loop, and the
            // apartment must be set before Start.
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            MainForm form = null;
            // The form is found through the static Application.OpenForms list, and the handle must
            // exist before Invoke can marshal calls to the program thread.
            Assert.True(Ui.Pump(() => (form = Application.OpenForms.OfType<MainForm>().FirstOrDefault()) != null && form.IsHandleCreated));
            Type shown = null;
            // SelectedTab can be null before the first page is chosen, and then the check yields
            // null and keeps polling; Controls[0] is the page control hosted in the tab.
            Assert.True(Ui.Pump(() => (shown = (Type)form.Invoke((Func<Type>)(() => form.tabControlPages.SelectedTab?.Controls[0].GetType()))) == typeof(NoDevicePage)));
            // Closing the form on its own thread ends the entry point's message loop, so the
            // thread should exit well within the ten-second join.
            form.Invoke((MethodInvoker)form.Close);
            Assert.True(program.Join(10000));
        }

        [Fact]
        public void HomeListsTheStandInsWithTheirFirmwareAndBattery()
        {
            Ui.Devices();
            using (MainForm form = Ui.Open())
            {
                // Two items are expected, one for the wired mouse and one for the receiver.
                Assert.True(Ui.Pump(() => form.homePage.flowLayoutPanel1.Controls.Count == 2));
                Assert.Same(form.homePage, form.tabControlPages.SelectedTab.Controls[0]);
                UCHomeDeviceItem[] items = form.homePage.flowLayoutPanel1.Controls.Cast<UCHomeDeviceItem>().ToArray();
                // The panel's order is not asserted, so the modes are sorted before comparing.
                Assert.Equal(new[] { "Wired", "Wireless" }, items.Select(i => i.lbDeviceMode.Text).OrderBy(t => t));
                Assert.All(items, i => Assert.Contains("01.02.03.04", i.lbFWVer.Text));
                Assert.All(items, i => Assert.Equal("80%", i.lbBatPer.Text));
                // The pair button shows while both devices are present; the unplug test shows it
                // hiding once the mouse leaves.
                Assert.True(form.btnPair.Visible);
            }
        }

        [Fact]
        public void AnItemOpensItsDevicePageAndHomeReturns()
        {
            Ui.Devices();
            using (MainForm form = Ui.Open())
            {
                Assert.True(Ui.Pump(() => form.homePage.flowLayoutPanel1.Controls.Count == 2));
                UCHomeDeviceItem item = form.homePage.flowLayoutPanel1.Controls.Cast<UCHomeDeviceItem>().First(i => i.lbDeviceMode.Text == "Wired");
                // Ui.Raise calls the picture box's protected OnClick, which fires its Click event
                // as a mouse click would.
                Ui.Raise(item.picDevice);
                Assert.Same(form.devicePage, form.tabControlPages.SelectedTab.Controls[0]);
                // The device page's view model holds the same device object as the item that was
                // clicked.
                Assert.Same(item.device, form.devicePage.deviceViewModel.device);
                Assert.Equal("Wired", form.devicePage.deviceViewModel.strDeviceMode);
                form.btnHome.PerformClick();
                Assert.Same(form.homePage, form.tabControlPages.SelectedTab.Controls[0]);
            }
        }

        [Fact]
        public void EachLanguageChangesTheTextsOfEveryPage()
        {
            Ui.Devices(plugged: false);
            using (MainForm form = Ui.Open())
            {
                try
                {
                    // Starting at 1 and ending at 0 makes each step differ from the one before, so
                    // the NotEqual checks can fail, and the loop ends back on English.
                    foreach (int index in new[] { 1, 2, 3, 0 })
                    {
                        string title = form.Text, details = form.devicePage.navDetails.Text;
                        // The combo box is changed on the no-device page, and the next asserts
                        // check that the home page's combo box, the title and the other pages
                        // follow.
                        form.noDevicePage.comboxLanguage.SelectedIndex = index;
                        Assert.Equal(new[] { "EN", "CN", "JP", "KR" }[index], IniLanguageData.getInstance().strLanguage);
                        Assert.Equal(index, form.homePage.comboxLanguage.SelectedIndex);
                        Assert.Equal(IniLanguageData.getInstance().strTitle, form.Text);
                        Assert.NotEqual(title, form.Text);
                        Assert.Equal(IniLanguageData.getInstance().strDetails, form.devicePage.navDetails.Text);
                        Assert.NotEqual(details, form.devicePage.navDetails.Text);
                        Assert.Equal(index == 1 ? "Windows鼠标属性" : "Windows Mouse Properties", form.settingsPage.linkLabelWindowMS.Text);
                    }
                }
                finally
                {
                    // The language is shared state held by the IniLanguageData singleton, so
                    // English is restored even when an assertion fails.
                    form.noDevicePage.comboxLanguage.SelectedIndex = 0;
                }
            }
        }

        [Fact]
        public void UnplugLeavesTheNoDevicePageAndPlugListsAgain()
        {
            StandIn standIn = Ui.Devices();
            using (MainForm form = Ui.Open())
            {
                Assert.True(Ui.Pump(() => form.homePage.flowLayoutPanel1.Controls.Count == 2));
                // With the mouse gone only the receiver stays listed, and the pair button hides.
                standIn.Unplug(standIn.Mouse);
                Assert.True(Ui.Pump(() => form.homePage.flowLayoutPanel1.Controls.Count == 1));
                Assert.False(form.btnPair.Visible);
                standIn.Unplug(standIn.Receiver);
                // With neither device left, the form falls back to the no-device page on its own.
                Assert.True(Ui.Pump(() => form.tabControlPages.SelectedTab.Controls[0] == form.noDevicePage));
                standIn.Plug(standIn.Mouse);
                Assert.True(Ui.Pump(() => form.tabControlPages.SelectedTab.Controls[0] == form.homePage));
                Assert.Equal("Wired", ((UCHomeDeviceItem)form.homePage.flowLayoutPanel1.Controls[0]).lbDeviceMode.Text);
            }
        }

        [Fact]
        public void MinimiseGoesToTheTrayFromTheDevicePageAndTheIconRestores()
        {
            Ui.Devices();
            using (MainForm form = Ui.Open())
            {
                Assert.True(Ui.Pump(() => form.homePage.flowLayoutPanel1.Controls.Count == 2));
                // The helper waits until the device page's progress form has closed, so the
                // minimise below comes from a fully loaded device page.
                Ui.OpenDevicePage(form, form.homePage.flowLayoutPanel1.Controls[0]);
                form.btnMinimize.PerformClick();
                Assert.True(Ui.Pump(() => !form.Visible && form.notifyIcon1.Visible));
                // The tray icon's private click handler is found by name and invoked by
                // reflection.
                form.GetType().GetMethod("notifyIcon1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form.notifyIcon1, EventArgs.Empty });
                Assert.True(Ui.Pump(() => form.Visible && form.WindowState == FormWindowState.Normal));
                Assert.False(form.notifyIcon1.Visible);
            }
        }
    }
}
