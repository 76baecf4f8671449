/*
 * Runs the settings side of the device page: a background worker listens to a HID device's input
 * reports, and UI handlers send profile-scoped settings to the device firmware. Reports read from
 * the stream are hex-dumped to the console and passed to a PacketHandler on the UI thread, and
 * listening lasts while deviceViewModel.listNtf is non-empty. Settings handlers derive the profile
 * id as the profile combobox index plus one and call deviceViewModel.device.fwProtocol, then ask
 * the view model to refresh the matching controls. Macro handlers switch the editor between record
 * and save mode by the toggle button's Symbol and enable or disable the editing controls to match.
 * Colour handlers keep colorBox2D and colorSlider in step, using isDragging so that one update
 * does not start another. They mirror the colour into the numeric controls and call
 * SendLightingCommand, which packs up to seven colour slots and sends the effect and brightness.
 */
using DriverCore.Utils;
using DriverCore.ViewModel;
using HidSharp;
using HidSharp.Reports;
using HidSharp.Reports.Input;
using MechanikaDesign.WinForms.UI.ColorPicker;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace DriverCore.View
{
    public partial class DevicePageV2 : UIPage
    {
        /// <summary>
        /// Listen to the input reports of the device until notifications are stopped
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ListenToDeviceReports(object sender, DoWorkEventArgs e)
        {
            // The worker must be started with a HidDevice as its argument; any other argument
            // leaves hidDevice null, and the next line then throws.
            HidDevice hidDevice = e.Argument as HidDevice;
            Console.WriteLine("Opening device for 20 seconds..." + hidDevice.DevicePath);
            ReportDescriptor reportDescriptor = hidDevice.GetReportDescriptor();
            // Each device item gets its own stream and parser. When one item's loop ends because
            // listNtf was emptied, the next item adds the path back, so listening carries on until
            // the last item's loop ends.
            foreach (DeviceItem deviceItem in reportDescriptor.DeviceItems)
            {
                Console.WriteLine("Opening device for 20 seconds...");
                HidStream hidStream;
                if (hidDevice.TryOpen(out hidStream))
                {
                    Console.WriteLine("Opened device.");
                    // The stream never times out, but the receiver's wait below returns every 100
                    // ms, so the stop condition is still checked.
                    hidStream.ReadTimeout = Timeout.Infinite;
                    using (hidStream)
                    {
                        // One context and one buffer serve every report for this item. The buffer
                        // is sized to the device's maximum input report length so that any report
                        // fits.
                        PacketContext packetContext = new PacketContext();
                        packetContext.page = this;
                        packetContext.packet = new byte[hidDevice.GetMaxInputReportLength()];
                        HidDeviceInputReceiver inputReceiver = reportDescriptor.CreateHidDeviceInputReceiver();
                        DeviceItemInputParser inputParser = deviceItem.CreateDeviceItemInputParser();
                        // The receiver reads from the stream by itself once started; TryRead below
                        // only takes reports it has already queued.
                        inputReceiver.Start(hidStream);
                        // The list doubles as the stop signal. Adding the path only if it is
                        // missing avoids duplicates. The loop runs while any path at all is
                        // listed, so removing just this device's path does not end it if other
                        // paths remain.
                        if (!deviceViewModel.listNtf.Contains(hidDevice.DevicePath))
                        {
                            deviceViewModel.listNtf.Add(hidDevice.DevicePath);
                        }
                        while (deviceViewModel.listNtf.Count != 0)
                        {
                            // With no data, WaitOne returns false after 100 ms and the loop goes
                            // round to check listNtf again.
                            if (inputReceiver.WaitHandle.WaitOne(100))
                            {
                                // A receiver that has stopped running ends listening for this
                                // item, so the stream is disposed and "Closed device." is printed.
                                if (!inputReceiver.IsRunning)
                                {
                                    break;
                                }
                                Report report;
                                // This drains every queued report before waiting again.
                                while (inputReceiver.TryRead(packetContext.packet, 0, out report))
                                {
                                    // Only reports that this device item's parser accepts are
                                    // forwarded.
                                    if (inputParser.TryParseReport(packetContext.packet, 0, report))
                                    {
                                        // Each report gets a new handler, but all of them share
                                        // the context and its buffer. This works because Invoke
                                        // blocks until HandlePacket returns, so the next TryRead
                                        // cannot overwrite the bytes while the UI thread is still
                                        // using them.
                                        PacketHandler packetHandler = new PacketHandler();
                                        packetHandler.context = packetContext;
                                        packetHandler.message = "";
                                        // The dump covers the whole buffer, not just the report's
                                        // length, at two lowercase hex digits per byte with a
                                        // space between. For example, bytes 0x05 and 0xA0 give "05
                                        // a0" after the trailing space is trimmed.
                                        for (int i = 0; i < packetHandler.context.packet.Length; i++)
                                        {
                                            packetHandler.message = packetHandler.message + packetHandler.context.packet[i].ToString("x2") + " ";
                                        }
                                        packetHandler.message = packetHandler.message.Trim();
                                        Console.WriteLine(packetHandler.message);
                                        Invoke(new MethodInvoker(packetHandler.HandlePacket));
                                    }
                                }
                            }
                        }
                    }
                    Console.WriteLine("Closed device.");
                }
                else
                {
                    Console.WriteLine("Failed to open device.");
                }
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteMacroClick(object sender, EventArgs e)
        {
            // The success tip appears only when the view model reports a deletion. The refresh
            // runs in both cases so the macro list matches the device.
            if (deviceViewModel.DeleteMacro(this))
            {
                // The ID is zero-padded to four characters, so "7" shows as "0007".
                UIMessageTip.ShowOk("macro id:" + tbMacroID.Text.PadLeft(4, '0') + " delete success");
            }
            deviceViewModel.RefreshMacro(this);
        }

        /// <summary>
        /// Show the debounce time value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDebounceTimeChanged(object sender, EventArgs e)
        {
            // This only updates the label while the slider moves; the value reaches the device on
            // mouse-up in OnDebounceTimeMouseUp. For example, 4 shows as "4" followed by the
            // localised millisecond unit.
            lbDebounceTime.Text = trackBarDebounceTime.Value.ToString() + IniLanguageData.getInstance().strMs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPlaceholderEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reset the current profile
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnResetProfileClick(object sender, EventArgs e)
        {
            // The button stays disabled for the whole handler, because the DoEvents calls below
            // let queued clicks run while this handler is still active.
            btnResetProfile.Enabled = false;
            // Profile ids are 1-based, so combobox index 0 is profile 1.
            byte profileId = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            deviceViewModel.device.fwProtocol.ResetProfile(profileId);
            CenterProgressForm();
            progressForm.Show();
            progressForm.progressBarupdate.Value = 50;
            progressForm.Refresh();
            // The predicate is always false, so this waits the full 1000 ms on the UI thread
            // between the reset command and reloading the UI. DoEvents then processes the messages
            // queued meanwhile.
            SpinWait.SpinUntil(() => { return false; }, 1000);
            Application.DoEvents();
            // The variable is reused, so InitUI receives 0 rather than the id of the profile that
            // was reset.
            profileId = 0;
            deviceViewModel.InitUI(this, profileId);
            progressForm.progressBarupdate.Value = 100;
            progressForm.Hide();
            // A short pause and a DoEvents after hiding let the page repaint before the button is
            // enabled again.
            Thread.Sleep(50);
            Application.DoEvents();
            btnResetProfile.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDefaultClick(object sender, EventArgs e)
        {
            // The stage colours are reset on the page with the true flag before any default
            // command is sent.
            deviceViewModel.SetDPIStageColor(this, true);
            // Any mode string other than exactly "Wireless" sends only the general Default
            // command.
            if (deviceViewModel.strDeviceMode != "Wireless")
            {
                deviceViewModel.device.fwProtocol.Default();
            }
            else
            {
                //Reset settings
                deviceViewModel.device.fwProtocol.Default();
                // A 1000 ms pause separates the general default from the lighting defaults. The
                // lighting device id is parsed as decimal, and Convert.ToByte throws if the text
                // is not a number from 0 to 255.
                Thread.Sleep(1000);
                //Reset lighting settings
                byte deviceId = Convert.ToByte(IniLanguageData.getInstance().strLightDeviceID, 10);
                deviceViewModel.device.fwProtocol.Default4_7_02_C0_02(deviceId);
                Thread.Sleep(200);
                deviceViewModel.device.fwProtocol.Default4_7_02_C0(0);
            }
            btnDefault.Enabled = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage reported by the worker goes straight into the bar, so it must lie
            // within the bar's range.
            progressForm.progressBarupdate.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// BackgroundWorker completed
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Invoke runs CompleteProgress on the UI thread and waits for it. The progress form is
            // then hidden after a 100 ms pause.
            Invoke(new MethodInvoker(CompleteProgress));
            Thread.Sleep(100);
            progressForm.Hide();
        }

        /// <summary>
        /// Show the DPI context menu on right click
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDpiButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu, placed just below the button. The menu's
            // SourceControl is what OnDpiMenuItemClicked later uses to find the stage.
            if (e.Button == MouseButtons.Right)
            {
                UIButton dpiButton = (UIButton)sender;
                dpiButton.ShowContextMenuStrip(contextMenuStripDPI, 0, dpiButton.Height);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDpiMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            UIButton dpiButton = null;
            // The stage is found from the name of the control that opened the menu, testing digits
            // 1 to 6 in order. For example, "btnDPI3" selects btnDPI3 with index 3. With no digit,
            // dpiButton stays null and index stays 0; only the "active" branch checks the index
            // before use.
            string sourceName = (sender as UIContextMenuStrip).SourceControl.Name;
            string itemName = e.ClickedItem.Name;
            int index = 0;
            if (sourceName.Contains("1"))
            {
                dpiButton = btnDPI1;
                index = 1;
            }
            else if (sourceName.Contains("2"))
            {
                dpiButton = btnDPI2;
                index = 2;
            }
            else if (sourceName.Contains("3"))
            {
                dpiButton = btnDPI3;
                index = 3;
            }
            else if (sourceName.Contains("4"))
            {
                dpiButton = btnDPI4;
                index = 4;
            }
            else if (sourceName.Contains("5"))
            {
                dpiButton = btnDPI5;
                index = 5;
            }
            else if (sourceName.Contains("6"))
            {
                dpiButton = btnDPI6;
                index = 6;
            }
            // Item names are matched by substring. The Value test is a separate if, while Color
            // and active form one if/else-if chain.
            if (itemName.Contains("Value"))
            {
                DialogIntForm dialogIntForm = new DialogIntForm();
                // The dialog opens with the stage's current value. On confirm, both the stage
                // button and its counterpart in gboxDPI get the new text; btnDPI3's counterpart is
                // "btnDPI_3".
                dialogIntForm.tbEditDPIValue.Text = dpiButton.Text;
                dialogIntForm.Text = IniLanguageData.getInstance().strDPIStageValueChange;
                dialogIntForm.ShowDialog();
                if (dialogIntForm.IsConfirmed)
                {
                    dpiButton.Text = dialogIntForm.tbEditDPIValue.Text;
                    (gboxDPI.Controls["btnDPI_" + dpiButton.Name.Replace("btnDPI", "")] as UIButton).Text = dialogIntForm.tbEditDPIValue.Text;
                    // SetDPIStage receives the page after both buttons show the new value, and
                    // appliedDpiButton is set before RefreshDPI is called.
                    deviceViewModel.SetDPIStage(this);
                    appliedDpiButton = dpiButton;
                    deviceViewModel.RefreshDPI(this, dpiButton);
                }
            }
            if (itemName.Contains("Color"))
            {
                ColorPickerForm2 colorPickerForm = new ColorPickerForm2();
                // Only strLanguage "CN" gives Chinese captions; every other value gets English
                // ones.
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    colorPickerForm.Text = "请修改DPI (" + dpiButton.Text + ") 颜色";
                    colorPickerForm.btnSetDPIStageColor.Text = "确认";
                }
                else
                {
                    colorPickerForm.Text = "Please select DPI (" + dpiButton.Text + ") color";
                    colorPickerForm.btnSetDPIStageColor.Text = "Confirm";
                }
                colorPickerForm.ShowDialog();
                // Confirm before any colour is picked leaves the stage colour as it is.
                if (colorPickerForm.bOK && !colorPickerForm.colorRgb.IsEmpty)
                {
                    // The button takes the new colour before the page is passed to
                    // SetDPIStageColor, here with false rather than the true used by the default
                    // reset.
                    dpiButton.FillColor = colorPickerForm.colorRgb;
                    deviceViewModel.SetDPIStageColor(this, false);
                    appliedDpiButton = dpiButton;
                    deviceViewModel.RefreshDPI(this, dpiButton);
                }
                // The picker form is disposed whether or not a colour was confirmed.
                colorPickerForm.Dispose();
            }
            else if (itemName.Contains("active"))
            {
                // Only stages 1 to 6 are sent as the active DPI for the selected profile. Index 0,
                // meaning no digit was found in the source name, sends nothing.
                byte profileID = Convert.ToByte(comboxProfile.SelectedIndex + 1);
                if (index > 0 && index < 7)
                {
                    deviceViewModel.device.fwProtocol.SetActiveDPI(profileID, (byte)index);
                    deviceViewModel.RefreshDPI(this, null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableInsertMacroBtns(bool status)
        {
            // True enables the editing controls and locks next-page. False disables them, unlocks
            // next-page and enables gboxMacroAdd; true leaves gboxMacroAdd as it is.
            btnMacroClear.Enabled = status;
            btnMacroMoveDown.Enabled = status;
            btnMacroRemove.Enabled = status;
            comboxInsertType.Enabled = status;
            btnMacroSearch.Enabled = status;
            btnKeyDown.Enabled = status;
            btnKeyLeft.Enabled = status;
            btnKeyRight.Enabled = status;
            btnAddMouseWheel.Enabled = status;
            gboxInsertEvent.Enabled = status;
            if (status)
            {
                btnNextPage.Enabled = false;
            }
            else
            {
                btnNextPage.Enabled = true;
                gboxMacroAdd.Enabled = true;
            }
        }

        /// <summary>
        /// New/Modify macro
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMacroEditClick(object sender, EventArgs e)
        {
            // In insert mode the selected macro is the one being edited, read below.
            if (!deviceViewModel.bInsertMacro)
            {
                listBoxExistMacroID.SelectedIndex = -1;
            }
            listBoxExistMacroID.Refresh();
            // While a save is running, the click is ignored, but by then the list selection may
            // already have been cleared.
            if (saveWorker.IsBusy)
            {
                return;
            }
            UISymbolButton btn = (UISymbolButton)sender;
            if (!deviceViewModel.bInsertMacro)
            {
                // The typed ID is parsed as decimal before the comparison, so "007" matches the
                // item "7"; non-numeric text makes Convert.ToInt32 throw. On a match, the
                // suggestion is the last list item plus one, not the largest; with items 1, 3, 5
                // it is 6.
                bool isContain = false;
                foreach (var item in comboxExistIDList.Items)
                {
                    if (item.ToString() == Convert.ToInt32(tbMacroID.Text, 10).ToString())
                    {
                        isContain = true;
                    }
                }
                if (isContain)
                {
                    //推荐宏ID
                    tbMacroID.Text = (Convert.ToInt32(comboxExistIDList.Items[comboxExistIDList.Items.Count - 1].ToString(), 10) + 1).ToString();
                }
                EnableInsertMacroBtns(false);
            }
            else
            {
                // In insert mode a macro must be chosen in the left list; without one, the message
                // asks for it and nothing changes.
                if (listBoxExistMacroID.SelectedItem == null)
                {
                    MessageBox.Show("请选择左侧MacroID");
                    return;
                }
                else
                {
                    tbMacroID.Text = listBoxExistMacroID.SelectedItem.ToString();
                }
            }
            // The toggle button's Symbol holds the mode: Start means a click enters recording, and
            // Stop means a click saves and leaves recording.
            if (btn.Symbol == (int)RecordBtn.Start)
            {
                btnResetToDefault_Click(null, null);
                gboxMacroEditor.Text = IniLanguageData.getInstance().strMacroEdit + " (" + IniLanguageData.getInstance().strMacroID + ":" + tbMacroID.Text + ")";
                btnMacroIDEdit.Text = IniLanguageData.getInstance().strMacroID + ":" + tbMacroID.Text;
                btn.Symbol = (int)RecordBtn.Stop;//保存宏模式，保存新建or修改的宏
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    btnMacroCreateToggleBtn.Text = "保存新宏 宏ID:" + tbMacroID.Text;
                }
                else
                {
                    btnMacroCreateToggleBtn.Text = "Save New Macro MacroID:" + tbMacroID.Text;
                }
                lbMacroOPTips.Text = IniLanguageData.getInstance().strTipsMacroRecord ?? "";
                // The device-type checkboxes stay locked while recording and are unlocked when the
                // macro is saved.
                chkKB.Enabled = false;
                chkMSAndKB.Enabled = false;
                chkMouse.Enabled = false;
                btnMacroSearch.Enabled = false;
                btnKeyDown.Enabled = true;
                btnKeyLeft.Enabled = true;
                btnKeyRight.Enabled = true;
                btnAddMouseWheel.Enabled = false;
                btnPrevPage.Enabled = false;
            }//Record模式 点击退出记录模式
            else if (btn.Symbol == (int)RecordBtn.Stop)
            {
                // With no recorded steps, the click does nothing and the button stays in Stop
                // mode.
                if (listView_MacroRecord.Items.Count < 1)
                {
                    return;
                }
                btn.Symbol = (int)RecordBtn.Start;//创建宏record模式
                gboxMacroEditor.Text = IniLanguageData.getInstance().strMacroEdit ?? "";
                btnMacroIDEdit.Text = "";
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    btnMacroCreateToggleBtn.Text = "新建宏";
                }
                else
                {
                    btnMacroCreateToggleBtn.Text = "New Macro";
                }
                // The button is disabled before the save runs, and this handler does not enable it
                // again.
                btn.Enabled = false;
                btnResetToDefault_Click(null, null);
                // OnNewMacroClick is called after the editor reset, which keeps the recorded steps
                // and the ID for it.
                OnNewMacroClick(null, null);
                lbMacroOPTips.Text = IniLanguageData.getInstance().strTipsMacroAdd ?? "";

                chkKB.Enabled = true;
                chkMSAndKB.Enabled = true;
                chkMouse.Enabled = true;
            }
        }

        /// <summary>
        /// Reset the macro editor controls. The recorded steps and the macro ID are kept, because
        /// saving reads them right after this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnResetToDefault_Click(object sender, EventArgs e)
        {
            // The search starts again from the first step, and the save button loses the "*" that
            // marks unsaved edits.
            deviceViewModel.nSearchIndex = 0;
            btnMacroSearch.Text = IniLanguageData.getInstance().strMacroEditSave ?? "";
            EnableInsertMacroBtns(false);
        }

        /// <summary>
        /// Load the selected existing macro for editing
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExistMacroIdSelected(object sender, EventArgs e)
        {
            // With no selection, for example after OnMacroEditClick clears it, nothing is loaded.
            if (listBoxExistMacroID.SelectedItem == null)
            {
                return;
            }
            tbMacroID.Text = listBoxExistMacroID.SelectedItem.ToString();
            // The step list is emptied before loadWorker fills it. If loadWorker is already busy,
            // no new load starts, but the editor still switches to the newly selected ID.
            listView_MacroRecord.Items.Clear();
            listView_MacroRecord.Refresh();
            if (!loadWorker.IsBusy)
            {
                loadWorker.RunWorkerAsync();
            }
            EnableInsertMacroBtns(true);
            gboxMacroEditor.Text = IniLanguageData.getInstance().strMacroEdit + " (" + IniLanguageData.getInstance().strMacroID + ":" + tbMacroID.Text + ")";
            btnMacroIDEdit.Text = IniLanguageData.getInstance().strMacroID + ":" + tbMacroID.Text;
            btnMacroSearch.Text = "*" + IniLanguageData.getInstance().strMacroEditSave;
        }

        /// <summary>
        /// Delete the selected existing macro
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteExistingMacroClick(object sender, EventArgs e)
        {
            if (listBoxExistMacroID.SelectedItem == null)
            {
                return;
            }
            // The selected ID is trimmed and parsed as a decimal UInt16, which throws on text that
            // is not a number from 0 to 65535. The list is refreshed only when the firmware
            // reports success.
            if (deviceViewModel.device.fwProtocol.DeleteMacro(Convert.ToUInt16(listBoxExistMacroID.SelectedItem.ToString().Trim(), 10)))
            {
                deviceViewModel.RefreshMacro(this);
            }
        }

        /// <summary>
        /// Debounce Time
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDebounceTimeMouseUp(object sender, MouseEventArgs e)
        {
            // The value is sent on mouse-up, so one drag sends one command. The cast keeps only
            // the low 8 bits of the slider value.
            byte debounceTime = (byte)trackBarDebounceTime.Value;
            byte profileId = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            deviceViewModel.device.SetDebounceTime(ref profileId, ref debounceTime);
            deviceViewModel.RefreshDebounceTime(this);
        }

        /// <summary>
        ///  Lift Off
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLiftOffDistanceMouseUp(object sender, MouseEventArgs e)
        {
            // As with debounce, the value is sent once per mouse-up for the selected 1-based
            // profile and cast to a byte.
            byte profileId = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            byte liftOffDis = (byte)trackBarLiftOffDis.Value;
            deviceViewModel.device.SetLiftOffDis(profileId, ref liftOffDis);
            deviceViewModel.RefreshLiftOffDis(this);
        }

        #region Functions

        #region CH

        #region Subtitles.

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void comboxProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // curProfileID takes the new profile before the busy check, so it keeps the new value
            // even when the switch is refused.
            curProfileID = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            if (backgroundWorkerNtf != null)
            {
                if (backgroundWorkerNtf.IsBusy == true)
                {
                    UIMessageBox.ShowInfo("Please wait a few seconds.", true, true);
                    return;
                }
            }
            // The timer is stopped before the page load handler rebuilds the page for the new
            // profile.
            StopMyTimer();
            DevicePageV2_Load(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void chkAngleSnap_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void chkRippleControl_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void chkMotionSync_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void chkDeviceLightControlMouseMove_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion Subtitles

        #region Settings.

        /// <summary>
        /// Color-Picker the moving color
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColorSliderChanged(object sender, ColorChangedEventArgs e)
        {
            // isDragging is set while colorBox2D is updated, so if that assignment raises
            // OnColorPickerChanged, the handler finds the flag set and does nothing. This stops
            // the two controls from updating each other in a loop.
            if (!isDragging)
            {
                currentHsl = colorSlider.ColorHSL;
                pickedColor = currentHsl.RgbValue;
                isDragging = true;
                colorBox2D.ColorHSL = currentHsl;  //联动
                isDragging = false;
                labelCurrentColor.BackColor = pickedColor;
                // ToHtml gives a hex form such as "#FF0000" for an unnamed pure red.
                lbColorHex.Text = ColorTranslator.ToHtml(pickedColor);
                UpdateColorControls();
                Console.WriteLine(lbColorHex.Text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateColorControls()
        {
            try
            {
                // The flag is held while the numeric controls are set and cleared before the
                // lighting command. The catch clears it too, so a failing assignment does not
                // leave both colour handlers blocked.
                isDragging = true;
                // numColor2 takes red, numColor1 takes green and numColor3 takes blue.
                numColor2.Value = pickedColor.R;
                numColor1.Value = pickedColor.G;
                numColor3.Value = pickedColor.B;
                tbNumR.Text = pickedColor.R.ToString();
                tbNumG.Text = pickedColor.G.ToString();
                tbNumB.Text = pickedColor.B.ToString();
                tbNumR.Refresh();
                tbNumG.Refresh();
                tbNumB.Refresh();
                // Hue is scaled by 360 and saturation and lightness by 100, and hue alone is
                // clamped to its control's maximum. For example, H 0.5 gives 180, and a maximum of
                // 100 would cap it at 100.
                if (((int)(currentHsl.H * 360)) > numEffectDelay.Maximum)
                {
                    numEffectDelay.Value = numEffectDelay.Maximum;
                }
                else
                {
                    numEffectDelay.Value = (int)(currentHsl.H * 360);
                }
                Console.WriteLine(numEffectDelay.Value);
                numEffectBrightness.Value = (int)(currentHsl.S * 100);
                numEffectSpeed.Value = (int)(currentHsl.L * 100);
                isDragging = false;
                // Every colour change sends the full lighting command to the device straight away.
                SendLightingCommand(null, null);
            }
            catch (Exception ex)
            {
                isDragging = false;
                Console.WriteLine(ex.Message);
            }
        }

        #region  CustomDPI manipulation.

        /// <summary>
        /// Set the color
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColorPickerChanged(object sender, ColorChangedEventArgs e)
        {
            // Calls from code pass a null sender, so only events raised by a control clear
            // bChangeRGBEnable.
            if (sender != null)
            {
                deviceViewModel.bChangeRGBEnable = false;
            }
            if (!isDragging)
            {
                currentHsl = colorBox2D.ColorHSL;
                pickedColor = currentHsl.RgbValue;
                isDragging = true;
                colorSlider.ColorHSL = currentHsl;  //联动
                isDragging = false;

                labelCurrentColor.BackColor = pickedColor;
                labelCurrentColor.Refresh();
                lbColorHex.Text = ColorTranslator.ToHtml(pickedColor);
                lbColorHex.Refresh();
                // curSelectColorBtnIndex 1 to 7 picks the slot, which is recoloured only when its
                // Symbol is 61453, the same test SendLightingCommand uses to include a slot. Any
                // other index recolours nothing.
                if (curSelectColorBtnIndex == 1)
                {
                    if (btnColor1.Symbol == 61453)
                    {
                        btnColor1.FillColor = pickedColor;
                        btnColor1.FillHoverColor = pickedColor;
                        btnColor1.FillPressColor = pickedColor;
                        btnColor1.FillSelectedColor = pickedColor;
                        btnColor1.Refresh();
                    }
                }
                else if (curSelectColorBtnIndex == 2)
                {
                    if (btnColor2.Symbol == 61453)
                    {
                        btnColor2.FillColor = pickedColor;
                        btnColor2.FillHoverColor = pickedColor;
                        btnColor2.FillPressColor = pickedColor;
                        btnColor2.FillSelectedColor = pickedColor;
                        btnColor2.Refresh();
                    }
                }
                else if (curSelectColorBtnIndex == 3)
                {
                    if (btnColor3.Symbol == 61453)
                    {
                        btnColor3.FillColor = pickedColor;
                        btnColor3.FillHoverColor = pickedColor;
                        btnColor3.FillPressColor = pickedColor;
                        btnColor3.FillSelectedColor = pickedColor;
                        btnColor3.Refresh();
                    }
                }
                else if (curSelectColorBtnIndex == 4)
                {
                    if (btnColor4.Symbol == 61453)
                    {
                        btnColor4.FillColor = pickedColor;
                        btnColor4.FillHoverColor = pickedColor;
                        btnColor4.FillPressColor = pickedColor;
                        btnColor4.FillSelectedColor = pickedColor;
                        btnColor4.Refresh();
                    }
                }
                else if (curSelectColorBtnIndex == 5)
                {
                    if (btnColor5.Symbol == 61453)
                    {
                        btnColor5.FillColor = pickedColor;
                        btnColor5.FillHoverColor = pickedColor;
                        btnColor5.FillPressColor = pickedColor;
                        btnColor5.FillSelectedColor = pickedColor;
                        btnColor5.Refresh();
                    }
                }
                else if (curSelectColorBtnIndex == 6)
                {
                    if (btnColor6.Symbol == 61453)
                    {
                        btnColor6.FillColor = pickedColor;
                        btnColor6.FillHoverColor = pickedColor;
                        btnColor6.FillPressColor = pickedColor;
                        btnColor6.FillSelectedColor = pickedColor;
                        btnColor6.Refresh();
                    }
                }
                else if (curSelectColorBtnIndex == 7)
                {
                    if (btnColor7.Symbol == 61453)
                    {
                        btnColor7.FillColor = pickedColor;
                        btnColor7.FillHoverColor = pickedColor;
                        btnColor7.FillPressColor = pickedColor;
                        btnColor7.FillSelectedColor = pickedColor;
                        btnColor7.Refresh();
                    }
                }
                UpdateColorControls();
            }
        }

        #region Lighting.

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void comboxEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, for example while the items are being refilled, sends nothing.
            if (comboxEffect.SelectedItem == null)
                return;
            deviceViewModel.RefreshLightUI(this);
            SendLightingCommand(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void btnColor1_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRGB(Color color, int index, byte[] dataColor)
        {
            // Red, green and blue go to index, index+1 and index+2. The increments change only the
            // local copy, so callers pass each slot's offset themselves, and the array needs at
            // least index+3 bytes.
            dataColor[index++] = color.R;
            dataColor[index++] = color.G;
            dataColor[index++] = color.B;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendLightingCommand(object sender, EventArgs e)
        {
            byte profileId = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            // All LEDs (0xff) and direction 0 are sent for every effect.
            byte led_id = 0xff;
            byte dir = 0;
            byte speed = (byte)trackBarSpeed.Value;
            // Effect 4 and every effect other than 2 send the raw slider value. For effect 2,
            // positions 1 to 6 map to 28 through 128 in steps of 20, so 3 gives 68, and any other
            // position stays raw.
            if (deviceViewModel.effect == 4)
            {
                speed = (byte)trackBarSpeed.Value;
            }
            else if (deviceViewModel.effect == 2)
            {
                switch (trackBarSpeed.Value)
                {
                    case 6: speed = 128; break;
                    case 5: speed = 108; break;
                    case 4: speed = 88; break;
                    case 3: speed = 68; break;
                    case 2: speed = 48; break;
                    case 1: speed = 28; break;
                }
            }
            // colors
            byte[] dataColor = new byte[21];
            int colorCount = 0;
            // 颜色对应的RGB编码
            if ((btnColor1.Visible && btnColor1.Symbol == 61453) || (btnColor1.FillColor != Color.Black && btnColor1.Symbol == 61453))
            {
                this.AddRGB(btnColor1.FillColor, 0, dataColor);
                colorCount += 3;
            }
            if ((btnColor2.Visible && btnColor2.Symbol == 61453) || (btnColor2.FillColor != Color.Black && btnColor2.Symbol == 61453))
            {
                this.AddRGB(btnColor2.FillColor, 3, dataColor);
                colorCount += 3;
            }
            if ((btnColor3.Visible && btnColor3.Symbol == 61453) || (btnColor3.FillColor != Color.Black && btnColor3.Symbol == 61453))
            {
                this.AddRGB(btnColor3.FillColor, 6, dataColor);
                colorCount += 3;
            }
            if ((btnColor4.Visible && btnColor4.Symbol == 61453) || (btnColor4.FillColor != Color.Black && btnColor4.Symbol == 61453))
            {
                this.AddRGB(btnColor4.FillColor, 9, dataColor);
                colorCount += 3;
            }
            if ((btnColor5.Visible && btnColor5.Symbol == 61453) || (btnColor5.FillColor != Color.Black && btnColor5.Symbol == 61453))
            {
                this.AddRGB(btnColor5.FillColor, 12, dataColor);
                colorCount += 3;
            }
            if ((btnColor6.Visible && btnColor6.Symbol == 61453) || (btnColor6.FillColor != Color.Black && btnColor6.Symbol == 61453))
            {
                this.AddRGB(btnColor6.FillColor, 15, dataColor);
                colorCount += 3;
            }
            if ((btnColor7.Visible && btnColor7.Symbol == 61453) || (btnColor7.FillColor != Color.Black && btnColor7.Symbol == 61453))
            {
                this.AddRGB(btnColor7.FillColor, 18, dataColor);
                colorCount += 3;
            }
            byte layerId = 0;
            // The second "_"-separated field of strLighting chooses the layer, so "X_2" selects
            // wired layer 0x02. Any other value takes the layer from strLightDeviceID as a decimal
            // byte, and a string without "_" makes the [1] index throw.
            if (((Sunny.UI.StringEx.Split(IniLanguageData.getInstance().strLighting, "_", false)[1].Trim() == "2") ? "Wired" : "Wireless") == "Wired")
            {
                layerId = 0x02;
            }
            else
            {
                layerId = Convert.ToByte(IniLanguageData.getInstance().strLightDeviceID, 10);
            }
            deviceViewModel.device.fwProtocol.SetLightingEffect(
                layerId,
                ref profileId,
                ref led_id,
                ref deviceViewModel.effect,
                ref dir,
                ref speed,
                ref dataColor,
                ref colorCount);
            // 亮度
            byte led_id2 = 0x00;
            // Brightness is scaled from 0–100 to 0–255 and truncated, so 50 gives 127.
            byte bright = (byte)(trackBarBrightness.Value / 100.0 * 255);
            // Wireless mode, written in English or Chinese, sends brightness to LED id 0x00; every
            // other mode sends it to 0x01, with the same layer and profile.
            if (deviceViewModel.strDeviceMode == "Wireless" || deviceViewModel.strDeviceMode == "无线")
            {
                led_id2 = 0x00;
                deviceViewModel.device.fwProtocol.SetLightingBrightness(layerId, ref profileId, ref led_id2, ref bright);
            }
            else
            {
                led_id2 = 0x01;
                deviceViewModel.device.fwProtocol.SetLightingBrightness(layerId, ref profileId, ref led_id2, ref bright);
            }
        }

        #endregion Lighting.

        #endregion CustomDPI manipulation.

        #endregion Settings.

        #endregion CH

        #endregion Functions
    }
}
