/*
 * Event handlers for a device settings page, which turn clicks, toggles, slider moves and menu
 * choices into calls on deviceViewModel.device or its fwProtocol. Most device calls pass the
 * profile as comboxProfile.SelectedIndex + 1, so profiles are numbered from 1, and many then call
 * a deviceViewModel Refresh method with the page itself. Navigation labels switch tab pages and
 * move the picLightMode indicator under the chosen label. Lighting handlers scale slider values
 * and pick wired or wireless parameters before sending. Macro handlers insert key, mouse and delay
 * rows into listView_MacroRecord, or load and delete stored macros from a context menu.
 */
using CustomControlLibrary;
using DriverCore.Utils;
using Sunny.UI;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DriverCore.View
{
    public partial class DevicePageV2 : UIPage
    {
        #region page event
        /// <summary>
        /// Empty handler: the selection change it receives triggers no action.
        /// </summary>
        private void HandleListViewSelectionChangedNoOp(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }

        private void HandleMouseEventNoOp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Shows panels panelDPI_1 through panelDPI_(SelectedIndex+1) in gboxDPI and hides the rest
        /// up to Items.Count. Example: 5 items with SelectedIndex 2 leave panels 1 to 3 visible and
        /// 4 to 5 hidden.
        /// </summary>
        public void comboxDPIGrade_TextChanged(object sender, EventArgs e)
        {
            // With no selection, SelectedIndex would be -1 and every panel would be hidden, so the
            // handler leaves the panels and the device unchanged.
            if (comboxDPIGrade.SelectedItem == null)
            {
                return;
            }

            for (int i = 1; i <= comboxDPIGrade.Items.Count; i++)
            {
                // Panels are found by name, and a name with no matching control gives null, which
                // both branches skip.
                UIPanel panel = this.gboxDPI.Controls[string.Format("panelDPI_{0}", i)] as UIPanel;
                if (i <= comboxDPIGrade.SelectedIndex + 1)
                {
                    if (panel != null)
                    {
                        panel.Visible = true;
                    }
                }
                else
                {
                    if (panel != null)
                    {
                        panel.Visible = false;
                    }
                }
            }
            // The stage count is sent only after the visibility loop, then RefreshDPI runs with a
            // null second argument.
            deviceViewModel.SetDPIStageNum(this);
            deviceViewModel.RefreshDPI(this, null);
        }
        /// <summary>
        /// 最小化按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MinimizeMainForm(object sender, EventArgs e)
        {
            // Minimizes the owning mainForm, not this page.
            mainForm.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitApplication(object sender, EventArgs e)
        {
            // Environment.Exit ends the whole process at once with exit code 0, without the normal
            // form closing sequence.
            Environment.Exit(0);
        }
        /// <summary>
        /// 防抖时间设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveDebounceTime(object sender, MouseEventArgs e)
        {
            // The track bar value is cast to a single byte before it is sent as the debounce time.
            byte strTime = (byte)trackBarDebounceTime.Value;
            // Profile numbers start at 1, so the first profile in the combo box is sent as 1.
            byte strIndex = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            // Both values go by reference, and RefreshDebounceTime then updates the page after the
            // device call.
            deviceViewModel.device.SetDebounceTime(ref strIndex, ref strTime);
            deviceViewModel.RefreshDebounceTime(this);
        }
        /// <summary>
        /// 防抖时间调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateDebounceTimeLabel(object sender, CustomEventArgs e)
        {
            // 防抖时间
            this.lbDebounceTime.Text = this.trackBarDebounceTime.Value.ToString() + IniLanguageData.getInstance().strMs;
        }

        /// <summary>
        /// 滚动条调整睡眠时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateSleepTimeLabel(object sender, CustomEventArgs e)
        {
            // 设置睡眠时间
            lbSleepTime1.Text = (this.trackBarSleepTime.Value / 60).ToString() + IniLanguageData.getInstance().strMins;   // 单位分钟
        }
        /// <summary>
        /// 滚动条MouseLeave睡眠时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplySleepTime(object sender, MouseEventArgs e)
        {
            // 设置睡眠时间
            ushort strTime = (ushort)(Convert.ToUInt16(this.lbSleepTime1.Text.Replace(IniLanguageData.getInstance().strMins ?? "", ""), 10) * 60);
            // The sleep time sent comes from the label, not the track bar: its text minus the
            // minutes suffix is parsed as base-10 minutes and multiplied by 60. Example: track bar
            // value 150 shows "2" (150 / 60, integer division), so 120 is sent.
            byte strProfileIndex = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            // Profile goes by value and the time by reference, then RefreshSleepTime updates the
            // page.
            deviceViewModel.device.SetSleepTime(strProfileIndex, ref strTime);
            deviceViewModel.RefreshSleepTime(this);
        }


        /// <summary>
        /// 睡眠时间开启
        /// </summary>
        public void SleepEnableChanged(object sender, bool value)
        {
            // The bool argument is ignored; the branch depends on chkSleepEnable.Active read
            // directly.
            byte strProfileIndex = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            if (!chkSleepEnable.Active)
            {
                // While sleep is switched off, the slider and its label are hidden.
                trackBarSleepTime.Visible = false;
                lbSleepTime1.Visible = false;

                // 0xFFFF is the value this handler sends when the switch is turned off.
                ushort strTime = 0xFFFF;
                // Writes the value to the console before sending it.
                Console.WriteLine(string.Format("SleepTime Set {0}", strTime));
                deviceViewModel.device.SetSleepTime(strProfileIndex, ref strTime);
                deviceViewModel.RefreshSleepTime(this);
            }
            else
            {
                // Turning the switch on shows the slider and label again.
                trackBarSleepTime.Visible = true;
                lbSleepTime1.Visible = true;

                // Re-enabling sends the view model's default minutes times 60, not the slider's
                // last value. Example: strDefaultSleepTime "10" gives 600. Text that is not a
                // base-10 number makes Convert.ToInt32 throw.
                ushort strTime = (ushort)(60 * Convert.ToInt32(deviceViewModel.strDefaultSleepTime, 10));
                Console.WriteLine(string.Format("SleepTime Set {0}", strTime));
                deviceViewModel.device.SetSleepTime(strProfileIndex, ref strTime);
                deviceViewModel.RefreshSleepTime(this);
            }
        }

        /// <summary>
        /// 组合按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        public void chkButtonCombine_ValueChanged(object sender, bool value)
        {
            // The argument value is ignored; Active is read instead, and 1 or 0 is sent for the
            // current profile.
            byte curProfile = Convert.ToByte(this.comboxProfile.SelectedIndex + 1);
            if (this.chkButtonCombine.Active)
            {
                // Sends 1 when the switch is on.
                deviceViewModel.device.fwProtocol.ButtonCombineOnOff(curProfile, 1);
            }
            else
            {
                deviceViewModel.device.fwProtocol.ButtonCombineOnOff(curProfile, 0);
            }
        }
        /// <summary>
        /// 角度贴合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        public void chkAngleSnap_ValueChanged(object sender, bool value)
        {
            // Same pattern as the button-combine switch: Active decides between 1 and 0 for the
            // current profile.
            byte curProfile = Convert.ToByte(this.comboxProfile.SelectedIndex + 1);
            if (this.chkAngleSnap.Active)
            {
                // Sends 1 when the switch is on.
                deviceViewModel.device.fwProtocol.AngleSnapOnOff(curProfile, 1);
            }
            else
            {
                deviceViewModel.device.fwProtocol.AngleSnapOnOff(curProfile, 0);
            }
        }
        /// <summary>
        /// 动态同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        public void chkMotionSync_ValueChanged(object sender, bool value)
        {
            // Same pattern: the switch's Active state is sent as 1 or 0 for the current profile.
            byte curProfile = Convert.ToByte(this.comboxProfile.SelectedIndex + 1);
            if (this.chkMotionSync.Active)
            {
                // Sends 1 when the switch is on.
                deviceViewModel.device.fwProtocol.MotionSyncOnOff(curProfile, 1);
            }
            else
            {
                deviceViewModel.device.fwProtocol.MotionSyncOnOff(curProfile, 0);
            }
        }
        /// <summary>
        /// 波纹控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        public void chkRippleControl_ValueChanged(object sender, bool value)
        {
            // Same pattern: Active is sent as 1 or 0 for the current profile.
            byte curProfile = Convert.ToByte(this.comboxProfile.SelectedIndex + 1);
            if (this.chkRippleControl.Active)
            {
                // Sends 1 when the switch is on.
                deviceViewModel.device.fwProtocol.RippleControlOnOff(curProfile, 1);
            }
            else
            {
                deviceViewModel.device.fwProtocol.RippleControlOnOff(curProfile, 0);
            }
        }
        /// <summary>
        /// 灯光鼠标息息相关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        public void chkDeviceLightControlMouseMove_ValueChanged(object sender, bool value)
        {
            // Same pattern: Active is sent as 1 or 0 for the current profile.
            byte curProfile = Convert.ToByte(this.comboxProfile.SelectedIndex + 1);
            if (this.chkDeviceLightControlMouseMove.Active)
            {
                // Sends 1 when the switch is on.
                deviceViewModel.device.fwProtocol.DeviceLightControlRelatedMouseMove(curProfile, 1);
            }
            else
            {
                deviceViewModel.device.fwProtocol.DeviceLightControlRelatedMouseMove(curProfile, 0);
            }
        }

        // Navagation Tab颜色设置
        public void ResetNavColor(UILabel label)
        {
            // Every tab label is reset to white before the chosen one is highlighted.
            navDetails.ForeColor = Color.White;
            // The six labels reset here are the ones the navigation click handlers below pass in.
            lbPollingRateTips.ForeColor = Color.White;
            lbSleepTimeTips.ForeColor = Color.White;
            navLighting.ForeColor = Color.White;
            navKeyBindingReceiver.ForeColor = Color.White;
            lbDebounceTips.ForeColor = Color.White;

            // The highlight is set after the reset, so among these six labels only the passed one
            // keeps the selected color.
            label.ForeColor = this.tabColorForeColorSelected;
        }

        /// <summary>
        /// Each navigation label maps to a fixed tab index from 0 to 5, moves picLightMode under
        /// itself and recolors the labels.
        /// </summary>
        public void navDetails_Click(object sender, EventArgs e)
        {
            // These indexes must match the order of the pages in tabControl: details 0, polling
            // rate 1, sleep time 2, key binding 3, debounce 4, lighting 5.
            this.tabControl.SelectedIndex = 0;
            // 设置圆角移动
            picLightMode.Left = navDetails.Left;
            // 颜色设置
            ResetNavColor(navDetails);
        }
        /// <summary>
        /// Opens tab 1 and highlights the polling rate label.
        /// </summary>
        private void lbPollingRateTips_Click(object sender, EventArgs e)
        {
            this.tabControl.SelectedIndex = 1;
            picLightMode.Left = this.lbPollingRateTips.Left;
            ResetNavColor(lbPollingRateTips);
        }
        private void lbSleepTimeTips_Click(object sender, EventArgs e)
        {
            // Tab 2 is the sleep time page.
            this.tabControl.SelectedIndex = 2;
            picLightMode.Left = lbSleepTimeTips.Left;
            ResetNavColor(lbSleepTimeTips);
        }
        private void navKeyBindingReceiver_Click(object sender, EventArgs e)
        {
            // Tab 3 is the key binding page.
            this.tabControl.SelectedIndex = 3;
            picLightMode.Left = this.navKeyBindingReceiver.Left;
            ResetNavColor(navKeyBindingReceiver);
        }
        private void lbDebounceTips_Click(object sender, EventArgs e)
        {
            // Tab 4 is the debounce page.
            tabControl.SelectedIndex = 4;
            picLightMode.Left = this.lbDebounceTips.Left;
            ResetNavColor(lbDebounceTips);
        }
        private void navLighting_Click(object sender, EventArgs e)
        {
            // Tab 5 is the lighting page.
            this.tabControl.SelectedIndex = 5;
            picLightMode.Left = this.navLighting.Left;
            ResetNavColor(navLighting);
        }

        /// <summary>
        /// Shared click handler for the seven polling rate buttons: all fills are cleared, the rate
        /// is taken from the clicked button's name, the combo box is updated and the clicked button
        /// is highlighted.
        /// </summary>
        private void SelectPollingRateButton(object sender, EventArgs e)
        {
            btn125Hz.FillColor = Color.Transparent;
            btn500Hz.FillColor = Color.Transparent;
            btn250Hz.FillColor = Color.Transparent;
            btn1000Hz.FillColor = Color.Transparent;
            btn2000Hz.FillColor = Color.Transparent;
            btn4000Hz.FillColor = Color.Transparent;
            btn8000Hz.FillColor = Color.Transparent;
            // The sender must be a UIButton named like "btn1000Hz"; the Replace calls turn that
            // name into "1000".
            UIButton btn = sender as UIButton;
            string name = btn.Name.Replace("btn", "").Replace("Hz", "");
            // Example: "1000" plus the language's Hz suffix becomes the combo box text.
            comboxPollingRate.Text = name + IniLanguageData.getInstance().strHz;

            // The combo box's change handler is run directly with null arguments, so that handler
            // must not depend on sender or e.
            this.comboxPollingRate_SelectedIndexChanged(null, null);
            // Highlighting comes after the clear, so the clicked button is the only filled one,
            // using its own border color.
            btn.FillColor = btn.RectColor;
        }

        /// <summary>
        /// Shared handler for the lift-off radio buttons; the sender is matched by control name to
        /// a distance code, and a sender matching none of the three names sends 0.
        /// </summary>
        public void radioBtn_1mm_CheckedChanged(object sender, EventArgs e)
        {
            byte strIndex = Convert.ToByte(this.comboxProfile.SelectedIndex + 1);
            UIRadioButton r = sender as UIRadioButton;

            // This value is the lift-off distance code sent to the device.
            byte liftOffDis = 0;

            // The 1 mm button sends code 1.
            if (r.Name == this.radioBtn_1mm.Name)
            {
                liftOffDis = 1;
            }
            else if (r.Name == this.radioBtn_2mm.Name)
            {
                // The 2 mm button sends code 2.
                liftOffDis = 2;
            }
            else if (r.Name == this.radioBtn_0Dot7mm.Name)
            {
                // The 0.7 mm button sends this code as written.
                liftOffDis = 0x87;
            }
            // The code goes by reference for the current profile, then RefreshLiftOffDis updates
            // the page.
            deviceViewModel.device.SetLiftOffDis(strIndex, ref liftOffDis);
            deviceViewModel.RefreshLiftOffDis(this);
        }
        #endregion

        /// <summary>
        /// Empty handler: the event it is wired to causes no action.
        /// </summary>
        private void NoOpHandlerOne(object sender, EventArgs e)
        {

        }
        private void NoOpHandlerTwo(object sender, EventArgs e)
        {
        }
        private void NoOpHandlerThree(object sender, EventArgs e)
        {
        }
        private void NoOpMouseHandlerOne(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// 调整速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateSpeedLabel(object sender, CustomEventArgs e)
        {
            // On every speed slider change, the label shows the raw value, both controls are
            // repainted at once, and the lighting command is sent with null arguments.
            this.lbSpeed.Text = string.Format("{0}", this.trackBarSpeed.Value);
            this.lbSpeed.Refresh();
            this.trackBarSpeed.Refresh();
            SendLightingCommand(null, null);
        }

        /// <summary>
        /// Sends the brightness slider value to the device for the current profile, choosing an
        /// interface type and a light mode first.
        /// </summary>
        public void SetLightingBrightness()
        {
            byte strIndex = Convert.ToByte(this.comboxProfile.SelectedIndex + 1);
            byte strInterFaceType = 0;
            string strMode;
            // strLighting must contain an underscore; the part after the first one is compared
            // with "2" to choose wired.
            strMode = Utils.IniLanguageData.getInstance().strLighting.Split('_')[1].Trim() == "2" ? "Wired" : "Wireless";
            if (strMode == "Wired")
            {
                // Wired uses interface type 2.
                strInterFaceType = 2;
            }
            else
            {
                // Otherwise the interface type is parsed in base 10 from the language data's light
                // device ID.
                strInterFaceType = Convert.ToByte(Utils.IniLanguageData.getInstance().strLightDeviceID, 10);
            }
            byte strlightMode = 0;
            // The slider's percent is scaled to 0 to 255 and truncated. Example: 50 gives 127.5,
            // sent as 127; 100 gives 255.
            byte strBrightness = (byte)((double)trackBarBrightness.Value / 100 * 255);
            // The device mode is matched in both English and Chinese text; any other value takes
            // the light mode 1 branch.
            if (deviceViewModel.strDeviceMode == "Wireless" || deviceViewModel.strDeviceMode == "无线")
            {
                // Wireless devices use light mode 0; both branches make the same call and differ
                // only in this value.
                strlightMode = 0;
                deviceViewModel.device.fwProtocol.SetLightingBrightness(strInterFaceType, ref strIndex, ref strlightMode, ref strBrightness);
            }
            else
            {
                strlightMode = 1;
                deviceViewModel.device.fwProtocol.SetLightingBrightness(strInterFaceType, ref strIndex, ref strlightMode, ref strBrightness);
            }
        }

        private void UpdateBrightnessLabel(object sender, CustomEventArgs e)
        {
            // Shows the slider value with a percent sign, repaints, and sends the brightness on
            // every change.
            this.lbBrightness.Text = string.Format("{0} %", this.trackBarBrightness.Value);
            this.lbBrightness.Refresh();
            this.trackBarBrightness.Refresh();
            this.SetLightingBrightness();
        }

        /// <summary>
        /// Empty handler: the mouse event it is wired to causes no action.
        /// </summary>
        private void NoOpMouseHandlerTwo(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Mouse handler for the color slot buttons; it always records which slot was pressed, and
        /// only presses away from the top-left corner also flip the slot's symbol.
        /// </summary>
        private void SelectColorButton(object sender, MouseEventArgs e)
        {
            UISymbolButton btn = (UISymbolButton)sender;
            // The slot number comes from the button name, so "btnColor3" gives 3.
            curSelectColorBtnIndex = Convert.ToInt32(btn.Name.Replace("btnColor", ""), 10);

            // 判断如果在图标上按下，则不是开启关闭亮灯
            if (e.X > 35 && e.Y > 5)
            {
                // Counts how many of btnColor1 to btnColor7 are visible; all seven must exist in
                // gboxColor, or the name lookup returns null.
                int visibleCount = 0;
                for (int i = 1; i <= 7; i++)
                {
                    if (this.gboxColor.Controls[string.Format("btnColor{0}", i)].Visible)
                    {
                        visibleCount++;
                    }
                }
                // The symbol flips between these two codes, and both branches set the same black
                // fill and white symbol.
                if (btn.Symbol == 61543)
                {
                    btn.FillColor = Color.Black;
                    btn.Symbol = 61453;
                    btn.SymbolColor = Color.White;
                    // The palette, hex label, RGB boxes, current color label and color mode
                    // buttons are shown only when exactly one color slot is visible; with more
                    // slots only the symbol flips.
                    if (visibleCount == 1)
                    {
                        // 显示调色盘和其他
                        this.colorBox2D.Visible = true;
                        this.colorSlider.Visible = true;
                        this.lbColorHex.Visible = true;
                        this.tbNumB.Visible = true;
                        this.tbNumR.Visible = true;
                        this.tbNumG.Visible = true;
                        this.labelCurrentColor.Visible = true;
                        this.rbColorMode2.Visible = true;
                        this.rbColorMode3.Visible = true;
                        this.rbColorMode4.Visible = true;
                    }
                }
                else if (btn.Symbol == 61453)
                {
                    // The reverse flip to the first symbol code.
                    btn.FillColor = Color.Black;
                    btn.Symbol = 61543;
                    btn.SymbolColor = Color.White;
                    // With one visible slot, the same ten controls are hidden again.
                    if (visibleCount == 1)
                    {
                        // 隐藏调色盘和其他
                        this.colorBox2D.Visible = false;
                        this.colorSlider.Visible = false;
                        this.lbColorHex.Visible = false;
                        this.labelCurrentColor.Visible = false;
                        this.rbColorMode2.Visible = false;
                        this.rbColorMode3.Visible = false;
                        this.rbColorMode4.Visible = false;
                        this.tbNumB.Visible = false;
                        this.tbNumR.Visible = false;
                        this.tbNumG.Visible = false;
                    }
                }
            }
        }
        private void ApplyColorFromButton(object sender, EventArgs e)
        {

            // The clicked button's fill color is loaded into the 2D color box, then the picker's
            // change handler runs with null arguments, as if the user had picked that color.
            UIButton btn = (UIButton)sender;
            colorBox2D.SetRGBValue(btn.FillColor);
            OnColorPickerChanged(null, null);
        }
        /// <summary>
        /// Edits the selected profile's name through a modal dialog and writes it to the device;
        /// the sender must be the profile combo box.
        /// </summary>
        private void RenameProfile(object sender, EventArgs e)
        {
            // timerBat is paused while the dialog is open and re-enabled at the end whether or not
            // the edit was confirmed.
            this.timerBat.Enabled = false;

            UIComboBox u = sender as UIComboBox;

            DialogStringForm fo = new DialogStringForm();
            fo.Text = IniLanguageData.getInstance().strEditProfileName + " (" + u.Text + ")";
            fo.btnSetProfileName.Text = IniLanguageData.getInstance().strMacroFormApply;
            // The dialog is prefilled with the current name.
            fo.tbEditProfileName.Text = u.Text ?? "";

            fo.ShowDialog();
            if (fo.IsConfirmed)
            {
                // UnicodeEncoding is UTF-16 little-endian, two bytes per character. Example:
                // "Work" becomes 8 bytes.
                UnicodeEncoding converter = new UnicodeEncoding();
                Byte[] nameBytes = converter.GetBytes(fo.tbEditProfileName.Text);
                // The name is sent for the 1-based profile number.
                deviceViewModel.device.fwProtocol.SetProfileName((byte)(u.SelectedIndex + 1), nameBytes);

                // The read-back buffer has exactly the length that was sent, and its bytes decode
                // into the name shown in the list.
                Byte[] readBackBytes = new byte[nameBytes.Length];
                deviceViewModel.device.fwProtocol.GetProfileName((byte)(u.SelectedIndex + 1), ref readBackBytes);
                string name = converter.GetString(readBackBytes);

                string itemName;
                int index = u.SelectedIndex;
                // The list is rebuilt from three entries, the selected one replaced by the
                // read-back name, so the combo box must hold at least three items.
                itemName = index == 0 ? name : u.Items[0].ToString();
                string itemName1;
                itemName1 = index == 1 ? name : u.Items[1].ToString();
                string itemName2;
                itemName2 = index == 2 ? name : u.Items[2].ToString();

                // The profile change handler is detached so that Clear and reselecting do not run
                // it; it is attached again after the rebuild.
                u.SelectedIndexChanged -= comboxProfile_SelectedIndexChanged;

                u.Items.Clear();
                u.Items.Add(itemName);
                u.Items.Add(itemName1);
                u.Items.Add(itemName2);
                u.SelectedIndex = index;

                u.SelectedIndexChanged += comboxProfile_SelectedIndexChanged;
            }
            fo.Dispose();

            this.timerBat.Enabled = true;
        }

        private void btnInsertEventAdd_Click(object sender, EventArgs e)
        {
            // Opens the rename dialog for the profile combo box.
            RenameProfile(this.comboxProfile, null);
        }

        /// <summary>
        /// Empty handler: the event it is wired to causes no action.
        /// </summary>
        private void NoOpHandlerFour(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 插入单个事件操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void comboxInsertSingleEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A row must be selected to insert after; otherwise a Chinese or English prompt is
            // shown, based on strLanguage, and nothing is inserted.
            if (listView_MacroRecord.SelectedItems.Count == 0)
            {
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    MessageBox.Show("请选择插入位置");
                }
                else
                {
                    MessageBox.Show("Please select insert line");
                }
                return;
            }
            // Choices 0 and 1 insert a key-down or key-up row captured by the key editor, with the
            // modifier checkboxes hidden during capture.
            if (comboxInsertSingleEvent.SelectedIndex == 0 || comboxInsertSingleEvent.SelectedIndex == 1)
            {
                // nStatus is reset before the dialog, and a value of 1 afterwards means a key was
                // captured.
                keyCombineEditor.nStatus = 0;
                keyCombineEditor.AddKBHook();
                keyCombineEditor.lbSelectModifierKey.Visible = false;
                keyCombineEditor.chkAlt.Visible = false;
                keyCombineEditor.chkCtrl.Visible = false;
                keyCombineEditor.chkShift.Visible = false;
                keyCombineEditor.chkWin.Visible = false;
                keyCombineEditor.ShowDialog();
                if (keyCombineEditor.nStatus == 1)
                {
                    // The modifier checkboxes are shown again only after a successful capture.
                    keyCombineEditor.chkAlt.Visible = true;
                    keyCombineEditor.chkCtrl.Visible = true;
                    keyCombineEditor.chkShift.Visible = true;
                    keyCombineEditor.chkWin.Visible = true;

                    if (comboxInsertSingleEvent.SelectedIndex == 0)
                    {
                        // The key value, key text and Shift, Alt and Control flags are all passed
                        // as strings, the flags as "True" or "False".
                        InsertKeyRecord("KeyDown", keyCombineEditor.curKey.KeyValue.ToString(), keyCombineEditor.tbSingleKey.Text,
                            keyCombineEditor.curKey.Shift.ToString(), keyCombineEditor.curKey.Alt.ToString(), keyCombineEditor.curKey.Control.ToString());
                        return;
                    }
                    else
                    {
                        InsertKeyRecord("KeyUp", keyCombineEditor.curKey.KeyValue.ToString(), keyCombineEditor.tbSingleKey.Text,
                            keyCombineEditor.curKey.Shift.ToString(), keyCombineEditor.curKey.Alt.ToString(), keyCombineEditor.curKey.Control.ToString());
                        return;
                    }
                }
            }
            else if (comboxInsertSingleEvent.SelectedIndex == 2)
            {
                // Choice 2 inserts a delay row, entered in milliseconds with 50 as default.
                DialogIntForm2 fo = new DialogIntForm2();
                fo.Text = IniLanguageData.getInstance().strKeyDelay;
                fo.tbEditDPIValue.Text = "50";
                fo.ShowDialog();
                if (fo.bOK)
                {
                    // Milliseconds become seconds for the row text. Example: 50 gives 0.05, shown
                    // as itemPrefix + "0.05 s".
                    double val = Convert.ToDouble(fo.tbEditDPIValue.Text) / 1000;
                    ListViewItem item = new ListViewItem();
                    item.ImageIndex = 0;
                    item.Text = itemPrefix + val.ToString() + " s";
                    int sindex = 0;
                    if (this.listView_MacroRecord.Items.Count > 0)
                    {
                        // The new row goes just below the selected one, and sindex becomes the
                        // selected row's index.
                        listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index + 1, item);
                        sindex = listView_MacroRecord.SelectedItems[0].Index;
                    }
                    else
                    {
                        listView_MacroRecord.Items.Add(item);
                    }
                    this.listView_MacroRecord.Focus();
                    // The new row at sindex + 1 is scrolled into view while the row at sindex is
                    // kept selected.
                    this.listView_MacroRecord.Items[sindex + 1].EnsureVisible();
                    this.listView_MacroRecord.Items[sindex].Selected = true;
                    fo.Dispose();
                    return;
                }
                fo.Dispose();
            }
            else if (comboxInsertSingleEvent.SelectedIndex == 3)
            {
                // Choices 3 to 7 each insert a down row and then an up row for a single mouse
                // button.
                InsertMouseRecord("MouseDown", "Left", "", "", "");
                InsertMouseRecord("MouseUp", "Left", "", "", "");
                return;
            }
            else if (comboxInsertSingleEvent.SelectedIndex == 4)
            {
                // Only the right-click choice sets bInsertMacro before inserting its rows.
                deviceViewModel.bInsertMacro = true;
                InsertMouseRecord("MouseDown", "Right", "", "", "");
                InsertMouseRecord("MouseUp", "Right", "", "", "");
                return;
            }
            else if (comboxInsertSingleEvent.SelectedIndex == 5)
            {
                InsertMouseRecord("MouseDown", "Middle", "", "", "");
                InsertMouseRecord("MouseUp", "Middle", "", "", "");
                return;
            }
            else if (comboxInsertSingleEvent.SelectedIndex == 6)
            {
                // Choice 6 maps to XButton2 and choice 7 to XButton1.
                InsertMouseRecord("MouseDown", "XButton2", "", "", "");
                InsertMouseRecord("MouseUp", "XButton2", "", "", "");
                return;
            }
            else if (comboxInsertSingleEvent.SelectedIndex == 7)
            {
                InsertMouseRecord("MouseDown", "XButton1", "", "", "");
                InsertMouseRecord("MouseUp", "XButton1", "", "", "");
                return;
            }
        }


        private void MacroContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Edit loads the selected macro ID into the editor, clears the record list and starts
            // loadWorker if it is idle.
            if (e.ClickedItem.Name == "toolStripMenuItemEditMacroData")
            {
                if (listBoxExistMacroID.SelectedItem == null)
                {
                    return;
                }
                this.tbMacroID.Text = listBoxExistMacroID.SelectedItem.ToString();
                this.listView_MacroRecord.Items.Clear();
                this.listView_MacroRecord.Refresh();
                this.gboxMacroEditor.Text = IniLanguageData.getInstance().strMacroEdit + " (" +
                            IniLanguageData.getInstance().strMacroID + ":" + this.tbMacroID.Text + ")";
                // The leading "*" on this button marks the editor as having unsaved changes; the
                // delete branch checks for it.
                this.btnMacroSearch.Text = "*" + IniLanguageData.getInstance().strMacroEditSave;
                this.btnMacroIDEdit.Text = IniLanguageData.getInstance().strMacroID + ":" + this.tbMacroID.Text;
                this.btnMacroIDEdit.Refresh();
                if (!this.loadWorker.IsBusy)
                {
                    // If the worker is still busy from an earlier load, no new load is started,
                    // but the list has already been cleared.
                    this.loadWorker.RunWorkerAsync();
                }
                EnableInsertMacroBtns(true);
            }
            else if (e.ClickedItem.Name == "toolStripMenuItemDeleteMacro")
            {
                // Deleting is refused while the "*" marker is present, with a prompt in the
                // current language.
                if (this.btnMacroSearch.Text.Contains("*"))
                {
                    if (DriverCore.Utils.IniLanguageData.getInstance().strLanguage == "CN")
                    {
                        MessageBox.Show("请保存");
                        return;
                    }
                    MessageBox.Show("Please Save");
                    return;
                }

                if (listBoxExistMacroID.SelectedItem == null)
                {
                    return;
                }
                // The ID is parsed in base 10 as a ushort; the macro list is refreshed only when
                // DeleteMacro returns true.
                if (deviceViewModel.device.fwProtocol.DeleteMacro(Convert.ToUInt16(listBoxExistMacroID.SelectedItem.ToString().Trim(), 10)))
                {
                    deviceViewModel.RefreshMacro(this);
                }
            }
        }
        private void NoOpMouseHandlerThree(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// On right-click, the edit or delete menu opens next to the selected macro ID.
        /// </summary>
        private void ShowMacroContextMenu(object sender, MouseEventArgs e)
        {
            // 宏绑定
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                try
                {
                    // With no selection, SelectedIndex is -1 and GetItemRectangle throws; the
                    // empty catch then leaves the menu closed.
                    Rectangle currentScreen = listBoxExistMacroID.GetItemRectangle(listBoxExistMacroID.SelectedIndex);
                    // Writes the item's top to the console.
                    Console.WriteLine(currentScreen.Y);
                    // The menu opens only for clicks less than 25 pixels below the top of the
                    // selected item. Example: item top 50 and click Y 60 gives 10, so it opens;
                    // click Y 80 gives 30, so it does not.
                    if ((e.Y - currentScreen.Y) < 25)
                    {
                        // The menu is placed 30 pixels right of the click, level with the selected
                        // item's top, in screen coordinates.
                        Point p = listBoxExistMacroID.PointToScreen(new Point(e.X + 20, currentScreen.Y));
                        contextMenuStripEditMacroID.Show(p.X + 10, p.Y);
                    }
                }
                catch (System.Exception)
                {

                }
            }
        }
    }
}
