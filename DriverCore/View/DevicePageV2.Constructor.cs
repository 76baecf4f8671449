/*
 * Builds the device settings page: the constructor creates the page's helpers and collections,
 * builds the designer controls, puts the language texts on them and prepares the DPI buttons, the
 * background worker and the macro record list. LanguageSet reads every caption from the shared
 * language data and can run again to relabel the page. Two timer handlers hand work to the view
 * model, one once to build it on the UI thread and one to poll the battery while the main window
 * is in its normal state. CenterProgressForm places the progress dialog from the position of a
 * third-level parent container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using KeyMapping;
using DriverCore.Drag;
using static DriverCore.Model.Device;
using DriverCore.Properties;
using DriverCore.Utils;
using DriverCore.ViewModel;
using MechanikaDesign.WinForms.UI.ColorPicker;
using Sunny.UI;

namespace DriverCore.View
{
	public partial class DevicePageV2 : UIPage
	{
		/// <summary>
		/// Fields are set before InitializeComponent, and LanguageSet, the drag setup and the list
		/// view setup come after it, because those steps use designer controls that only exist once
		/// InitializeComponent has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DevicePageV2()
		{
			strCustomerDpiMax = "";
			strDeviceItemUIFolder = "";
			buttonPoints = new List<Point>();
			lasBtn = ButtonID.LeftButton;
			currentHsl = HslColor.FromAhsl(255);
			colorMode = ColorModes.Hue;
			pickedColor = System.Drawing.Color.Empty;
			listBackWorker = new List<BackgroundWorker>();
			dpiLevelNames = new List<string>();
			dicTestedDPILevel = new Dictionary<string, List<string>>();
			listGoldenSampleDPI = new List<string>();
			dpiButtonDragger = new ControlDragger(MouseButtons.Left);
			deviceViewModel = new DevicePageViewModelV2();
			macroTypeEditor = new MacroTypeEditForm();
			keyCombineEditor = new KeyCombineEditForm();
			mouseHook = new MouseHook();
			keyboardHook = new KeyboardHook();
			keyNameMapper = new KeyNameMapper();
			itemPrefix = "";
			progressForm = new ProgressBarForm();
			InitializeComponent();
			LanguageSet();
			// Each of the six DPI stage buttons is registered with the one dragger, which reacts
			// to the left mouse button, so every stage can be moved with the mouse.
			dpiButtonDragger.EnableDrag(btnDPI1);
			dpiButtonDragger.EnableDrag(btnDPI2);
			dpiButtonDragger.EnableDrag(btnDPI3);
			dpiButtonDragger.EnableDrag(btnDPI4);
			dpiButtonDragger.EnableDrag(btnDPI5);
			dpiButtonDragger.EnableDrag(btnDPI6);
			// The worker does nothing until this handler is attached; StartDeviceWorkers runs on a
			// background thread whenever the worker is started.
			backgroundWorkerNtf.DoWork += StartDeviceWorkers;
			listView_MacroRecord.View = System.Windows.Forms.View.Details;
			listView_MacroRecord.FullRowSelect = true;
			listView_MacroRecord.HeaderStyle = ColumnHeaderStyle.None;
			// The first column takes the whole client width, so the key name fills the row.
			ColumnHeader keyNameHeader = new ColumnHeader();
			keyNameHeader.Text = "KeyName";
			keyNameHeader.Width = listView_MacroRecord.ClientSize.Width;
			listView_MacroRecord.Columns.Add(keyNameHeader);
			ColumnHeader keyCodeHeader = new ColumnHeader();
			keyCodeHeader.Text = "KeyCode";
			// The second column gets the width left over after the first, which here is zero: with
			// a client width of 300 the key name column is 300 and the key code column is 0, so
			// the code is stored in the row but not shown.
			keyCodeHeader.Width = listView_MacroRecord.ClientSize.Width - keyNameHeader.Width;
			listView_MacroRecord.Columns.Add(keyCodeHeader);
			listView_MacroRecord.Scrollable = true;
			// An ImageList drops its images when ColorDepth or ImageSize changes, so both are set
			// before any image is added.
			imageList_MacroRecord.ColorDepth = ColorDepth.Depth32Bit;
			imageList_MacroRecord.ImageSize = new Size(28, 19);
			imageList_MacroRecord.TransparentColor = System.Drawing.Color.Transparent;
			imageList_MacroRecord.Images.Clear();
			imageList_MacroRecord.ColorDepth = ColorDepth.Depth32Bit;
			imageList_MacroRecord.ImageSize = new Size(28, 19);
			// Rows pick their icon by position, so this order fixes the indices: 0 clock, 1 key
			// down, 2 key up, 3 mouse on, 4 mouse off.
			imageList_MacroRecord.Images.Add(Resources.IxtelinMacroRecClockOn());
			imageList_MacroRecord.Images.Add(Resources.IxtelinMacroRecKeyDown());
			imageList_MacroRecord.Images.Add(Resources.IxtelinMacroRecKeyUp());
			imageList_MacroRecord.Images.Add(Resources.IxtelinMiceOnIcon());
			imageList_MacroRecord.Images.Add(Resources.IxtelinMiceOffIcon());
			listView_MacroRecord.SmallImageList = imageList_MacroRecord;
		}

		/// <summary>
		/// Puts the texts of the selected language on the page: the navigation labels and tab
		/// pages, the group boxes and captions, and the items of the key-binding, DPI and macro
		/// menus. A key missing from Language.ini leaves its control without text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LanguageSet()
		{
			IniLanguageData lang = IniLanguageData.getInstance();
			// The lighting entry carries the light ID after "_", for example "Lighting_1".
			string lighting = (lang.strLighting ?? "").Split('_')[0];
			// Each chained assignment gives the navigation label and its tab page the same text.
			navDetails.Text = tabPageDetails.Text = lang.strDetails;
			lbPollingRateTips.Text = tabPagePerformance.Text = lang.strPerformance;
			// The second performance tab reuses the performance text with a suffix, for example
			// "Performance 2", and its sleep time tips label shows the same text.
			lbSleepTimeTips.Text = tabPagePerformance2.Text = lang.strPerformance + " 2";
			navKeyBindingReceiver.Text = tabPageKeyBinding.Text = lang.strKeyBindings;
			lbDebounceTips.Text = tabPageMacroEdit.Text = lang.strMacro;
			// The lighting tab and its navigation label show only the part before the first "_",
			// so "Lighting_1" becomes "Lighting".
			navLighting.Text = tabPageLighting.Text = lighting;
			tabPageKeyBindingReceiver.Text = lang.strKeyBindings + " 2";
			//性能页面
			gboxProfileSelect.Text = lang.strProfile;
			gboxPollingRate.Text = lang.strPollingRate;
			gboxDPI.Text = lang.strDPI;
			lbDPITips.Text = lang.strTipsDPI;
			lbEnableXY.Text = lang.strDPIXY;
			lbX.Text = lang.strXLabel;
			lbY.Text = lang.strYLabel;
			btnResetProfile.Text = lang.strResetProfile;
			btnDefault.Text = lang.strDefault;
			changeStageValueToolStripMenuItem.Text = lang.strDPIStageValueChange;
			changeStageColorToolStripMenuItem.Text = lang.strDPIStageColorChange;
			activeStageToolStripMenuItem.Text = lang.strDPIActiveStage;
			gboxSleepTime.Text = lang.strSleepTime;
			gboxDebounceTime.Text = lang.strDebounceTime;
			gboxLOD.Text = lang.strLiftOffDistance;
			lbAngleSnap.Text = lang.strAngleSnapOnOff;
			lbRippleControl.Text = lang.strRippleControlOnOff;
			lbMotionSync.Text = lang.strMotionSyncOnOff;
			lbHyperMode.Text = lang.strHyperModeOnOff;
			lbHyperModeTips.Text = lang.strHyperModeOnOffTips;
			lbButtonCombine.Text = lang.strButtonCombineOnOff;
			lbButtonCombineTips.Text = lang.strButtonCombineOnOffTips;
			lbDeviceLightControlMouseMove.Text = lang.strMouseMoveRelatedLight;
			//按键页面: the receiver menu items share the texts of the main menu
			leftButtonToolStripMenuItem.Text = recKeyBindItem01.Text = lang.strLeftButton;
			rightButtonToolStripMenuItem.Text = recKeyBindItem02.Text = lang.strRightButton;
			middleButtonToolStripMenuItem.Text = recKeyBindItem03.Text = lang.strMiddleButton;
			backwardToolStripMenuItem.Text = recKeyBindItem04.Text = lang.strBackward;
			forwardToolStripMenuItem.Text = recKeyBindItem05.Text = lang.strForward;
			keyBindItem01.Text = recKeyBindItem06.Text = lang.strLDoubleClick;
			keyBindItem02.Text = lang.strScroll;
			keyBindItem03.Text = recKeyBindItem07.Text = lang.strScrollUp;
			keyBindItem04.Text = recKeyBindItem08.Text = lang.strScrollDown;
			profileToolStripMenuItem.Text = recKeyBindItem09.Text = lang.strProfile;
			// One polling rate text goes to the main menu item, the receiver menu and the receiver
			// key-binding item.
			pollingRateToolStripMenuItem.Text = menuReceiverRate.Text = recKeyBindItem10.Text = lang.strPollingRate;
			menuReceiverDpi.Text = lang.strDPI;
			dPILoopToolStripMenuItem.Text = dPILoopToolStripMenuItemRec.Text = lang.strDPILoop;
			dPILoopUpToolStripMenuItem.Text = recKeyBindItem11.Text = lang.strDPILoopUp;
			dPILoopDownToolStripMenuItem.Text = recKeyBindItem12.Text = lang.strDPILoopDown;
			keyBindItem05.Text = recKeyBindItem13.Text = lang.strDPILock;
			lODToolStripMenuItem.Text = menuReceiverLod.Text = recKeyBindItem14.Text = lang.strLiftOffDistance;
			menuReceiverLight.Text = lighting;
			keyBindItem06.Text = lang.strMultiMedia;
			keyBindItem07.Text = lang.strMediaPlayer;
			keyBindItem08.Text = recKeyBindItem17.Text = lang.strMediaPlayPause;
			keyBindItem09.Text = recKeyBindItem18.Text = lang.strMediaNext;
			keyBindItem10.Text = recKeyBindItem19.Text = lang.strMediaPrevious;
			keyBindItem11.Text = recKeyBindItem20.Text = lang.strVolUp;
			keyBindItem12.Text = recKeyBindItem21.Text = lang.strVolDown;
			keyBindItem13.Text = recKeyBindItem22.Text = lang.strMute;
			keyBindItem14.Text = lang.strMediaStop;
			keyBindItem15.Text = lang.strShortCuts;
			keyBindItem16.Text = lang.strCalc;
			keyBindItem17.Text = lang.strMyPC;
			keyBindItem18.Text = lang.strShortCutHome;
			keyBindItem19.Text = lang.strRefresh;
			keyBindItem20.Text = lang.strEmail;
			keyBindItem21.Text = lang.strExplorer;
			keyBindItem22.Text = recKeyBindItem15.Text = lang.strLightUp;
			keyBindItem23.Text = recKeyBindItem16.Text = lang.strLightDown;
			keyBindItem24.Text = lang.strSwitchApp;
			keyBindItem25.Text = lang.strCopy;
			keyBindItem26.Text = lang.strCut;
			keyBindItem27.Text = lang.strPaste;
			keyBindItem28.Text = lang.strKeyboardCode;
			macroToolStripMenuItem.Text = lang.strMacro;
			disableToolStripMenuItem.Text = disableToolStripMenuItemRec.Text = lang.strDisable;
			//Macro页面
			gboxMacroEditor.Text = lang.strMacroEdit;
			toolStripMenuItemEditMacroData.Text = lang.strMacroEdit;
			btnMacroSearch.Text = lang.strMacroEditSave;
			btnReadExistMacroJSON.Text = lang.strMacroEditImport;
			btnExportCsv.Text = lang.strMacroEditExport;
			btnMacroClear.Text = lang.strMacroEditClear;
			chkKB.Text = lang.strKeyboard;
			chkMouse.Text = lang.strMouse;
			// The combined checkbox joins the two device names with "+", for example
			// "Keyboard+Mouse".
			chkMSAndKB.Text = lang.strKeyboard + "+" + lang.strMouse;
			rBtn_RecordDelay.Text = lang.strRecordDelay;
			rBtn_DefaultDelay.Text = lang.strDefaultDelay;
			rBtn_NoDelay.Text = lang.strNoDelay;
			lbMacroOPTips.Text = lang.strTipsMacroAdd;
			lbTipsMacro.Text = lang.strTipsMacro;
			//灯光页面
			gboxEffect.Text = lang.strEffectSelect;
			gboxSpeed.Text = lang.strSpeed;
			gboxBrightness.Text = lang.strBrightness;
			gboxColor.Text = lang.strColor;
			btnSaveEffect.Text = lang.strSaveLightEffect;
		}

		/// <summary>
		/// Stopping the timer first makes this a one-shot refresh; Invoke then runs InitViewModel
		/// on the UI thread and waits for it, since the view model touches controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRefreshTimerTick(object sender, EventArgs e)
		{
			refreshTimer.Stop();
			Invoke(new MethodInvoker(InitViewModel));
		}

		/// <summary>
		/// The battery is read only while the main window is in the Normal state, so polling stops
		/// while it is minimized or maximized.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBatteryPollTick(object sender, EventArgs e)
		{
			if (mainForm.WindowState == FormWindowState.Normal)
			{
				deviceViewModel.RefreshBat(this);
			}
		}

		/// <summary>
		/// The dialog is placed from the position of the third parent up, so the page must sit at
		/// least three containers deep or the chain of Parent calls throws; horizontally it is
		/// centred on the page width and shifted 50 pixels right, for example a page 800 wide and a
		/// dialog 300 wide give (800 - 300) / 2 + 50 = 300 pixels from that ancestor's left edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CenterProgressForm()
		{
			progressForm.Left = base.Parent.Parent.Parent.Left + (base.Width - progressForm.Width) / 2 + 50;
			progressForm.Top = base.Parent.Parent.Parent.Top + (base.Height - progressForm.Height) / 2;
		}
	}
}
