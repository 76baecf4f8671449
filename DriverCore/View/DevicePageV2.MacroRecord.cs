/*
 * Binds functions to a device button from a context menu, records keyboard and mouse input as rows
 * in listView_MacroRecord, and starts creating a macro on the device from those rows.
 * btnRecord_Click subscribes hook handlers. Each hook event first adds a delay row through
 * InsertDelayIfNeeded or AddDelayRecord, then builds a row in an Add*Record method and passes it
 * to AddItem. AddItem appends the row, or inserts it at deviceViewModel.nInsertMacroListViewIndex
 * when bInsertMacro is set. The handlers share lastEventTime, lastKeyName, lastMouseX/lastMouseY
 * and the delta fields, which btnRecord_Click resets each time recording starts. OnNewMacroClick
 * needs a non-empty list and a stopped recording, which it reads from btnRecord's text. It deletes
 * any macro with the entered ID and then calls EncodeMacroRecords.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using static DriverCore.Model.Device;
using DriverCore.Utils;
using DriverCore.ViewModel;

namespace DriverCore.View
{
    public partial class DevicePageV2 : Sunny.UI.UIPage
    {
        /// <summary>
        /// Lets menu items wired to this handler share the key binding dispatch below by wrapping
        /// the item in the same event args that contexMenuStripKeyBinding would raise.
        /// </summary>
        private void OnContextMenuItemClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            contexMenuStripKeyBinding_ItemClicked(
                contexMenuStripKeyBinding,
                new ToolStripItemClickedEventArgs(item));
        }
        //for keyBindingMenu
        private void contexMenuStripKeyBinding_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Binding a macro needs at least one existing macro ID. With none, the handler shows a
            // message and changes nothing.
            if (comboxExistIDList.Items.Count < 1 && e.ClickedItem.Name == "macroToolStripMenuItem")
            {
                MessageBox.Show("please create macro first.");
                return;
            }

            // The target button is read from the view model before any dialog opens. The clicked
            // item's Name is used directly as the function name in every branch except the macro
            // branch, which replaces it.
            string buttonID = deviceViewModel.curButtonID;
            string functionName = e.ClickedItem.Name;

            if (functionName == "macroToolStripMenuItem")
            {
                // nStatus is reset so that a value of 1 left from an earlier confirmation cannot
                // count. Only a dialog that sets 1 again leads to SetButton.
                macroTypeEditor.nStatus = 0;

                // Copies the page's ID list into the editor. Index 0 is valid here because the
                // check at the top guarantees at least one item.
                macroTypeEditor.comboxExistIDList.Items.Clear();
                foreach (object item in comboxExistIDList.Items)
                {
                    macroTypeEditor.comboxExistIDList.Items.Add(item);
                }
                macroTypeEditor.comboxExistIDList.SelectedIndex = 0;

                macroTypeEditor.ShowDialog();

                // The macro type checks run in order, so if several boxes are ticked the last one
                // wins, for example Macro1 and Macro3 both ticked gives "Macro3". If none is
                // ticked, functionName keeps the menu item's name.
                if (macroTypeEditor.nStatus == 1)
                {
                    //macroType
                    if (macroTypeEditor.chkMacro1.Checked)
                    {
                        functionName = "Macro1";
                        // The repeat count is read only for Macro1. Convert.ToByte throws for text
                        // that is not a decimal number from 0 to 255.
                        deviceViewModel.macroRepeatCount = Convert.ToByte(macroTypeEditor.tbRepeatCount.Text, 10);
                    }
                    if (macroTypeEditor.chkMacro2.Checked)
                    {
                        functionName = "Macro2";
                    }
                    if (macroTypeEditor.chkMacro3.Checked)
                    {
                        functionName = "Macro3";
                    }

                    //ID
                    deviceViewModel.macroID = Convert.ToUInt16(macroTypeEditor.comboxExistIDList.Text, 10);
                    // By this point macroID has been parsed from the editor's selected ID, and for
                    // Macro1 macroRepeatCount is also set. SetButton is called next and
                    // RefreshButton follows it.
                    deviceViewModel.SetButton(this, comboxProfile.Text, buttonID, functionName);
                    deviceViewModel.RefreshButton(this);
                }
            }
            else if (functionName == "keyboardCodeToolStripMenuItem")
            {
                keyCombineEditor.nStatus = 0;
                // The keyboard hook is added before ShowDialog because ShowDialog blocks until the
                // editor closes.
                keyCombineEditor.AddKBHook();
                keyCombineEditor.ShowDialog();

                if (keyCombineEditor.nStatus == 1)
                {
                    //Modifier
                    deviceViewModel.byteModifier = (Byte)Modifier.NULL;
                    // Only one modifier is stored, and only a left-hand one. The checks run Shift,
                    // Ctrl, Alt, Win, and the first ticked box wins, so Shift and Ctrl together
                    // give L_Shift. byteModifier is set to NULL first, so the result is NULL when
                    // nothing is ticked.
                    if (keyCombineEditor.chkShift.Checked)
                    {
                        deviceViewModel.byteModifier = (Byte)Modifier.L_Shift;
                    }
                    else if(keyCombineEditor.chkCtrl.Checked)
                    {
                        deviceViewModel.byteModifier = (Byte)Modifier.L_Ctrl;
                    }
                    else if (keyCombineEditor.chkAlt.Checked)
                    {
                        deviceViewModel.byteModifier = (Byte)Modifier.L_Alt;
                    }
                    else if (keyCombineEditor.chkWin.Checked)
                    {
                        deviceViewModel.byteModifier = (Byte)Modifier.L_GUI;
                    }

                    //KeyCode
                    deviceViewModel.byteKeyCode = keyNameMapper.GetUsageCode(keyCombineEditor.tbSingleKey.Text);

                    //Set
                    deviceViewModel.SetButton(this, comboxProfile.Text, buttonID, functionName);
                    deviceViewModel.RefreshButton(this);
                }
            } 
            else if (functionName == "dPILockToolStripMenuItem")
            {
                DialogIntForm dlg = new DialogIntForm();
                dlg.Text = IniLanguageData.getInstance().strDPIStageValueChange;
                // The DPI field starts at 1800 so the dialog opens with a value already filled in.
                dlg.tbEditDPIValue.Text = "1800";
                dlg.ShowDialog();

                if (dlg.IsConfirmed == true)
                {
                    // The trimmed text is parsed as an unsigned 16-bit number. Text that is not a
                    // number, or is above 65535, throws here.
                    deviceViewModel.dpiLockDPI = Convert.ToUInt16(dlg.tbEditDPIValue.Text.Trim());
                    deviceViewModel.SetButton(this, comboxProfile.Text, buttonID, functionName);
                    deviceViewModel.RefreshButton(this);
                }
            }
            else
            {
                // Other functions still carry the macro ID from tbMacroID when it is a decimal
                // UInt16, and 0 otherwise; none of them reads it.
                ushort.TryParse(tbMacroID.Text, out deviceViewModel.macroID);
                deviceViewModel.SetButton(this, comboxProfile.Text, buttonID, functionName);
                deviceViewModel.RefreshButton(this);
            }
        }

        /// <summary>
        /// Shows the stored size of the selected existing macro. It finds the position of the
        /// selected ID text in existIDList and reads existSizeList at that position, so the two
        /// lists must stay in the same order and length.
        /// </summary>
        private void OnExistIdSelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            // No selection sets the size label to "0". An empty selected text returns without
            // touching the label.
            if (comboxExistIDList.SelectedItem == null)
            {
                lbExistMacroIDSize.Text = "0";
                return;
            }
            if (comboxExistIDList.SelectedItem.ToString() == "")
            {
                return;
            }
            // i counts the IDs before the first one whose decimal text equals the combo text. For
            // example, with IDs 3, 7, 9 and "7" selected, i is 1 and the label shows
            // existSizeList[1].
            foreach (UInt16 item in deviceViewModel.existIDList)
            {
                if (comboxExistIDList.Text == item.ToString(""))
                {
                    break;
                }
                i++;
            }

            lbExistMacroIDSize.Text = deviceViewModel.existSizeList[i].ToString();
        }


        /// <summary>
        /// Starts or stops recording depending on isRecording. Starting subscribes the hook handlers
        /// for the ticked input types. Stopping always unsubscribes every handler, including
        /// MouseMove, which this method never subscribes. Unsubscribing a handler that was never
        /// added does nothing.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            // 开始录制
            if (isRecording == false)
            {
                // Each ticked box subscribes its own handlers. The combined box subscribes both
                // the keyboard set and the mouse set.
                if (chkKB.Checked == true)
                {
                    keyboardHook.KeyDown += new KeyEventHandler(OnRecordKeyDown);
                    keyboardHook.KeyUp += new KeyEventHandler(OnRecordKeyUp);
                    keyboardHook.Start();
                }
                if (chkMouse.Checked == true)
                {
                    mouseHook.MouseDown += new MouseEventHandler(OnRecordMouseDown);
                    mouseHook.MouseWheel += new MouseEventHandler(OnRecordMouseWheel);
                    mouseHook.MouseUp += new MouseEventHandler(OnRecordMouseUp);
                    mouseHook.Start();
                }
                if (chkMSAndKB.Checked == true)
                {
                    keyboardHook.KeyDown += new KeyEventHandler(OnRecordKeyDown);
                    keyboardHook.KeyUp += new KeyEventHandler(OnRecordKeyUp);
                    keyboardHook.Start();
                    mouseHook.MouseDown += new MouseEventHandler(OnRecordMouseDown);
                    mouseHook.MouseWheel += new MouseEventHandler(OnRecordMouseWheel);
                    mouseHook.MouseUp += new MouseEventHandler(OnRecordMouseUp);
                    mouseHook.Start();
                }
                
                // In insert mode the current rows are kept so that new rows go in at the insert
                // index. Otherwise the list is cleared for a fresh recording.
                if(deviceViewModel.bInsertMacro == false)
                {
                    listView_MacroRecord.Items.Clear();
                    listView_MacroRecord.Scrollable = true;
                    listView_MacroRecord.Focus();
                }

                // Resets the tracking state. An empty lastKeyName means the first key press is not
                // filtered out as a repeat, and lastMouseX/lastMouseY at 0 make the first move
                // record a delta of 0.
                lastKeyName = "";
                currentKeyName = "";
                deltaX = 0;
                deltaY = 0;
                lastMouseX = 0;
                lastMouseY = 0;

                // isRecording chooses the branch on the next click. The button text "Stop" or
                // "Record" is also what OnNewMacroClick reads to decide whether recording has
                // stopped.
                isRecording = true;
                btnRecord.Text = "Stop";
            }
            // 停止录制
            else
            {
                mouseHook.MouseDown -= new MouseEventHandler(OnRecordMouseDown);
                mouseHook.MouseWheel -= new MouseEventHandler(OnRecordMouseWheel);
                mouseHook.MouseUp -= new MouseEventHandler(OnRecordMouseUp);
                mouseHook.MouseMove -= new MouseEventHandler(OnRecordMouseMove);
                mouseHook.Stop();

                keyboardHook.KeyDown -= new KeyEventHandler(OnRecordKeyDown);
                keyboardHook.KeyUp -= new KeyEventHandler(OnRecordKeyUp);
                keyboardHook.Stop();
                // After the hooks stop, focus goes back to the page.
                this.Focus();

                isRecording = false;
                btnRecord.Text = "Record";
            }
        }
        #region  Record Mouse And Keyboard
        /// <summary>
        /// In append mode the row goes at the end and is selected. In insert mode it goes in at
        /// nInsertMacroListViewIndex, and the index then advances so that rows from one run keep
        /// their order. For example, starting at 4, three rows land at 4, 5 and 6.
        /// </summary>
        public void AddItem(ListViewItem listViewItem)
        {
            if(deviceViewModel.bInsertMacro == false)
            {
                listView_MacroRecord.Items.Add(listViewItem);
                listView_MacroRecord.Items[listView_MacroRecord.Items.Count - 1].EnsureVisible();
                listView_MacroRecord.Items[listView_MacroRecord.Items.Count - 1].Selected = true;
            }
            else
            {
                listView_MacroRecord.Items.Insert(deviceViewModel.nInsertMacroListViewIndex, listViewItem);
                listView_MacroRecord.Items[deviceViewModel.nInsertMacroListViewIndex].EnsureVisible();
                listView_MacroRecord.Items[deviceViewModel.nInsertMacroListViewIndex].Selected = true;
                deviceViewModel.nInsertMacroListViewIndex++;
            }
            
        }
        /// <summary>
        /// Adds a delay row whenever recorded or default delay is chosen, with no first-action
        /// check. Rows with ImageIndex 0 are delay rows. With neither radio button checked, nothing
        /// is added.
        /// </summary>
        private void AddDelayRecord()
        {
            if (rBtn_RecordDelay.Checked)
            {
                currentEventTime = DateTime.Now;
                // The elapsed seconds since lastEventTime are formatted to three decimals and
                // parsed back. For example, 0.4567 s becomes "0.457" and then 0.457.
                double dDelay = Convert.ToDouble(string.Format("{0:N3}", (currentEventTime - lastEventTime).TotalSeconds));

                ListViewItem listViewItem = new ListViewItem();
                listViewItem.ImageIndex = 0;
                listViewItem.Text = itemPrefix + dDelay.ToString() + " s";
                AddItem(listViewItem);
            }
            else if (rBtn_DefaultDelay.Checked)
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.ImageIndex = 0;
                // Delays added here use tb_MacroKeyDelay, while delays before a down event in
                // InsertDelayIfNeeded use tb_MacroKeyIntervalDelay. The text is copied as entered,
                // without parsing.
                listViewItem.Text = itemPrefix + tb_MacroKeyDelay.Text + " s";
                AddItem(listViewItem);
            }
        }
        /// <summary>
        /// Adds a delay row before a new action, but not before the first action of a recording or
        /// of an insert run. In that case it only restarts the delay clock in lastEventTime, so
        /// the first action gets no leading delay.
        /// </summary>
        private void InsertDelayIfNeeded()
        {
            if (rBtn_RecordDelay.Checked)
            {
                // In append mode, an empty list marks the first action. In insert mode, the first
                // action is when the insert index still equals the start index, which means
                // nothing has been inserted in this run yet.
                if(deviceViewModel.bInsertMacro == false)
                {
                    if (listView_MacroRecord.Items.Count != 0)
                    {
                        // The delay is measured from lastEventTime, which the handler of the
                        // previous event set. Its value is rounded the same way as in
                        // AddDelayRecord.
                        currentEventTime = DateTime.Now;
                        double dDelay = Convert.ToDouble(string.Format("{0:N3}", (currentEventTime - lastEventTime).TotalSeconds));

                        ListViewItem listViewItem = new ListViewItem();
                        listViewItem.ImageIndex = 0;
                        listViewItem.Text = itemPrefix + dDelay.ToString() + " s";
                        AddItem(listViewItem);
                    }
                    else
                    {
                        lastEventTime = DateTime.Now;
                    }
                }
                else
                {
                    if(deviceViewModel.nInsertMacroListViewStartIndex != deviceViewModel.nInsertMacroListViewIndex)
                    {
                        currentEventTime = DateTime.Now;
                        double dDelay = Convert.ToDouble(string.Format("{0:N3}", (currentEventTime - lastEventTime).TotalSeconds));

                        ListViewItem listViewItem = new ListViewItem();
                        listViewItem.ImageIndex = 0;
                        listViewItem.Text = itemPrefix + dDelay.ToString() + " s";
                        AddItem(listViewItem);
                    }
                    else
                    {
                        lastEventTime = DateTime.Now;
                    }
                }
                
            }
            else if (rBtn_DefaultDelay.Checked)
            {
                // The default delay case only checks whether the list is empty, even in insert
                // mode. A non-empty list therefore always gets the interval row.
                if (listView_MacroRecord.Items.Count != 0)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.ImageIndex = 0;
                    listViewItem.Text = itemPrefix +  tb_MacroKeyIntervalDelay.Text + " s";

                    if (listView_MacroRecord.Items.Count != 0)
                    {
                        AddItem(listViewItem);
                    }
                }
                else
                {
                    lastEventTime = DateTime.Now;
                }
            }
            else if (rBtn_NoDelay.Checked)
            {
                // With no delay selected, no row is added, but the clock still restarts so a later
                // switch of mode measures from this event.
                lastEventTime = DateTime.Now;
            }
        }
        /// <summary>
        /// Replaces the first row's text with the typed character in upper case. The list must
        /// already have at least one row, or Items[0] throws.
        /// </summary>
        private void OnRecordKeyPress(object sender, KeyPressEventArgs e)
        {
            listView_MacroRecord.Items[0].Text = "";
            listView_MacroRecord.Items[0].Text = e.KeyChar.ToString().ToUpperInvariant();
        }
        /// <summary>
        /// Key up always records a delay row first, taken from the last key event. It then clears
        /// lastKeyName so the same key can be recorded as pressed again.
        /// </summary>
        private void OnRecordKeyUp(Object sender, KeyEventArgs e)
        {
            // && binds tighter than ||, so Escape is skipped when both keyboard and mouse are
            // ticked, or when the combined box is ticked. With only chkKB ticked, Escape is
            // recorded.
            if(chkKB.Checked == true && chkMouse.Checked == true || chkMSAndKB.Checked == true)
            {
                if("Escape" == e.KeyCode.ToString())
                {
                    return;
                }
            }


            // KeysConverter gives the key's name, which keyNameMapper turns into the text shown in
            // the row.
            KeysConverter kc = new KeysConverter();
            AddDelayRecord();
            string keyName =  keyNameMapper.ToDisplayKeyName(kc.ConvertToString(e.KeyCode));
            // The row text is the display name, and the numeric key value goes into a sub-item.
            AddKeyRecord("KeyUp", e.KeyValue.ToString(), keyName, e.Shift.ToString(), e.Alt.ToString(), e.Control.ToString());
            lastKeyName = "";
            // Restarts the delay clock so the next event measures its delay from this key up.
            lastEventTime = DateTime.Now;
        }
        private void OnRecordKeyDown(Object sender, KeyEventArgs e)
        {
            // The same Escape rule as for key up applies, so a skipped Escape leaves no down row
            // and no up row.
            if (chkKB.Checked == true && chkMouse.Checked == true || chkMSAndKB.Checked == true)
            {
                if ("Escape" == e.KeyCode.ToString())
                {
                    return;
                }
            }

            KeysConverter kc = new KeysConverter();
            currentKeyName = e.KeyCode.ToString();
            // Held keys repeat KeyDown. Only the first KeyDown until the next KeyUp is recorded,
            // because lastKeyName holds the last key pressed.
            if (currentKeyName != lastKeyName)
            {
                // The delay row comes before the key row. For the first action of a recording or
                // insert run, no row is added and only the clock restarts.
                InsertDelayIfNeeded();

                string keyName = keyNameMapper.ToDisplayKeyName(kc.ConvertToString(e.KeyCode));
                AddKeyRecord("KeyDown", e.KeyValue.ToString(), keyName, e.Shift.ToString(), e.Alt.ToString(), e.Control.ToString());

                lastKeyName = currentKeyName;
                // Restarts the delay clock only when a row was actually recorded. Repeated KeyDown
                // events for a held key do not move it.
                lastEventTime = DateTime.Now;
            }
        }
        /// <summary>
        /// ImageIndex 1 marks a key down row and 2 a key up row. Any other func keeps the default
        /// index. The row goes through AddItem, so it follows the insert mode.
        /// </summary>
        private void AddKeyRecord(string func, string keyValue, string keyCode, string shift, string alt, string ctrl)
        {
            // Builds the row the same way as InsertKeyRecord, but adds it through AddItem instead
            // of after the selected row.
            ListViewItem listViewItem = new ListViewItem();

            if (func == "KeyDown")
            {
                listViewItem.ImageIndex = 1;
                Console.WriteLine(func + string.Format(" {0}", listViewItem.ImageIndex));
            }
            else if (func == "KeyUp")
            {
                listViewItem.ImageIndex = 2;
                Console.WriteLine(func + string.Format(" {0}", listViewItem.ImageIndex));
            }

            listViewItem.Text = itemPrefix + keyCode;
            listViewItem.SubItems.Add(keyValue);
            AddItem(listViewItem);
        }
        /// <summary>
        /// Inserts directly after the selected row. The list must have a selected row whenever it
        /// is not empty. In the empty case index is -1, so Items[0], the only item, is selected.
        /// </summary>
        private ListViewItem InsertKeyRecord(string func, string keyValue, string keyCode, string shift, string alt, string ctrl)
        {
            ListViewItem listViewItem = new ListViewItem();      
            if (func == "KeyDown")
            {
                listViewItem.ImageIndex = 1;
                Console.WriteLine(func + string.Format(" {0}", listViewItem.ImageIndex));
            }
            else if (func == "KeyUp")
            {
                listViewItem.ImageIndex = 2;
                Console.WriteLine(func + string.Format(" {0}", listViewItem.ImageIndex));
            }

            listViewItem.Text = itemPrefix + keyCode;
            listViewItem.SubItems.Add(keyValue);

            int index = -1;
            if (listView_MacroRecord.Items.Count > 0)
            {
                // index is read after the insert. The selected row has not moved, so index + 1 is
                // the new row. For example, with row 2 selected, the new row goes in at 3, index
                // is 2, and Items[3] is selected.
                listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index + 1, listViewItem);
                index = listView_MacroRecord.SelectedItems[0].Index;
            }
            else
            {
                // In an empty list index stays -1, so index + 1 points at Items[0], the row just
                // added.
                listView_MacroRecord.Items.Add(listViewItem);
            }

            listView_MacroRecord.Focus();
            listView_MacroRecord.Items[index + 1].EnsureVisible();
            listView_MacroRecord.Items[index + 1].Selected = true;

            return listViewItem;
        }
        private void OnRecordMouseMove(Object sender, MouseEventArgs e)
        {
            // Passes the cursor coordinates from the hook event on as they are.
            RecordMouseMove(e.X, e.Y);
        }
        /// <summary>
        /// Records a relative movement. An axis that did not change records 0. For example, a move
        /// from (100,50) to (103,50) records X=3, Y=0.
        /// </summary>
        private void RecordMouseMove(int x, int y)
        {
            InsertDelayIfNeeded();
            // Both branches restart the delay clock. The first one also saves the previous row's
            // text in lastMousePoint.
            if (lastMousePoint != currentMousePoint)
            {
                lastEventTime = DateTime.Now;
                lastMousePoint = currentMousePoint;
            }
            else
            {
                lastEventTime = DateTime.Now;
            }
            ListViewItem listViewItem = new ListViewItem();
            if (lastMouseX != x)
            {
                // A lastMouseX of 0 counts as having no earlier position, so the first move
                // records 0. For example, a first move to x=200 records X=0 and stores 200. A real
                // coordinate of 0 is treated the same way.
                if (lastMouseX == 0)
                {
                    deltaX = 0;
                }
                else
                {
                    deltaX = x - lastMouseX;
                }
                lastMouseX = x;
            }
            else
            {
                deltaX = 0;
            }
            if (lastMouseY != y)
            {
                if (lastMouseY == 0)
                {
                    deltaY = 0;
                }
                else
                {
                    deltaY = y - lastMouseY;
                }
                lastMouseY = y;
            }
            else
            {
                deltaY = 0;
            }

            // currentMousePoint keeps this row's text so the next call can compare it with
            // lastMousePoint.
            currentMousePoint = "Mouse Point: X=" + deltaX + ", Y=" + deltaY;
            listViewItem.Text += itemPrefix + currentMousePoint;
            // ImageIndex 3 marks every mouse row: moves, positions, wheel turns and buttons.
            listViewItem.ImageIndex = 3;
            AddItem(listViewItem);
        }
        /// <summary>
        /// Records absolute coordinates instead of deltas. For example, (640,360) records X=640,
        /// Y=360 and leaves those values in deltaX and deltaY. lastMouseX and lastMouseY are not
        /// updated.
        /// </summary>
        private void RecordMousePosition(int x, int y)
        {
            InsertDelayIfNeeded();
            if (lastMousePoint == currentMousePoint)
            {
                lastEventTime = DateTime.Now;
            }
            else
            {
                lastEventTime = DateTime.Now;
                lastMousePoint = currentMousePoint;
            }
            ListViewItem listViewItem = new ListViewItem();

            deltaX = x;
            deltaY = y;
            currentMousePoint = "Mouse Point: X=" + deltaX + ", Y=" + deltaY;
            listViewItem.Text += itemPrefix + currentMousePoint;
            listViewItem.ImageIndex = 3;
            AddItem(listViewItem);
        }

        /// <summary>
        /// x is the number of wheel notches. A positive value records WheelUp, and zero or a
        /// negative value records WheelDown with the signed number, for example "WheelDown=-2".
        /// </summary>
        private void RecordMouseWheel(int x)
        {
            InsertDelayIfNeeded();
            lastEventTime = DateTime.Now;

            ListViewItem listViewItem = new ListViewItem();

            string MouseWheelString = "";
            if (x > 0)
            {
                MouseWheelString = "Mouse Point: WheelUp=" + x;
            }
            else
            {
                MouseWheelString = "Mouse Point: WheelDown=" + x;
            }

            listViewItem.Text += itemPrefix + MouseWheelString;
            listViewItem.ImageIndex = 3;
            AddItem(listViewItem);
        }
        private void OnRecordMouseWheel(Object sender, MouseEventArgs e)
        {
            // The delta is divided by 120 with integer division. For example, 240 gives 2 and -120
            // gives -1. A delta below 120, such as 60, gives 0, which is recorded as WheelDown=0.
            RecordMouseWheel(e.Delta / 120);
        }
        private void OnRecordMouseUp(Object sender, MouseEventArgs e)
        {
            // Like key up, a button release always gets a delay row first, even without a
            // preceding row.
            AddDelayRecord();
            AddMouseRecord("MouseUp", e.Button.ToString(), e.X.ToString(), e.Y.ToString(), "");
        }
        private void OnRecordMouseDown(Object sender, MouseEventArgs e)
        {
            // A button press uses the first-action rule, so a recording that starts with a click
            // has no leading delay.
            InsertDelayIfNeeded();
            AddMouseRecord("MouseDown", e.Button.ToString(), e.X.ToString(), e.Y.ToString(), "");
        }
        /// <summary>
        /// Uses the same labels as AddMouseRecord but puts the row after the selected row, the same
        /// way InsertKeyRecord does. A button name not in the switch, such as "None", leaves only "
        /// Down" or " Up" as the text.
        /// </summary>
        private ListViewItem InsertMouseRecord(string func, string mouseCode, string X, string Y, string XorY)
        {
            ListViewItem listViewItem = new ListViewItem();

            switch (mouseCode)
            {
                case "Left":
                    listViewItem.Text += itemPrefix + "LeftButton";
                    break;
                case "Middle":
                    listViewItem.Text += itemPrefix + "MiddleButton";
                    break;
                case "Right":
                    listViewItem.Text += itemPrefix + "RightButton";
                    break;
                case "XButton1":
                    listViewItem.Text += itemPrefix + "BackwardButton";
                    break;
                case "XButton2":
                    listViewItem.Text += itemPrefix + "ForwardButton";
                    break;
                default:
                    break;

            }
            if (func == "MouseDown")
            {
                listViewItem.ImageIndex = 3;
                listViewItem.Text += " Down";
            }
            else if (func == "MouseUp")
            {
                listViewItem.ImageIndex = 3;
                listViewItem.Text += " Up";
            }

            int index = -1;
            if (listView_MacroRecord.Items.Count > 0)
            {
                listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index + 1, listViewItem);
                index = listView_MacroRecord.SelectedItems[0].Index;
            }
            else
            {
                listView_MacroRecord.Items.Add(listViewItem);
            }

            listView_MacroRecord.Focus();
            listView_MacroRecord.Items[index + 1].EnsureVisible();
            listView_MacroRecord.Items[index + 1].Selected = true;

            return listViewItem;
        }
        /// <summary>
        /// Maps button names to labels: XButton1 becomes BackwardButton and XButton2 becomes
        /// ForwardButton. The coordinates are passed in but do not appear in the row. The row goes
        /// through AddItem, so it follows the insert mode.
        /// </summary>
        private void AddMouseRecord(string func, string mouseCode, string X, string Y, string XorY)
        {
            ListViewItem listViewItem = new ListViewItem();

            switch (mouseCode)
            {
                case "Left":
                    listViewItem.Text += itemPrefix + "LeftButton";
                    break;
                case "Middle":
                    listViewItem.Text += itemPrefix + "MiddleButton";
                    break;
                case "Right":
                    listViewItem.Text += itemPrefix + "RightButton";
                    break;
                case "XButton1":
                    listViewItem.Text += itemPrefix + "BackwardButton";
                    break;
                case "XButton2":
                    listViewItem.Text += itemPrefix + "ForwardButton";
                    break;
                default:
                    break;

            }
            if (func == "MouseDown")
            {
                listViewItem.ImageIndex = 3;
                listViewItem.Text += " Down";
            }
            else if (func == "MouseUp")
            {
                listViewItem.ImageIndex = 3;
                listViewItem.Text += " Up";
            }
            AddItem(listViewItem);
        }
        #endregion

        private void OnNewMacroClick(object sender, EventArgs e)
        {
            #region Create Macro
            bool result = false;
            // Creating a macro needs at least one recorded row.
            if (listView_MacroRecord.Items.Count > 0)
            {
                // Recording counts as stopped only when the button text is "Record", the text that
                // btnRecord_Click sets on stop.
                if (btnRecord.Text == "Record") //stop record
                {
                    try
                    {
                        // The macro ID must parse as a decimal UInt16. A bad value throws, is
                        // shown, and leaves result false, so the failure message follows.
                        byte[] byteSwitch16Bit = BitConverter.GetBytes(Convert.ToUInt16(tbMacroID.Text.Trim(), 10)).Reverse().ToArray();

                        // Any macro already stored under the ID is deleted first. The delete is
                        // tried up to five times and stops at the first success. If all five fail,
                        // result stays false.
                        for (int i = 0; i < 5; i++)
                        {
                            result = deviceViewModel.device.fwProtocol.DeleteMacro(Convert.ToUInt16(tbMacroID.Text.Trim(), 10));

                            if (result == true)
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // After the exception text is shown, control goes on to the result check.
                        // result is still false there, so the create failure message also appears.
                        MessageBox.Show(ex.ToString());
                        btnNewMacro.Enabled = true;
                        // Only "CN" gets the Chinese button label. Every other language gets the
                        // English one.
                        if (IniLanguageData.getInstance().strLanguage == "CN")
                        {
                            btnNewMacro.Text = "新建宏";
                        }
                            
                        else
                        {
                            btnNewMacro.Text = "New Macro";
                        }
                    }

                    if (result == true)
                    {
                        // The rows are encoded only after the old macro with this ID has been
                        // deleted.
                        EncodeMacroRecords();
                    }
                    else
                    {
                        // The message is chosen by language code. A code other than EN, CN, JP or
                        // KR shows no message, but the button is still enabled again.
                        if (IniLanguageData.getInstance().strLanguage == "EN")
                        {
                            MessageBox.Show("create macro fail");
                        }
                        else if (IniLanguageData.getInstance().strLanguage == "CN")
                        {
                            MessageBox.Show("创建宏失败");
                        }
                        else if (IniLanguageData.getInstance().strLanguage == "JP")
                        {
                            MessageBox.Show("マクロ作成に失敗しました");
                        }
                        else if (IniLanguageData.getInstance().strLanguage == "KR")
                        {
                            MessageBox.Show("매크로를 만들 수 없습니다");
                        }
                        btnNewMacro.Enabled = true;
                        return;
                    }
                }
                else
                {
                    // Every failure path enables btnNewMacro again and returns. The success path
                    // does not change the button here.
                    if (IniLanguageData.getInstance().strLanguage == "EN")
                    {
                        MessageBox.Show("You should stop recording before setting macros data.");
                    }
                    else if (IniLanguageData.getInstance().strLanguage == "CN")
                    {
                        MessageBox.Show("请先停止录制再设置宏");
                    }
                    else if (IniLanguageData.getInstance().strLanguage == "JP")
                    {
                        MessageBox.Show("いったん録画を止めてからマクロの設定をお願いします");
                    }
                    else if (IniLanguageData.getInstance().strLanguage == "KR")
                    {
                        MessageBox.Show("녹음을 중단하고 매크로를 설정해 주세요");
                    }
                    btnNewMacro.Enabled = true;
                    return;
                }
            }
            else
            {
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    MessageBox.Show("Please Record the macros first.");
                }
                else if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    MessageBox.Show("请先录制宏内容");
                }
                else if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    MessageBox.Show("マクロの録画をお願いします");
                }
                else if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    MessageBox.Show("먼저 매크로 내용을 녹음하세요.");
                }
                btnNewMacro.Enabled = true;
                return;
            }
            #endregion
        }
        /// <summary>
        /// Maps a modifier name to its Modifier byte with case-sensitive matching. A name not in
        /// the list falls back to L_Ctrl, so "Shift" without the L prefix returns L_Ctrl.
        /// </summary>
        public byte GetModifierKeyFromString(string key)
        {
            Modifier modifier = Modifier.L_Ctrl;

            if (key == "LCtrl")
            {
                modifier = Modifier.L_Ctrl;
            }
            else if (key == "LShift")
            {
                modifier = Modifier.L_Shift;
            }
            else if (key == "LAlt")
            {
                modifier = Modifier.L_Alt;
            }
            else if (key == "LWin")
            {
                modifier = Modifier.L_GUI;
            }
            else if (key == "RCtrl")
            {
                modifier = Modifier.R_Ctrl;
            }
            else if (key == "RShift")
            {
                modifier = Modifier.R_Shift;
            }
            else if (key == "RAlt")
            {
                modifier = Modifier.R_Alt;
            }
            else if (key == "RWin")
            {
                modifier = Modifier.R_GUI;
            }

            return (Byte)modifier;
        }
    }
}
