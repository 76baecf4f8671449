/*
 * Event handlers for a device page. They show the speed and brightness values and start or stop
 * timerBat as tabs change. They attach ESC key hooks that start and stop a mouse macro recording,
 * and keep the typed or spun RGB values in step with colorBox2D. They also edit the step list in
 * listView_MacroRecord: insert delays, moves or recordings, remove, reorder, search, delete every
 * macro on the device, and save. Shared state lives on deviceViewModel (nSearchIndex,
 * bChangeRGBEnable, nInsertMacroListViewIndex) and in btnRecord.Symbol, which tells whether a
 * recording is running. Each edit enables the same five editing buttons, and btnMacroSearch_Click
 * disables them again when it encodes the list.
 */
using DriverCore.Utils;
using Sunny.UI;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DriverCore.View
{
    public partial class DevicePageV2 : UIPage
    {
        /// <summary>
        /// Shows the speed track bar's value as bare number text in lbSpeed, so a value of 3 shows
        /// as "3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnSpeedTrackBarValueChanged(object sender, EventArgs e)
        {
            lbSpeed.Text = $"{trackBarSpeed.Value}";
        }

        /// <summary>
        /// Shows the brightness track bar's value with a percent sign, so 80 shows as "80 %".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnBrightnessTrackBarValueChanged(object sender, EventArgs e)
        {
            lbBrightness.Text = $"{trackBarBrightness.Value} %";
        }

        /// <summary>
        /// Stops timerBat on macro, light and key tabs and starts it on details and performance
        /// tabs. A tab matching neither group leaves the timer as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null name returns here, before the ToUpper calls below would throw on it.
            if (tabControl.SelectedTab.Name == null)
            {
                return;
            }

            // Tab names are matched by case-insensitive substring, so any tab whose name contains
            // one of these words stops timerBat. The first matching group returns, so a name
            // containing both KEY and PERFORMANCE takes this branch.
            if (tabControl.SelectedTab.Name.ToUpper().Contains("MACRO")
                || tabControl.SelectedTab.Name.ToUpper().Contains("LIGHT")
                || tabControl.SelectedTab.Name.ToUpper().Contains("KEY"))
            {
                // Checking Enabled first means switching among macro, light and key tabs does
                // nothing more once the timer is off.
                if (timerBat.Enabled == true)
                {
                    timerBat.Stop();
                    timerBat.Enabled = false;
                }

                return;
            }

            if (tabControl.SelectedTab.Name.ToUpper().Contains("DETAILS")
                || tabControl.SelectedTab.Name.ToUpper().Contains("PERFORMANCE"))
            {
                if (timerBat.Enabled == false)
                {
                    timerBat.Enabled = true;
                    timerBat.Start();
                }

                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnPanelMouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Attaches or detaches DevicePageV2_KeyDown to match the recording mode checkboxes, and
        /// sets the keyboard-only tip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateKeyDownHook(object sender, EventArgs e)
        {
            // The first two terms together are true whenever chkMouse is checked, whatever chkKB
            // is, so the handler attaches when chkMouse or chkMSAndKB is checked. With all three
            // boxes clear, neither branch runs and the hook stays as it was.
            if (chkKB.Checked == true && chkMouse.Checked == true || chkMouse.Checked == true && chkKB.Checked == false || chkMSAndKB.Checked == true)
            {
                // Removing before adding keeps DevicePageV2_KeyDown attached at most once however
                // often this runs, and removing a handler that isn't attached does nothing.
                this.KeyDown -= DevicePageV2_KeyDown;
                this.KeyDown += DevicePageV2_KeyDown;
            }

            // This check runs after the one above. With chkKB and chkMSAndKB checked but chkMouse
            // clear, the handler is first attached and then detached here, ending detached. The
            // tip is set only for CN, EN, JP and KR; any other language leaves the label
            // unchanged.
            if (chkKB.Checked == true && chkMouse.Checked == false)
            {
                if ("CN" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = "仅录制键盘，请点击\"+\"按钮录制";
                }

                if ("EN" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = "Please click \"+\" to record keyboard macro";
                }

                if ("JP" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = "キーボードのみの録画は、\"+\"ボタンをクリックしてください録画します";
                }

                if ("KR" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = "키보드만 녹화합니다.\"+\"단추를 클릭하여 녹화하십시오";
                }

                this.KeyDown -= DevicePageV2_KeyDown;
            }
        }

        /// <summary>
        /// Follows the same rules as UpdateKeyDownHook for DevicePageV2_KeyUp, the handler that
        /// reacts to ESC. When mouse recording is on it also shows the ESC shortcut tip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateKeyUpHook(object sender, EventArgs e)
        {
            if (chkKB.Checked == true && chkMouse.Checked == true || chkMouse.Checked == true && chkKB.Checked == false || chkMSAndKB.Checked == true)
            {
                // The same remove-then-add pattern keeps DevicePageV2_KeyUp attached at most once.
                this.KeyUp -= DevicePageV2_KeyUp;
                this.KeyUp += DevicePageV2_KeyUp;
                // CN is tested first and the other languages sit in the else, so exactly one tip
                // is chosen for a known language.
                if ("CN" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = " (快捷键操作)\"ESC\"键启动与结束录制宏";
                }
                else
                {
                    if ("EN" == IniLanguageData.getInstance().strLanguage)
                    {
                        this.lbMacroRecordShortcutTips.Text = " (shortcut)Record mouse, \"ESC\"start or stop record macro";
                    }

                    if ("JP" == IniLanguageData.getInstance().strLanguage)
                    {
                        this.lbMacroRecordShortcutTips.Text = " (ショートカットキー操作)\"ESC\"キー起動と録画終了マクロです";
                    }

                    if ("KR" == IniLanguageData.getInstance().strLanguage)
                    {
                        this.lbMacroRecordShortcutTips.Text = " (단축키 동작)\"ESC\"녹음 매크로를 시작하고 끝냅니다";
                    }
                }
            }

            // The keyboard-only check runs last. So with chkKB and chkMSAndKB checked and chkMouse
            // clear, the ESC tip set above is overwritten with the keyboard tip and the handler is
            // detached again.
            if (chkKB.Checked == true && chkMouse.Checked == false)
            {
                if ("CN" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = "仅录制键盘，请点击\"+\"按钮录制";
                }

                if ("EN" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = "Please click \"+\" to record keyboard macro";
                }

                if ("JP" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = "キーボードのみの録画は、\"+\"ボタンをクリックしてください録画します";
                }

                if ("KR" == IniLanguageData.getInstance().strLanguage)
                {
                    this.lbMacroRecordShortcutTips.Text = "키보드만 녹화합니다.\"+\"단추를 클릭하여 녹화하십시오";
                }

                this.KeyUp -= DevicePageV2_KeyUp;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DevicePageV2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Lets ESC start or stop a mouse recording. It acts only on a tab whose name contains
        /// MACRO while chkMouse is checked; other tabs and other keys do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DevicePageV2_KeyUp(object sender, KeyEventArgs e)
        {
            lock (this)
            {
                if (tabControl.SelectedTab.Name.ToUpper().Contains("MACRO"))
                {
                    if (this.chkMouse.Checked == true)
                    {
                        // While the load or save worker is busy, ESC is ignored, so a recording
                        // can't start or stop in the middle of a load or save.
                        if (this.loadWorker.IsBusy)
                        {
                            return;
                        }

                        if (this.saveWorker.IsBusy)
                        {
                            return;
                        }

                        // The name of Keys.Escape is "Escape". Starting needs the Start symbol and
                        // an empty list, so ESC never starts a recording over existing steps.
                        // Recording into an existing list goes through insert types 2 and 3 in
                        // OnInsertMacroClick.
                        if ("Escape" == e.KeyCode.ToString() && this.btnRecord.Symbol == (int)RecordBtn.Start)
                        {
                            if (this.listView_MacroRecord.Items.Count == 0)
                            {
                                UIMessageTip.Show("start record");
                                this.OnMacroEditClick(this.btnRecord, null);
                            }
                        }
                        else
                        {
                            // Stopping needs the Stop symbol and at least one recorded step; with
                            // no steps yet, ESC leaves the recording running.
                            if ("Escape" == e.KeyCode.ToString() && this.btnRecord.Symbol == (int)RecordBtn.Stop)
                            {
                                if (this.listView_MacroRecord.Items.Count > 0)
                                {
                                    UIMessageTip.Show("stop record");
                                    this.OnMacroEditClick(this.btnRecord, null);
                                }
                            }
                        }

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes on the device every macro ID listed in comboxExistIDList, one at a time, with a
        /// progress form. Afterwards it resets the ID box, reloads macros and clears the step list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDeleteAllMacrosClick(object sender, EventArgs e)
        {
            CenterProgressForm();
            this.progressForm.Show();
            int showposIndex = 1;
            foreach (var item in this.comboxExistIDList.Items)
            {
                // Each entry's text must parse as a decimal number from 0 to 65535, or
                // Convert.ToUInt16 throws.
                this.deviceViewModel.device.fwProtocol.DeleteMacro(System.Convert.ToUInt16(item.ToString(), 10));
                // The percent uses integer division by the ID count, so with 3 IDs the bar reads
                // 33, 66, 100. An empty list never enters the loop, so there is no division by
                // zero.
                this.progressForm.progressBarupdate.Value = showposIndex * 100 / this.comboxExistIDList.Items.Count;
                showposIndex += 1;
                // The 200 ms pause and DoEvents let the progress form repaint while this runs on
                // the UI thread. The whole delete takes at least 200 ms per ID.
                System.Threading.Thread.Sleep(200);
                Application.DoEvents();
            }
            // The ID box goes back to 1 and the view model reloads macros before the list is
            // cleared and the insert buttons are disabled.
            tbMacroID.Text = "1";
            this.deviceViewModel.RefreshMacro(this);
            this.listView_MacroRecord.Items.Clear();
            this.progressForm.Hide();
            EnableInsertMacroBtns(false);
        }

        /// <summary>
        /// Sets bChangeRGBEnable, which gates OnRgbTextBoxLeave and the three ValueChanged
        /// handlers. Changes to the RGB inputs made before a mouse-down on one of them don't push a
        /// color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnRgbInputMouseDown(object sender, MouseEventArgs e)
        {
            this.deviceViewModel.bChangeRGBEnable = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckRGBValue()
        {
            // Convert.ToInt32 throws on empty or non-numeric text rather than returning false.
            // OnRgbTextBoxLeave catches that exception.
            bool isNumR = (Convert.ToInt32(tbNumR.Text,10) >= 0) && (Convert.ToInt32(tbNumR.Text, 10) <= 255);
            bool isNumG = (Convert.ToInt32(tbNumG.Text, 10) >= 0) && (Convert.ToInt32(tbNumG.Text, 10) <= 255);
            bool isNumB = (Convert.ToInt32(tbNumB.Text, 10) >= 0) && (Convert.ToInt32(tbNumB.Text, 10) <= 255);

            // All three channels must be in 0..255. For example 0, 128, 255 passes, while 256 or
            // -1 in any box fails.
            if (isNumR && isNumG && isNumB)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the typed R, G and B to colorBox2D when focus leaves an RGB text box, once
        /// bChangeRGBEnable is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnRgbTextBoxLeave(object sender, EventArgs e)
        {
            if (this.deviceViewModel.bChangeRGBEnable)
            {
                // Empty or non-numeric text makes CheckRGBValue throw. The empty catch then leaves
                // the boxes as typed and the color box with only its HSL reset.
                try
                {
                    // The HSL reset runs before validation, so it applies even when the values are
                    // then rejected. The same HslColor precedes every SetRGBValue call in this
                    // page.
                    colorBox2D.ColorHSL = new MechanikaDesign.WinForms.UI.ColorPicker.HslColor(255, 255, 0, 0);
                    if (CheckRGBValue())
                    {
                        colorBox2D.SetRGBValue(Color.FromArgb(Convert.ToInt32(tbNumR.Text,10), Convert.ToInt32(tbNumG.Text, 10), Convert.ToInt32(tbNumB.Text, 10)));
                        // OnColorPickerChanged is passed null sender and args here, as in the
                        // three ValueChanged handlers.
                        OnColorPickerChanged(null, null);
                    }
                    else
                    {
                        // If any channel is out of range, all three boxes go back to 255 and the
                        // color box gets no RGB value.
                        tbNumR.Text = "255";
                        tbNumG.Text = "255";
                        tbNumB.Text = "255";
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Each of the three numeric-control handlers rebuilds the color from all three controls,
        /// so the result doesn't depend on which control changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnRedValueChanged(object sender, EventArgs e)
        {
            if (this.deviceViewModel.bChangeRGBEnable == true)
            {
                colorBox2D.ColorHSL = new MechanikaDesign.WinForms.UI.ColorPicker.HslColor(255, 255, 0, 0);
                // Red comes from numColor2, green from numColor1 and blue from numColor3.
                colorBox2D.SetRGBValue(Color.FromArgb((int)numColor2.Value, (int)numColor1.Value, (int)numColor3.Value));
                OnColorPickerChanged(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnGreenValueChanged(object sender, EventArgs e)
        {
            if (this.deviceViewModel.bChangeRGBEnable == true)
            {
                colorBox2D.ColorHSL = new MechanikaDesign.WinForms.UI.ColorPicker.HslColor(255, 255, 0, 0);
                colorBox2D.SetRGBValue(Color.FromArgb((int)numColor2.Value, (int)numColor1.Value, (int)numColor3.Value));
                OnColorPickerChanged(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnBlueValueChanged(object sender, EventArgs e)
        {
            if (this.deviceViewModel.bChangeRGBEnable == true)
            {
                colorBox2D.ColorHSL = new MechanikaDesign.WinForms.UI.ColorPicker.HslColor(255, 255, 0, 0);
                colorBox2D.SetRGBValue(Color.FromArgb((int)numColor2.Value, (int)numColor1.Value, (int)numColor3.Value));
                OnColorPickerChanged(null, null);
            }
        }

        /// <summary>
        /// Inserts a step chosen by comboxInsertType's index. 0 puts a delay above the selected
        /// step and 1 puts one below. 2 and 3 start a recording above or below it. 4 to 7 put a
        /// left, right, up or down move above it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnInsertMacroClick(object sender, EventArgs e)
        {
            this.deviceViewModel.bInsertMacro = true;
            // The delay box is read in milliseconds and turned into seconds for types 0 and 1
            // only. For example "250" gives 0.25 and the item text itemPrefix + "0.25 s". Other
            // types skip the parse, so an empty delay box doesn't matter for them.
            double streamDelay = comboxInsertType.SelectedIndex == 0 || comboxInsertType.SelectedIndex == 1 ? Convert.ToDouble(tbInsertDelay.Text) / 1000.0 : 0;

            ListViewItem lvi = new ListViewItem();
            lvi.ImageIndex = 0;
            lvi.Text = itemPrefix + streamDelay.ToString() + " s";


            // The pixel box is parsed as base 10, for the moves only. The sign of the move is
            // chosen per direction below.
            int xDistance = comboxInsertType.SelectedIndex > 3 ? System.Convert.ToInt32(tbInsertPixel.Text, 10) : 0;

            ListViewItem lvi3 = new ListViewItem();
            string mouseMoveStr = "";

            // On a non-empty list every insert is placed relative to SelectedItems[0], so a
            // selection is required. An empty list skips this guard, and the new step is simply
            // added.
            if (this.listView_MacroRecord.SelectedItems.Count == 0 && this.listView_MacroRecord.Items.Count != 0)
            {
                if ("EN" == IniLanguageData.getInstance().strLanguage)
                {
                    // TextChanged is detached while SelectedIndex is cleared, because
                    // OnInsertTypeTextChanged calls back into this method; reattaching afterwards
                    // restores normal picking.
                    this.comboxInsertType.TextChanged -= new System.EventHandler(this.OnInsertTypeTextChanged);
                    this.comboxInsertType.SelectedIndex = -1;
                    System.Windows.Forms.MessageBox.Show("please select insert position");
                    this.comboxInsertType.TextChanged += new System.EventHandler(this.OnInsertTypeTextChanged);
                }

                if ("CN" == IniLanguageData.getInstance().strLanguage)
                {
                    this.comboxInsertType.TextChanged -= new System.EventHandler(this.OnInsertTypeTextChanged);
                    this.comboxInsertType.SelectedIndex = -1;
                    System.Windows.Forms.MessageBox.Show("请选择插入位置");
                    this.comboxInsertType.TextChanged += new System.EventHandler(this.OnInsertTypeTextChanged);
                }

                if ("JP" == IniLanguageData.getInstance().strLanguage)
                {
                    this.comboxInsertType.TextChanged -= new System.EventHandler(this.OnInsertTypeTextChanged);
                    this.comboxInsertType.SelectedIndex = -1;
                    System.Windows.Forms.MessageBox.Show("挿入位置をお願いします");
                    this.comboxInsertType.TextChanged += new System.EventHandler(this.OnInsertTypeTextChanged);
                }

                if ("KR" == IniLanguageData.getInstance().strLanguage)
                {
                    this.comboxInsertType.TextChanged -= new System.EventHandler(this.OnInsertTypeTextChanged);
                    this.comboxInsertType.SelectedIndex = -1;
                    System.Windows.Forms.MessageBox.Show("삽입 위치를 선택하십시오");
                    this.comboxInsertType.TextChanged += new System.EventHandler(this.OnInsertTypeTextChanged);
                }

                return;
            }

            // Any insert that passes the guard enables the five editing buttons that
            // btnMacroSearch_Click disables, so the changed list can be saved.
            this.btnMacroSearch.Enabled = true;
            this.btnKeyDown.Enabled = true;
            this.btnKeyLeft.Enabled = true;
            this.btnKeyRight.Enabled = true;
            this.btnStreamDelaySave.Enabled = true;

            //插入StreamDelay
            if (comboxInsertType.SelectedIndex == 0)
            {
                int selecItemdIndex = 0;
                if (listView_MacroRecord.Items.Count > 0)
                {
                    // Inserting at the selected index pushes the selected step down one, and
                    // reading its Index afterwards gives that new position, so the original step
                    // stays selected. For example, with step 2 selected the delay lands at 2, the
                    // old step moves to 3, and 3 is reselected.
                    listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index, lvi);
                    selecItemdIndex = listView_MacroRecord.SelectedItems[0].Index;
                }
                else
                {
                    // On an empty list the new step becomes item 0, and selecItemdIndex 0 selects
                    // it.
                    listView_MacroRecord.Items.Add(lvi);
                }
                listView_MacroRecord.Focus();
                lvi.EnsureVisible();
                listView_MacroRecord.Items[selecItemdIndex].Selected = true;
            }

            //下方插入StreamDelay
            else if (comboxInsertType.SelectedIndex == 1)
            {
                int selecItemdIndex = 0;
                if (listView_MacroRecord.Items.Count > 0)
                {
                    // Inserting at index + 1 leaves the selected step in place, so its reread
                    // index is unchanged and it stays selected. For example, with step 2 selected
                    // the delay goes to 3 and 2 is reselected.
                    listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index + 1, lvi);
                    selecItemdIndex = listView_MacroRecord.SelectedItems[0].Index;
                }
                else
                {
                    listView_MacroRecord.Items.Add(lvi);
                }
                listView_MacroRecord.Focus();
                lvi.EnsureVisible();
                listView_MacroRecord.Items[selecItemdIndex].Selected = true;
            }

            else if (comboxInsertType.SelectedIndex == 2)
            {
                // A recording insert starts only while no recording is running. Otherwise a
                // warning appears in the page language and the list is unchanged.
                if (this.btnRecord.Symbol == (int)RecordBtn.Start)
                {
                    // A recording started from here inserts its steps starting at the selected
                    // step's index, i.e. above it; on an empty list, at the start.
                    this.deviceViewModel.nInsertMacroListViewIndex = listView_MacroRecord.Items.Count > 0 ? listView_MacroRecord.SelectedItems[0].Index : 0;
                    this.deviceViewModel.nInsertMacroListViewStartIndex = this.deviceViewModel.nInsertMacroListViewIndex;
                    UIMessageTip.Show("start record");
                    // The hooks start as with a click on btnRecord, which stays enabled to stop.
                    this.btnRecord_Click(this.btnRecord, null);
                    this.OnMacroEditClick(this.btnRecord, null);
                    this.listView_MacroRecord.Focus();
                }
                else
                {
                    if ("EN" == IniLanguageData.getInstance().strLanguage)
                    {
                        System.Windows.Forms.MessageBox.Show("Please complete your record first");
                    }

                    if ("CN" == IniLanguageData.getInstance().strLanguage)
                    {
                        System.Windows.Forms.MessageBox.Show("请先完成当前录制");
                    }

                    if ("JP" == IniLanguageData.getInstance().strLanguage)
                    {
                        System.Windows.Forms.MessageBox.Show("とりあえず録画をお願いします");
                    }

                    if ("KR" == IniLanguageData.getInstance().strLanguage)
                    {
                        System.Windows.Forms.MessageBox.Show("현재 녹화를 먼저 완료하십시오");
                    }
                }
            }

            else if (comboxInsertType.SelectedIndex == 3)
            {
                if (this.btnRecord.Symbol == (int)RecordBtn.Start)
                {
                    // Using index + 1 makes the recording insert below the selected step; on an
                    // empty list it starts at the start.
                    this.deviceViewModel.nInsertMacroListViewIndex = listView_MacroRecord.Items.Count > 0 ? listView_MacroRecord.SelectedItems[0].Index + 1 : 0;
                    this.deviceViewModel.nInsertMacroListViewStartIndex = this.deviceViewModel.nInsertMacroListViewIndex;
                    UIMessageTip.Show("start record");
                    // The hooks start as with a click on btnRecord, which stays enabled to stop.
                    this.btnRecord_Click(this.btnRecord, null);
                    this.OnMacroEditClick(this.btnRecord, null);
                    this.listView_MacroRecord.Focus();
                }
                else
                {
                    if ("EN" == IniLanguageData.getInstance().strLanguage)
                    {
                        System.Windows.Forms.MessageBox.Show("Please complete your record first");
                    }

                    if ("CN" == IniLanguageData.getInstance().strLanguage)
                    {
                        System.Windows.Forms.MessageBox.Show("请先完成当前录制");
                    }

                    if ("JP" == IniLanguageData.getInstance().strLanguage)
                    {
                        System.Windows.Forms.MessageBox.Show("とりあえず録画をお願いします");
                    }

                    if ("KR" == IniLanguageData.getInstance().strLanguage)
                    {
                        System.Windows.Forms.MessageBox.Show("현재 녹화를 먼저 완료하십시오");
                    }
                }
            }


            //插入鼠标Left
            else if (comboxInsertType.SelectedIndex == 4)
            {
                int selecItemdIndex = 0;
                // Left is a negative X, so 10 pixels gives "Mouse Point: X=-10, Y=0". Move steps
                // use ImageIndex 3, where delays use 0.
                mouseMoveStr = string.Format("Mouse Point: X={0}, Y=0", 0 - xDistance);
                lvi3.Text = lvi3.Text + itemPrefix + mouseMoveStr;
                lvi3.ImageIndex = 3;
                if (listView_MacroRecord.Items.Count > 0)
                {
                    // Every move is inserted above the selected step, with the same reselection of
                    // the original step as the delay-above branch.
                    listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index, lvi3);
                    selecItemdIndex = listView_MacroRecord.SelectedItems[0].Index;
                }
                else
                {
                    listView_MacroRecord.Items.Add(lvi3);
                }
                listView_MacroRecord.Focus();
                lvi3.EnsureVisible();
                listView_MacroRecord.Items[selecItemdIndex].Selected = true;
            }
            //插入鼠标Right
            else if (comboxInsertType.SelectedIndex == 5)
            {
                int selecItemdIndex = 0;
                // Right is a positive X, so 10 pixels gives "Mouse Point: X=10, Y=0".
                mouseMoveStr = string.Format("Mouse Point: X={0}, Y=0", xDistance);
                lvi3.Text = lvi3.Text + itemPrefix + mouseMoveStr;
                lvi3.ImageIndex = 3;
                if (listView_MacroRecord.Items.Count > 0)
                {
                    listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index, lvi3);
                    selecItemdIndex = listView_MacroRecord.SelectedItems[0].Index;
                }
                else
                {
                    listView_MacroRecord.Items.Add(lvi3);
                }
                listView_MacroRecord.Focus();
                lvi3.EnsureVisible();
                listView_MacroRecord.Items[selecItemdIndex].Selected = true;
            }

            //插入鼠标Up
            else if (comboxInsertType.SelectedIndex == 6)
            {
                int selecItemdIndex = 0;
                // Up is a negative Y, so 10 pixels gives "Mouse Point: X=0, Y=-10".
                mouseMoveStr = string.Format("Mouse Point: X=0, Y={0}", 0 - xDistance);
                lvi3.Text = lvi3.Text + itemPrefix + mouseMoveStr;
                lvi3.ImageIndex = 3;
                if (listView_MacroRecord.Items.Count > 0)
                {
                    listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index, lvi3);
                    selecItemdIndex = listView_MacroRecord.SelectedItems[0].Index;
                }
                else
                {
                    listView_MacroRecord.Items.Add(lvi3);
                }
                listView_MacroRecord.Focus();
                lvi3.EnsureVisible();
                listView_MacroRecord.Items[selecItemdIndex].Selected = true;
            }
            //插入鼠标down
            else if (comboxInsertType.SelectedIndex == 7)
            {
                int selecItemdIndex = 0;
                // Down is a positive Y, so 10 pixels gives "Mouse Point: X=0, Y=10".
                mouseMoveStr = string.Format("Mouse Point: X=0, Y={0}", xDistance);
                lvi3.Text = lvi3.Text + itemPrefix + mouseMoveStr;
                lvi3.ImageIndex = 3;
                if (listView_MacroRecord.Items.Count > 0)
                {
                    listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index, lvi3);
                    selecItemdIndex = listView_MacroRecord.SelectedItems[0].Index;
                }
                else
                {
                    listView_MacroRecord.Items.Add(lvi3);
                }
                listView_MacroRecord.Focus();
                lvi3.EnsureVisible();
                listView_MacroRecord.Items[selecItemdIndex].Selected = true;
            }

            listView_MacroRecord.Focus();
            // Clearing the combo after each insert leaves no insert type chosen, so the next
            // insert starts from a fresh pick.
            comboxInsertType.SelectedIndex = -1;
        }

        /// <summary>
        /// On a right-click near the selected step, shows contextMenuStripInsertSingleEvent beside
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnMacroListMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // With no selected step, SelectedItems[0] throws and the catch shows no menu.
                    Rectangle rect = this.listView_MacroRecord.GetItemRect(this.listView_MacroRecord.SelectedItems[0].Index);
                    Console.WriteLine(rect.Y);
                    // Only the vertical offset from the selected step's top is checked. For
                    // example, with the top at 40 a click at 55 gives 15 < 25 and the menu shows.
                    // A click above the step gives a negative offset and also passes, while clicks
                    // 25 or more pixels lower don't.
                    if (e.Y - rect.Y < 25)
                    {
                        // The menu is anchored on the step's top edge, 30 pixels right of the
                        // cursor (20 here plus 10 below). The point is converted to screen
                        // coordinates because Show(int, int) takes a screen position.
                        Point mm = this.listView_MacroRecord.PointToScreen(new Point(e.X + 20, rect.Y));
                        this.contextMenuStripInsertSingleEvent.Show(mm.X + 10, mm.Y);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnInsertMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// Editing the search text restarts the search at the first step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnSearchTextChanged(object sender, EventArgs e)
        {
            this.deviceViewModel.nSearchIndex = 0;
        }

        /// <summary>
        /// Selects the next step whose text contains tbSearchText, ignoring case, starting at
        /// nSearchIndex and including it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnSearchButtonClick(object sender, EventArgs e)
        {
            for (int i = this.deviceViewModel.nSearchIndex; i < listView_MacroRecord.Items.Count; i++)
            {
                string itemText = listView_MacroRecord.Items[i].Text;
                string searchText = tbSearchText.Text;
                // Empty search text matches every step, so each click selects the next step in
                // turn.
                bool isDo = itemText.ToLowerInvariant().Contains(searchText.ToLowerInvariant());
                if (isDo == true)
                {
                    break;
                }

                this.deviceViewModel.nSearchIndex++;
            }
            // When no match is left, the index resets to 0 and nothing is selected, so the next
            // click searches from the top again. For example, with steps "a", "b", "ab" and a
            // search for "b", clicks select 1, then 2, then nothing, then 1.
            if (this.deviceViewModel.nSearchIndex < 0 || this.deviceViewModel.nSearchIndex >= listView_MacroRecord.Items.Count)
            {
                this.deviceViewModel.nSearchIndex = 0;
                return;
            }
            this.listView_MacroRecord.Focus();
            listView_MacroRecord.Items[this.deviceViewModel.nSearchIndex].EnsureVisible();
            listView_MacroRecord.Items[this.deviceViewModel.nSearchIndex].Selected = true;
            // Incrementing after the selection moves the next start past this match. If
            // OnMacroSelectionChanged handles this list's selection, the Selected = true above has
            // already set nSearchIndex to the match, so this increment must come after it.
            this.deviceViewModel.nSearchIndex++;
        }

        /// <summary>
        /// Removes the selected step and then selects the step that took its place, or the new last
        /// step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnMacroRemove_Click(object sender, EventArgs e)
        {
            if (this.listView_MacroRecord.SelectedItems.Count != 0)
            {
                this.btnMacroSearch.Enabled = true;
                this.btnKeyDown.Enabled = true;
                this.btnKeyLeft.Enabled = true;
                this.btnKeyRight.Enabled = true;
                this.btnStreamDelaySave.Enabled = true;
                int selecItemdIndex = this.listView_MacroRecord.SelectedItems[0].Index;
                this.listView_MacroRecord.Items.Remove(this.listView_MacroRecord.SelectedItems[0]);
                this.listView_MacroRecord.Focus();
                if (listView_MacroRecord.Items.Count > 0)
                {
                    // For example, with 5 steps and index 4 removed, 4 steps remain and the index
                    // clamps to 3. Removing the only step leaves nothing to select.
                    if (selecItemdIndex >= listView_MacroRecord.Items.Count)
                    {
                        selecItemdIndex = listView_MacroRecord.Items.Count - 1;
                    }
                    this.listView_MacroRecord.Items[selecItemdIndex].EnsureVisible();
                    this.listView_MacroRecord.Items[selecItemdIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Moves the selected step up by swapping Text and ImageIndex with the step above. The
        /// ListViewItem objects themselves stay put, so any other item properties don't move with
        /// the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnMoveUpClick(object sender, EventArgs e)
        {
            try
            {
                if (this.listView_MacroRecord.SelectedItems.Count != 0)
                {
                    this.btnMacroSearch.Enabled = true;
                    this.btnKeyDown.Enabled = true;
                    this.btnKeyLeft.Enabled = true;
                    this.btnKeyRight.Enabled = true;
                    this.btnStreamDelaySave.Enabled = true;
                    string tmpText = this.listView_MacroRecord.SelectedItems[0].Text;

                    int tmpImageIndex = this.listView_MacroRecord.SelectedItems[0].ImageIndex;
                    int selecItemdIndex = this.listView_MacroRecord.SelectedItems[0].Index;
                    // On the first step, index - 1 is -1 and the read on the right throws before
                    // any assignment. The catch leaves the list unchanged, though the buttons
                    // above are already enabled.
                    this.listView_MacroRecord.Items[selecItemdIndex].Text = listView_MacroRecord.Items[selecItemdIndex - 1].Text;
                    this.listView_MacroRecord.Items[selecItemdIndex].ImageIndex = listView_MacroRecord.Items[selecItemdIndex - 1].ImageIndex;
                    this.listView_MacroRecord.Items[selecItemdIndex - 1].Text = tmpText;
                    this.listView_MacroRecord.Items[selecItemdIndex - 1].ImageIndex = tmpImageIndex;
                    this.listView_MacroRecord.Focus();
                    this.listView_MacroRecord.Items[selecItemdIndex - 1].EnsureVisible();
                    this.listView_MacroRecord.Items[selecItemdIndex - 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors OnMoveUpClick, swapping Text and ImageIndex with the step below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnMoveDownClick(object sender, EventArgs e)
        {
            try
            {
                if (this.listView_MacroRecord.SelectedItems.Count != 0)
                {
                    this.btnMacroSearch.Enabled = true;
                    this.btnKeyDown.Enabled = true;
                    this.btnKeyLeft.Enabled = true;
                    this.btnKeyRight.Enabled = true;
                    this.btnStreamDelaySave.Enabled = true;
                    string tmpText = this.listView_MacroRecord.SelectedItems[0].Text;

                    int tmpImageIndex = this.listView_MacroRecord.SelectedItems[0].ImageIndex;
                    int selecItemdIndex = this.listView_MacroRecord.SelectedItems[0].Index;
                    // On the last step, index + 1 equals Count and the read throws before any
                    // change, so the catch leaves the list unchanged.
                    this.listView_MacroRecord.Items[selecItemdIndex].Text = listView_MacroRecord.Items[selecItemdIndex + 1].Text;
                    this.listView_MacroRecord.Items[selecItemdIndex].ImageIndex = listView_MacroRecord.Items[selecItemdIndex + 1].ImageIndex;
                    this.listView_MacroRecord.Items[selecItemdIndex + 1].Text = tmpText;
                    this.listView_MacroRecord.Items[selecItemdIndex + 1].ImageIndex = tmpImageIndex;
                    this.listView_MacroRecord.Focus();
                    this.listView_MacroRecord.Items[selecItemdIndex + 1].EnsureVisible();
                    this.listView_MacroRecord.Items[selecItemdIndex + 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the edited list. It disables the five editing buttons that edits enable, sets
        /// labels from the language data (a null string becomes empty), then encodes the steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnMacroSearch_Click(object sender, EventArgs e)
        {
            this.btnMacroSearch.Enabled = false;
            this.btnKeyDown.Enabled = false;
            this.btnKeyLeft.Enabled = false;
            this.btnKeyRight.Enabled = false;
            this.btnStreamDelaySave.Enabled = false;
            this.gboxMacroEditor.Text = IniLanguageData.getInstance().strMacroEdit ?? "";
            this.btnMacroIDEdit.Text = "";
            this.btnMacroSearch.Text = IniLanguageData.getInstance().strMacroEditSave ?? "";
            // During a recording this click only stops it and returns. EncodeMacroRecords is not
            // called on that click, so encoding needs a second click.
            if (this.btnRecord.Symbol == (int)RecordBtn.Stop)
            {
                this.OnMacroEditClick(this.btnRecord, null);
                this.listView_MacroRecord.Focus();
                return;
            }

            // An empty list is not encoded.
            if (this.listView_MacroRecord.Items.Count > 0)
            {
                this.EncodeMacroRecords();
            }
        }

        /// <summary>
        /// Keeps nSearchIndex on the selected step, so OnSearchButtonClick starts there
        /// inclusively. If that step matches, the next search finds the same step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnMacroSelectionChanged(object sender, EventArgs e)
        {
            if (this.listView_MacroRecord.SelectedItems.Count != 0)
            {
                int selecItemdIndex = this.listView_MacroRecord.SelectedItems[0].Index;
                this.deviceViewModel.nSearchIndex = selecItemdIndex;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnMacroListMouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Any text change in comboxInsertType runs OnInsertMacroClick with null arguments. This is
        /// why OnInsertMacroClick detaches this handler while it clears the combo in its guard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnInsertTypeTextChanged(object sender, EventArgs e)
        {
            OnInsertMacroClick(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnPlaceholderClick(object sender, EventArgs e)
        {
        }
    }
}
