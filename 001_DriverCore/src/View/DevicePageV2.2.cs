using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using KeyMapping;
using DriverCore.Drag;
using DriverCore.Model.Device;
using DriverCore.Properties;
using DriverCore.Utils;
using DriverCore.ViewModel;
using MechanikaDesign.WinForms.UI.ColorPicker;
using Sunny.UI;

namespace DriverCore.View
{
	public partial class DevicePageV2 : UIPage
	{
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
			deviceComm = new ControlDragger(MouseButtons.Left);
			deviceViewModel = new DevicePageViewModelV2();
			macroTypeEditor = new MacroTypeEditForm();
			keyCombineEditor = new KeyCombineEditForm();
			mouseHook = new MouseHook();
			keyboardHook = new KeyboardHook();
			batteryState = new KeyNameMapper();
			itemPrefix = "";
			progressForm = new ProgressBarForm();
			InitializeComponent();
			LanguageSet();
			deviceComm.EnableDrag(btnDPI1);
			deviceComm.EnableDrag(btnDPI2);
			deviceComm.EnableDrag(btnDPI3);
			deviceComm.EnableDrag(btnDPI4);
			deviceComm.EnableDrag(btnDPI5);
			deviceComm.EnableDrag(btnDPI6);
			backgroundWorkerNtf.DoWork += StartDeviceWorkers;
			listView_MacroRecord.View = System.Windows.Forms.View.Details;
			listView_MacroRecord.FullRowSelect = true;
			listView_MacroRecord.HeaderStyle = ColumnHeaderStyle.None;
			ColumnHeader columnHeader = new ColumnHeader();
			columnHeader.Text = "KeyName";
			// The first column takes the whole client width, so the second column's width works
			// out to 0 and the KeyCode column stays hidden.
			columnHeader.Width = listView_MacroRecord.ClientSize.Width;
			listView_MacroRecord.Columns.Add(columnHeader);
			ColumnHeader columnHeader2 = new ColumnHeader();
			columnHeader2.Text = "KeyCode";
			columnHeader2.Width = listView_MacroRecord.ClientSize.Width - columnHeader.Width;
			listView_MacroRecord.Columns.Add(columnHeader2);
			listView_MacroRecord.Scrollable = true;
			imageList_MacroRecord.ColorDepth = ColorDepth.Depth32Bit;
			imageList_MacroRecord.ImageSize = new Size(28, 19);
			imageList_MacroRecord.TransparentColor = System.Drawing.Color.Transparent;
			// The list is cleared first so the five icons always take indices 0 to 4.
			imageList_MacroRecord.Images.Clear();
			imageList_MacroRecord.ColorDepth = ColorDepth.Depth32Bit;
			imageList_MacroRecord.ImageSize = new Size(28, 19);
			// The order of these images sets the icon index for each macro entry: 0 clock, 1 key
			// down, 2 key up, 3 mouse on, 4 mouse off. Keep the order in step with the code that
			// assigns image indices.
			imageList_MacroRecord.Images.Add(Resources.IxtelinMacroRecClockOn());
			imageList_MacroRecord.Images.Add(Resources.IxtelinMacroRecKeyDown());
			imageList_MacroRecord.Images.Add(Resources.IxtelinMacroRecKeyUp());
			imageList_MacroRecord.Images.Add(Resources.IxtelinMiceOnIcon());
			imageList_MacroRecord.Images.Add(Resources.IxtelinMiceOffIcon());
			listView_MacroRecord.SmallImageList = imageList_MacroRecord;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRefreshTimerTick(object e, EventArgs g)
		{
			// The timer is stopped before the reload, so each start of the timer gives exactly one
			// reload.
			refreshTimer.Stop();
			// Invoke runs InitViewModel on the UI thread and blocks until it returns.
			Invoke(new MethodInvoker(InitViewModel));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBatteryPollTick(object e, EventArgs g)
		{
			// The battery only refreshes in the Normal state, so both minimized and maximized
			// windows skip it.
			if (mainForm.WindowState == FormWindowState.Normal)
			{
				deviceViewModel.RefreshBat(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CenterParent1()
		{
			// Parent.Parent.Parent must exist, or this throws. Example: page width 800 and dialog
			// width 300 give 250, plus 50, so the dialog sits 300 px from that ancestor's left
			// edge.
			progressForm.Left = base.Parent.Parent.Parent.Left + (base.Width - progressForm.Width) / 2 + 50;
			progressForm.Top = base.Parent.Parent.Parent.Top + (base.Height - progressForm.Height) / 2;
		}
	}
}
