/*
 * Loads and themes a device settings page, then handles several of its events. On load it reads
 * the device's maximum DPI to lay out the sensor-distance radio buttons and size the DPI sliders.
 * It then builds image paths from gEID and gHasHold and paints every control with colors taken
 * from the IniLanguageData singleton. When the load method is called with null EventArgs it also
 * runs ShowProgressAndPump and starts the refresh and battery timers, which StopMyTimer stops
 * again. The remaining handlers pass polling-rate and key-binding choices to deviceViewModel, and
 * curButtonID carries the chosen button from the menu-opening handlers to ApplyKeyBinding.
 */
using DriverCore.Utils;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DriverCore.View
{
    public partial class DevicePageV2 : UIPage
    {
        /// <summary>
        /// Runs in two cases: as the page's load handler, and as a direct call with e == null,
        /// which additionally starts the progress display and the timers. The DPI and theming steps
        /// share one try block, so the first exception skips every later step in it. The timer
        /// start, the resize subscription and the tab refresh after the catch still run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DevicePageV2_Load(object sender, EventArgs e)//加载
        {
            // These three styles reduce flicker when the themed background images repaint, and let
            // controls use transparent back colors.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // DoubleBuffered is a protected property of Control, so reflection is the only way to
            // turn it on for this panel without subclassing it. If the property lookup returned
            // null, this line would throw before the try block and end the load method early.
            flowLayoutPanelBrightness.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(flowLayoutPanelBrightness, true, null);
            TraverseControls(this);
            try
            {
                // Every layout and slider value below depends on dpiMax, so a failing protocol
                // read here skips all theming through the catch at the end.
                dpiMax = deviceViewModel.device.fwProtocol.GetDPIMax();
                // At 30000 or more the 0.7 mm option is shown in the first slot and the 1 mm and 2
                // mm buttons move one place to the right. Below 30000 the 0.7 mm button is hidden
                // and 1 mm and 2 mm take the first two slots, so no gap is left.
                if (dpiMax >= 30000)
                {
                    radioBtn_0Dot7mm.Visible = true;
                    radioBtn_0Dot7mm.Location = new Point(14, 35);
                    radioBtn_1mm.Location = new Point(120, 35);
                    radioBtn_2mm.Location = new Point(207, 35);
                }
                else
                {
                    radioBtn_0Dot7mm.Visible = false;
                    radioBtn_1mm.Location = new Point(14, 35);
                    radioBtn_2mm.Location = new Point(120, 35);
                }
                // Integer division by 50 sets the slider step count, for example 26000 gives a
                // Maximum of 520 and 30050 gives 601. Both axes get the same range, and the labels
                // show the raw maximum.
                trackBarDPIX.Maximum = dpiMax / 50;
                trackBarDPIX.Minimum = 1;
                trackBarDPIY.Maximum = dpiMax / 50;
                trackBarDPIY.Minimum = 1;
                lbXDPIMax.Text = dpiMax.ToString();
                lbYDPIMax.Text = dpiMax.ToString();


                //UI主题切换
                IniLanguageData.getInstance().GetIniDataTheme(strDeviceItemUIFolder, gEID);
                // bgdic picks the subfolder for ProgressForm.png. A gHasHold other than 0 or 0xff
                // always adds it after gEID, so gEID 0x03 with gHasHold 0x01 gives "\EID_0301",
                // and 0xff with 0x02 gives "\EID_FF02". Otherwise gEID 0x03 gives "\EID_03", and
                // gEID 0xff gives no subfolder, which means the base folder.
                Bitmap bg;
                string bgdic;
                if (gEID == 0xff)
                {
                    if (gHasHold != 0 && gHasHold != 0xff)
                    {
                        bgdic = "\\EID_" + gEID.ToString("X2") + gHasHold.ToString("X2");
                    }
                    else
                    {
                        bgdic = "";
                    }
                }
                else
                {
                    if (gHasHold != 0 && gHasHold != 0xff)
                    {
                        bgdic = "\\EID_" + gEID.ToString("X2") + gHasHold.ToString("X2");
                    }
                    else
                    {
                        bgdic = "\\EID_" + gEID.ToString("X2");
                    }
                }



                // A missing image file makes the Bitmap constructor throw, which skips the rest of
                // the theming. The same Bitmap instance serves as the background of both forms.
                bg = new Bitmap(deviceViewModel.strCustomerUIImageFolder + bgdic + "\\ProgressForm.png");
                progressForm.BackgroundImage = bg;
                macroTypeEditor.BackgroundImage = bg;
                progressForm.BackColor = IniLanguageData.getInstance().ProgressFormBackColor;
                progressForm.TitleColor = IniLanguageData.getInstance().ProgressFormBackColor;
                progressForm.lbProgressBarFomTitleTips.ForeColor = IniLanguageData.getInstance().ProgressFormTitleColor;
                progressForm.TitleForeColor = IniLanguageData.getInstance().ProgressFormTitleColor;
                progressForm.RectColor = IniLanguageData.getInstance().ProgressFormRectColor;
                progressForm.ControlBoxForeColor = IniLanguageData.getInstance().ProgressFormTitleColor;
                progressForm.progressBarupdate.ForeColor = IniLanguageData.getInstance().ProgressFormProgressForeColor;
                progressForm.progressBarupdate.RectColor = IniLanguageData.getInstance().ProgressFormProgressBarColor;
                progressForm.uiPanel1.RectColor = IniLanguageData.getInstance().ProgressFormRectColor;

                // The navigation images come from the Config folder under the application base
                // directory and ignore gHasHold, unlike the progress image. For example gEID 0x03
                // resolves to Config\<strDeviceItemUIFolder>\EID_03\navbar.png. The first two
                // assignments are the same as the 0xff branch, so the if block only changes the
                // paths for other gEID values.
                string imageAndIniFilePath1 = AppDomain.CurrentDomain.BaseDirectory + "Config\\";
                string strNavBGPic = imageAndIniFilePath1 + strDeviceItemUIFolder + "\\navbar.png";
                string strNavSelectPic = imageAndIniFilePath1 + strDeviceItemUIFolder + "\\navitemselected.png";
                if (gEID == 0xff)
                {
                    strNavBGPic = imageAndIniFilePath1 + strDeviceItemUIFolder + "\\navbar.png";
                    strNavSelectPic = imageAndIniFilePath1 + strDeviceItemUIFolder + "\\navitemselected.png";
                }
                else
                {
                    strNavBGPic = imageAndIniFilePath1 + strDeviceItemUIFolder + "\\EID_" + gEID.ToString("X2") + "\\navbar.png";
                    strNavSelectPic = imageAndIniFilePath1 + strDeviceItemUIFolder + "\\EID_" + gEID.ToString("X2") + "\\navitemselected.png";
                }
                picNavBar.BackgroundImage = new Bitmap(strNavBGPic);
                picLightMode.BackgroundImage = new Bitmap(strNavSelectPic);
                GC.Collect();                                                          // 强制进行垃圾回收
                GC.WaitForPendingFinalizers();                                         // 等待终结方法执行
                // Moving these controls into picNavBar makes their transparent backgrounds show
                // the nav bar image rather than the page. Their Location values are then relative
                // to picNavBar.
                picLightMode.Parent = picNavBar;
                navDetails.Parent = picNavBar;
                lbPollingRateTips.Parent = picNavBar;
                navKeyBindingReceiver.Parent = picNavBar;
                lbSleepTimeTips.Parent = picNavBar;
                navLighting.Parent = picNavBar;
                picDongle.Parent = picNavBar;
                picBat.Parent = picNavBar;
                imageButton_Close.Parent = picNavBar;
                imageButton_Mini.Parent = picNavBar;
                // These three colors go into fields, not locals, so code outside this method can
                // reuse them. The tab labels and group boxes below are painted from them.
                tabColorForeColorSelected = IniLanguageData.getInstance().PerformTabSelectForeColor;
                tabForeColor = IniLanguageData.getInstance().PerformTabForeColor;
                gBoxForeColor = IniLanguageData.getInstance().PerformGBoxForeColor;
                navDetails.ForeColor = tabForeColor;
                lbPollingRateTips.ForeColor = tabForeColor;
                navKeyBindingReceiver.ForeColor = tabForeColor;
                lbSleepTimeTips.ForeColor = tabForeColor;
                navLighting.ForeColor = tabForeColor;

                gboxProfileSelect.ForeColor = gBoxForeColor;
                gboxPollingRate.ForeColor = gBoxForeColor;
                gboxDPI.ForeColor = gBoxForeColor;
                gboxDebounceTime.ForeColor = gBoxForeColor;
                gboxSleepTime.ForeColor = gBoxForeColor;
                gboxLOD.ForeColor = gBoxForeColor;
                gboxEffect.ForeColor = gBoxForeColor;
                gboxSpeed.ForeColor = gBoxForeColor;
                gboxBrightness.ForeColor = gBoxForeColor;
                gboxColor.ForeColor = gBoxForeColor;

                //性能页面
                try
                {
                    // This FillColor assignment has its own empty catch, so if it throws, only
                    // this one property is skipped and the rest of the theming continues. The same
                    // pattern repeats for each combo box and for the macro list box.
                    macroTypeEditor.comboxExistIDList.FillColor = IniLanguageData.getInstance().PerformComboxFillColor;
                }
                catch (Exception exp)
                {
                }
                macroTypeEditor.comboxExistIDList.ItemSelectBackColor = IniLanguageData.getInstance().ComboxLangItemSelectBackColor;
                try
                {
                    comboxProfile.FillColor = IniLanguageData.getInstance().PerformComboxFillColor;
                }
                catch (Exception exp)
                {
                }
                comboxProfile.RectColor = IniLanguageData.getInstance().PerformComboxRectColor;
                comboxProfile.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor;
                comboxProfile.ItemRectColor = IniLanguageData.getInstance().ComboxLangFillColor;
                comboxProfile.ItemSelectBackColor = IniLanguageData.getInstance().ComboxLangItemSelectBackColor;
                try
                {
                    comboxEffect.FillColor = IniLanguageData.getInstance().PerformComboxFillColor;
                }
                catch (Exception exp)
                {
                }
                comboxEffect.RectColor = IniLanguageData.getInstance().PerformComboxRectColor;
                comboxEffect.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor;
                comboxEffect.ItemRectColor = IniLanguageData.getInstance().ComboxLangFillColor;
                comboxEffect.ItemSelectBackColor = IniLanguageData.getInstance().ComboxLangItemSelectBackColor;
                try
                {
                    comboxPollingRate.FillColor = IniLanguageData.getInstance().PerformComboxFillColor;
                }
                catch (Exception exp)
                {
                }
                comboxPollingRate.RectColor = IniLanguageData.getInstance().PerformComboxRectColor;
                comboxPollingRate.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor;
                comboxPollingRate.ItemRectColor = IniLanguageData.getInstance().ComboxLangFillColor;
                comboxPollingRate.ItemSelectBackColor = IniLanguageData.getInstance().ComboxLangItemSelectBackColor;
                try
                {
                    comboxDPIGrade.FillColor = IniLanguageData.getInstance().PerformComboxFillColor;
                }
                catch (Exception exp)
                {
                }
                comboxDPIGrade.RectColor = IniLanguageData.getInstance().PerformComboxRectColor;
                comboxDPIGrade.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor;
                comboxDPIGrade.ItemRectColor = IniLanguageData.getInstance().ComboxLangFillColor;
                comboxDPIGrade.ItemSelectBackColor = IniLanguageData.getInstance().ComboxLangItemSelectBackColor;
                trackBarDPIX.SliderColor = IniLanguageData.getInstance().PerformTrackBarColor;
                trackBarDPIY.SliderColor = IniLanguageData.getInstance().PerformTrackBarColor;
                btnInsertEventAdd.SymbolColor = IniLanguageData.getInstance().PerformBtnEditProfileSymbolColor;
                btnInsertEventAdd.FillColor = IniLanguageData.getInstance().PerformComboxFillColor;
                trackBarSleepTime.SliderColor = IniLanguageData.getInstance().PerformTrackBarColor;
                trackBarDebounceTime.SliderColor = IniLanguageData.getInstance().PerformTrackBarColor;
                trackBarBrightness.SliderColor = IniLanguageData.getInstance().PerformTrackBarColor;
                trackBarSpeed.SliderColor = IniLanguageData.getInstance().PerformTrackBarColor;
                chkSleepEnable.ActiveColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                chkSleepEnable.InActiveColor = IniLanguageData.getInstance().PerformSwitchInActiveColor;
                // Looks up panelDPI_1 to panelDPI_6 by name, and btnDPIIcon_n inside each one. If
                // a name is not found the lookup yields null and the access throws. The outer
                // catch then skips every remaining color assignment.
                for (int i = 1; i <= 6; i++)
                {
                    (gboxDPI.Controls[string.Format("panelDPI_{0}", i)].Controls[string.Format("btnDPIIcon_{0}", i)] as UISymbolButton).FillColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                }
                chkDPIXY.ActiveColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                chkDPIXY.InActiveColor = IniLanguageData.getInstance().PerformSwitchInActiveColor;
                chkButtonCombine.ActiveColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                chkButtonCombine.InActiveColor = IniLanguageData.getInstance().PerformSwitchInActiveColor;
                chkAngleSnap.ActiveColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                chkAngleSnap.InActiveColor = IniLanguageData.getInstance().PerformSwitchInActiveColor;
                chkMotionSync.ActiveColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                chkMotionSync.InActiveColor = IniLanguageData.getInstance().PerformSwitchInActiveColor;
                chkRippleControl.ActiveColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                chkRippleControl.InActiveColor = IniLanguageData.getInstance().PerformSwitchInActiveColor;
                chkHyperMode.ActiveColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                chkHyperMode.InActiveColor = IniLanguageData.getInstance().PerformSwitchInActiveColor;
                chkTrackingMode.ActiveColor = IniLanguageData.getInstance().PerformSwitchActiveColor;
                chkTrackingMode.InActiveColor = IniLanguageData.getInstance().PerformSwitchInActiveColor;
                radioBtn_1mm.RadioButtonColor = IniLanguageData.getInstance().PerformRadio1mmButtonColor;
                radioBtn_1mm.ForeColor = IniLanguageData.getInstance().PerformRadio1mmForeColor;
                radioBtn_1mm.BackColor = IniLanguageData.getInstance().PerformRadio1mmBackColor;
                radioBtn_2mm.RadioButtonColor = IniLanguageData.getInstance().PerformRadio1mmButtonColor;
                radioBtn_2mm.ForeColor = IniLanguageData.getInstance().PerformRadio1mmForeColor;
                radioBtn_2mm.BackColor = IniLanguageData.getInstance().PerformRadio1mmBackColor;
                radioBtn_0Dot7mm.RadioButtonColor = IniLanguageData.getInstance().PerformRadio1mmButtonColor;
                radioBtn_0Dot7mm.ForeColor = IniLanguageData.getInstance().PerformRadio1mmForeColor;
                radioBtn_0Dot7mm.BackColor = IniLanguageData.getInstance().PerformRadio1mmBackColor;
                // Several labels reuse the combo-box fore color, so they follow that theme entry
                // and not a label-specific one.
                lbCustomerModel.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor; ;
                lbDebounceTime.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor; ;
                lbSleepTime1.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor; ;
                lbAngleSnap.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor; ;
                lbButtonCombine.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor; ;
                lbMotionSync.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor; ;
                lbRippleControl.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor; ;
                lbHyperMode.ForeColor = IniLanguageData.getInstance().PerformComboxForeColor; ;
                btnResetProfile.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnResetProfile.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnResetProfile.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;

                btnDefault.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnDefault.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnDefault.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;
                btnLeft.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnLeft.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnLeft.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;
                btnRight.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnRight.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnRight.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;
                btnMiddle.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnMiddle.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnMiddle.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;
                btnBackward.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnBackward.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnBackward.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;
                btnForward.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnForward.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnForward.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;
                //Macro页面
                btnMacroClear.FillColor = IniLanguageData.getInstance().MacroBtnFillColor;
                btnMacroMoveDown.FillColor = IniLanguageData.getInstance().MacroBtnFillColor;
                btnMacroRemove.FillColor = IniLanguageData.getInstance().MacroBtnFillColor;
                btnMacroSearch.FillColor = IniLanguageData.getInstance().MacroBtnFillColor;
                btnKeyDown.FillColor = IniLanguageData.getInstance().MacroBtnFillColor;
                btnMacroMoveUp.FillColor = IniLanguageData.getInstance().MacroBtnFillColor;
                btnKeyRight.FillColor = IniLanguageData.getInstance().MacroBtnFillColor;
                btnKeyLeft.FillColor = IniLanguageData.getInstance().MacroBtnFillColor;
                rBtn_DefaultDelay.RadioButtonColor = IniLanguageData.getInstance().MacroRadioButtonColor;
                rBtn_DefaultDelay.ForeColor = IniLanguageData.getInstance().MacroRadioForeColor;
                rBtn_DefaultDelay.BackColor = IniLanguageData.getInstance().MacroRadioBackColor;
                rBtn_RecordDelay.RadioButtonColor = IniLanguageData.getInstance().MacroRadioButtonColor;
                rBtn_RecordDelay.ForeColor = IniLanguageData.getInstance().MacroRadioForeColor;
                rBtn_RecordDelay.BackColor = IniLanguageData.getInstance().MacroRadioBackColor;
                rBtn_NoDelay.RadioButtonColor = IniLanguageData.getInstance().MacroRadioButtonColor;
                rBtn_NoDelay.ForeColor = IniLanguageData.getInstance().MacroRadioForeColor;
                rBtn_NoDelay.BackColor = IniLanguageData.getInstance().MacroRadioBackColor;
                chkKB.RadioButtonColor = IniLanguageData.getInstance().MacroRadioButtonColor;
                chkKB.ForeColor = IniLanguageData.getInstance().MacroRadioForeColor;
                chkKB.BackColor = IniLanguageData.getInstance().MacroRadioBackColor;
                chkMouse.RadioButtonColor = IniLanguageData.getInstance().MacroRadioButtonColor;
                chkMouse.ForeColor = IniLanguageData.getInstance().MacroRadioForeColor;
                chkMouse.BackColor = IniLanguageData.getInstance().MacroRadioBackColor;
                chkMSAndKB.RadioButtonColor = IniLanguageData.getInstance().MacroRadioButtonColor;
                chkMSAndKB.ForeColor = IniLanguageData.getInstance().MacroRadioForeColor;
                chkMSAndKB.BackColor = IniLanguageData.getInstance().MacroRadioBackColor;
                btnStart.FillColor = IniLanguageData.getInstance().MacroBtnAddFillColor;
                btnStart.ForeColor = IniLanguageData.getInstance().MacroBtnForeColor;
                btnStart.SymbolColor = IniLanguageData.getInstance().MacroBtnAddSymbolColor;
                btnStart.RectColor = IniLanguageData.getInstance().MacroBtnAddRectColor;
                lbTipsMacro.ForeColor = IniLanguageData.getInstance().MacroLabelForeColor;
                btnPrevPage.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnPrevPage.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnPrevPage.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;
                btnNextPage.FillColor = IniLanguageData.getInstance().PerformBtnFillColor;
                btnNextPage.RectColor = IniLanguageData.getInstance().PerformBtnRectColor;
                btnNextPage.ForeColor = IniLanguageData.getInstance().PerformBtnForeColor;
                // Reads the FillColor that was just assigned to btnPrevPage, so this line must
                // stay after that assignment or it would copy the control's earlier color.
                btnClearAllMacro.RectColor = btnPrevPage.FillColor;
                btnClearAllMacro.ForeColor = IniLanguageData.getInstance().MacroLabelForeColor;
                try
                {
                    listBoxExistMacroID.FillColor = IniLanguageData.getInstance().MacroListBoxFillColor;
                }
                catch (Exception)
                {

                }
                listBoxExistMacroID.ItemSelectBackColor = IniLanguageData.getInstance().MacroListBoxSelectedColor;
                listBoxExistMacroID.ForeColor = IniLanguageData.getInstance().LightingTextBoxForeColor;
                // Copies comboxEffect.ForeColor, which was themed above, so the lighting labels
                // match the effect combo. These lines must stay after that assignment.
                lbBrightness.ForeColor = comboxEffect.ForeColor; ;
                lbSpeed.ForeColor = comboxEffect.ForeColor; ;
                lbColorHex.ForeColor = comboxEffect.ForeColor; ;
                // The R, G and B number boxes share the same rectangle, text and fill colors.
                tbNumB.RectColor = IniLanguageData.getInstance().LightingBoxRectColor;
                tbNumB.ForeColor = IniLanguageData.getInstance().LightingTextBoxForeColor;
                tbNumB.FillColor = IniLanguageData.getInstance().LigthingTextBoxFillColor;
                tbNumR.RectColor = IniLanguageData.getInstance().LightingBoxRectColor;
                tbNumR.ForeColor = IniLanguageData.getInstance().LightingTextBoxForeColor;
                tbNumR.FillColor = IniLanguageData.getInstance().LigthingTextBoxFillColor;
                tbNumG.RectColor = IniLanguageData.getInstance().LightingBoxRectColor;
                tbNumG.ForeColor = IniLanguageData.getInstance().LightingTextBoxForeColor;
                tbNumG.FillColor = IniLanguageData.getInstance().LigthingTextBoxFillColor;
            }
            catch (Exception exp)
            {
                // Exceptions are only written to the console. The page stays up with whatever
                // layout and colors were applied before the failure.
                Console.WriteLine(exp);
            }
            // A real Load event passes non-null EventArgs, so the progress display and the timers
            // start only on a direct call with null. Invoke runs ShowProgressAndPump on the
            // control's UI thread and waits for it to finish before the timers start.
            if (e == null)
            {
                this.Invoke(new MethodInvoker(ShowProgressAndPump));
                refreshTimer.Enabled = true;
                refreshTimer.Start();
                timerBat.Enabled = true;
                timerBat.Start();
            }
            // Removing the handler before adding it keeps a single subscription. Without the
            // removal, each repeated call would add another copy and the resize handler would run
            // several times per event.
            mainForm.SizeChanged -= OnMainFormSizeChanged;
            mainForm.SizeChanged += OnMainFormSizeChanged;
            // Refreshes the current tab with null arguments so that it reflects the newly applied
            // state.
            tabControl_SelectedIndexChanged(null, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMainFormSizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the main form and shows the tray icon. Any other window state shows
            // the form again. In both cases the current tab is refreshed afterwards.
            if (mainForm.WindowState == FormWindowState.Minimized)
            {
                mainForm.Hide();
                mainForm.notifyIcon1.Visible = true;
            }
            else
            {
                mainForm.Show();
            }
            tabControl_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// 停止定时器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopMyTimer()
        {
            // Undoes the timer start done by the load method when it is called with null
            // EventArgs. Stop and Enabled = false have the same effect on a WinForms timer, so
            // setting both is harmless.
            refreshTimer.Stop();
            refreshTimer.Enabled = false;

            timerBat.Stop();
            timerBat.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void comboxPollingRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Profiles are 1-based for the device, so combo index 0 becomes profile 1. With no
            // selection, index -1 becomes profile 0.
            byte profile = System.Convert.ToByte(comboxProfile.SelectedIndex + 1);
            byte indexPollingRate = 0;

            // Searches the protocol's rate table by value. For example "1000Hz" with strHz "Hz"
            // becomes "1000", which matches the entry whose value is 1000, and that entry's key is
            // sent. If no entry matches, index 0 is sent.
            foreach (KeyValuePair<byte, int> item in deviceViewModel.device.fwProtocol.dicPollingRate)
            {
                if (item.Value.ToString() == comboxPollingRate.Text.Replace(IniLanguageData.getInstance().strHz ?? "", ""))
                {
                    indexPollingRate = item.Key;
                    break;
                }
            }

            deviceViewModel.device.SetPollingRate(profile, indexPollingRate);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSleepTimeLabel(object sender, EventArgs e)
        {
            // Integer division drops the remainder, so a slider value of 150 is shown as 2
            // followed by strMins.
            lbSleepTime1.Text = (trackBarSleepTime.Value / 60).ToString() + IniLanguageData.getInstance().strMins;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleEmptyEvent(object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowReceiverKeyBindingMenu(object sender, EventArgs e)
        {
            // The menu opens above the button, offset upward by its own height. The button's Name
            // is stored in curButtonID so that ApplyKeyBinding knows which button the next menu
            // choice belongs to.
            UIButton btnID = (UIButton)sender;
            btnID.ShowContextMenuStrip(contextMenuStripKeyBindingReceiver, 0, 0 - contextMenuStripKeyBindingReceiver.Height);
            deviceViewModel.curButtonID = btnID.Name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnKeyBindingMenuItemClicked(object sender, EventArgs e)
        {
            // Wraps the clicked menu item in ToolStripItemClickedEventArgs so that single item
            // clicks go through the same ApplyKeyBinding path as the receiver menu.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            ApplyKeyBinding(this.contextMenuStripKeyBindingReceiver, new ToolStripItemClickedEventArgs(item));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyKeyBinding(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // curButtonID is set only by the two menu-opening handlers, so this reads the button
            // whose menu was opened last.
            string buttonId = deviceViewModel.curButtonID;
            // The function name is the menu item's Name with every "Rec" removed, so an item named
            // "XRec" sends "X".
            string funcMacro = e.ClickedItem.Name.Replace("Rec", "");
            // Takes the macro ID when it is a decimal UInt16, and 0 otherwise; no function of
            // this menu reads it.
            ushort.TryParse(tbMacroID.Text, out deviceViewModel.macroID);
            // Stores the binding for the profile named in comboxProfile, then RefreshButton
            // updates the button display to show it.
            deviceViewModel.SetButton(this, comboxProfile.Text, buttonId, funcMacro);
            deviceViewModel.RefreshButton(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowKeyBindingContextMenu(object sender, EventArgs e)
        {
            // Same as the receiver version above but opens contexMenuStripKeyBinding. Both write
            // curButtonID, so whichever menu was opened last decides the target button.
            UIButton btnID = (UIButton)sender;
            btnID.ShowContextMenuStrip(contexMenuStripKeyBinding, 0, 0 - contexMenuStripKeyBinding.Height);
            deviceViewModel.curButtonID = btnID.Name;
        }
    }
}
