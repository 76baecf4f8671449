/*
 * Edits the macro record list of a device settings page, switches two per-profile firmware modes,
 * and fills the six DPI stage panels and stage buttons from the view model. Macro rows come from a
 * context menu, from a CSV file, or from clearing or filtering the list, and the export writes the
 * same row shape that the import reads back. Every firmware call uses the profile combo box's
 * selected index plus one as the profile ID. Both DPI refresh methods show one panel per stage the
 * view model returns, mark the current stage's icon, and set the two track bars from that stage.
 * ResetUIDPIStages also restores default panel values and detaches the twelve text boxes'
 * LostFocus handler until it has finished writing them. That handler normalises every box and
 * passes the stages back to the view model.
 */
using CustomControlLibrary;
using DriverCore.Utils;
using DriverCore.ViewModel;
using HidSharp;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DriverCore.View
{
    /// <summary>
    /// DevicePageV2 控件
    /// </summary>
    public partial class DevicePageV2 : UIPage
    {
        #region Private Methods

        /// <summary>
        /// Shortcut按键值录制
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        void OnMacroMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Both key items reuse the one keyCombineEditor instance. nStatus is set to 0 before
            // the modal dialog so that a value left from an earlier capture cannot insert a
            // record; only nStatus equal to 1 after the dialog closes adds a row.
            if (e.ClickedItem.Name == "keyPressToolStripMenuItem" || e.ClickedItem.Name == "keyReleaseToolStripMenuItem")
            {
                keyCombineEditor.nStatus = 0;
                // The hook is added before ShowDialog, which blocks until the editor closes.
                keyCombineEditor.AddKBHook();

                // A press or release step records a single key, so the modifier label and check
                // boxes are hidden for this capture. The Shift, Alt and Control flags written
                // below still come from curKey.
                keyCombineEditor.lbSelectModifierKey.Visible = false;
                keyCombineEditor.chkAlt.Visible = false;
                keyCombineEditor.chkCtrl.Visible = false;
                keyCombineEditor.chkShift.Visible = false;
                keyCombineEditor.chkWin.Visible = false;

                keyCombineEditor.ShowDialog();

                // The modifier check boxes are made visible again inside this branch.
                if (keyCombineEditor.nStatus == 1)
                {
                     
                    keyCombineEditor.chkAlt.Visible = true;
                    keyCombineEditor.chkCtrl.Visible = true;
                    keyCombineEditor.chkShift.Visible = true;
                    keyCombineEditor.chkWin.Visible = true; 

                    // The same captured key becomes a KeyDown or a KeyUp row. The arguments are
                    // the key code, the text shown in tbSingleKey, then the Shift, Alt and Control
                    // flags as their ToString text.
                    if (e.ClickedItem.Name == "keyPressToolStripMenuItem")
                    { 
                        InsertKeyRecord("KeyDown", keyCombineEditor.curKey.KeyValue.ToString(),
                                   keyCombineEditor.tbSingleKey.Text,
                                 keyCombineEditor.curKey.Shift.ToString(),
                                  keyCombineEditor.curKey.Alt.ToString(),
                                  keyCombineEditor.curKey.Control.ToString());
                    }
                    else
                    { 
                        InsertKeyRecord("KeyUp", keyCombineEditor.curKey.KeyValue.ToString(),
                                   keyCombineEditor.tbSingleKey.Text,
                                 keyCombineEditor.curKey.Shift.ToString(),
                                  keyCombineEditor.curKey.Alt.ToString(),
                                  keyCombineEditor.curKey.Control.ToString());
                    }
                }
            }
            // The dialog starts at 50 and its value is read as milliseconds. Dividing by 1000
            // gives seconds, so 50 becomes 0.05 and the row text is itemPrefix followed by "0.05
            // s".
            if (e.ClickedItem.Name == "delayToolStripMenuItem")
            {
                //克隆对话框界面  
                DialogIntForm2 delayDialog = new DialogIntForm2();
                delayDialog.Text = IniLanguageData.getInstance().strKeyDelay;
                delayDialog.tbEditDPIValue.Text = "50";
                //显示界面  
                delayDialog.ShowDialog();
                //确认OK  
                if (delayDialog.bOK)
                {
                    double Delay = Convert.ToDouble(delayDialog.tbEditDPIValue.Text) / 1000;
                    ListViewItem lvItem = new ListViewItem();
                    // ImageIndex 0 marks a delay row, and OnRemoveDelayItemsClicked removes rows
                    // by that value.
                    lvItem.ImageIndex = 0;
                    lvItem.Text = itemPrefix + Delay.ToString() + " s";

                    // index + 1 always ends up as the new row. With row 3 selected, the insert
                    // goes to 4 and the selected row stays at 3, so 3 + 1 = 4. With nothing
                    // selected and 5 rows, Add makes the count 6 and index becomes 4, so item 5
                    // (the new last row) is shown and selected.
                    int index = 0;
                    if (listView_MacroRecord.SelectedItems.Count > 0)
                    {
                        listView_MacroRecord.Items.Insert(listView_MacroRecord.SelectedItems[0].Index + 1, lvItem);
                       index= listView_MacroRecord.SelectedItems[0].Index;
                    }
                    else
                    { listView_MacroRecord.Items.Add(lvItem);
                      index = listView_MacroRecord.Items.Count - 2; }
                     
                    listView_MacroRecord.Focus();
                    listView_MacroRecord.Items[index + 1].EnsureVisible();
                    listView_MacroRecord.Items[index + 1].Selected = true;
                }
                // The form was shown with ShowDialog, which does not dispose it, so it is released
                // here.
                delayDialog.Dispose();


            }

            // Each mouse item adds a MouseDown row followed by a MouseUp row, which records a full
            // click. The three trailing fields are empty for mouse steps.
            if (e.ClickedItem.Name == "leftKeyToolStripMenuItem")
            {
                InsertMouseRecord("MouseDown", "Left", "",
                   "", "");
                InsertMouseRecord("MouseUp", "Left", "",
                 "", "");
            }
            if (e.ClickedItem.Name == "rightKeyToolStripMenuItem")
            {
                InsertMouseRecord("MouseDown", "Right", "",
                   "", "");
                InsertMouseRecord("MouseUp", "Right", "",
                 "", "");
            }
            if (e.ClickedItem.Name == "middleKeyToolStripMenuItem")
            {
                InsertMouseRecord("MouseDown", "Middle", "",
                   "", "");
                InsertMouseRecord("MouseUp", "Middle", "",
                 "", "");
            }
            // The forward item records XButton2 and the backward item below records XButton1.
            if (e.ClickedItem.Name == "forwardKeyToolStripMenuItem")
            {
                InsertMouseRecord("MouseDown", "XButton2", "",
                   "", "");
                InsertMouseRecord("MouseUp", "XButton2", "",
                 "", "");
            }
            if (e.ClickedItem.Name == "backwardKeyToolStripMenuItem")
            {
                InsertMouseRecord("MouseDown", "XButton1", "",
                   "", "");
                InsertMouseRecord("MouseUp", "XButton1", "",
                 "", "");
            }
        }
        /// <summary>
        /// Load macro记录
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param>  
        void OnImportMacroClicked(object sender, EventArgs e)
        {
            // Only one .csv file can be picked. If the dialog is cancelled, the list is not
            // touched.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "(*.csv)|*.csv";
            dlg.Multiselect = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                LoadMacroFromCsv(dlg.FileName);
            }
            // Focus and repaint run whether or not a file was loaded.
            listView_MacroRecord.Focus();
            this.Invalidate();
        }

        /// <summary>
        /// 保存macro记录
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        void OnExportMacroClicked(object sender, EventArgs e)
        {
             
            // An empty list shows a tip in the configured language and no save dialog opens.
            if (listView_MacroRecord.Items.Count == 0)
            {
                if (IniLanguageData.getInstance().strLanguage == "CN")
                    UIMessageTip.Show("宏数据为空");
                else
                    UIMessageTip.Show("Macro data is empty");
                return;
            }


            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text Files (*.csv)|*.csv|All Files (*.*)|*.*";

            // The suggested file name follows the UI language.
            if (IniLanguageData.getInstance().strLanguage == "CN")
                dlg.FileName = "编辑宏名字";
            else
                dlg.FileName = "MacroName";

            // filePath stays empty when the dialog is cancelled, and an empty path skips the
            // export.
            string filePath = "";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                 filePath = dlg.FileName;
                 Console.WriteLine("您选择的文件路径是: " + filePath);
            }

            if (filePath != "")
                ExportListViewToCSV(listView_MacroRecord, filePath);


            listView_MacroRecord.Focus();
            this.Invalidate();
        }

        /// <summary>
        /// Writes a header of "ImageIndex," followed by the column titles separated by commas. Each
        /// row then holds the item's ImageIndex and every subitem text, where subitem 0 is the item
        /// text. Fields are not quoted, so commas inside a text are written as they are;
        /// LoadMacroFromCsv splits its rows to match. For example, a row with ImageIndex 1, text
        /// "A" and a second subitem "65" is written as "1,A,65".
        /// </summary>
        public void ExportListViewToCSV(ListView listView, string filePath)
        {
            // The StreamWriter replaces any existing file, and the using block closes it even if a
            // write throws.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(filePath))
            {
                writer.Write("ImageIndex,");

                for (int i = 0; i < listView.Columns.Count; i++)
                {
                    writer.Write(listView.Columns[i].Text);
                    if (i < listView.Columns.Count - 1)
                    {
                        writer.Write(",");
                    }
                }
                writer.WriteLine();

                foreach (ListViewItem item in listView.Items)
                {
                    writer.Write(item.ImageIndex.ToString() + ",");
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        writer.Write(item.SubItems[i].Text);
                        if (i < item.SubItems.Count - 1)
                        {
                            writer.Write(",");
                        }
                    }
                    writer.WriteLine();
                }
            }
        }

        /// <summary>
        /// 加载宏记录
        /// </summary> 
        /// <param name="fileName"></param> 
        private void LoadMacroFromCsv(string fileName)
        {
            // The list is cleared before the file is read. If the read or parse fails, the list is
            // left empty or partly filled.
            listView_MacroRecord.Items.Clear();

            string[] lines = System.IO.File.ReadAllLines(fileName);

            string[] headers = lines[0].Split(',');
            for (int i = 1; i < lines.Length; i++)
            {
                // The text may hold commas ("Mouse Point: X=3, Y=5", the "," key), so only the
                // first comma and, on key rows (icons 1 and 2), the last one split the fields.
                string[] fields = lines[i].Split(new[] { ',' }, 2);
                ListViewItem item = new ListViewItem();
                // Trace for "1,Key A,65": fields becomes ["1", "Key A,65"]. The last comma is at
                // position 5, so subitem "65" is added and the text becomes "Key A". A new
                // ListViewItem already holds its text as subitem 0, so the added value becomes
                // SubItems[1].
                item.ImageIndex = Convert.ToInt32(fields[0]);
                // keyCode holds a comma position, not a key code. It is -1 for other icons and for
                // key rows with no comma, and then the whole rest of the line becomes the text.
                int keyCode = item.ImageIndex == 1 || item.ImageIndex == 2 ? fields[1].LastIndexOf(',') : -1;
                if (keyCode >= 0)
                {
                    item.SubItems.Add(fields[1].Substring(keyCode + 1));
                }
                item.Text = keyCode >= 0 ? fields[1].Substring(0, keyCode) : fields[1];
                listView_MacroRecord.Items.Add(item);
            }

        }

        /// <summary>
        /// 宏记录清空
        /// </summary> 
        /// <param name="sender">调用此方法的object</param> 
        /// <param name="e">事件类型</param> 
        void OnClearMacroClicked(object sender, EventArgs e)
        {
            // Nothing happens, not even a tip, when the list is already empty.
            if (listView_MacroRecord.Items.Count > 0)
            {
                listView_MacroRecord.Items.Clear();

                if (IniLanguageData.getInstance().strLanguage == "CN")
                    UIMessageTip.Show("清空内容");
                else
                    UIMessageTip.Show("Clear macro data");
                listView_MacroRecord.Focus();
                this.Invalidate();
            }
        }


        /// <summary>
        /// 删除记录中的对应宏行
        /// </summary> 
        /// <param name="sender">调用此方法的object</param> 
        /// <param name="e">事件类型</param> 
        void OnRemoveDelayItemsClicked(object sender, EventArgs e)
        {
            // Keeps every row whose ImageIndex is not 0, which removes all delay rows and keeps
            // the order of the others. The kept items are collected first and added back after
            // Clear detaches them from the list.
            List<ListViewItem> newItem = new List<ListViewItem>();
            foreach (ListViewItem item in listView_MacroRecord.Items)
            {
                if (item.ImageIndex != 0)
                {
                    newItem.Add(item);
                }
            }
            listView_MacroRecord.Items.Clear();
            foreach (ListViewItem item in newItem)
            {
                listView_MacroRecord.Items.Add(item);
            }

        }

        void OnNoOpEvent2(object sender, EventArgs e)
        {
        }

        #region HyperMode Tracking Mode 设置 


        /// <summary>
        /// Reads the switch's Active state rather than the value argument. It sends 1 or 0 for the
        /// current profile, and the tracking-mode switch can be used only while hyper mode is on.
        /// </summary>
        public void chkHyperMode_ValueChanged(object sender, bool value)
        {
            byte profileID = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            if (this.chkHyperMode.Active)
            {
                deviceViewModel.device.fwProtocol.HyperModeOnOff(profileID, 1);
                chkTrackingMode.Enabled = true;
            }
            else
            {
                deviceViewModel.device.fwProtocol.HyperModeOnOff(profileID, 0);
                chkTrackingMode.Enabled = false;
            }
        }

        /// <summary>
        /// Sends 1 or 0 for tracking mode on the same profile ID rule as hyper mode.
        /// </summary>
        public void chkTrackingMode_ValueChanged(object sender, bool value)
        {
            byte profileID = Convert.ToByte(comboxProfile.SelectedIndex + 1);
            if (this.chkTrackingMode.Active)
            {
                deviceViewModel.device.fwProtocol.TrackingModeOnOff(profileID, 1);
            }
            else
            {
                deviceViewModel.device.fwProtocol.TrackingModeOnOff(profileID, 0);
            }
        }


        #endregion HyperMode Tracking Mode 设置

        #region 界面DPI设置

        #region 鼠标滚轮界面

        /// <summary>
        /// Removes this page's SizeChanged handler from the main form when the page is left, so
        /// OnMainFormSizeChanged stops running for it.
        /// </summary>
        private void DevicePageV2_PageDeselecting(object sender, PageDeselectingEventArgs e)
        {
            this.mainForm.SizeChanged -= new EventHandler(this.OnMainFormSizeChanged);
        }

        /// <summary>
        /// 鼠标滚轮界面
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param>  
        private void OnMouseMoveIdle(object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// 鼠标滚轮界面
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param>  
        private void OnMouseLeaveIdle(object sender, MouseEventArgs e)
        { }

        #endregion

        #region DPI阶级值刷新
        /// <summary>
        /// 刷新界面阶级值
        /// </summary>
        public void ResetUIDPIStagesNoInit()
        {
            //获得当前Profile值
            byte profileID = Convert.ToByte(comboxProfile.SelectedIndex + 1);

            //当前DPI档位数
            byte curStageNumber = 0;



            //刷新DPI阶级值
            if (this.chkDPIXY.Active)
            {
                // Unlike ResetUIDPIStages, this does not hide panels, write defaults or detach
                // LostFocus. Panels past the returned stage count keep their earlier visibility
                // and text.
                List<string> lstDpiX = new List<string>();
                List<string> lstDpiY = new List<string>();

                // Asks the view model for separate X and Y values, up to 6 stages, for the profile
                // named by the combo text. curStageNumber comes back 1-based, which matches the
                // loop counter i and the panelDPI_1 to panelDPI_6 names.
                deviceViewModel.GetDPIStageInfoDPIXY(this, this.comboxProfile.Text, 6, ref curStageNumber, ref lstDpiX, ref lstDpiY);

                for (int i = 1; i <= lstDpiX.Count; i++)
                {
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Visible = true;
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("tbX_{0}", i)].Text = lstDpiX[i - 1];
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("tbY_{0}", i)].Text = lstDpiY[i - 1];

                    // Only the current stage's icon is shown, and only that stage drives the track
                    // bars.
                    if (i != curStageNumber)
                    {
                        this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("btnDPIIcon_{0}", i)].Visible = false;
                    }
                    else
                    {
                        this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("btnDPIIcon_{0}", i)].Visible = true;
                        // The track bars step in units of 50 DPI, so 1600 becomes 32. The result
                        // must lie within the track bar's range, or setting Value throws.
                        this.trackBarDPIX.Value = Convert.ToInt32(lstDpiX[i - 1]) / 50;
                        this.trackBarDPIY.Value = Convert.ToInt32(lstDpiY[i - 1]) / 50;
                    }
                }
            }
            else
            {
                //DPI阶级数组
                string[] dpiStageArray = deviceViewModel.GetDPIStageInfo(this, this.comboxProfile.Text, 6, ref curStageNumber);

                //刷新UI DPI阶数 
                for (int i = 1; i <= dpiStageArray.Length; i++)
                {

                    // In single-value mode the X box and the Y box both show the same stage value.
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Visible = true;
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("tbX_{0}", i)].Text = dpiStageArray[i - 1];
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("tbY_{0}", i)].Text = dpiStageArray[i - 1];

                    if (i != curStageNumber)
                    {
                        this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("btnDPIIcon_{0}", i)].Visible = false;
                    }
                    else
                    {
                        this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("btnDPIIcon_{0}", i)].Visible = true;
                        this.trackBarDPIX.Value = Convert.ToInt32(dpiStageArray[i - 1]) / 50;
                        this.trackBarDPIY.Value = Convert.ToInt32(dpiStageArray[i - 1]) / 50;
                    }
                }
            }
        }


        /// <summary>
        /// Full refresh that rebuilds the six panels from defaults and then applies the device's
        /// stages for the selected profile.
        /// </summary>
        public void ResetUIDPIStages()
        {
            //获得当前Profile值
            byte profileID = Convert.ToByte(comboxProfile.SelectedIndex + 1);

            //当前DPI档位数
            byte curStageNumber = 0;

            // Detaching first means no focus change during the rewrite runs
            // OnStageTextBoxLostFocus, which would pass half-written boxes to SetDPIStageNum.
            // Removing a handler that is not attached does nothing, so repeated calls never stack
            // it.
            this.tbX_1.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_1.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_2.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_2.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_3.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_3.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_4.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_4.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_5.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_5.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_6.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_6.LostFocus -= new System.EventHandler(OnStageTextBoxLostFocus);


            // All six panels are hidden and filled with the defaults 400, 800, 1600, 3200 and
            // 6400, plus the firmware maximum in panel 6. The device's stages then overwrite and
            // show the first N panels, and the rest stay hidden holding these defaults.
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 1)].Visible = false;
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 2)].Visible = false;
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 3)].Visible = false;
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 4)].Visible = false;
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 5)].Visible = false;
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 6)].Visible = false;
            //刷新UI DPI阶数

            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 1)].Controls[String.Format("tbX_{0}", 1)].Text = "400";
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 1)].Controls[String.Format("tbY_{0}", 1)].Text = "400";

            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 2)].Controls[String.Format("tbX_{0}", 2)].Text = "800";
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 2)].Controls[String.Format("tbY_{0}", 2)].Text = "800";

            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 3)].Controls[String.Format("tbX_{0}", 3)].Text = "1600";
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 3)].Controls[String.Format("tbY_{0}", 3)].Text = "1600";

            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 4)].Controls[String.Format("tbX_{0}", 4)].Text = "3200";
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 4)].Controls[String.Format("tbY_{0}", 4)].Text = "3200";

            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 5)].Controls[String.Format("tbX_{0}", 5)].Text = "6400";
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 5)].Controls[String.Format("tbY_{0}", 5)].Text = "6400";

            // dpiMax is stored in the page's field and read again from the firmware on every call.
            dpiMax = this.deviceViewModel.device.fwProtocol.GetDPIMax();
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 6)].Controls[String.Format("tbX_{0}", 6)].Text = String.Format("{0}", dpiMax);
            this.gboxDPI.Controls[String.Format("panelDPI_{0}", 6)].Controls[String.Format("tbY_{0}", 6)].Text = String.Format("{0}", dpiMax);

            //刷新DPI阶级值
            if (this.chkDPIXY.Active)
            {
                List<string> lstDpiX = new List<string>();
                List<string> lstDpiY = new List<string>();

                // Same per-stage fill as ResetUIDPIStagesNoInit, with separate X and Y lists.
                deviceViewModel.GetDPIStageInfoDPIXY(this, this.comboxProfile.Text, 6, ref curStageNumber, ref lstDpiX, ref lstDpiY);

                for (int i = 1; i <= lstDpiX.Count; i++)
                {
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Visible = true;
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("tbX_{0}", i)].Text = lstDpiX[i - 1];
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("tbY_{0}", i)].Text = lstDpiY[i - 1];

                    if (i != curStageNumber)
                    {
                        this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("btnDPIIcon_{0}", i)].Visible = false;
                    }
                    else
                    {
                        this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("btnDPIIcon_{0}", i)].Visible = true;
                        // The track bars use the same 50 DPI step as in ResetUIDPIStagesNoInit.
                        this.trackBarDPIX.Value = Convert.ToInt32(lstDpiX[i - 1]) / 50;
                        this.trackBarDPIY.Value = Convert.ToInt32(lstDpiY[i - 1]) / 50;
                    }
                }
            }
            else
            {
                //DPI阶级数组
                string[] dpiStageArray = deviceViewModel.GetDPIStageInfo(this, this.comboxProfile.Text, 6, ref curStageNumber);

                //刷新UI DPI阶数 
                for (int i = 1; i <= dpiStageArray.Length; i++)
                {

                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Visible = true;
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("tbX_{0}", i)].Text = dpiStageArray[i - 1];
                    this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("tbY_{0}", i)].Text = dpiStageArray[i - 1];

                    if (i != curStageNumber)
                    {
                        this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("btnDPIIcon_{0}", i)].Visible = false;
                    }
                    else
                    {
                        this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)].Controls[String.Format("btnDPIIcon_{0}", i)].Visible = true;
                        this.trackBarDPIX.Value = Convert.ToInt32(dpiStageArray[i - 1]) / 50;
                        this.trackBarDPIY.Value = Convert.ToInt32(dpiStageArray[i - 1]) / 50;
                    }
                }
            }


            // The handler is re-attached only after every box holds its final value.
            this.tbX_1.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_1.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_2.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_2.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_3.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_3.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_4.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_4.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_5.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_5.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbX_6.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
            this.tbY_6.LostFocus += new System.EventHandler(OnStageTextBoxLostFocus);
        }

        /// <summary>
        /// DPI文本框(损失焦点处理机制)
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void OnStageTextBoxLostFocus(object sender, EventArgs e)
        {
            Console.WriteLine("1");
            // All twelve boxes are normalised, including those in hidden panels and not just the
            // one that lost focus. Each box's text is replaced with CheckTextBoxValid's result,
            // and Refresh repaints it at once.
            this.tbX_1.Text = Convert.ToString(CheckTextBoxValid(this.tbX_1));
            this.tbY_1.Text = Convert.ToString(CheckTextBoxValid(this.tbY_1));
            this.tbX_2.Text = Convert.ToString(CheckTextBoxValid(this.tbX_2));
            this.tbY_2.Text = Convert.ToString(CheckTextBoxValid(this.tbY_2));
            this.tbX_3.Text = Convert.ToString(CheckTextBoxValid(this.tbX_3));
            this.tbY_3.Text = Convert.ToString(CheckTextBoxValid(this.tbY_3));
            this.tbX_4.Text = Convert.ToString(CheckTextBoxValid(this.tbX_4));
            this.tbY_4.Text = Convert.ToString(CheckTextBoxValid(this.tbY_4));
            this.tbX_5.Text = Convert.ToString(CheckTextBoxValid(this.tbX_5));
            this.tbY_5.Text = Convert.ToString(CheckTextBoxValid(this.tbY_5));
            this.tbX_6.Text = Convert.ToString(CheckTextBoxValid(this.tbX_6));
            this.tbY_6.Text = Convert.ToString(CheckTextBoxValid(this.tbY_6));
            this.tbX_1.Refresh();
            this.tbY_1.Refresh();
            this.tbX_2.Refresh();
            this.tbY_2.Refresh();
            this.tbX_3.Refresh();
            this.tbY_3.Refresh();
            this.tbX_4.Refresh();
            this.tbY_4.Refresh();
            this.tbX_5.Refresh();
            this.tbY_5.Refresh();
            this.tbX_6.Refresh();
            this.tbY_6.Refresh();

            // This runs after normalising, so SetDPIStageNum reads the corrected box values from
            // the page. RefreshDPI is then called with null event arguments.
            deviceViewModel.SetDPIStageNum(this);
            //刷新DPI灯效
            deviceViewModel.RefreshDPI(this, null);
        }
        #endregion

        #region DPI颜色刷新
        /// <summary>
        /// 刷新界面DPI颜色
        /// </summary>
        public void ResetUIDPIColors()
        {

            //Profile ID
            byte profileID = Convert.ToByte(comboxProfile.SelectedIndex + 1);

            //当前DPI档位数
            byte curStageNumber = 0;

            //DPI阶级数组
            string[] dpiStageArray = deviceViewModel.GetDPIStageInfo(this, this.comboxProfile.Text, 6, ref curStageNumber);


            // The buffer holds three bytes, red, green and blue, for each ';'-separated entry in
            // strDPIColors. Six entries give 18 bytes, which GetDPIStageColors fills for this
            // profile.
            byte[] arrayInfo = new byte[deviceViewModel.strDPIColors.Split(';').Length * 3];
            deviceViewModel.device.fwProtocol.GetDPIStageColors(profileID, ref arrayInfo, arrayInfo.Length);


            //刷新UI DPI阶数 
            int k = 0;
            // Panel i takes bytes k to k+2, and k advances by 3 per stage, so stage 3 uses bytes
            // 6, 7 and 8. The buffer must hold at least three bytes per returned stage.
            for (int i = 1; i <= dpiStageArray.Length; i++)
            {
                ((UIPanel)this.gboxDPI.Controls[String.Format("panelDPI_{0}", i)]).FillColor = System.Drawing.Color.FromArgb(
                    arrayInfo[k],
                    arrayInfo[k + 1],
                    arrayInfo[k + 2]
                    );
                // k always equals 3 × (i − 1), the same index the button loop below computes as 3
                // * i.
                k += 3;
            }

            // The button of each stage the mouse holds stands above the DPI line with that stage's
            // value and colour; the others wait below it in WhiteSmoke. SetDPIStage rebuilds the
            // stage list from these buttons, so they must match the mouse.
            UIButtonEx[] dpiButtons = { btnDPI1, btnDPI2, btnDPI3, btnDPI4, btnDPI5, btnDPI6 };
            // Each button keeps its own X offset from the view model, and only its Y position
            // depends on whether the stage is held.
            int[] dpiOffsetsX = { deviceViewModel.nDPI1OffsetX, deviceViewModel.nDPI2OffsetX, deviceViewModel.nDPI3OffsetX, deviceViewModel.nDPI4OffsetX, deviceViewModel.nDPI5OffsetX, deviceViewModel.nDPI6OffsetX };
            for (int i = 0; i < dpiButtons.Length; i++)
            {
                // With 4 stages, buttons 0 to 3 move to nEnableDPILine and take their colour bytes
                // and values. Buttons 4 and 5 drop to nDisableDPILineY in WhiteSmoke and keep
                // whatever text they had.
                bool held = i < dpiStageArray.Length;
                dpiButtons[i].Location = new Point(dpiOffsetsX[i], held ? deviceViewModel.nEnableDPILine : deviceViewModel.nDisableDPILineY);
                dpiButtons[i].FillColor = held ? Color.FromArgb(arrayInfo[3 * i], arrayInfo[3 * i + 1], arrayInfo[3 * i + 2]) : Color.WhiteSmoke;
                if (held)
                {
                    dpiButtons[i].Text = dpiStageArray[i];
                }
            }
        }
        #endregion
        #endregion
        #endregion Private Methods
    }

}
