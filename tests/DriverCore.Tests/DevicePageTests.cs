using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DriverCore.View;
using MechanikaDesign.WinForms.UI.ColorPicker;
using MouseStandIn;
using Sunny.UI;
using Xunit;

namespace DriverCore.Tests
{
    // The device page as MainForm opens it, on the stand-in: each value is set through the page's
    // own control, then read from the stand-in and after a reload.
    public class DevicePageTests
    {
        // Opens the page from the home item of that mode and waits for the load to finish.
        static void WithPage(Action<StandIn, DevicePageV2> test, string mode = "Wired", Action<StandIn> before = null)
        {
            StandIn s = Ui.Devices();
            before?.Invoke(s);
            using (MainForm form = Ui.Open())
            {
                // Two home items must exist before one can be picked; the tests pick them by the
                // text "Wired" or "Wireless".
                Assert.True(Ui.Pump(() => form.homePage.flowLayoutPanel1.Controls.Count == 2));
                form.PicDevice_Click(form.homePage.flowLayoutPanel1.Controls.Cast<UCHomeDeviceItem>().First(i => i.lbDeviceMode.Text == mode), EventArgs.Empty);
                // The progress form is up right after the click, so the load runs in the
                // background; the next line waits until that form hides again before the test
                // starts.
                Assert.True(form.devicePage.progressForm.Visible);
                Assert.True(Ui.Pump(() => !form.devicePage.progressForm.Visible));
                test(s, form.devicePage);
            }
        }

        // A resync notification (04 02) reloads every value from the device.
        static void Reload(StandIn s, DevicePageV2 page)
        {
            // Loaded is already true before the notification, so waiting on Loaded alone would
            // pass at once. The growth of the tbMacroFilter text shows that the reload has
            // actually run.
            int n = C(page, "tbMacroFilter").Text.Length;
            // The current profile goes along with the notification. That value is byte 0 of group
            // 0, command 0x05, which reads 2 once profile index 1 is selected, so the reload keeps
            // the profile that is open.
            s.Notify(s.Mouse, 2, s.Firmware.Setting(0, 0x05)[0]);
            Assert.True(Ui.Pump(() => C(page, "tbMacroFilter").Text.Length > n && Loaded(page)));
        }

        static bool Loaded(DevicePageV2 page) => !page.backgroundWorkerNtf.IsBusy && !page.progressForm.Visible;

        /// <summary>
        /// Searches the whole control tree and takes the first match; a name that matches nothing
        /// throws instead of returning null.
        /// </summary>
        static Control C(Control page, string name) => page.Controls.Find(name, true)[0];

        /// <summary>
        /// One click at (x, 10) with no wheel delta; only x and the button change between callers.
        /// </summary>
        static MouseEventArgs Mouse(int x, MouseButtons button = MouseButtons.Left) => new MouseEventArgs(button, 1, x, 10, 0);

        // Drags a track bar to its right end and lets go.
        static void DragToEnd(Control bar)
        {
            // Pressing and releasing at x = Width puts the track bar at its largest value, so the
            // test needs no knowledge of the bar's range.
            Ui.Raise(bar, "OnMouseDown", Mouse(bar.Width));
            Ui.Raise(bar, "OnMouseUp", Mouse(bar.Width));
        }

        // Right-clicks a DPI stage button and picks the menu item whose name holds that word.
        static void DpiMenu(DevicePageV2 page, Control button, string item)
        {
            // A right press on the stage button opens contextMenuStripDPI. ItemClicked is then
            // raised directly on the menu with the first item whose name contains the word, which
            // runs the same handler as a real pick.
            Ui.Raise(button, "OnMouseDown", Mouse(5, MouseButtons.Right));
            Ui.Raise(page.contextMenuStripDPI, "OnItemClicked", new ToolStripItemClickedEventArgs(page.contextMenuStripDPI.Items.Cast<ToolStripItem>().First(i => i.Name.Contains(item))));
            // Closing the menu puts it back in its idle state before the next DpiMenu call.
            page.contextMenuStripDPI.Close();
        }

        // Byte i of what the stand-in stores for profile 1 under that group and command.
        static int At(StandIn s, int group, int command, int i = 0) => s.Firmware.Setting((byte)group, (byte)command, 1)[i];

        // DPI stage i (0-based) of profile 1: X, or Y when y.
        static int Dpi(StandIn s, int i, bool y = false) => At(s, 1, 1, 1 + 4 * i + (y ? 2 : 0)) << 8 | At(s, 1, 1, 2 + 4 * i + (y ? 2 : 0));

        /// <summary>
        /// Bytes 0 and 1 of group 0, command 7 in big-endian order. For example, 0x01, 0x2C gives
        /// 300, and 0x07, 0x08 gives 1800.
        /// </summary>
        static int Sleep(StandIn s) => At(s, 0, 7) << 8 | At(s, 0, 7, 1);

        /// <summary>
        /// Reads controls prefix1 to prefixcount, so Texts(page, "tbX_", 5) reads tbX_1 to tbX_5.
        /// </summary>
        static string[] Texts(Control page, string prefix, int count) => Enumerable.Range(1, count).Select(i => C(page, prefix + i).Text).ToArray();

        /// <summary>
        /// A polling rate button counts as lit when its fill colour equals its border colour; the
        /// result holds the names of the lit buttons.
        /// </summary>
        static string[] Lit(DevicePageV2 page) => page.flowLayoutPanelPollingRate.Controls.Cast<UIButton>().Where(b => b.FillColor == b.RectColor).Select(b => b.Name).ToArray();

        [Fact]
        public void LoadShowsWhatTheDeviceHoldsKeepsItsSleepTimeAndPollsTheBattery()
        {
            // The before action below runs before the page opens, so the load itself has to show
            // what these notifications set up; nothing on the page is touched first.
            WithPage((s, page) =>
            {
                Assert.Equal(new[] { "Profile 1", "Profile 2", "Profile 3" }, page.comboxProfile.Items.Cast<string>());
                Assert.Equal("250Hz", page.comboxPollingRate.Text);
                Assert.Equal(new[] { "btn250Hz" }, Lit(page));
                Assert.True(page.radioBtn_2mm.Checked);
                Assert.Equal(new[] { "400", "800", "1600", "3200", "6400" }, Texts(page, "tbX_", 5));
                Assert.Equal(32, page.trackBarDPIX.Value);
                Assert.Equal("4ms", page.lbDebounceTime.Text);
                Assert.True(page.chkSleepEnable.Active);
                // The sleep switch, the track bar and the stored value all agree on 300 after the
                // load, which shows that the load does not write a sleep time of its own.
                Assert.Equal(new[] { 300, 300 }, new[] { page.trackBarSleepTime.Value, Sleep(s) });
                Assert.Equal("55%", page.lbBatPer.Text);
                Assert.Equal(new[] { "Mouse Firmware Version: v01.02.03.04", s.Mouse.Feature.DevicePath }, new[] { page.lbFWVer.Text, page.lbHidPath.Text });
                s.Firmware.Battery = 20;
                Assert.True(Ui.Pump(() => page.lbBatPer.Text == "20%"));
            }, before: s =>
            {
                s.Notify(s.Mouse, 8, 0x04);
                s.Notify(s.Mouse, 7, 2);
                s.Notify(s.Mouse, 1, 3);
                s.Notify(s.Mouse, 3, 55);
            });
        }

        [Fact]
        public void NotificationsUpdateThePage()
        {
            WithPage((s, page) =>
            {
                // This label selects tab 1, as the navigation test shows. WinForms reports Visible
                // as false for controls on a hidden tab, so the DPI icon checks need that tab
                // shown.
                Ui.Raise(C(page, "lbPollingRateTips"), "OnClick");
                s.Notify(s.Mouse, 1, 2);
                Assert.True(Ui.Pump(() => C(page, "btnDPIIcon_2").Visible && page.trackBarDPIX.Value == 16));
                s.Notify(s.Mouse, 7, 0x87);
                Assert.True(Ui.Pump(() => page.radioBtn_0Dot7mm.Checked));
                Assert.Equal("0.7mm", page.lbLiftOffDis.Text);
                s.Notify(s.Mouse, 8, 0x20);
                Assert.True(Ui.Pump(() => page.comboxPollingRate.Text == "2000Hz"));
                Assert.Equal(new[] { "btn2000Hz" }, Lit(page));
                s.Notify(s.Mouse, 3, 30);
                Assert.True(Ui.Pump(() => page.lbBatPer.Text == "30%"));
                s.Notify(s.Mouse, 2, 2);
                // Switching to profile 2 makes the page load that profile's values again; its
                // polling rate reads 1000Hz, not the 2000Hz set by the notification on profile 1.
                Assert.True(Ui.Pump(() => page.comboxProfile.SelectedIndex == 1 && Loaded(page)));
                Assert.Equal("1000Hz", page.comboxPollingRate.Text);
            }, before: s => s.Firmware.DPIMax = 30000);
        }

        [Fact]
        public void TheReceiverItemShowsBothFirmwareVersionsAndGoesHomeWhenTheLinkIsLost()
        {
            WithPage((s, page) =>
            {
                // The wireless item shows both firmware versions and the receiver's HID path
                // rather than the mouse's.
                Assert.Equal(new[] { "Mouse Firmware Version: v01.02.03.04", "Receiver Firmware Version: v01.02.03.05", s.Receiver.Feature.DevicePath }, new[] { page.lbFWVer.Text, page.lbReceiverFWVer.Text, page.lbHidPath.Text });
                s.Notify(s.Receiver, 6, 0);
                // Losing the link brings the main tab control back to the home page.
                Assert.True(Ui.Pump(() => page.mainForm.tabControlPages.SelectedTab.Controls[0] == page.mainForm.homePage));
            }, "Wireless");
        }

        [Fact]
        public void ProfilesAreSelectedRenamedResetAndRestoredToFactoryDefaults()
        {
            WithPage((s, page) =>
            {
                // Picking profile index 1 writes the 1-based profile number 2 to group 0, command
                // 0x05.
                page.comboxProfile.SelectedIndex = 1;
                Assert.True(Ui.Pump(() => Loaded(page)));
                Assert.Equal(2, s.Firmware.Setting(0, 0x05)[0]);
                // The handler is registered before the click that shows the dialog, so it runs
                // while the dialog is open and confirms the name "Work".
                Ui.OnDialog<DialogStringForm>(d => { d.tbEditProfileName.Text = "Work"; Ui.Raise(d.btnSetProfileName, "OnClick"); });
                Ui.Raise(C(page, "btnInsertEventAdd"), "OnClick");
                // Skips byte 0 and decodes 8 bytes as UTF-16, which gives 4 characters, "Work",
                // from the name stored for profile 2.
                Assert.Equal("Work", Encoding.Unicode.GetString(s.Firmware.Setting(0, 0x0E, 2), 1, 8));
                Reload(s, page);
                Assert.Equal("Work", page.comboxProfile.Items[1]);
                Ui.Raise(page.btnResetProfile, "OnClick");
                // Reset brings back the default name of that profile.
                Assert.Equal("Profile 2", page.comboxProfile.Items[1]);
                page.comboxProfile.SelectedIndex = 2;
                Assert.True(Ui.Pump(() => Loaded(page)));
                // Restoring factory defaults sets the current profile back to 1, and after the
                // reload the page selects index 0.
                Ui.Raise(page.btnDefault, "OnClick");
                Assert.Equal(1, s.Firmware.Setting(0, 0x05)[0]);
                Reload(s, page);
                Assert.Equal(0, page.comboxProfile.SelectedIndex);
            });
        }

        [Fact]
        public void DpiStagesValuesSlidersActiveStageAndColours()
        {
            WithPage((s, page) =>
            {
                Ui.Raise(C(page, "lbPollingRateTips"), "OnClick");
                // The stage count is index + 1: index 3 stores 4 stages in byte 0 of group 1,
                // command 1.
                page.comboxDPIGrade.SelectedIndex = 3;
                Assert.Equal(4, At(s, 1, 0x01));
                Ui.Raise(page.chkDPIXY, "OnClick");
                Assert.Equal(1, At(s, 1, 0x0D));
                page.tbY_2.Text = "1234";
                Ui.Raise(page.tbY_2, "OnLeave");
                // Y of stage 2 is stored as 1200, not the 1234 typed in, and X of the same stage
                // stays at 800, so the XY switch writes Y on its own.
                Assert.Equal(new[] { 800, 1200 }, new[] { Dpi(s, 1), Dpi(s, 1, true) });
                DragToEnd(page.trackBarDPIX);
                // The X track bar now acts on stage 2, the stage just edited, and dragging it to
                // the end stores 26000 there.
                Assert.Equal(26000, Dpi(s, 1));
                Ui.Raise(C(page, "panelDPI_4"), "OnMouseUp", Mouse(5));
                // Active stage numbers are 1-based and match the panel and button numbers:
                // panelDPI_4 stores 4, and btnDPI3 below stores 3.
                Assert.Equal(4, At(s, 1, 0x02));
                DpiMenu(page, page.btnDPI3, "active");
                Assert.Equal(3, At(s, 1, 0x02));
                ColorModes mode = ColorModes.Hue;
                Color shown = Color.Empty;
                Ui.OnDialog<ColorPickerForm2>(d =>
                {
                    // Default colour 1 is red (255, 0, 0), as the asserts after the dialog show.
                    Ui.Raise(C(d, "btnDefaultColor_1"), "OnClick");
                    // The G button switches the colour axes; a red value that is no number keeps the colour shown.
                    ((RadioButton)C(d, "radioGreen")).Checked = true;
                    Ui.Raise(C(d, "tbNumR"), "OnMouseUp", Mouse(5));
                    C(d, "tbNumR").Text = "x";
                    ColorBox2D box = (ColorBox2D)C(d, "colorBox2D");
                    mode = box.ColorMode;
                    shown = box.ColorRGB;
                    Ui.Raise(d.btnSetDPIStageColor, "OnClick");
                });
                // The colour dialog opens from the stage 3 menu, so the red confirmed in it is
                // stored for stage 3.
                DpiMenu(page, page.btnDPI3, "Color");
                Assert.Equal(ColorModes.Green, mode);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), shown.ToArgb());
                // Stage n keeps its colour in bytes 3n to 3n + 2, so stage 3 takes bytes 6 to 8
                // and stage 2 takes bytes 3 to 5.
                Assert.Equal(new[] { 255, 0, 0 }, new[] { 6, 7, 8 }.Select(i => At(s, 2, 0x01, i)));
                Reload(s, page);
                Assert.Equal(new[] { "400", "26000", "1600", "3200" }, Texts(page, "tbX_", 4));
                Assert.Equal("1200", page.tbY_2.Text);
                // Four stages hide panel 5, the XY switch stays on, and the icon marks stage 3 as
                // active.
                Assert.True(!C(page, "panelDPI_5").Visible && page.chkDPIXY.Active && C(page, "btnDPIIcon_3").Visible);
                Assert.Equal(Color.FromArgb(255, 0, 0), ((UIPanel)C(page, "panelDPI_3")).FillColor);
            });
        }

        // The stage buttons stand for the stages the mouse holds; a right-click or a drag changes
        // only the stage it touches.
        [Fact]
        public void StageButtonsFollowTheMouseAndADragChangesOnlyItsStage()
        {
            WithPage((s, page) =>
            {
                Ui.Raise(C(page, "lbPollingRateTips"), "OnClick");
                UIButton[] buttons = { page.btnDPI1, page.btnDPI2, page.btnDPI3, page.btnDPI4, page.btnDPI5, page.btnDPI6 };
                // Stage buttons above lineDPI are the stages the mouse holds; a button below the
                // line is a spare one.
                int line = C(page, "lineDPI").Top;
                Assert.Equal(new[] { "400", "800", "1600", "3200", "6400" }, buttons.Take(5).Select(b => b.Text));
                // With five stages, the sixth button sits below the line and is drawn WhiteSmoke.
                Assert.True(buttons.Take(5).All(b => b.Top < line) && page.btnDPI6.Top > line && page.btnDPI6.FillColor == Color.WhiteSmoke);
                Ui.Raise(page.btnDPI2, "OnMouseUp", Mouse(5, MouseButtons.Right));
                // Confirm without a picked colour keeps the stage's colour.
                Color green = page.btnDPI2.FillColor;
                Ui.OnDialog<ColorPickerForm2>(d => Ui.Raise(d.btnSetDPIStageColor, "OnClick"));
                DpiMenu(page, page.btnDPI2, "Color");
                Assert.Equal(green, page.btnDPI2.FillColor);
                Ui.OnDialog<ColorPickerForm2>(d => { Ui.Raise(C(d, "btnDefaultColor_1"), "OnClick"); Ui.Raise(d.btnSetDPIStageColor, "OnClick"); });
                DpiMenu(page, page.btnDPI2, "Color");
                // Changing a colour keeps the stage count at 5.
                Assert.Equal(5, At(s, 1, 0x01));
                Assert.Equal(new[] { 255, 0, 0 }, new[] { 3, 4, 5 }.Select(i => At(s, 2, 0x01, i)));
                // Moving the spare button above the line and releasing it adds a sixth stage;
                // after the reload it holds 12800.
                page.btnDPI6.Top = 200;
                Ui.Raise(page.btnDPI6, "OnMouseUp", Mouse(5));
                Reload(s, page);
                Assert.Equal(new[] { "400", "800", "1600", "3200", "6400", "12800" }, Texts(page, "tbX_", 6));
                Assert.True(buttons.All(b => b.Top < line));
                // Dropping stage 2 below the line removes only that stage: the later stages move
                // up one place and the count stays at 5, since the sixth stage added before is
                // still there.
                page.btnDPI2.Top = 300;
                Ui.Raise(page.btnDPI2, "OnMouseUp", Mouse(5));
                Assert.Equal(new[] { 400, 1600, 3200, 6400, 12800 }, Enumerable.Range(0, 5).Select(i => Dpi(s, i)));
                Assert.Equal(5, At(s, 1, 0x01));
            });
        }

        [Fact]
        public void PollingRateLiftOffDebounceAndSleepAreWritten()
        {
            WithPage((s, page) =>
            {
                Ui.Raise(page.btn500Hz, "OnClick");
                // The button and the combo box both write the same byte, group 1, command 0x00:
                // 500Hz gives 0x02 and 125Hz gives 0x08.
                Assert.Equal(0x02, At(s, 1, 0x00));
                page.comboxPollingRate.SelectedItem = "125Hz";
                Assert.Equal(0x08, At(s, 1, 0x00));
                // Tab 2 holds the lift-off, debounce and sleep controls.
                Ui.Raise(C(page, "lbSleepTimeTips"), "OnClick");
                page.radioBtn_2mm.Checked = true;
                Assert.Equal(2, At(s, 1, 0x08));
                DragToEnd(page.trackBarDebounceTime);
                Assert.Equal(15, At(s, 0, 0x08));
                DragToEnd(page.trackBarSleepTime);
                // The track bar's right end stores 1800, which the page shows as 1800 / 60 =
                // 30min.
                Assert.Equal(1800, Sleep(s));
                Reload(s, page);
                Assert.Equal(new[] { "125Hz", "2mm", "15ms", "30min" }, new[] { page.comboxPollingRate.Text, page.lbLiftOffDis.Text, page.lbDebounceTime.Text, page.lbSleepTime1.Text });
                Ui.Raise(page.chkSleepEnable, "OnClick");
                // Turning sleep off stores 0xFFFF instead of a time.
                Assert.Equal(0xFFFF, Sleep(s));
                Reload(s, page);
                Assert.False(page.chkSleepEnable.Active);
                Ui.Raise(page.chkSleepEnable, "OnClick");
                // Turning sleep back on stores 600, not the 1800 held before it was turned off.
                Assert.Equal(600, Sleep(s));
            });
        }

        [Fact]
        public void SwitchesAreWrittenAndReadBack()
        {
            WithPage((s, page) =>
            {
                UISwitch[] switches = { page.chkAngleSnap, page.chkRippleControl, page.chkMotionSync, page.chkHyperMode, page.chkTrackingMode, page.chkButtonCombine, page.chkDeviceLightControlMouseMove };
                Array.ForEach(switches, chk => Ui.Raise(chk, "OnClick"));
                // Each of the seven switches stores 1 under its own group and command, in the same
                // order as the switches array.
                Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1 }, new[] { At(s, 1, 0x04), At(s, 1, 0x0A), At(s, 1, 0x09), At(s, 1, 0x0B), At(s, 1, 0x13), At(s, 3, 0x01), At(s, 2, 0x03) });
                Reload(s, page);
                Assert.All(switches, chk => Assert.True(chk.Active));
            });
        }

        [Fact]
        public void LightingEffectSpeedBrightnessAndColourAreWritten()
        {
            WithPage((s, page) =>
            {
                Ui.Raise(page.navLighting, "OnClick");
                page.comboxEffect.SelectedItem = "Breathing color";
                // The breathing effect shows the speed box and hides the second colour button.
                Assert.True(page.gboxSpeed.Visible && !page.btnColor2.Visible);
                DragToEnd(page.trackBarSpeed);
                DragToEnd(page.trackBarBrightness);
                Control box = C(page, "colorBox2D");
                // Pressing at the right edge and half height of the colour box picks a colour for
                // btnColor1 without opening a dialog.
                Ui.Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, box.Width - 1, box.Height / 2, 0));
                Color picked = page.btnColor1.FillColor;
                Assert.NotEqual(Color.Black.ToArgb(), picked.ToArgb());
                Reload(s, page);
                // Both track bars at their end read back as 100 after the reload; brightness is
                // shown with " %".
                Assert.Equal(new[] { "Breathing color", "100", "100 %" }, new[] { page.comboxEffect.Text, page.lbSpeed.Text, page.lbBrightness.Text });
                Assert.Equal(picked.ToArgb(), page.btnColor1.FillColor.ToArgb());
            });
        }

        [Fact]
        public void NavigationLabelsSelectTheirTabsAndMinimiseGoesToTheTray()
        {
            WithPage((s, page) =>
            {
                string[] labels = { "navDetails", "lbPollingRateTips", "lbSleepTimeTips", "navKeyBindingReceiver", "lbDebounceTips", "navLighting" };
                // Going from the last label down means each click after the first moves away from
                // the tab the click before it selected.
                for (int i = labels.Length - 1; i >= 0; i--)
                {
                    Ui.Raise(C(page, labels[i]), "OnClick");
                    Assert.Equal(i, page.tabControl.SelectedIndex);
                    // Only the clicked label has a colour other than white.
                    Assert.Equal(labels.Select((l, j) => j == i), labels.Select(l => C(page, l).ForeColor != Color.White));
                }
                Ui.Raise(page.imageButton_Mini, "OnClick");
                // Minimising hides the main form and shows the tray icon.
                Assert.True(Ui.Pump(() => !page.mainForm.Visible && page.mainForm.notifyIcon1.Visible));
            });
        }
    }
}
