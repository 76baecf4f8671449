/*
 * Reads a mouse's stored settings through Device and its fwProtocol, writes them into the controls
 * of a DevicePageV2, and turns control values back into firmware payloads. InitUI is the main
 * entry point. It picks image files by EID folder and connection mode, fills the profile list,
 * then calls the Refresh methods. Those methods, and GetButton and SetButton, take the profile
 * number from comboxProfile.SelectedIndex + 1, so the profile combo must be filled and selected
 * before they run. Around each programmatic update the page's change handlers are detached and
 * attached again afterwards, so loading values does not run those handlers. Button bindings pass
 * through GetButtonID and GetFunctionID, which turn control and menu item names into byte IDs and
 * payloads, and GetButton decodes the reply bytes into localized labels; a WhiteSmoke fill on a
 * DPI button marks an unused stage throughout.
 */
using DriverCore.Model;
using DriverCore.Properties;
using DriverCore.Utils;
using DriverCore.View;
using howto_floodfill;
using KeyMapping;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DriverCore.ViewModel
{
	/// <summary>
	/// One instance serves the DevicePageV2 passed to each method and keeps no field that refers to
	/// the page. Some public fields are set by the page before it calls in, such as macroID,
	/// macroRepeatCount, byteModifier, byteKeyCode and dpiLockDPI, and GetFunctionID copies them
	/// into button payloads. Other fields are filled by this class for the page to read, such as
	/// effect, dicEffect, macroCnt and the two macro lists.
	/// </summary>
	public class DevicePageViewModelV2
	{
		/// <summary>
		/// Creates the Device link, the key name mapper and the two 255-slot macro buffers that
		/// GetExistMacroInfo fills in RefreshMacro. The DPI x offsets set here, 49 to 549 in steps
		/// of 100, are the same x positions that InitUI writes directly. nDisableDPILineY (296) is
		/// the y that InitUI uses for every stage button. macroRepeatCount starts at 1, so a
		/// "Macro1" binding carries a count of 1 unless the page changes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DevicePageViewModelV2()
		{
			this.dicEffect = new Dictionary<string, string>();
			this.device = new Device();
			this.keyNameMapper = new KeyNameMapper();
			this.existIDList = new ushort[255];
			this.existSizeList = new uint[255];
			this.macroRepeatCount = 1;
			this.curButtonID = "";
			this.strCustomerUIImageFolder = "";
			this.strDeviceMode = "";
			this.listNtf = new List<string>();
			this.nEnableDPILine = 196;
			this.nDisableDPILineY = 296;
			this.nDPI1OffsetX = 49;
			this.nDPI2OffsetX = 149;
			this.nDPI3OffsetX = 249;
			this.nDPI4OffsetX = 349;
			this.nDPI5OffsetX = 449;
			this.nDPI6OffsetX = 549;
			this.strDPIColors = "";
			this.strDefaultSleepTime = "";
		}

		/// <summary>
		/// Splits a device path on '#' and returns the third part, but only when there are exactly
		/// four parts. For example, "a#b#c#d" gives "c". Any other count, including a path with no
		/// '#', gives an empty string. A null path throws NullReferenceException from Split. The
		/// path is split twice, once to count the parts and once to index into them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetDeviceID(string devicePath)
		{
			if (devicePath.Split(new char[]
			{
				'#'
			}).Length == 4)
			{
				return devicePath.Split(new char[]
				{
					'#'
				})[2];
			}
			return "";
		}

		/// <summary>
		/// FloodBitmap must be assigned before this call. The fill runs between LockBitmap and
		/// UnlockBitmap in that order, and Refresh comes last, so the page repaints only after the
		/// bitmap is unlocked. x and y give the seed point and bg the color passed to FloodFill.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FloodFillImage(DevicePageV2 devicePage, int x, int y, Color bg)
		{
			this.FloodBitmap.LockBitmap();
			this.FloodBitmap.FloodFill(x, y, bg);
			this.FloodBitmap.UnlockBitmap();
			devicePage.Refresh();
		}

		/// <summary>
		/// Swaps each byte pair in place, which turns 16-bit words from one byte order into the
		/// other. For example, {0x12, 0x34, 0x56, 0x78} becomes {0x34, 0x12, 0x78, 0x56}. The
		/// length must be even: with an odd length the last step reads arr[i + 1] past the end and
		/// throws IndexOutOfRangeException, after the earlier pairs were already swapped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExchangeLowHighArray(ref byte[] arr)
		{
			for (int i = 0; i < arr.Length; i += 2)
			{
				byte b = arr[i];
				arr[i] = arr[i + 1];
				arr[i + 1] = b;
			}
		}

		/// <summary>
		/// Loads the whole page for the connected device. With profileID 0 it rebuilds the profile
		/// list from the names stored on the device and selects the device's active profile. With
		/// any other value it first makes that profile active on the device and keeps the current
		/// combo contents. Image loading sits in its own try block, so a missing image file is only
		/// written to the console and the settings below still load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitUI(DevicePageV2 devicePage, byte profileID = 0)
		{
			// Both pictures are hidden while their images are replaced and shown again after the
			// try block, whether or not loading succeeded.
			devicePage.picDeviceLight.Visible = false;
			devicePage.picDeviceDetails.Visible = false;
			devicePage.chkHyperMode.Enabled = true;
			devicePage.tabControl.Visible = true;
			devicePage.gboxProfileSelect.FillColor = Color.Transparent;
			// The notification list is emptied here, before the notification worker is started
			// again near the end of this method.
			this.listNtf.Clear();
			// The forced collection and finalizer wait run before new Bitmap objects are created.
			// This lets unreferenced images from an earlier call be finalized first.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			try
			{
				string eidFolder = "";
				// eidFolder selects the image subfolder. A hold value other than 0 and 255 appends
				// it to the EID, e.g. EID 0x05 with hold 0x02 gives "\EID_0502". Without such a
				// hold value, EID 0xFF gives no subfolder and any other EID gives its own, e.g.
				// "\EID_05".
				if (devicePage.gEID == byte.MaxValue)
				{
					if (devicePage.gHasHold != 0 && devicePage.gHasHold != byte.MaxValue)
					{
						eidFolder = "\\EID_" + devicePage.gEID.ToString("X2") + devicePage.gHasHold.ToString("X2");
					}
					else
					{
						eidFolder = "";
					}
				}
				else
				{
					if (devicePage.gHasHold != 0 && devicePage.gHasHold != byte.MaxValue)
					{
						eidFolder = "\\EID_" + devicePage.gEID.ToString("X2") + devicePage.gHasHold.ToString("X2");
					}
					else
					{
						eidFolder = "\\EID_" + devicePage.gEID.ToString("X2");
					}
				}
				// Every image path is built from strCustomerUIImageFolder plus eidFolder, so both
				// must be set before the call. A missing file makes the Bitmap constructor throw,
				// and the catch below then skips every later image in this block.
				Bitmap bitmap = new Bitmap(this.strCustomerUIImageFolder + eidFolder + "\\Device.png");
				devicePage.picDeviceDetails.Image = bitmap;
				devicePage.picDeviceDetails.BackgroundImageLayout = ImageLayout.Zoom;
				// In "Wired" mode the light picture shows the same device image. In any other mode
				// it shows a receiver image.
				if (this.strDeviceMode == "Wired")
				{
					devicePage.picDeviceLight.BackgroundImage = bitmap;
				}
				else
				{
					string receiverImagePath = "";
					// For one PID value the receiver image comes from the EID folder reported by
					// GetReceiverEID(1). Other non-wired devices use Receiver.png at the root of
					// the customer folder, without eidFolder.
					if (this.device.PID == 43128)
					{
						byte receiverEID = this.device.fwProtocol.GetReceiverEID(1);
						receiverImagePath = this.strCustomerUIImageFolder + "\\EID_" + receiverEID.ToString("X2") + "\\Receiver.png";
					}
					else
					{
						receiverImagePath = this.strCustomerUIImageFolder + "\\Receiver.png";
					}
					devicePage.picDeviceLight.BackgroundImage = new Bitmap(receiverImagePath);
				}
				devicePage.picDeviceLight.BackgroundImageLayout = ImageLayout.Zoom;
				// The config path is under the application base directory. The dongle image below
				// comes from the default UI folder named in the language settings, not from the
				// customer folder.
				string strConfigPath = AppDomain.CurrentDomain.BaseDirectory + "Config\\";
				string backgroundKey = this.strCustomerUIImageFolder + eidFolder + "\\Device_Key.png";
				devicePage.picDeviceKey.BackgroundImage = new Bitmap(backgroundKey);
				devicePage.picDeviceKey.BackgroundImageLayout = ImageLayout.Zoom;
				// The receiver key picture loads only when receiver key binding is "1". The same
				// switch later controls whether the three receiver button labels are filled.
				if (IniLanguageData.getInstance().strReceiverKeyBind == "1")
				{
					string backgroundReceiverKey = this.strCustomerUIImageFolder + eidFolder + "\\Receiver_Key.png";
					devicePage.picReceiverKey.BackgroundImage = new Bitmap(backgroundReceiverKey);
					devicePage.picReceiverKey.BackgroundImageLayout = ImageLayout.Zoom;
				}
				devicePage.picDongle.Visible = true;
				// Only "Wireless" and "无线" count as wireless here, so any other mode string,
				// including "Wired", gets Wired.png. The test above checks only for "Wired", so an
				// unknown mode gets the receiver light image and the wired dongle image.
				if (this.strDeviceMode != "Wireless" && this.strDeviceMode != "无线")
				{
					devicePage.picDongle.BackgroundImage = new Bitmap(strConfigPath + IniLanguageData.getInstance().strDefaultUIFolder + eidFolder + "\\Wired.png");
				}
				else
				{
					devicePage.picDongle.BackgroundImage = new Bitmap(strConfigPath + IniLanguageData.getInstance().strDefaultUIFolder + eidFolder + "\\Wireless.png");
				}
			}
			catch (Exception ex)
			{
				// A failed load ends only the image step. The pictures are still shown and the
				// rest of the page still loads.
				Console.WriteLine(ex.Message);
			}
			devicePage.picDeviceLight.Visible = true;
			devicePage.picDeviceDetails.Visible = true;
			// The polling rate handler is detached here and attached again only after the combo
			// and buttons are filled. This keeps the programmatic changes below from running
			// comboxPollingRate_SelectedIndexChanged.
			devicePage.comboxPollingRate.SelectedIndexChanged -= new EventHandler(devicePage.comboxPollingRate_SelectedIndexChanged);
			devicePage.lbCustomerEN.Text = this.device.CustomerEN;
			// Both branches hide the receiver firmware label, so the device mode does not change
			// its visibility here.
			if (this.strDeviceMode == "Wired")
			{
				devicePage.lbReceiverFWVer.Visible = false;
			}
			else
			{
				devicePage.lbReceiverFWVer.Visible = false;
			}
			// Only EN and CN have their own label text. JP and KR reuse the English labels, and
			// any other language code leaves both labels unchanged.
			if (IniLanguageData.getInstance().strLanguage == "EN")
			{
				devicePage.lbFWVer.Text = "Mouse Firmware Version: v" + this.device.GetDeviceFWVer();
				devicePage.lbReceiverFWVer.Text = "Receiver Firmware Version: v" + this.device.GetDongleFWVer();
			}
			else
			{
				if (IniLanguageData.getInstance().strLanguage == "CN")
				{
					devicePage.lbFWVer.Text = "鼠标固件版本: v" + this.device.GetDeviceFWVer();
					devicePage.lbReceiverFWVer.Text = "接收器固件版本: v" + this.device.GetDongleFWVer();
				}
				else
				{
					if (IniLanguageData.getInstance().strLanguage == "JP")
					{
						devicePage.lbFWVer.Text = "Mouse Firmware Version: v" + this.device.GetDeviceFWVer();
						devicePage.lbReceiverFWVer.Text = "Receiver Firmware Version: v" + this.device.GetDongleFWVer();
					}
					else
					{
						if (IniLanguageData.getInstance().strLanguage == "KR")
						{
							devicePage.lbFWVer.Text = "Mouse Firmware Version: v" + this.device.GetDeviceFWVer();
							devicePage.lbReceiverFWVer.Text = "Receiver Firmware Version: v" + this.device.GetDongleFWVer();
						}
					}
				}
			}
			devicePage.lbPnpID.Text = this.device.pnpID;
			devicePage.lbHidPath.Text = this.device.targetDev.DevicePath;
			// The battery is read before the profile combo is filled, since RefreshBat needs no
			// profile number.
			this.RefreshBat(devicePage);
			if (profileID == 0)
			{
				// The profile handler is off while items are cleared, added and selected, so none
				// of these steps runs comboxProfile_SelectedIndexChanged.
				devicePage.comboxProfile.SelectedIndexChanged -= new EventHandler(devicePage.comboxProfile_SelectedIndexChanged);
				devicePage.comboxProfile.Items.Clear();
				UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
				// The 56-byte buffer holds up to 28 UTF-16 characters. Each GetProfileName call is
				// followed by a 100 ms pause before the next device command.
				byte[] profileNameBytes = new byte[56];
				this.device.fwProtocol.GetProfileName(1, ref profileNameBytes);
				Thread.Sleep(100);
				// TrimEnd with one '\0' character strips the zero padding. For example, "Profile
				// 1" followed by 19 NUL characters (28 in all) becomes "Profile 1".
				string profileName1 = unicodeEncoding.GetString(profileNameBytes).TrimEnd(new char[1]);
				// A name equal to the default "Profile 1", or to the one fixed alternative
				// literal, is shown as the localized profile word plus the number. Any other name
				// is shown as read.
				if (profileName1 == "Profile 1" || profileName1 == "倀爀漀昀椀氀攀\u2000\u3100")
				{
					devicePage.comboxProfile.Items.Add(IniLanguageData.getInstance().strProfile + " 1");
				}
				else
				{
					devicePage.comboxProfile.Items.Add(profileName1 ?? "");
				}
				// The buffer is zeroed between reads, so bytes the next read does not write stay
				// zero rather than keeping the previous profile's name.
				Array.Clear(profileNameBytes, 0, profileNameBytes.Length);
				this.device.fwProtocol.GetProfileName(2, ref profileNameBytes);
				Thread.Sleep(100);
				string profileName2 = unicodeEncoding.GetString(profileNameBytes).TrimEnd(new char[1]);
				if (profileName2 == "Profile 2" || profileName2 == "倀爀漀昀椀氀攀\u2000㈀")
				{
					devicePage.comboxProfile.Items.Add(IniLanguageData.getInstance().strProfile + " 2");
				}
				else
				{
					devicePage.comboxProfile.Items.Add(profileName2 ?? "");
				}
				Array.Clear(profileNameBytes, 0, profileNameBytes.Length);
				this.device.fwProtocol.GetProfileName(3, ref profileNameBytes);
				Thread.Sleep(100);
				string profileName3 = unicodeEncoding.GetString(profileNameBytes).TrimEnd(new char[1]);
				if (profileName3 == "Profile 3" || profileName3 == "倀爀漀昀椀氀攀\u2000㌀")
				{
					devicePage.comboxProfile.Items.Add(IniLanguageData.getInstance().strProfile + " 3");
				}
				else
				{
					devicePage.comboxProfile.Items.Add(profileName3 ?? "");
				}
				// GetProfileID asks the device for its active profile and overwrites profileID. A
				// value of n selects index n - 1, e.g. profile 3 selects index 2. A value of 0
				// selects the first item, and profileID then stays 0 for the reads that follow in
				// this method.
				this.device.GetProfileID(ref profileID);
				if (profileID != 0)
				{
					devicePage.comboxProfile.SelectedIndex = profileID - 1;
				}
				else
				{
					devicePage.comboxProfile.SelectedIndex = 0;
				}
				// The handler is attached after SelectedIndex is set, so this selection does not
				// run comboxProfile_SelectedIndexChanged.
				devicePage.comboxProfile.SelectedIndexChanged += new EventHandler(devicePage.comboxProfile_SelectedIndexChanged);
			}
			else
			{
				// With a nonzero profileID the profile is written to the device and the combo is
				// left as it is. The Refresh calls below then use whatever the combo already has
				// selected.
				this.device.SetProfileID(ref profileID);
			}
			this.RefreshSleepTime(devicePage);
			devicePage.comboxPollingRate.Items.Clear();
			// Each supported rate adds a combo entry and shows the panel button named after its Hz
			// value, e.g. 1000 shows "btn1000Hz". The Controls indexer returns null for a missing
			// name, so a rate without a matching button makes the Visible assignment throw
			// NullReferenceException. Buttons for rates not in the dictionary are not hidden here.
			foreach (KeyValuePair<byte, int> keyValuePair in this.device.dicPollingRate)
			{
				devicePage.comboxPollingRate.Items.Add(keyValuePair.Value.ToString() + IniLanguageData.getInstance().strHz);
				devicePage.flowLayoutPanelPollingRate.Controls[string.Format("btn{0}Hz", keyValuePair.Value)].Visible = true;
			}
			byte pollingRate = 0;
			// The rate read from the device is used as a key of dicPollingRate. A key the
			// dictionary does not contain leaves the combo text empty and no button highlighted.
			this.device.GetPollingRate(profileID, ref pollingRate);
			if (this.device.dicPollingRate.ContainsKey(pollingRate))
			{
				devicePage.comboxPollingRate.Text = this.device.dicPollingRate[pollingRate].ToString() + IniLanguageData.getInstance().strHz;
				UIButton uibutton = devicePage.flowLayoutPanelPollingRate.Controls["btn" + this.device.dicPollingRate[pollingRate].ToString() + "Hz"] as UIButton;
				// Every UIButton in the panel is reset to transparent before the current one is
				// filled with its own border color, so one rate button stands out.
				devicePage.flowLayoutPanelPollingRate.Controls.OfType<UIButton>().ToList().ForEach(other => other.FillColor = Color.Transparent);
				uibutton.FillColor = uibutton.RectColor;
			}
			else
			{
				devicePage.comboxPollingRate.Text = "";
			}
			devicePage.comboxPollingRate.SelectedIndexChanged += new EventHandler(devicePage.comboxPollingRate_SelectedIndexChanged);
			this.RefreshLiftOffDis(devicePage);
			// Each label comes from GetButton, which reads that button's binding for the selected
			// profile from the device. The combo text passed as the profile argument does not pick
			// the profile; the combo index does.
			devicePage.btnLeft.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Left", "");
			devicePage.btnRight.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Right", "");
			devicePage.btnMiddle.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Middle", "");
			devicePage.btnBackward.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Backward", "");
			devicePage.btnForward.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Forward", "");
			if (IniLanguageData.getInstance().strReceiverKeyBind == "1")
			{
				// Each receiver label gets a number prefix. The Contains check keeps a label that
				// already has its prefix, e.g. "02.DPI", from getting a second one when the page
				// is refreshed.
				devicePage.btnReceiverPollingRate.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "ReceiverPollingRate", "");
				devicePage.btnReceiverDPI.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "ReceiverDPI", "");
				if (!devicePage.btnReceiverDPI.Text.Contains("02."))
				{
					devicePage.btnReceiverDPI.Text = "02." + devicePage.btnReceiverDPI.Text;
				}
				devicePage.btnReceiverLOD.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "ReceiverLOD", "");
				// A default UI folder name containing the marker tested here swaps the two outer
				// receiver buttons: polling rate moves to x 787 with "03." and lift-off to x 25
				// with "01.". Otherwise polling rate goes to x 25 with "01." and lift-off to x 787
				// with "03.". Both take the lift-off button's current y, which these moves do not
				// change.
				if (IniLanguageData.getInstance().strDefaultUIFolder.Contains("YING"))
				{
					devicePage.btnReceiverPollingRate.Location = new Point(787, devicePage.btnReceiverLOD.Location.Y);
					devicePage.btnReceiverLOD.Location = new Point(25, devicePage.btnReceiverLOD.Location.Y);
					if (!devicePage.btnReceiverLOD.Text.Contains("01."))
					{
						devicePage.btnReceiverLOD.Text = "01." + devicePage.btnReceiverLOD.Text;
					}
					if (!devicePage.btnReceiverPollingRate.Text.Contains("03."))
					{
						devicePage.btnReceiverPollingRate.Text = "03." + devicePage.btnReceiverPollingRate.Text;
					}
				}
				else
				{
					devicePage.btnReceiverPollingRate.Location = new Point(25, devicePage.btnReceiverLOD.Location.Y);
					devicePage.btnReceiverLOD.Location = new Point(787, devicePage.btnReceiverLOD.Location.Y);
					if (!devicePage.btnReceiverLOD.Text.Contains("03."))
					{
						devicePage.btnReceiverLOD.Text = "03." + devicePage.btnReceiverLOD.Text;
					}
					if (!devicePage.btnReceiverPollingRate.Text.Contains("01."))
					{
						devicePage.btnReceiverPollingRate.Text = "01." + devicePage.btnReceiverPollingRate.Text;
					}
				}
			}
			devicePage.btnDPILoopUp.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "DPI", "");
			this.RefreshMacro(devicePage);
			// Each DPI button's MouseUp handler is removed before it is added, so repeated calls
			// leave exactly one subscription. Removing a handler that is not attached does
			// nothing.
			devicePage.btnDPI1.MouseUp -= new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI2.MouseUp -= new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI3.MouseUp -= new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI4.MouseUp -= new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI5.MouseUp -= new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI6.MouseUp -= new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI1.MouseUp += new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI2.MouseUp += new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI3.MouseUp += new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI4.MouseUp += new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI5.MouseUp += new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			devicePage.btnDPI6.MouseUp += new MouseEventHandler(devicePage.btnDPI6_MouseUp);
			// All six stage buttons go back to the disabled line with a WhiteSmoke fill.
			// WhiteSmoke marks an unused stage: SetDPIStage and SetDPIStageColor skip buttons with
			// that fill, and HideDPIGrade hides them. RefreshDPI then rebuilds the stage state
			// from the device.
			devicePage.btnDPI1.Location = new Point(49, this.nDisableDPILineY);
			devicePage.btnDPI2.Location = new Point(149, this.nDisableDPILineY);
			devicePage.btnDPI3.Location = new Point(249, this.nDisableDPILineY);
			devicePage.btnDPI4.Location = new Point(349, this.nDisableDPILineY);
			devicePage.btnDPI5.Location = new Point(449, this.nDisableDPILineY);
			devicePage.btnDPI6.Location = new Point(549, this.nDisableDPILineY);
			devicePage.btnDPI1.FillColor = Color.WhiteSmoke;
			devicePage.btnDPI2.FillColor = Color.WhiteSmoke;
			devicePage.btnDPI3.FillColor = Color.WhiteSmoke;
			devicePage.btnDPI4.FillColor = Color.WhiteSmoke;
			devicePage.btnDPI5.FillColor = Color.WhiteSmoke;
			devicePage.btnDPI6.FillColor = Color.WhiteSmoke;
			this.RefreshDPI(devicePage, null);
			// RunWorkerAsync throws InvalidOperationException if backgroundWorkerNtf is still busy
			// from an earlier start, and that exception is not caught here.
			devicePage.backgroundWorkerNtf.RunWorkerAsync();
			this.RefreshDebounceTime(devicePage);
			// All switch handlers are detached while the values read from the device are applied
			// and are attached again afterwards. This keeps setting Active from running the
			// ValueChanged handlers.
			devicePage.chkDeviceLightControlMouseMove.ValueChanged -= new UISwitch.OnValueChanged(devicePage.chkDeviceLightControlMouseMove_ValueChanged);
			devicePage.chkMotionSync.ValueChanged -= new UISwitch.OnValueChanged(devicePage.chkMotionSync_ValueChanged);
			devicePage.chkAngleSnap.ValueChanged -= new UISwitch.OnValueChanged(devicePage.chkAngleSnap_ValueChanged);
			devicePage.chkButtonCombine.ValueChanged -= new UISwitch.OnValueChanged(devicePage.chkButtonCombine_ValueChanged);
			devicePage.chkDPIXY.ValueChanged -= new UISwitch.OnValueChanged(devicePage.chkEnableXY_ValueChanged);
			devicePage.chkRippleControl.ValueChanged -= new UISwitch.OnValueChanged(devicePage.chkRippleControl_ValueChanged);
			devicePage.chkHyperMode.ValueChanged -= new UISwitch.OnValueChanged(devicePage.chkHyperMode_ValueChanged);
			devicePage.chkTrackingMode.ValueChanged -= new UISwitch.OnValueChanged(devicePage.chkTrackingMode_ValueChanged);
			// A read counts as on only when it leaves exactly 1 in enable. Setting enable to 0
			// before most of these reads makes a call that writes nothing read as off.
			byte enable = 0;
			enable = 0;
			this.device.fwProtocol.GetHyperModeOnOff(profileID, ref enable);
			// Hyper mode also decides whether the tracking mode switch is enabled, so tracking
			// mode can be changed only while hyper mode is on.
			if (enable == 1)
			{
				devicePage.chkHyperMode.Active = true;
				devicePage.chkTrackingMode.Enabled = true;
			}
			else
			{
				devicePage.chkHyperMode.Active = false;
				devicePage.chkTrackingMode.Enabled = false;
			}
			enable = 0;
			this.device.fwProtocol.GetTrackingModeOnOff(profileID, ref enable);
			if (enable == 1)
			{
				devicePage.chkTrackingMode.Active = true;
			}
			else
			{
				devicePage.chkTrackingMode.Active = false;
			}
			enable = 0;
			this.device.fwProtocol.GetAngleSnapOnOff(profileID, ref enable);
			if (enable == 1)
			{
				devicePage.chkAngleSnap.Active = true;
			}
			else
			{
				devicePage.chkAngleSnap.Active = false;
			}
			enable = 0;
			this.device.fwProtocol.GetDPIXYOnOff(profileID, ref enable);
			if (enable == 1)
			{
				devicePage.chkDPIXY.Active = true;
				// ResetUIEnableXY receives the same on or off state that the switch shows.
				devicePage.ResetUIEnableXY(true);
			}
			else
			{
				devicePage.chkDPIXY.Active = false;
				devicePage.ResetUIEnableXY(false);
			}
			enable = 0;
			this.device.fwProtocol.GetButtonCombineOnOff(profileID, ref enable);
			if (enable == 1)
			{
				devicePage.chkButtonCombine.Active = true;
			}
			else
			{
				devicePage.chkButtonCombine.Active = false;
			}
			// enable is not reset before this read. If the call leaves it unchanged, the
			// button-combine value is reused.
			this.device.fwProtocol.GetRippleControlOnOff(profileID, ref enable);
			if (enable == 1)
			{
				devicePage.chkRippleControl.Active = true;
			}
			else
			{
				devicePage.chkRippleControl.Active = false;
			}
			enable = 0;
			this.device.fwProtocol.GetMotionSyncOnOff(profileID, ref enable);
			if (enable == 1)
			{
				devicePage.chkMotionSync.Active = true;
			}
			else
			{
				devicePage.chkMotionSync.Active = false;
			}
			enable = 0;
			this.device.fwProtocol.GetDeviceLightControlRelatedMouseMove(profileID, ref enable);
			if (enable == 1)
			{
				devicePage.chkDeviceLightControlMouseMove.Active = true;
			}
			else
			{
				devicePage.chkDeviceLightControlMouseMove.Active = false;
			}
			devicePage.chkDeviceLightControlMouseMove.ValueChanged += new UISwitch.OnValueChanged(devicePage.chkDeviceLightControlMouseMove_ValueChanged);
			devicePage.chkMotionSync.ValueChanged += new UISwitch.OnValueChanged(devicePage.chkMotionSync_ValueChanged);
			devicePage.chkAngleSnap.ValueChanged += new UISwitch.OnValueChanged(devicePage.chkAngleSnap_ValueChanged);
			devicePage.chkButtonCombine.ValueChanged += new UISwitch.OnValueChanged(devicePage.chkButtonCombine_ValueChanged);
			devicePage.chkDPIXY.ValueChanged += new UISwitch.OnValueChanged(devicePage.chkEnableXY_ValueChanged);
			devicePage.chkRippleControl.ValueChanged += new UISwitch.OnValueChanged(devicePage.chkRippleControl_ValueChanged);
			devicePage.chkHyperMode.ValueChanged += new UISwitch.OnValueChanged(devicePage.chkHyperMode_ValueChanged);
			devicePage.chkTrackingMode.ValueChanged += new UISwitch.OnValueChanged(devicePage.chkTrackingMode_ValueChanged);
			// lbCustomerModel must already be set, since InitUI does not set it. The mouse-move
			// light switch and its label are shown only when that text contains one of the two
			// model strings tested here.
			if (devicePage.lbCustomerModel.Text.Contains("ML903") || devicePage.lbCustomerModel.Text.Contains("Model O Wireless"))
			{
				devicePage.chkDeviceLightControlMouseMove.Visible = true;
				devicePage.lbDeviceLightControlMouseMove.Visible = true;
			}
			else
			{
				devicePage.chkDeviceLightControlMouseMove.Visible = false;
				devicePage.lbDeviceLightControlMouseMove.Visible = false;
			}
			// The effect handler is detached while the list is rebuilt and attached again before
			// the selection further down.
			devicePage.comboxEffect.SelectedIndexChanged -= new EventHandler(devicePage.comboxEffect_SelectedIndexChanged);
			devicePage.comboxEffect.Items.Clear();
			int effectIndex = 0;
			int colorLength = 0;
			// zones starts at 255, and colorData has 21 bytes, room for seven RGB triples.
			// colorLength starts at 0 here, while RefreshLightUI starts it at 21.
			byte zones = byte.MaxValue;
			byte direction = 0;
			byte speed = 0;
			byte[] colorData = new byte[21];
			// strLighting must contain at least one "_", and its trimmed second part decides the
			// light target. "2" uses device ID 2; anything else parses strLightDeviceID as
			// decimal, e.g. "7" gives 7. A value with no "_" throws IndexOutOfRangeException.
			int num3 = (Sunny.UI.StringEx.Split(IniLanguageData.getInstance().strLighting, "_", false)[1].Trim() == "2") ? 2 : 1;
			byte lightDeviceID;
			if (num3 == 2)
			{
				lightDeviceID = 2;
			}
			else
			{
				lightDeviceID = Convert.ToByte(IniLanguageData.getInstance().strLightDeviceID, 10);
			}
			// The read fills this.effect, the shared field that RefreshLightUI also writes.
			// Direction, speed and colors are filled too but are not used in this method.
			this.device.fwProtocol.GetLightingEffect(lightDeviceID, ref profileID, ref zones, ref this.effect, ref direction, ref speed, ref colorData, ref colorLength);
			Console.WriteLine(((Device.EffectList)this.effect).ToString());
			// The firmware effect is turned into an index key for dicEffect. OFF maps to 8,
			// effects 1 to 8 map to effect - 1 (e.g. 3 gives 2), and any other value keeps 0.
			if (this.effect == (byte)Device.EffectList.OFF)
			{
				effectIndex = 8;
			}
			else
			{
				if (this.effect >= 1 && this.effect <= 8)
				{
					effectIndex = this.effect - 1;
				}
			}
			// dicEffect is cleared along with the combo so the two stay in step: each configured
			// effect adds one combo item and one dictionary entry.
			this.dicEffect.Clear();
			// Each lighting setting has the form name_index_..., the same parts RefreshLightUI
			// reads, and an empty or null setting leaves that effect out. The name becomes the
			// combo text and the index the dictionary key, e.g. "Wave_7_1_1_0" adds item "Wave"
			// under key "7". A setting without "_" throws IndexOutOfRangeException, and two
			// settings with the same index make Add throw ArgumentException.
			if ((IniLanguageData.getInstance().strCustomerMode ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strCustomerMode.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strCustomerMode.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strCustomerMode.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			if ((IniLanguageData.getInstance().strSeamlessBreathing ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strSeamlessBreathing.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strSeamlessBreathing.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strSeamlessBreathing.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			if ((IniLanguageData.getInstance().strBreathingRGB ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strBreathingRGB.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strBreathingRGB.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strBreathingRGB.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			if ((IniLanguageData.getInstance().strSingleColor ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strSingleColor.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strSingleColor.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strSingleColor.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			if ((IniLanguageData.getInstance().strBreathingSingleColor ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strBreathingSingleColor.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strBreathingSingleColor.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strBreathingSingleColor.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			if ((IniLanguageData.getInstance().strTail ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strTail.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strTail.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strTail.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			if ((IniLanguageData.getInstance().strRave ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strRave.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strRave.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strRave.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			if ((IniLanguageData.getInstance().strWave ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strWave.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strWave.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strWave.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			if ((IniLanguageData.getInstance().strOFF ?? "") != "")
			{
				devicePage.comboxEffect.Items.Add(IniLanguageData.getInstance().strOFF.Split(new char[]
				{
					'_'
				})[0] ?? "");
				this.dicEffect.Add(IniLanguageData.getInstance().strOFF.Split(new char[]
				{
					'_'
				})[1] ?? "", IniLanguageData.getInstance().strOFF.Split(new char[]
				{
					'_'
				})[0] ?? "");
			}
			// The handler is attached before the selection below, so selecting the stored effect
			// runs comboxEffect_SelectedIndexChanged when the index changes.
			devicePage.comboxEffect.SelectedIndexChanged += new EventHandler(devicePage.comboxEffect_SelectedIndexChanged);
			int itemIndex = 0;
			// The loop finds the position of effectIndex among the dictionary keys and uses it as
			// the combo index. This matches the combo only while key order equals the order the
			// items were added. For example, keys "0", "1", "7", "8" with effectIndex 7 give index
			// 2.
			while (itemIndex < this.dicEffect.Count)
			{
				if (this.dicEffect.Keys.ToArray<string>()[itemIndex] == effectIndex.ToString())
				{
					break;
				}
				itemIndex++;
			}
			// If no key matches, itemIndex equals the item count and no effect is selected.
			devicePage.comboxEffect.SelectedIndex = itemIndex < this.dicEffect.Count ? itemIndex : -1;
			// The lift-off end labels come from the language settings, and a null setting shows as
			// empty.
			devicePage.lbLODLow.Text = (IniLanguageData.getInstance().strLODLeft ?? "");
			devicePage.lbLODHigh.Text = (IniLanguageData.getInstance().strLODRight ?? "");
			devicePage.listView_MacroRecord.Items.Clear();
			devicePage.listView_MacroRecord.Refresh();
			devicePage.comboxInsertType.Items.Clear();
			devicePage.comboxInsertSingleEvent.Items.Clear();
			// Only the single-event combo has its handler detached while its items are replaced;
			// the insert type combo's handlers are not touched here.
			devicePage.comboxInsertSingleEvent.SelectedIndexChanged -= new EventHandler(devicePage.comboxInsertSingleEvent_SelectedIndexChanged);
			// Each language adds the same eight insert types and eight single events in the same
			// order, so code using their indexes does not depend on the language. An unknown
			// language code leaves both combos empty and lbInsert unchanged. JP and KR use English
			// single-event names.
			if (IniLanguageData.getInstance().strLanguage == "EN")
			{
				devicePage.lbInsert.Text = "Insert";
				devicePage.comboxInsertType.Items.Add("a delay before this");
				devicePage.comboxInsertType.Items.Add("a delay after this");
				devicePage.comboxInsertType.Items.Add("record before this");
				devicePage.comboxInsertType.Items.Add("record after this");
				devicePage.comboxInsertType.Items.Add("x to left before this");
				devicePage.comboxInsertType.Items.Add("x to right before this");
				devicePage.comboxInsertType.Items.Add("y to top before this");
				devicePage.comboxInsertType.Items.Add("y to bottom before this");
				devicePage.comboxInsertSingleEvent.Items.Add("Key Press");
				devicePage.comboxInsertSingleEvent.Items.Add("Key Release");
				devicePage.comboxInsertSingleEvent.Items.Add("Delay");
				devicePage.comboxInsertSingleEvent.Items.Add("Left Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Right Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Middle Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Forward Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Backward Key");
			}
			if (IniLanguageData.getInstance().strLanguage == "CN")
			{
				devicePage.lbInsert.Text = "插入";
				devicePage.comboxInsertType.Items.Add("在此之前插入延迟");
				devicePage.comboxInsertType.Items.Add("在此之后插入延迟");
				devicePage.comboxInsertType.Items.Add("在此之前继续录制");
				devicePage.comboxInsertType.Items.Add("在此之后继续录制");
				devicePage.comboxInsertType.Items.Add("在此之前x左移");
				devicePage.comboxInsertType.Items.Add("在此之前x右移");
				devicePage.comboxInsertType.Items.Add("在此之前y上移");
				devicePage.comboxInsertType.Items.Add("在此之前y下移");
				devicePage.comboxInsertSingleEvent.Items.Add("按键按下");
				devicePage.comboxInsertSingleEvent.Items.Add("按键释放");
				devicePage.comboxInsertSingleEvent.Items.Add("延迟");
				devicePage.comboxInsertSingleEvent.Items.Add("左键");
				devicePage.comboxInsertSingleEvent.Items.Add("右键");
				devicePage.comboxInsertSingleEvent.Items.Add("中键");
				devicePage.comboxInsertSingleEvent.Items.Add("前进键");
				devicePage.comboxInsertSingleEvent.Items.Add("后退键");
			}
			if (IniLanguageData.getInstance().strLanguage == "JP")
			{
				devicePage.lbInsert.Text = "挿入します";
				devicePage.comboxInsertType.Items.Add("その前に遅延を挿入");
				devicePage.comboxInsertType.Items.Add("その後、遅延を挿入");
				devicePage.comboxInsertType.Items.Add("それまで録画を続けます");
				devicePage.comboxInsertType.Items.Add("その後も収録を続けます");
				devicePage.comboxInsertType.Items.Add("その前にxを左にシフトします");
				devicePage.comboxInsertType.Items.Add("その前にxが右にシフトします");
				devicePage.comboxInsertType.Items.Add("その前にyが上がります");
				devicePage.comboxInsertType.Items.Add("それまではyが下がります");
				devicePage.comboxInsertSingleEvent.Items.Add("Key Press");
				devicePage.comboxInsertSingleEvent.Items.Add("Key Release");
				devicePage.comboxInsertSingleEvent.Items.Add("Delay");
				devicePage.comboxInsertSingleEvent.Items.Add("Left Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Right Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Middle Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Forward Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Backward Key");
			}
			if (IniLanguageData.getInstance().strLanguage == "KR")
			{
				devicePage.lbInsert.Text = "삽입";
				devicePage.comboxInsertType.Items.Add("그 전에 지연을 삽입합니다");
				devicePage.comboxInsertType.Items.Add("그 다음에 지연을 삽입한다");
				devicePage.comboxInsertType.Items.Add("이에 앞서 녹화는 계속된다");
				devicePage.comboxInsertType.Items.Add("이후 녹화는 계속된다");
				devicePage.comboxInsertType.Items.Add("그 이전에 왼쪽으로 이동한다");
				devicePage.comboxInsertType.Items.Add("그 이전에 x를 오른쪽으로 이동한다");
				devicePage.comboxInsertType.Items.Add("그 이전에 y 가 상승하였다");
				devicePage.comboxInsertType.Items.Add("그 이전에 y를 아래로 이동한다");
				devicePage.comboxInsertSingleEvent.Items.Add("Key Press");
				devicePage.comboxInsertSingleEvent.Items.Add("Key Release");
				devicePage.comboxInsertSingleEvent.Items.Add("Delay");
				devicePage.comboxInsertSingleEvent.Items.Add("Left Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Right Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Middle Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Forward Key");
				devicePage.comboxInsertSingleEvent.Items.Add("Backward Key");
			}
			// Both combos start with no selection. The single-event handler is attached only
			// afterwards, so clearing its selection does not run it.
			devicePage.comboxInsertType.SelectedIndex = -1;
			devicePage.comboxInsertSingleEvent.SelectedIndex = -1;
			devicePage.comboxInsertSingleEvent.SelectedIndexChanged += new EventHandler(devicePage.comboxInsertSingleEvent_SelectedIndexChanged);
			// The insert macro buttons start disabled on every page load.
			devicePage.EnableInsertMacroBtns(false);
			// Customer folders containing "Evririo" hide DPI stage 6 and the sleep switch.
			if (this.strCustomerUIImageFolder.Contains("Evririo"))
			{
				devicePage.btnDPI6.Visible = false;
				devicePage.chkSleepEnable.Visible = false;
			}
			devicePage.lbHyperModeTips.Visible = true;
			devicePage.lbHyperModeTips.Refresh();
			// Invalidate(true) also repaints child controls after all the changes above.
			devicePage.Invalidate(true);
		}

		/// <summary>
		/// Returns the X DPI of each stage for the selected profile as decimal strings. The profile
		/// comes from comboxProfile.SelectedIndex + 1, six stages are always requested, and
		/// activeStage is filled by the device read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] GetDPIStageInfo(DevicePageV2 devicePage, string profileID, byte stageNum, ref byte activeStage)
		{
			// byte.Parse of SelectedIndex + 1 turns no selection (-1) into profile 0. An index
			// above 254 does not fit in a byte and throws OverflowException. Every method here
			// that reads the profile from the combo uses the same conversion.
			byte profileID2 = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			byte[] dpistageInfo = this.device.GetDPIStageInfo(profileID2, 6, ref activeStage);
			List<string> dpis = new List<string>();
			// Byte 8 of the reply is the stage count, and each stage takes four bytes from offset
			// 9: X high, X low, Y high, Y low. For i = 1, X comes from bytes 13 and 14, e.g. 0x06
			// and 0x40 give 1600. The reply must hold 9 + 4 × count bytes.
			for (int i = 0; i < dpistageInfo[8]; i++)
			{
				int dpiX = (dpistageInfo[9 + 4 * i] << 8) + dpistageInfo[10 + 4 * i];
				// Stages whose X is 0 are skipped. The result can then be shorter than the count,
				// and later stages move up one position.
				if (dpiX != 0)
				{
					dpis.Add(dpiX.ToString());
				}
			}
			return dpis.ToArray();
		}

		/// <summary>
		/// Uses the same reply layout as GetDPIStageInfo but also reads Y from bytes 11 and 12 of
		/// each stage. Results are appended to the caller's lists, which are not cleared here. Zero
		/// X and zero Y values are skipped separately, so the two lists can differ in length, and
		/// their positions then no longer pair up by stage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetDPIStageInfoDPIXY(DevicePageV2 devicePage, string profileID, byte stageNum, ref byte activeStage, ref List<string> dpisX, ref List<string> dpisY)
		{
			byte profileID2 = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			byte[] dpistageInfo = this.device.GetDPIStageInfo(profileID2, 6, ref activeStage);
			for (int i = 0; i < dpistageInfo[8]; i++)
			{
				int dpiX = (dpistageInfo[9 + 4 * i] << 8) + dpistageInfo[10 + 4 * i];
				int dpiY = (dpistageInfo[11 + 4 * i] << 8) + dpistageInfo[12 + 4 * i];
				if (dpiX != 0)
				{
					dpisX.Add(dpiX.ToString());
				}
				if (dpiY != 0)
				{
					dpisY.Add(dpiY.ToString());
				}
			}
		}

		/// <summary>
		/// Returns true when some stage's X DPI equals dpi as text. The comparison is on decimal
		/// strings, so "800" matches a stage of 800 but "0800" does not. The device is read again
		/// on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ExistDPIStage(DevicePageV2 devicePage, string dpi)
		{
			byte activeStage = 0;
			string[] arrayDPIList = this.GetDPIStageInfo(devicePage, devicePage.comboxProfile.Text, 6, ref activeStage);
			foreach (string stageDPI in arrayDPIList)
			{
				if (stageDPI == dpi)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A value of 0 never matches, even when target is also 0. Otherwise the result is plain
		/// equality.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsMatchingValue(int value, int target)
		{
			if (value == 0)
			{
				return false;
			}
			if (value == target)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A stage button with a WhiteSmoke or Transparent fill counts as unused and is hidden. A
		/// button with any other fill is left as it is, not made visible.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideDPIGrade(DriverCore.Utils.UIButtonEx btnDPI)
		{
			bool flag = btnDPI.FillColor != Color.WhiteSmoke && btnDPI.FillColor != Color.Transparent;
			if (!flag)
			{
				btnDPI.Visible = false;
			}
		}

		/// <summary>
		/// Reloads the DPI stage state for the selected profile. It clears the tips, sets the grade
		/// combo to the stage count, brings the device's active stage back into range, and then
		/// lets the page redraw the stage buttons and colors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshDPI(DevicePageV2 devicePage, UIButton btn = null)
		{
			devicePage.btnDPI1.TipsText = "";
			devicePage.btnDPI1.ShowTips = false;
			devicePage.btnDPI2.TipsText = "";
			devicePage.btnDPI2.ShowTips = false;
			devicePage.btnDPI3.TipsText = "";
			devicePage.btnDPI3.ShowTips = false;
			devicePage.btnDPI4.TipsText = "";
			devicePage.btnDPI4.ShowTips = false;
			devicePage.btnDPI5.TipsText = "";
			devicePage.btnDPI5.ShowTips = false;
			devicePage.btnDPI6.TipsText = "";
			devicePage.btnDPI6.ShowTips = false;
			devicePage.comboxDPIStageInfo.Clear();
			byte activeStage = 0;
			byte profileID = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			string[] dpistageInfo = this.GetDPIStageInfo(devicePage, devicePage.comboxProfile.Text, 6, ref activeStage);
			// comboxDPIGrade always holds 1 to 6, and its handler is off while SelectedIndex is
			// set to count - 1, e.g. 3 stages select "3". With no stages the index becomes -1 and
			// nothing is selected.
			devicePage.comboxDPIGrade.TextChanged -= new EventHandler(devicePage.comboxDPIGrade_TextChanged);
			devicePage.comboxDPIGrade.Items.Clear();
			for (int i = 0; i < 6; i++)
			{
				devicePage.comboxDPIGrade.Items.Add(i + 1);
			}
			devicePage.comboxDPIGrade.SelectedIndex = dpistageInfo.Length - 1;
			devicePage.comboxDPIGrade.TextChanged += new EventHandler(devicePage.comboxDPIGrade_TextChanged);
			// An active stage past the last stage is moved back. With one stage it becomes 1.
			// Otherwise the device's active stage is read and clamped to the count, e.g. active 5
			// with 3 stages is written as 3, and a value already in range is written back
			// unchanged. The stage info is then read again only to update activeStage for the test
			// below.
			if (dpistageInfo.Length < activeStage)
			{
				if (dpistageInfo.Length == 1)
				{
					this.device.fwProtocol.SetActiveDPI(profileID, 1);
				}
				else
				{
					byte activeDPIStage = 0;
					// profileID is passed by ref, so the SetActiveDPI calls below use whatever
					// GetActiveDPI leaves in it.
					this.device.fwProtocol.GetActiveDPI(ref profileID, ref activeDPIStage);
					if (activeDPIStage > dpistageInfo.Length)
					{
						activeDPIStage = (byte)dpistageInfo.Length;
						this.device.fwProtocol.SetActiveDPI(profileID, activeDPIStage);
					}
					else
					{
						this.device.fwProtocol.SetActiveDPI(profileID, activeDPIStage);
					}
				}
				this.GetDPIStageInfo(devicePage, devicePage.comboxProfile.Text, 6, ref activeStage);
			}
			// A device reporting active stage 0 with a single stage gets stage 1 set. With more
			// stages, an active stage of 0 is left as it is.
			if (activeStage == 0 && dpistageInfo.Length == 1)
			{
				this.device.fwProtocol.SetActiveDPI(profileID, 1);
				this.GetDPIStageInfo(devicePage, devicePage.comboxProfile.Text, 6, ref activeStage);
			}
			// The page redraws stage buttons and colors last, after the device state has been
			// corrected.
			devicePage.ResetUIDPIStages();
			devicePage.ResetUIDPIColors();
		}

		/// <summary>
		/// Unlike the other refresh methods, this one takes the profile from the device through
		/// GetProfileID rather than from the profile combo, and it changes no controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshDPIStageLight()
		{
			// The active stage of the current profile is selected again, so the stage light shows
			// that stage after the stage list was rewritten. A read of 0 means no active stage.
			byte profileID = 0;
			this.device.GetProfileID(ref profileID);
			byte activeStage = 0;
			this.device.fwProtocol.GetActiveDPI(ref profileID, ref activeStage);
			if (activeStage != 0)
			{
				this.device.fwProtocol.SetActiveDPI(profileID, activeStage);
			}
		}

		/// <summary>
		/// Reloads the macros stored on the device into the ID combo and list box and shows their
		/// count. IDs are taken from the start of existIDList until macroCnt items are added or the
		/// 255 slots run out. For example, macroCnt 2 with IDs 5 and 9 in the first two slots adds
		/// "5" and "9". The first ID is selected when any was added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshMacro(DevicePageV2 devicePage)
		{
			// bInsertMacro is reset, so the page is out of insert mode after the reload.
			this.bInsertMacro = false;
			devicePage.comboxExistIDList.Items.Clear();
			devicePage.listBoxExistMacroID.Items.Clear();
			this.macroCnt = 0;
			// Both buffers are zeroed before the read, so slots the device does not fill hold 0
			// instead of values from the previous call.
			Array.Clear(this.existIDList, 0, this.existIDList.Length);
			Array.Clear(this.existSizeList, 0, this.existSizeList.Length);
			this.device.fwProtocol.GetExistMacroInfo(ref this.macroCnt, this.existIDList, this.existSizeList);
			devicePage.tbMacroCnt.Text = this.macroCnt.ToString();
			if (this.macroCnt != 0)
			{
				ushort[] existIDList = this.existIDList;
				int index = 0;
				while (index < existIDList.Length)
				{
					ushort existID = existIDList[index];
					devicePage.comboxExistIDList.Items.Add(existID.ToString(""));
					devicePage.listBoxExistMacroID.Items.Add(existID.ToString(""));
					// The stop test counts the combo's items. The Clear at the top keeps that
					// count equal to the number of IDs added in this loop.
					if (devicePage.comboxExistIDList.Items.Count == this.macroCnt)
					{
						break;
					}
					index++;
				}
				if (devicePage.comboxExistIDList.Items.Count > 0)
				{
					devicePage.comboxExistIDList.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Shows the selected profile's sleep time in seconds on a 60 to 1800 track bar, and in
		/// whole minutes on the label by integer division, e.g. 300 shows 5 and 90 shows 1. A value
		/// of 0, 65535 or 65280 means sleep is off: the switch is cleared and the bar and label are
		/// hidden. The switch handler is detached meanwhile, so setting Active does not run
		/// SleepEnableChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshSleepTime(DevicePageV2 devicePage)
		{
			devicePage.trackBarSleepTime.Maximum = 1800;
			devicePage.trackBarSleepTime.Minimum = 60;
			ushort sleepTime = 0;
			byte profileID = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			this.device.GetSleepTime(profileID, ref sleepTime);
			devicePage.chkSleepEnable.ValueChanged -= new UISwitch.OnValueChanged(devicePage.SleepEnableChanged);
			if (sleepTime != ushort.MaxValue && sleepTime != 65280 && sleepTime > 0)
			{
				devicePage.trackBarSleepTime.Value = sleepTime;
				devicePage.lbSleepTime1.Text = (sleepTime / 60).ToString() + IniLanguageData.getInstance().strMins;
				devicePage.chkSleepEnable.Active = true;
				devicePage.trackBarSleepTime.Visible = true;
				devicePage.lbSleepTime1.Visible = true;
			}
			else
			{
				devicePage.chkSleepEnable.Active = false;
				devicePage.trackBarSleepTime.Visible = false;
				devicePage.lbSleepTime1.Visible = false;
			}
			devicePage.chkSleepEnable.ValueChanged += new UISwitch.OnValueChanged(devicePage.SleepEnableChanged);
		}

		/// <summary>
		/// Repeats InitUI's polling rate read for the selected profile without rebuilding the list.
		/// Unlike InitUI, it leaves the combo handler attached and does not reset the other rate
		/// buttons' fill before filling the matching one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshPollingRate(DevicePageV2 devicePage)
		{
			byte profileID = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			byte pollingRate = 0;
			this.device.GetPollingRate(profileID, ref pollingRate);
			bool flag = this.device.dicPollingRate.ContainsKey(pollingRate);
			if (flag)
			{
				devicePage.comboxPollingRate.Text = this.device.dicPollingRate[pollingRate].ToString() + IniLanguageData.getInstance().strHz;
				UIButton uibutton = devicePage.flowLayoutPanelPollingRate.Controls["btn" + this.device.dicPollingRate[pollingRate].ToString() + "Hz"] as UIButton;
				uibutton.FillColor = uibutton.RectColor;
			}
			else
			{
				devicePage.comboxPollingRate.Text = "";
			}
		}

		/// <summary>
		/// Shows the selected profile's lift-off distance on a 0 to 2 track bar, on a label and
		/// with the radio buttons. The value 135 is shown as 0.7 mm: it puts the bar at 0 and
		/// checks the 0.7 mm button. Other values show as whole millimetres and check the button
		/// named after them, e.g. 2 checks radioBtn_2mm. A value of 0, or one without a matching
		/// button, checks none. The three radio handlers are detached meanwhile.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshLiftOffDis(DevicePageV2 devicePage)
		{
			byte profileID = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			devicePage.radioBtn_1mm.CheckedChanged -= new EventHandler(devicePage.radioBtn_1mm_CheckedChanged);
			devicePage.radioBtn_2mm.CheckedChanged -= new EventHandler(devicePage.radioBtn_1mm_CheckedChanged);
			devicePage.radioBtn_0Dot7mm.CheckedChanged -= new EventHandler(devicePage.radioBtn_1mm_CheckedChanged);
			devicePage.trackBarLiftOffDis.Maximum = 2;
			devicePage.trackBarLiftOffDis.Minimum = 0;
			byte liftOffDis = 0;
			this.device.GetLiftOffDis(profileID, ref liftOffDis);
			devicePage.trackBarLiftOffDis.Value = (liftOffDis == 135) ? 0 : (int)liftOffDis;
			devicePage.lbLiftOffDis.Text = ((liftOffDis == 135) ? "0.7" : liftOffDis.ToString()) + IniLanguageData.getInstance().strMm;
			if (liftOffDis != 0)
			{
				if (liftOffDis == 135)
				{
					devicePage.radioBtn_0Dot7mm.Checked = true;
				}
				else
				{
					UIRadioButton uiradioButton = devicePage.gboxLOD.Controls[string.Format("radioBtn_{0}mm", liftOffDis)] as UIRadioButton;
					if (uiradioButton != null)
					{
						uiradioButton.Checked = true;
					}
				}
			}
			devicePage.radioBtn_1mm.CheckedChanged += new EventHandler(devicePage.radioBtn_1mm_CheckedChanged);
			devicePage.radioBtn_2mm.CheckedChanged += new EventHandler(devicePage.radioBtn_1mm_CheckedChanged);
			devicePage.radioBtn_0Dot7mm.CheckedChanged += new EventHandler(devicePage.radioBtn_1mm_CheckedChanged);
		}

		/// <summary>
		/// Shows the selected profile's debounce time in milliseconds on a bar with maximum 15 and
		/// on the label, e.g. 4 shows "4" plus the ms unit. No handler is detached around these
		/// updates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshDebounceTime(DevicePageV2 devicePage)
		{
			devicePage.trackBarDebounceTime.Maximum = 15;
			byte debounceTime = 0;
			byte profile = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			this.device.GetDebouceTime(ref profile, ref debounceTime);
			devicePage.trackBarDebounceTime.Value = debounceTime;
			devicePage.lbDebounceTime.Text = debounceTime.ToString() + IniLanguageData.getInstance().strMs;
		}

		/// <summary>
		/// Reads the charge status and battery percent and picks an icon by 20-point bands. The
		/// bands 1-20, 21-40, 41-60, 61-80 and 81-99 each have a charging icon, used when
		/// chargeStatus is 1, and a plain one; for example, 57% while not charging shows Battery60.
		/// Exactly 100 shows Battery100Percent whatever the charge status. A value of 0 or above
		/// 100 leaves the previous icon.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshBat(DevicePageV2 devicePage)
		{
			byte chargeStatus = 0;
			byte batPer = 0;
			this.device.GetBat(ref chargeStatus, ref batPer);
			// The percent is formatted with no decimals, e.g. 57 becomes "57%".
			devicePage.lbBatPer.Text = ((int)batPer).ToString("F0") + "%";
			if (batPer > 0 && batPer <= 20)
			{
				if (chargeStatus == 1)
				{
					devicePage.picBat.Image = Resources.Charge0To20();
				}
				else
				{
					devicePage.picBat.Image = Resources.Battery20();
				}
			}
			else
			{
				if (batPer > 20 && batPer <= 40)
				{
					if (chargeStatus == 1)
					{
						devicePage.picBat.Image = Resources.Charge20To40();
					}
					else
					{
						devicePage.picBat.Image = Resources.Battery40();
					}
				}
				else
				{
					if (batPer > 40 && batPer <= 60)
					{
						if (chargeStatus == 1)
						{
							devicePage.picBat.Image = Resources.Charge40To60();
						}
						else
						{
							devicePage.picBat.Image = Resources.Battery60();
						}
					}
					else
					{
						if (batPer > 60 && batPer <= 80)
						{
							if (chargeStatus == 1)
							{
								devicePage.picBat.Image = Resources.Charge60To80();
							}
							else
							{
								devicePage.picBat.Image = Resources.Battery80();
							}
						}
						else
						{
							if (batPer > 80 && batPer < 100)
							{
								if (chargeStatus == 1)
								{
									devicePage.picBat.Image = Resources.Charge80To100();
								}
								else
								{
									devicePage.picBat.Image = Resources.BatteryFull();
								}
							}
							else
							{
								if (batPer == 100)
								{
									devicePage.picBat.Image = Resources.Battery100Percent();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Reloads every button label from the device for the selected profile, using the same
		/// reads and receiver layout as InitUI but without the rest of the page load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshButton(DevicePageV2 devicePage)
		{
			devicePage.btnLeft.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Left", "");
			devicePage.btnRight.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Right", "");
			devicePage.btnMiddle.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Middle", "");
			devicePage.btnBackward.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Backward", "");
			devicePage.btnForward.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "Forward", "");
			devicePage.btnDPILoopUp.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "DPI", "");
			if (IniLanguageData.getInstance().strReceiverKeyBind == "1")
			{
				devicePage.btnReceiverPollingRate.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "ReceiverPollingRate", "");
				devicePage.btnReceiverDPI.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "ReceiverDPI", "");
				if (!devicePage.btnReceiverDPI.Text.Contains("02."))
				{
					devicePage.btnReceiverDPI.Text = "02." + devicePage.btnReceiverDPI.Text;
				}
				devicePage.btnReceiverLOD.Text = this.GetButton(devicePage, devicePage.comboxProfile.Text, "ReceiverLOD", "");
				if (IniLanguageData.getInstance().strDefaultUIFolder.Contains("YING"))
				{
					devicePage.btnReceiverPollingRate.Location = new Point(787, devicePage.btnReceiverLOD.Location.Y);
					devicePage.btnReceiverLOD.Location = new Point(25, devicePage.btnReceiverLOD.Location.Y);
					if (!devicePage.btnReceiverLOD.Text.Contains("01."))
					{
						devicePage.btnReceiverLOD.Text = "01." + devicePage.btnReceiverLOD.Text;
					}
					if (!devicePage.btnReceiverPollingRate.Text.Contains("03."))
					{
						devicePage.btnReceiverPollingRate.Text = "03." + devicePage.btnReceiverPollingRate.Text;
					}
				}
				else
				{
					devicePage.btnReceiverPollingRate.Location = new Point(25, devicePage.btnReceiverLOD.Location.Y);
					devicePage.btnReceiverLOD.Location = new Point(787, devicePage.btnReceiverLOD.Location.Y);
					if (!devicePage.btnReceiverLOD.Text.Contains("03."))
					{
						devicePage.btnReceiverLOD.Text = "03." + devicePage.btnReceiverLOD.Text;
					}
					if (!devicePage.btnReceiverPollingRate.Text.Contains("01."))
					{
						devicePage.btnReceiverPollingRate.Text = "01." + devicePage.btnReceiverPollingRate.Text;
					}
				}
			}
		}

		/// <summary>
		/// Turns a menu item or function name into the firmware function ID and fills the payload
		/// that follows it: dataP gets the bytes and dataPSize their count. dataP needs at least
		/// five bytes. Any name not listed returns 255 with size 10. GetButton passes an empty
		/// name, so its reads always use that default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte GetFunctionID(string functionID, ref byte[] dataP, ref byte dataPSize)
		{
			byte byteFunctionID = 0;
			switch (functionID)
			{
			case "disableToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.OFF;
				dataPSize = 0;
				break;
			// This entry uses the button code function with a button byte of 0.
			case "ButtonCode":
				byteFunctionID = (byte)Device.FunctionID.ButtonCode;
				dataPSize = 1;
				dataP[0] = 0;
				break;
			// The five payload bytes are fixed values sent as they stand.
			case "lDoubleClickToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.X_Click;
				dataPSize = 5;
				dataP[0] = 1;
				dataP[1] = 1;
				dataP[2] = 2;
				dataP[3] = 0;
				dataP[4] = 100;
				break;
			// Mouse button entries send the button code function with the target button's ID as
			// the single payload byte.
			case "leftButtonToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ButtonCode;
				dataPSize = 1;
				dataP[0] = (byte)Device.ButtonID.LeftButton;
				break;
			case "rightButtonToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ButtonCode;
				dataPSize = 1;
				dataP[0] = (byte)Device.ButtonID.RightButton;
				break;
			case "middleButtonToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ButtonCode;
				dataPSize = 1;
				dataP[0] = (byte)Device.ButtonID.MiddleButton;
				break;
			case "backwardToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ButtonCode;
				dataPSize = 1;
				dataP[0] = (byte)Device.ButtonID.BackwardButton;
				break;
			case "forwardToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ButtonCode;
				dataPSize = 1;
				dataP[0] = (byte)Device.ButtonID.ForwardButton;
				break;
			case "scrollUpToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ButtonCode;
				dataPSize = 1;
				dataP[0] = (byte)Device.ButtonID.ScrollUp;
				break;
			case "scrollDownToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ButtonCode;
				dataPSize = 1;
				dataP[0] = (byte)Device.ButtonID.ScrollDown;
				break;
			// Profile, polling rate, lift-off and the DPI cycle entries each send one sub-code
			// byte under their own function ID.
			case "profileToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.Profile;
				dataPSize = 1;
				dataP[0] = (byte)Device.Profile.ProfileLoopUp;
				break;
			case "pollingRateToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ReportRate;
				dataPSize = 1;
				dataP[0] = (byte)Device.PollingRate.LoopUp;
				break;
			case "lODToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.LOD;
				dataPSize = 1;
				dataP[0] = (byte)Device.LOD.LoopUp;
				break;
			case "dPILoopToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.DPI;
				dataPSize = 1;
				dataP[0] = (byte)Device.DPI.DPIStageCycleUp;
				break;
			case "dPILoopDownToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.DPI;
				dataPSize = 1;
				dataP[0] = (byte)Device.DPI.DPIStageDown;
				break;
			case "dPILoopUpToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.DPI;
				dataPSize = 1;
				dataP[0] = (byte)Device.DPI.DPIStageUp;
				break;
			// The lock DPI is written twice, as X and then Y, each with the high byte first. On a
			// little-endian machine BitConverter puts the low byte at index 0, which is why
			// bytes[1] comes before bytes[0]. For example, dpiLockDPI 1600 (0x0640) gives 06 40 06
			// 40 after the lock sub-code.
			case "dPILockToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.DPI;
				dataPSize = 5;
				dataP[0] = (byte)Device.DPI.DPIStageLock;
				byte[] bytes2 = BitConverter.GetBytes(this.dpiLockDPI);
				dataP[1] = bytes2[1];
				dataP[2] = bytes2[0];
				dataP[3] = bytes2[1];
				dataP[4] = bytes2[0];
				break;
			// Consumer keys carry a 16-bit code as two bytes, high byte first. GetButton rebuilds
			// the code as (byte 12 << 8) + byte 13, e.g. 1 and 131 give 387.
			case "multiMediaPlayerToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 1;
				dataP[1] = 131;
				break;
			case "playPauseToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 205;
				break;
			case "nextToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 181;
				break;
			case "previousToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 182;
				break;
			case "volumeUpToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 233;
				break;
			case "volumeDownToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 234;
				break;
			case "muteToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 226;
				break;
			case "stopToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 183;
				break;
			case "calculatorToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 1;
				dataP[1] = 146;
				break;
			case "myPCToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 1;
				dataP[1] = 148;
				break;
			case "homeToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 2;
				dataP[1] = 35;
				break;
			case "refreshToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 2;
				dataP[1] = 39;
				break;
			case "emailToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 1;
				dataP[1] = 138;
				break;
			case "explorerToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 1;
				dataP[1] = 150;
				break;
			case "lightingUpToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 111;
				break;
			case "lightingDownToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 0;
				dataP[1] = 112;
				break;
			case "switchAppsToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 1;
				dataP[1] = 163;
				break;
			case "copyToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 2;
				dataP[1] = 27;
				break;
			case "cutToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 2;
				dataP[1] = 28;
				break;
			case "pasteToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.ConsumerKeys;
				dataPSize = 2;
				dataP[0] = 2;
				dataP[1] = 29;
				break;
			// The modifier and key code come from byteModifier and byteKeyCode, which must be set
			// before the call. GetButton reads them back from reply bytes 12 and 13.
			case "keyboardCodeToolStripMenuItem":
				byteFunctionID = (byte)Device.FunctionID.KeyboardCode;
				dataPSize = 2;
				dataP[0] = this.byteModifier;
				dataP[1] = this.byteKeyCode;
				break;
			// Macro bindings write macroID high byte first, e.g. macroID 3 gives 00 03. "Macro"
			// always adds a count byte of 1, and "Macro1" adds macroRepeatCount instead. "Macro2"
			// and "Macro3" send only the ID, under their own function IDs.
			case "Macro":
				byteFunctionID = (byte)Device.FunctionID.MacroI;
				dataPSize = 3;
				byte[] bytes = BitConverter.GetBytes(this.macroID);
				dataP[0] = bytes[1];
				dataP[1] = bytes[0];
				dataP[2] = 1;
				break;
			case "Macro1":
				byteFunctionID = (byte)Device.FunctionID.MacroI;
				dataPSize = 3;
				byte[] bytes3 = BitConverter.GetBytes(this.macroID);
				dataP[0] = bytes3[1];
				dataP[1] = bytes3[0];
				dataP[2] = this.macroRepeatCount;
				break;
			case "Macro2":
				byteFunctionID = (byte)Device.FunctionID.MacroII;
				dataPSize = 2;
				byte[] bytes4 = BitConverter.GetBytes(this.macroID);
				dataP[0] = bytes4[1];
				dataP[1] = bytes4[0];
				break;
			case "Macro3":
				byteFunctionID = (byte)Device.FunctionID.MacroIII;
				dataPSize = 2;
				byte[] bytes5 = BitConverter.GetBytes(this.macroID);
				dataP[0] = bytes5[1];
				dataP[1] = bytes5[0];
				break;
			// SetButton checks for 255 and skips the write. GetButton still passes this size and
			// the untouched buffer to its read.
			default:
				byteFunctionID = byte.MaxValue;
				dataPSize = 10;
				break;
			}
			return byteFunctionID;
		}

		/// <summary>
		/// Maps a control name to a button ID by substring tests in a fixed order, and that order
		/// decides overlapping names. "ReceiverDPI" is tested before plain "DPI", and "DPILoopDown"
		/// before "DPI", so "btnReceiverDPI" gives DongleBtn2 and "DPILoopUp" gives DPILoopUp. A
		/// name containing "Left", "Right", "Middle", "Backward" or "Forward" anywhere is caught by
		/// that earlier test. A name matching nothing returns 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte GetButtonID(string buttonID)
		{
			byte byteButtonID = 0;
			if (buttonID.Contains("Left"))
			{
				byteButtonID = (byte)Device.ButtonID.LeftButton;
			}
			else
			{
				if (buttonID.Contains("Right"))
				{
					byteButtonID = (byte)Device.ButtonID.RightButton;
				}
				else
				{
					if (buttonID.Contains("Middle"))
					{
						byteButtonID = (byte)Device.ButtonID.MiddleButton;
					}
					else
					{
						if (buttonID.Contains("Backward"))
						{
							byteButtonID = (byte)Device.ButtonID.BackwardButton;
						}
						else
						{
							if (buttonID.Contains("Forward"))
							{
								byteButtonID = (byte)Device.ButtonID.ForwardButton;
							}
							else
							{
								if (buttonID.Contains("ReceiverPollingRate"))
								{
									byteButtonID = (byte)Device.ButtonID.DongleBtn1;
								}
								else
								{
									if (buttonID.Contains("ReceiverDPI"))
									{
										byteButtonID = (byte)Device.ButtonID.DongleBtn2;
									}
									else
									{
										if (buttonID.Contains("ReceiverLOD"))
										{
											byteButtonID = (byte)Device.ButtonID.DongleBtn3;
										}
										else
										{
											if (buttonID.Contains("DPILoopDown"))
											{
												byteButtonID = (byte)Device.ButtonID.DPILoopDown;
											}
											else
											{
												if (buttonID.Contains("DPI"))
												{
													byteButtonID = (byte)Device.ButtonID.DPILoopUp;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return byteButtonID;
		}

		/// <summary>
		/// Writes one binding for the selected profile. Buttons with "Receiver" in their name go
		/// through SetButtonByDeviceID, with the device ID parsed from strLightDeviceID as decimal;
		/// all other buttons go through Device.SetButton. A function name that GetFunctionID does
		/// not know gives 255, and nothing is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetButton(DevicePageV2 devicePage, string profileID, string buttonID, string functionID)
		{
			byte profile = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			byte[] dataP = new byte[255];
			byte dataPSize = 0;
			byte byteButtonID = this.GetButtonID(buttonID);
			byte byteFunctionID = this.GetFunctionID(functionID, ref dataP, ref dataPSize);
			if (byteFunctionID != byte.MaxValue)
			{
				if (buttonID.Contains("Receiver"))
				{
					byte deviceID = Convert.ToByte(IniLanguageData.getInstance().strLightDeviceID, 10);
					this.device.fwProtocol.SetButtonByDeviceID(profile, deviceID, byteButtonID, byteFunctionID, dataP, dataPSize);
				}
				else
				{
					this.device.SetButton(profile, byteButtonID, byteFunctionID, dataP, dataPSize);
				}
			}
		}

		/// <summary>
		/// Reads one binding for the selected profile and turns it into a display label. The reply
		/// keeps the function ID in byte 10 and its parameters from byte 12 onward. Labels mostly
		/// come from localized strings in IniLanguageData, and a function ID not handled below
		/// gives "Error".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetButton(DevicePageV2 devicePage, string profileID, string buttonID, string functionID)
		{
			byte profile = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			byte[] dataP = new byte[255];
			byte dataPSize = 0;
			byte byteButtonID = this.GetButtonID(buttonID);
			byte byteFunctionID = this.GetFunctionID(functionID, ref dataP, ref dataPSize);
			byte[] buttonSetting = new byte[65];
			// strLightDeviceID is parsed on every call, including calls for mouse buttons. A value
			// that is not a decimal byte therefore throws FormatException or OverflowException
			// here for any button.
			byte deviceID = Convert.ToByte(IniLanguageData.getInstance().strLightDeviceID, 10);
			if (buttonID.Contains("Receiver"))
			{
				buttonSetting = this.device.fwProtocol.GetButtonByDeviceID(profile, deviceID, byteButtonID, byteFunctionID, dataP, dataPSize);
			}
			else
			{
				buttonSetting = this.device.GetButton(profile, byteButtonID, byteFunctionID, dataP, dataPSize);
			}
			Device.FunctionID assignedFunction = (Device.FunctionID)buttonSetting[10];
			bool flag2 = assignedFunction == Device.FunctionID.ButtonCode;
			string result;
			if (flag2)
			{
				// For a plain button code, byte 12 is the button. Left, right, middle, forward,
				// backward, scroll up and scroll down get localized names. Any other ID shows its
				// enum name, with "Button" replaced by " Button".
				Device.ButtonID assignedButton = (Device.ButtonID)buttonSetting[12];
				if (assignedButton == Device.ButtonID.LeftButton)
				{
					result = IniLanguageData.getInstance().strLeftButton;
				}
				else
				{
					if (assignedButton == Device.ButtonID.RightButton)
					{
						result = IniLanguageData.getInstance().strRightButton;
					}
					else
					{
						if (assignedButton == Device.ButtonID.MiddleButton)
						{
							result = IniLanguageData.getInstance().strMiddleButton;
						}
						else
						{
							if (assignedButton == Device.ButtonID.ForwardButton)
							{
								result = IniLanguageData.getInstance().strForward;
							}
							else
							{
								if (assignedButton == Device.ButtonID.BackwardButton)
								{
									result = IniLanguageData.getInstance().strBackward;
								}
								else
								{
									if (assignedButton == Device.ButtonID.ScrollUp)
									{
										result = IniLanguageData.getInstance().strScrollUp;
									}
									else
									{
										if (assignedButton == Device.ButtonID.ScrollDown)
										{
											result = IniLanguageData.getInstance().strScrollDown;
										}
										else
										{
											result = assignedButton.ToString().Replace("Button", " Button");
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				if (assignedFunction == Device.FunctionID.OFF)
				{
					result = IniLanguageData.getInstance().strDisable;
				}
				else
				{
					if (assignedFunction == Device.FunctionID.X_Click)
					{
						// For X_Click the button sits one byte later, in byte 13, and the label
						// adds the localized click word after the button name. Scroll up and
						// scroll down get no localized name in this branch.
						Device.ButtonID assignedButton = (Device.ButtonID)buttonSetting[13];
						string buttonName = "";
						if (assignedButton == Device.ButtonID.LeftButton)
						{
							buttonName = IniLanguageData.getInstance().strLeftButton;
						}
						else
						{
							if (assignedButton == Device.ButtonID.RightButton)
							{
								buttonName = IniLanguageData.getInstance().strRightButton;
							}
							else
							{
								if (assignedButton == Device.ButtonID.MiddleButton)
								{
									buttonName = IniLanguageData.getInstance().strMiddleButton;
								}
								else
								{
									if (assignedButton == Device.ButtonID.ForwardButton)
									{
										buttonName = IniLanguageData.getInstance().strForward;
									}
									else
									{
										if (assignedButton == Device.ButtonID.BackwardButton)
										{
											buttonName = IniLanguageData.getInstance().strBackward;
										}
										else
										{
											buttonName = assignedButton.ToString().Replace("Button", " Button");
										}
									}
								}
							}
						}
						result = buttonName + " " + IniLanguageData.getInstance().strXClick;
					}
					else
					{
						if (assignedFunction == Device.FunctionID.KeyboardCode)
						{
							// Keyboard codes keep the modifier in byte 12 and the key usage in
							// byte 13, and KeyNameMapper names the key. Left and right GUI
							// modifiers show as L_Win and R_Win, no modifier shows only the key,
							// and any other modifier shows its enum name before the key.
							Device.Modifier modifier = (Device.Modifier)buttonSetting[12];
							string keyName = this.keyNameMapper.GetUsageKeyName(buttonSetting[13]);
							if (modifier == Device.Modifier.L_GUI)
							{
								result = "L_Win " + keyName;
							}
							else
							{
								if (modifier == Device.Modifier.R_GUI)
								{
									result = "R_Win " + keyName;
								}
								else
								{
									if (modifier == Device.Modifier.NOMODIFIER)
									{
										result = (keyName ?? "");
									}
									else
									{
										result = string.Format("{0} {1}", modifier, keyName);
									}
								}
							}
						}
						else
						{
							if (assignedFunction == Device.FunctionID.ConsumerKeys)
							{
								// The consumer code is rebuilt high byte first from bytes 12 and
								// 13. Codes in the list below get a localized name; any other code
								// leaves the label empty.
								Device.ConsumerKey consumerKey = (Device.ConsumerKey)((buttonSetting[12] << 8) + buttonSetting[13]);
								string consumerKeyName = "";
								if (consumerKey == Device.ConsumerKey.MediaSelect)
								{
									consumerKeyName = IniLanguageData.getInstance().strMediaPlayer;
								}
								else
								{
									if (consumerKey == Device.ConsumerKey.MediaPlayPause)
									{
										consumerKeyName = IniLanguageData.getInstance().strMediaPlayPause;
									}
									else
									{
										if (consumerKey == Device.ConsumerKey.NextTrack)
										{
											consumerKeyName = IniLanguageData.getInstance().strMediaNext;
										}
										else
										{
											if (consumerKey == Device.ConsumerKey.PreviousTrack)
											{
												consumerKeyName = IniLanguageData.getInstance().strMediaPrevious;
											}
											else
											{
												if (consumerKey == Device.ConsumerKey.VolumeUp)
												{
													consumerKeyName = IniLanguageData.getInstance().strVolUp;
												}
												else
												{
													if (consumerKey == Device.ConsumerKey.VolumeDown)
													{
														consumerKeyName = IniLanguageData.getInstance().strVolDown;
													}
													else
													{
														if (consumerKey == Device.ConsumerKey.MuteSound)
														{
															consumerKeyName = IniLanguageData.getInstance().strMute;
														}
														else
														{
															if (consumerKey == Device.ConsumerKey.MediaStop)
															{
																consumerKeyName = IniLanguageData.getInstance().strMediaStop;
															}
															else
															{
																if (consumerKey == Device.ConsumerKey.Calc)
																{
																	consumerKeyName = IniLanguageData.getInstance().strCalc;
																}
																else
																{
																	if (consumerKey == Device.ConsumerKey.MyComputer)
																	{
																		consumerKeyName = IniLanguageData.getInstance().strMyPC;
																	}
																	else
																	{
																		if (consumerKey == Device.ConsumerKey.WWWHome)
																		{
																			consumerKeyName = IniLanguageData.getInstance().strShortCutHome;
																		}
																		else
																		{
																			if (consumerKey == Device.ConsumerKey.WWWRefresh)
																			{
																				consumerKeyName = IniLanguageData.getInstance().strRefresh;
																			}
																			else
																			{
																				if (consumerKey == Device.ConsumerKey.MyExplorer)
																				{
																					consumerKeyName = IniLanguageData.getInstance().strExplorer;
																				}
																				else
																				{
																					if (consumerKey == Device.ConsumerKey.MyMail)
																					{
																						consumerKeyName = IniLanguageData.getInstance().strEmail;
																					}
																					else
																					{
																						if (consumerKey == Device.ConsumerKey.LightingUp)
																						{
																							consumerKeyName = IniLanguageData.getInstance().strLightUp;
																						}
																						else
																						{
																							if (consumerKey == Device.ConsumerKey.LightingDown)
																							{
																								consumerKeyName = IniLanguageData.getInstance().strLightDown;
																							}
																							else
																							{
																								if (consumerKey == Device.ConsumerKey.SelectApp)
																								{
																									consumerKeyName = IniLanguageData.getInstance().strSwitchApp;
																								}
																								else
																								{
																									if (consumerKey == Device.ConsumerKey.MyCopy)
																									{
																										consumerKeyName = IniLanguageData.getInstance().strCopy;
																									}
																									else
																									{
																										if (consumerKey == Device.ConsumerKey.MyCut)
																										{
																											consumerKeyName = IniLanguageData.getInstance().strCut;
																										}
																										else
																										{
																											if (consumerKey == Device.ConsumerKey.MyPaste)
																											{
																												consumerKeyName = IniLanguageData.getInstance().strPaste;
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
								result = consumerKeyName;
							}
							else
							{
								if (assignedFunction == Device.FunctionID.PowerKeys)
								{
									// Power key and battery button bindings show the enum name of
									// byte 12 directly, with no localization.
									Device.PowerKey powerKey = (Device.PowerKey)buttonSetting[12];
									result = powerKey.ToString();
								}
								else
								{
									if (assignedFunction == Device.FunctionID.DPI)
									{
										// The lock label adds the locked DPI from bytes 13 and 14,
										// e.g. 0x06 and 0x40 give "DPI Lock 1600" in EN when
										// strDPI is "DPI". CN uses its own lock word. Every other
										// language puts only spaces between the parts, which gives
										// two spaces before the number. The cycle, up and down
										// sub-codes get their own strings, and any other sub-code
										// shows just strDPI.
										Device.DPI dpi = (Device.DPI)buttonSetting[12];
										if (IniLanguageData.getInstance().strLanguage == "EN")
										{
											if (dpi == Device.DPI.DPIStageLock)
											{
												result = IniLanguageData.getInstance().strDPI + " Lock" + string.Format(" {0}", (buttonSetting[13] << 8) + buttonSetting[14]);
											}
											else
											{
												if (dpi == Device.DPI.DPIStageCycleUp)
												{
													result = IniLanguageData.getInstance().strDPILoop;
												}
												else
												{
													if (dpi == Device.DPI.DPIStageDown)
													{
														result = IniLanguageData.getInstance().strDPILoopDown;
													}
													else
													{
														if (dpi == Device.DPI.DPIStageUp)
														{
															result = IniLanguageData.getInstance().strDPILoopUp;
														}
														else
														{
															result = IniLanguageData.getInstance().strDPI;
														}
													}
												}
											}
										}
										else
										{
											if (IniLanguageData.getInstance().strLanguage == "CN")
											{
												if (dpi == Device.DPI.DPIStageLock)
												{
													result = IniLanguageData.getInstance().strDPI + " 锁定" + string.Format(" {0}", (buttonSetting[13] << 8) + buttonSetting[14]);
												}
												else
												{
													if (dpi == Device.DPI.DPIStageCycleUp)
													{
														result = IniLanguageData.getInstance().strDPILoop;
													}
													else
													{
														if (dpi == Device.DPI.DPIStageDown)
														{
															result = IniLanguageData.getInstance().strDPILoopDown;
														}
														else
														{
															if (dpi == Device.DPI.DPIStageUp)
															{
																result = IniLanguageData.getInstance().strDPILoopUp;
															}
															else
															{
																result = IniLanguageData.getInstance().strDPI;
															}
														}
													}
												}
											}
											else
											{
												if (dpi == Device.DPI.DPIStageLock)
												{
													result = IniLanguageData.getInstance().strDPI + " " + string.Format(" {0}", (buttonSetting[13] << 8) + buttonSetting[14]);
												}
												else
												{
													if (dpi == Device.DPI.DPIStageCycleUp)
													{
														result = IniLanguageData.getInstance().strDPILoop;
													}
													else
													{
														if (dpi == Device.DPI.DPIStageDown)
														{
															result = IniLanguageData.getInstance().strDPILoopDown;
														}
														else
														{
															if (dpi == Device.DPI.DPIStageUp)
															{
																result = IniLanguageData.getInstance().strDPILoopUp;
															}
															else
															{
																result = IniLanguageData.getInstance().strDPI;
															}
														}
													}
												}
											}
										}
									}
									else
									{
										if (assignedFunction == Device.FunctionID.Profile)
										{
											result = IniLanguageData.getInstance().strProfile;
										}
										else
										{
											if (assignedFunction == Device.FunctionID.ReportRate)
											{
												// Polling rate and lift-off bindings show the
												// loop-up sub-code with a localized name and any
												// fixed value with its enum name.
												Device.PollingRate pollingRate = (Device.PollingRate)buttonSetting[12];
												if (pollingRate == Device.PollingRate.LoopUp)
												{
													result = IniLanguageData.getInstance().strPollingRate;
												}
												else
												{
													result = pollingRate.ToString();
												}
											}
											else
											{
												if (assignedFunction == Device.FunctionID.LOD)
												{
													Device.LOD lod = (Device.LOD)buttonSetting[12];
													if (lod == Device.LOD.LoopUp)
													{
														result = IniLanguageData.getInstance().strLiftOffDistance;
													}
													else
													{
														result = lod.ToString();
													}
												}
												else
												{
													if (assignedFunction == Device.FunctionID.BatButton)
													{
														Device.BatButton batButton = (Device.BatButton)buttonSetting[12];
														result = batButton.ToString();
													}
													else
													{
														if (assignedFunction == Device.FunctionID.MacroI)
														{
															// Macro labels rebuild the ID high byte first from
															// bytes 12 and 13. For example, 0x00 and 0x03 under
															// MacroII give strMacro followed by " II-3".
															ushort num = (ushort)((buttonSetting[12] << 8) + buttonSetting[13]);
															result = string.Format("{0} I-{1}", IniLanguageData.getInstance().strMacro, num);
														}
														else
														{
															if (assignedFunction == Device.FunctionID.MacroII)
															{
																ushort num = (ushort)((buttonSetting[12] << 8) + buttonSetting[13]);
																result = string.Format("{0} II-{1}", IniLanguageData.getInstance().strMacro, num);
															}
															else
															{
																if (assignedFunction == Device.FunctionID.MacroIII)
																{
																	ushort num = (ushort)((buttonSetting[12] << 8) + buttonSetting[13]);
																	result = string.Format("{0} III-{1}", IniLanguageData.getInstance().strMacro, num);
																}
																else
																{
																	result = "Error";
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes the macro whose ID is typed in tbMacroID, parsed as decimal. Text that is not a
		/// number throws FormatException, and a value above 65535 throws OverflowException; neither
		/// is caught here. The result is whatever the protocol's DeleteMacro returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeleteMacro(DevicePageV2 devicePage)
		{
			return this.device.fwProtocol.DeleteMacro(Convert.ToUInt16(devicePage.tbMacroID.Text, 10));
		}

		/// <summary>
		/// Writes the color's red, green and blue bytes to dataColor at index, index + 1 and index
		/// + 2, e.g. (255, 128, 0) gives "#FF8000" and then 255, 128, 0. The color must produce the
		/// #RRGGBB form from ColorTranslator.ToHtml. A named color such as Color.Red gives its name
		/// instead, which cannot be split this way. index is a value parameter, so the increments
		/// stay local.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddRGB(Color color, int index, byte[] dataColor)
		{
			string value = ColorTranslator.ToHtml(color);
			dataColor[index++] = Convert.ToByte(value.Substring(1, 2), 16);
			dataColor[index++] = Convert.ToByte(value.Substring(3, 2), 16);
			dataColor[index++] = Convert.ToByte(value.Substring(5, 2), 16);
		}

		/// <summary>
		/// Writes the six DPI stage colors, three bytes each, for the selected profile. It first
		/// reads the current 18 bytes from the device and then overwrites only the slots whose
		/// color is not WhiteSmoke, so an unused stage keeps the color already stored. Slot n
		/// starts at byte 3 × (n - 1), e.g. stage 4 starts at byte 9. With bInit the colors come
		/// from strDPIColors; otherwise they come from the stage buttons' fills.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDPIStageColor(DevicePageV2 devicePage, bool bInit)
		{
			byte profile = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			byte[] dpiColors = new byte[18];
			this.device.fwProtocol.GetDPIStageColors(profile, ref dpiColors, dpiColors.Length);
			int index = 0;
			Color dpi1Color;
			Color dpi2Color;
			Color dpi3Color;
			Color dpi4Color;
			Color dpi5Color;
			Color dpi6Color;
			if (bInit)
			{
				// strDPIColors needs at least six hex numbers separated by ';', each read as a
				// 32-bit ARGB value, e.g. "FFFF0000" gives opaque red. Fewer parts throw
				// IndexOutOfRangeException. Color equality also compares named state, so a parsed
				// value with WhiteSmoke's components still counts as a stage color below.
				dpi1Color = Color.FromArgb(Convert.ToInt32(this.strDPIColors.Split(new char[]
				{
					';'
				})[0], 16));
				dpi2Color = Color.FromArgb(Convert.ToInt32(this.strDPIColors.Split(new char[]
				{
					';'
				})[1], 16));
				dpi3Color = Color.FromArgb(Convert.ToInt32(this.strDPIColors.Split(new char[]
				{
					';'
				})[2], 16));
				dpi4Color = Color.FromArgb(Convert.ToInt32(this.strDPIColors.Split(new char[]
				{
					';'
				})[3], 16));
				dpi5Color = Color.FromArgb(Convert.ToInt32(this.strDPIColors.Split(new char[]
				{
					';'
				})[4], 16));
				dpi6Color = Color.FromArgb(Convert.ToInt32(this.strDPIColors.Split(new char[]
				{
					';'
				})[5], 16));
			}
			else
			{
				dpi1Color = devicePage.btnDPI1.FillColor;
				dpi2Color = devicePage.btnDPI2.FillColor;
				dpi3Color = devicePage.btnDPI3.FillColor;
				dpi4Color = devicePage.btnDPI4.FillColor;
				dpi5Color = devicePage.btnDPI5.FillColor;
				dpi6Color = devicePage.btnDPI6.FillColor;
			}
			if (dpi1Color != Color.WhiteSmoke)
			{
				index = 0;
				this.AddRGB(dpi1Color, index, dpiColors);
			}
			if (dpi2Color != Color.WhiteSmoke)
			{
				index = 3;
				this.AddRGB(dpi2Color, index, dpiColors);
			}
			if (dpi3Color != Color.WhiteSmoke)
			{
				index = 6;
				this.AddRGB(dpi3Color, index, dpiColors);
			}
			if (dpi4Color != Color.WhiteSmoke)
			{
				index = 9;
				this.AddRGB(dpi4Color, index, dpiColors);
			}
			if (dpi5Color != Color.WhiteSmoke)
			{
				index = 12;
				this.AddRGB(dpi5Color, index, dpiColors);
			}
			if (dpi6Color != Color.WhiteSmoke)
			{
				index = 15;
				this.AddRGB(dpi6Color, index, dpiColors);
			}
			// The full 18-byte buffer is sent, including slots that were only read back from the
			// device.
			this.device.fwProtocol.SetDPIStageColors(profile, dpiColors);
		}

		/// <summary>
		/// Builds the stage table from the page's X and Y text boxes and sends it. A hidden Y box
		/// takes the X text, so such a stage sends the same value for X and Y. Values are sent high
		/// byte first, because BitConverter's bytes are reversed on a little-endian machine. Any
		/// exception, such as text that is not a number from 0 to 65535, is caught and gives false
		/// with nothing sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SetDPIStageNum(DevicePageV2 devicePage)
		{
			bool result;
			try
			{
				int stageCount = 0;
				byte[] stage1X = null;
				byte[] stage1Y = null;
				byte[] stage2X = null;
				byte[] stage2Y = null;
				byte[] stage3X = null;
				byte[] stage3Y = null;
				byte[] stage4X = null;
				byte[] stage4Y = null;
				byte[] stage5X = null;
				byte[] stage5Y = null;
				byte[] stage6X = null;
				byte[] stage6Y = null;
				bool visible = devicePage.tbX_1.Visible;
				if (visible)
				{
					// stageCount counts only the stages whose X box is visible. It becomes the
					// stage-count byte sent to the device.
					stageCount++;
					stage1X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_1.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				// A visible Y box whose X box is hidden still adds its two bytes to the table
				// without adding to stageCount.
				if (devicePage.tbY_1.Visible)
				{
					stage1Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbY_1.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				else
				{
					if (devicePage.tbX_1.Visible)
					{
						stage1Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_1.Text, 10)).Reverse<byte>().ToArray<byte>();
					}
				}
				if (devicePage.tbX_2.Visible)
				{
					stageCount++;
					stage2X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_2.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				if (devicePage.tbY_2.Visible)
				{
					stage2Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbY_2.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				else
				{
					if (devicePage.tbX_2.Visible)
					{
						stage2Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_2.Text, 10)).Reverse<byte>().ToArray<byte>();
					}
				}
				if (devicePage.tbX_3.Visible)
				{
					stageCount++;
					stage3X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_3.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				if (devicePage.tbY_3.Visible)
				{
					stage3Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbY_3.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				else
				{
					if (devicePage.tbX_3.Visible)
					{
						stage3Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_3.Text, 10)).Reverse<byte>().ToArray<byte>();
					}
				}
				if (devicePage.tbX_4.Visible)
				{
					stageCount++;
					stage4X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_4.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				if (devicePage.tbY_4.Visible)
				{
					stage4Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbY_4.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				else
				{
					if (devicePage.tbX_4.Visible)
					{
						stage4Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_4.Text, 10)).Reverse<byte>().ToArray<byte>();
					}
				}
				if (devicePage.tbX_5.Visible)
				{
					stageCount++;
					stage5X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_5.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				if (devicePage.tbY_5.Visible)
				{
					stage5Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbY_5.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				else
				{
					if (devicePage.tbX_5.Visible)
					{
						stage5Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_5.Text, 10)).Reverse<byte>().ToArray<byte>();
					}
				}
				if (devicePage.tbX_6.Visible)
				{
					stageCount++;
					stage6X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_6.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				if (devicePage.tbY_6.Visible)
				{
					stage6Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbY_6.Text, 10)).Reverse<byte>().ToArray<byte>();
				}
				else
				{
					if (devicePage.tbX_6.Visible)
					{
						stage6Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.tbX_6.Text, 10)).Reverse<byte>().ToArray<byte>();
					}
				}
				byte profile = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
				// The 26-byte table is the profile, the count, then up to six X/Y pairs of two
				// bytes each (2 + 6 × 4). Present values are packed from offset 2 in stage order
				// with no gaps. For example, stages 1 and 3 at 800 and 1600 give count 2 and then
				// 03 20 03 20 06 40 06 40, and the remaining bytes stay 0.
				byte[] dpiStageInfo = new byte[26];
				dpiStageInfo[0] = profile;
				dpiStageInfo[1] = (byte)stageCount;
				int offset = 2;
				if (stage1X != null)
				{
					dpiStageInfo[offset++] = stage1X[0];
					dpiStageInfo[offset++] = stage1X[1];
				}
				if (stage1Y != null)
				{
					dpiStageInfo[offset++] = stage1Y[0];
					dpiStageInfo[offset++] = stage1Y[1];
				}
				if (stage2X != null)
				{
					dpiStageInfo[offset++] = stage2X[0];
					dpiStageInfo[offset++] = stage2X[1];
				}
				if (stage2Y != null)
				{
					dpiStageInfo[offset++] = stage2Y[0];
					dpiStageInfo[offset++] = stage2Y[1];
				}
				if (stage3X != null)
				{
					dpiStageInfo[offset++] = stage3X[0];
					dpiStageInfo[offset++] = stage3X[1];
				}
				if (stage3Y != null)
				{
					dpiStageInfo[offset++] = stage3Y[0];
					dpiStageInfo[offset++] = stage3Y[1];
				}
				if (stage4X != null)
				{
					dpiStageInfo[offset++] = stage4X[0];
					dpiStageInfo[offset++] = stage4X[1];
				}
				if (stage4Y != null)
				{
					dpiStageInfo[offset++] = stage4Y[0];
					dpiStageInfo[offset++] = stage4Y[1];
				}
				if (stage5X != null)
				{
					dpiStageInfo[offset++] = stage5X[0];
					dpiStageInfo[offset++] = stage5X[1];
				}
				if (stage5Y != null)
				{
					dpiStageInfo[offset++] = stage5Y[0];
					dpiStageInfo[offset++] = stage5Y[1];
				}
				if (stage6X != null)
				{
					dpiStageInfo[offset++] = stage6X[0];
					dpiStageInfo[offset++] = stage6X[1];
				}
				if (stage6Y != null)
				{
					dpiStageInfo[offset++] = stage6Y[0];
					dpiStageInfo[offset++] = stage6Y[1];
				}
				// The full 26 bytes are always sent, whatever the stage count.
				this.device.fwProtocol.SetDPIStageInfo(dpiStageInfo, (byte)dpiStageInfo.Length);
				result = true;
			}
			catch (Exception)
			{
				// The caller can tell failure only from the false result; the exception itself is
				// dropped.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Builds the same table as SetDPIStageNum, but from the stage buttons: each button whose
		/// fill is not WhiteSmoke is a stage, and its text gives both X and Y. There is no try
		/// block here, so button text that is not a number from 0 to 65535 throws to the caller.
		/// Otherwise the method returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SetDPIStage(DevicePageV2 devicePage)
		{
			int stageCount = 0;
			byte[] stage1X = null;
			byte[] stage1Y = null;
			byte[] stage2X = null;
			byte[] stage2Y = null;
			byte[] stage3X = null;
			byte[] stage3Y = null;
			byte[] stage4X = null;
			byte[] stage4Y = null;
			byte[] stage5X = null;
			byte[] stage5Y = null;
			byte[] stage6X = null;
			byte[] stage6Y = null;
			if (devicePage.btnDPI1.FillColor != Color.WhiteSmoke)
			{
				stageCount++;
				stage1X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI1.Text, 10)).Reverse<byte>().ToArray<byte>();
				stage1Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI1.Text, 10)).Reverse<byte>().ToArray<byte>();
			}
			if (devicePage.btnDPI2.FillColor != Color.WhiteSmoke)
			{
				stageCount++;
				stage2X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI2.Text, 10)).Reverse<byte>().ToArray<byte>();
				stage2Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI2.Text, 10)).Reverse<byte>().ToArray<byte>();
			}
			if (devicePage.btnDPI3.FillColor != Color.WhiteSmoke)
			{
				stageCount++;
				stage3X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI3.Text, 10)).Reverse<byte>().ToArray<byte>();
				stage3Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI3.Text, 10)).Reverse<byte>().ToArray<byte>();
			}
			if (devicePage.btnDPI4.FillColor != Color.WhiteSmoke)
			{
				stageCount++;
				stage4X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI4.Text, 10)).Reverse<byte>().ToArray<byte>();
				stage4Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI4.Text, 10)).Reverse<byte>().ToArray<byte>();
			}
			if (devicePage.btnDPI5.FillColor != Color.WhiteSmoke)
			{
				stageCount++;
				stage5X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI5.Text, 10)).Reverse<byte>().ToArray<byte>();
				stage5Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI5.Text, 10)).Reverse<byte>().ToArray<byte>();
			}
			if (devicePage.btnDPI6.FillColor != Color.WhiteSmoke)
			{
				stageCount++;
				stage6X = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI6.Text, 10)).Reverse<byte>().ToArray<byte>();
				stage6Y = BitConverter.GetBytes(Convert.ToUInt16(devicePage.btnDPI6.Text, 10)).Reverse<byte>().ToArray<byte>();
			}
			byte profile = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			byte[] dpiStageInfo = new byte[26];
			dpiStageInfo[0] = profile;
			dpiStageInfo[1] = (byte)stageCount;
			int offset = 2;
			if (stage1X != null)
			{
				dpiStageInfo[offset++] = stage1X[0];
				dpiStageInfo[offset++] = stage1X[1];
			}
			if (stage1Y != null)
			{
				dpiStageInfo[offset++] = stage1Y[0];
				dpiStageInfo[offset++] = stage1Y[1];
			}
			if (stage2X != null)
			{
				dpiStageInfo[offset++] = stage2X[0];
				dpiStageInfo[offset++] = stage2X[1];
			}
			if (stage2Y != null)
			{
				dpiStageInfo[offset++] = stage2Y[0];
				dpiStageInfo[offset++] = stage2Y[1];
			}
			if (stage3X != null)
			{
				dpiStageInfo[offset++] = stage3X[0];
				dpiStageInfo[offset++] = stage3X[1];
			}
			if (stage3Y != null)
			{
				dpiStageInfo[offset++] = stage3Y[0];
				dpiStageInfo[offset++] = stage3Y[1];
			}
			if (stage4X != null)
			{
				dpiStageInfo[offset++] = stage4X[0];
				dpiStageInfo[offset++] = stage4X[1];
			}
			if (stage4Y != null)
			{
				dpiStageInfo[offset++] = stage4Y[0];
				dpiStageInfo[offset++] = stage4Y[1];
			}
			if (stage5X != null)
			{
				dpiStageInfo[offset++] = stage5X[0];
				dpiStageInfo[offset++] = stage5X[1];
			}
			if (stage5Y != null)
			{
				dpiStageInfo[offset++] = stage5Y[0];
				dpiStageInfo[offset++] = stage5Y[1];
			}
			if (stage6X != null)
			{
				dpiStageInfo[offset++] = stage6X[0];
				dpiStageInfo[offset++] = stage6X[1];
			}
			if (stage6Y != null)
			{
				dpiStageInfo[offset++] = stage6Y[0];
				dpiStageInfo[offset++] = stage6Y[1];
			}
			this.device.fwProtocol.SetDPIStageInfo(dpiStageInfo, (byte)dpiStageInfo.Length);
			return true;
		}

		/// <summary>
		/// Handles one notification string of tokens separated by spaces. It needs at least three
		/// tokens, or the indexing throws IndexOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeviceNtf(DevicePageV2 devicePage, string ntfData)
		{
			string[] ntfTokens = ntfData.Split(new char[]
			{
				' '
			});
			// Only token 1 "06" with token 2 "00", e.g. "xx 06 00", leads to an action, and only
			// in wireless mode. "06" with "01", and every other notification, does nothing.
			if (!(ntfTokens[1] == "06") || !(ntfTokens[2] == "01"))
			{
				if (ntfTokens[1] == "06" && ntfTokens[2] == "00")
				{
					if (this.strDeviceMode == "Wireless" || this.strDeviceMode == "无线")
					{
						try
						{
							// The main form's home button handler runs with null arguments, and
							// any exception it throws is dropped.
							devicePage.mainForm.btnHome_Click(null, null);
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets all seven color buttons to a black fill, a white symbol and one shared symbol
		/// code. This replaces the symbol that RefreshLightUI sets on the color buttons it shows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshLightColorBtns(DevicePageV2 devicePage)
		{
			devicePage.btnColor1.FillColor = Color.Black;
			devicePage.btnColor1.SymbolColor = Color.White;
			devicePage.btnColor1.Symbol = 61543;
			devicePage.btnColor1.SymbolColor = Color.White;
			devicePage.btnColor2.FillColor = Color.Black;
			devicePage.btnColor2.SymbolColor = Color.White;
			devicePage.btnColor2.Symbol = 61543;
			devicePage.btnColor2.SymbolColor = Color.White;
			devicePage.btnColor3.FillColor = Color.Black;
			devicePage.btnColor3.SymbolColor = Color.White;
			devicePage.btnColor3.Symbol = 61543;
			devicePage.btnColor3.SymbolColor = Color.White;
			devicePage.btnColor4.FillColor = Color.Black;
			devicePage.btnColor4.SymbolColor = Color.White;
			devicePage.btnColor4.Symbol = 61543;
			devicePage.btnColor4.SymbolColor = Color.White;
			devicePage.btnColor5.FillColor = Color.Black;
			devicePage.btnColor5.SymbolColor = Color.White;
			devicePage.btnColor5.Symbol = 61543;
			devicePage.btnColor5.SymbolColor = Color.White;
			devicePage.btnColor6.FillColor = Color.Black;
			devicePage.btnColor6.SymbolColor = Color.White;
			devicePage.btnColor6.Symbol = 61543;
			devicePage.btnColor6.SymbolColor = Color.White;
			devicePage.btnColor7.FillColor = Color.Black;
			devicePage.btnColor7.SymbolColor = Color.White;
			devicePage.btnColor7.Symbol = 61543;
			devicePage.btnColor7.SymbolColor = Color.White;
		}

		/// <summary>
		/// Loads the lighting state for the selected profile and arranges the lighting controls for
		/// the effect selected in comboxEffect. The matching lighting setting decides whether
		/// speed, brightness and how many color buttons are shown, and the device read supplies the
		/// values. The method ends by setting this.effect from that setting's index. comboxEffect
		/// must have a selected item, or the first use of SelectedItem throws
		/// NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshLightUI(DevicePageV2 devicePage)
		{
			// Everything is made visible first, and the flags from the matching setting then hide
			// what the effect does not use.
			devicePage.gboxSpeed.Visible = true;
			devicePage.gboxBrightness.Visible = true;
			devicePage.gboxColor.Visible = true;
			devicePage.btnColor1.Visible = true;
			devicePage.btnColor2.Visible = true;
			devicePage.btnColor3.Visible = true;
			devicePage.btnColor4.Visible = true;
			devicePage.btnColor5.Visible = true;
			devicePage.btnColor6.Visible = true;
			devicePage.btnColor7.Visible = true;
			Console.WriteLine(devicePage.comboxEffect.SelectedItem.ToString());
			byte profileID = byte.Parse((devicePage.comboxProfile.SelectedIndex + 1).ToString());
			byte zones = byte.MaxValue;
			byte deviceID = Convert.ToByte(this.device.CustomerEffectListID, 16);
			byte direction = 0;
			byte effectParam = (byte)devicePage.trackBarSpeed.Value;
			byte[] colorData = new byte[21];
			int colorCount = 0;
			bool speedVisible = false;
			bool brightnessVisible = false;
			int effectIndex = 0;
			// colorLength starts at 21, the size of colorData, while InitUI passes 0.
			int colorLength = 21;
			int num4 = (Sunny.UI.StringEx.Split(IniLanguageData.getInstance().strLighting, "_", false)[1].Trim() == "2") ? 2 : 1;
			byte lightDeviceID;
			if (num4 == 2)
			{
				lightDeviceID = 2;
			}
			else
			{
				lightDeviceID = Convert.ToByte(IniLanguageData.getInstance().strLightDeviceID, 10);
			}
			// effectParam starts as the speed bar value and is then replaced by the device's
			// speed; this.effect is overwritten by the same read.
			this.device.fwProtocol.GetLightingEffect(lightDeviceID, ref profileID, ref zones, ref this.effect, ref direction, ref effectParam, ref colorData, ref colorLength);
			bool flag = this.effect != (byte)Device.EffectList.Single_Color;
			if (flag)
			{
				if (this.effect == (byte)Device.EffectList.Seamless_Breathing)
				{
					// Only Seamless_Breathing speeds are converted here. Its six raw values, 28 to
					// 128 in steps of 20, become 1 to 6, e.g. 68 becomes 3. Any other raw value,
					// and every other effect's speed, goes to the bar unchanged.
					switch (effectParam)
					{
					case 28:
						effectParam = 1;
						break;
					case 48:
						effectParam = 2;
						break;
					case 68:
						effectParam = 3;
						break;
					case 88:
						effectParam = 4;
						break;
					case 108:
						effectParam = 5;
						break;
					case 128:
						effectParam = 6;
						break;
					}
				}
			}
			// The bar is set from the converted speed before the label reads the value back.
			devicePage.trackBarSpeed.Value = effectParam;
			devicePage.lbSpeed.Text = string.Format("{0}", devicePage.trackBarSpeed.Value);
			// Brightness is read with device type 0 in wireless mode and 1 in any other mode.
			byte deviceType = 0;
			if (this.strDeviceMode == "Wireless" || this.strDeviceMode == "无线")
			{
				deviceType = 0;
			}
			else
			{
				deviceType = 1;
			}
			byte brightness = 0;
			this.device.fwProtocol.GetLightingBrightness(lightDeviceID, ref profileID, ref deviceType, ref brightness);
			// Brightness is a byte from 0 to 255 shown as a rounded percent, e.g. 128 × 100 / 255
			// = 50.2 is shown as "50 %".
			devicePage.trackBarBrightness.Value = (int)Math.Round((double)brightness * 100.0 / 255.0, 0);
			devicePage.lbBrightness.Text = string.Format("{0} %", devicePage.trackBarBrightness.Value);
			// Each setting has the form name_index_speed_brightness_colors, e.g. "Wave_7_1_1_0"
			// means index 7, speed shown, brightness shown and no color buttons. A setting matches
			// when it contains the selected name followed by "_", and when several match, the last
			// block wins. Unlike InitUI these blocks check for null without ?? "", so every
			// setting must be non-null, and each numeric part must be decimal or Convert.ToInt32
			// throws FormatException.
			if (IniLanguageData.getInstance().strCustomerMode.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strCustomerMode.Split(new char[]
				{
					'_'
				})[1], 10);
				bool flag5 = Convert.ToInt32(IniLanguageData.getInstance().strCustomerMode.Split(new char[]
				{
					'_'
				})[2], 10) == 1;
				if (flag5)
				{
					speedVisible = true;
				}
				else
				{
					speedVisible = false;
				}
				bool flag6 = Convert.ToInt32(IniLanguageData.getInstance().strCustomerMode.Split(new char[]
				{
					'_'
				})[3], 10) == 1;
				if (flag6)
				{
					brightnessVisible = true;
				}
				else
				{
					brightnessVisible = false;
				}
				colorCount = Convert.ToInt32(IniLanguageData.getInstance().strCustomerMode.Split(new char[]
				{
					'_'
				})[4], 10);
			}
			if (IniLanguageData.getInstance().strSeamlessBreathing.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strSeamlessBreathing.Split(new char[]
				{
					'_'
				})[1], 10);
				bool flag8 = Convert.ToInt32(IniLanguageData.getInstance().strSeamlessBreathing.Split(new char[]
				{
					'_'
				})[2], 10) == 1;
				if (flag8)
				{
					speedVisible = true;
				}
				else
				{
					speedVisible = false;
				}
				bool flag9 = Convert.ToInt32(IniLanguageData.getInstance().strSeamlessBreathing.Split(new char[]
				{
					'_'
				})[3], 10) == 1;
				if (flag9)
				{
					brightnessVisible = true;
				}
				else
				{
					brightnessVisible = false;
				}
				colorCount = Convert.ToInt32(IniLanguageData.getInstance().strSeamlessBreathing.Split(new char[]
				{
					'_'
				})[4], 10);
			}
			if (IniLanguageData.getInstance().strBreathingRGB.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strBreathingRGB.Split(new char[]
				{
					'_'
				})[1], 10);
				bool flag11 = Convert.ToInt32(IniLanguageData.getInstance().strBreathingRGB.Split(new char[]
				{
					'_'
				})[2], 10) == 1;
				if (flag11)
				{
					speedVisible = true;
				}
				else
				{
					speedVisible = false;
				}
				bool flag12 = Convert.ToInt32(IniLanguageData.getInstance().strBreathingRGB.Split(new char[]
				{
					'_'
				})[3], 10) == 1;
				if (flag12)
				{
					brightnessVisible = true;
				}
				else
				{
					brightnessVisible = false;
				}
				colorCount = Convert.ToInt32(IniLanguageData.getInstance().strBreathingRGB.Split(new char[]
				{
					'_'
				})[4], 10);
			}
			if (IniLanguageData.getInstance().strBreathingSingleColor.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strBreathingSingleColor.Split(new char[]
				{
					'_'
				})[1], 10);
				bool flag14 = Convert.ToInt32(IniLanguageData.getInstance().strBreathingSingleColor.Split(new char[]
				{
					'_'
				})[2], 10) == 1;
				if (flag14)
				{
					speedVisible = true;
				}
				else
				{
					speedVisible = false;
				}
				bool flag15 = Convert.ToInt32(IniLanguageData.getInstance().strBreathingSingleColor.Split(new char[]
				{
					'_'
				})[3], 10) == 1;
				if (flag15)
				{
					brightnessVisible = true;
				}
				else
				{
					brightnessVisible = false;
				}
				colorCount = Convert.ToInt32(IniLanguageData.getInstance().strBreathingSingleColor.Split(new char[]
				{
					'_'
				})[4], 10);
			}
			if (IniLanguageData.getInstance().strSingleColor.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strSingleColor.Split(new char[]
				{
					'_'
				})[1], 10);
				bool flag17 = Convert.ToInt32(IniLanguageData.getInstance().strSingleColor.Split(new char[]
				{
					'_'
				})[2], 10) == 1;
				if (flag17)
				{
					speedVisible = true;
				}
				else
				{
					speedVisible = false;
				}
				bool flag18 = Convert.ToInt32(IniLanguageData.getInstance().strSingleColor.Split(new char[]
				{
					'_'
				})[3], 10) == 1;
				if (flag18)
				{
					brightnessVisible = true;
				}
				else
				{
					brightnessVisible = false;
				}
				colorCount = Convert.ToInt32(IniLanguageData.getInstance().strSingleColor.Split(new char[]
				{
					'_'
				})[4], 10);
			}
			if (IniLanguageData.getInstance().strTail.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strTail.Split(new char[]
				{
					'_'
				})[1], 10);
				bool flag20 = Convert.ToInt32(IniLanguageData.getInstance().strTail.Split(new char[]
				{
					'_'
				})[2], 10) == 1;
				if (flag20)
				{
					speedVisible = true;
				}
				else
				{
					speedVisible = false;
				}
				bool flag21 = Convert.ToInt32(IniLanguageData.getInstance().strTail.Split(new char[]
				{
					'_'
				})[3], 10) == 1;
				if (flag21)
				{
					brightnessVisible = true;
				}
				else
				{
					brightnessVisible = false;
				}
				colorCount = Convert.ToInt32(IniLanguageData.getInstance().strTail.Split(new char[]
				{
					'_'
				})[4], 10);
			}
			if (IniLanguageData.getInstance().strRave.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strRave.Split(new char[]
				{
					'_'
				})[1], 10);
				bool flag23 = Convert.ToInt32(IniLanguageData.getInstance().strRave.Split(new char[]
				{
					'_'
				})[2], 10) == 1;
				if (flag23)
				{
					speedVisible = true;
				}
				else
				{
					speedVisible = false;
				}
				bool flag24 = Convert.ToInt32(IniLanguageData.getInstance().strRave.Split(new char[]
				{
					'_'
				})[3], 10) == 1;
				if (flag24)
				{
					brightnessVisible = true;
				}
				else
				{
					brightnessVisible = false;
				}
				colorCount = Convert.ToInt32(IniLanguageData.getInstance().strRave.Split(new char[]
				{
					'_'
				})[4], 10);
			}
			if (IniLanguageData.getInstance().strWave.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strWave.Split(new char[]
				{
					'_'
				})[1], 10);
				bool flag26 = Convert.ToInt32(IniLanguageData.getInstance().strWave.Split(new char[]
				{
					'_'
				})[2], 10) == 1;
				if (flag26)
				{
					speedVisible = true;
				}
				else
				{
					speedVisible = false;
				}
				bool flag27 = Convert.ToInt32(IniLanguageData.getInstance().strWave.Split(new char[]
				{
					'_'
				})[3], 10) == 1;
				if (flag27)
				{
					brightnessVisible = true;
				}
				else
				{
					brightnessVisible = false;
				}
				colorCount = Convert.ToInt32(IniLanguageData.getInstance().strWave.Split(new char[]
				{
					'_'
				})[4], 10);
			}
			// The OFF setting only sets the index. Speed, brightness and color visibility stay as
			// an earlier match left them, or false and 0 if nothing matched.
			if (IniLanguageData.getInstance().strOFF.Contains(devicePage.comboxEffect.SelectedItem.ToString() + "_"))
			{
				effectIndex = Convert.ToInt32(IniLanguageData.getInstance().strOFF.Split(new char[]
				{
					'_'
				})[1], 10);
			}
			devicePage.gboxSpeed.Visible = speedVisible;
			devicePage.gboxBrightness.Visible = brightnessVisible;
			// The color group is shown only when the setting asks for at least one color.
			devicePage.gboxColor.Visible = (colorCount > 0);
			int colorOffset = 0;
			// Only counts 1 and 2 load colors from the device, reading each color as three bytes
			// R, G, B from colorData. The last color shown goes into the R, G and B boxes and the
			// hex label, e.g. 255, 0, 128 gives "#FF0080", and curSelectColorBtnIndex comes from
			// that button's name, e.g. "btnColor2" gives 2. Counts 3 to 7 only set which buttons
			// are visible and leave their fills as they were; 0 or more than 7 changes no button.
			switch (colorCount)
			{
			case 1:
				devicePage.btnColor1.Visible = true;
				devicePage.curSelectColorBtnIndex = Convert.ToInt32(devicePage.btnColor1.Name.Replace("btnColor", ""), 10);
				devicePage.btnColor1.FillColor = Color.FromArgb(colorData[colorOffset], colorData[colorOffset + 1], colorData[colorOffset + 2]);
				devicePage.btnColor1.Symbol = 61453;
				devicePage.tbNumR.Text = colorData[colorOffset].ToString();
				devicePage.tbNumG.Text = colorData[colorOffset + 1].ToString();
				devicePage.tbNumB.Text = colorData[colorOffset + 2].ToString();
				devicePage.lbColorHex.Text = "#" + colorData[colorOffset].ToString("X2") + colorData[colorOffset + 1].ToString("X2") + colorData[colorOffset + 2].ToString("X2");
				devicePage.btnColor2.Visible = false;
				devicePage.btnColor3.Visible = false;
				devicePage.btnColor4.Visible = false;
				devicePage.btnColor5.Visible = false;
				devicePage.btnColor6.Visible = false;
				devicePage.btnColor7.Visible = false;
				break;
			case 2:
				devicePage.btnColor1.Visible = true;
				devicePage.btnColor2.Visible = true;
				devicePage.curSelectColorBtnIndex = Convert.ToInt32(devicePage.btnColor2.Name.Replace("btnColor", ""), 10);
				devicePage.btnColor1.FillColor = Color.FromArgb(colorData[colorOffset], colorData[colorOffset + 1], colorData[colorOffset + 2]);
				colorOffset += 3;
				devicePage.btnColor2.FillColor = Color.FromArgb(colorData[colorOffset], colorData[colorOffset + 1], colorData[colorOffset + 2]);
				devicePage.tbNumR.Text = colorData[colorOffset].ToString();
				devicePage.tbNumG.Text = colorData[colorOffset + 1].ToString();
				devicePage.tbNumB.Text = colorData[colorOffset + 2].ToString();
				devicePage.lbColorHex.Text = "#" + colorData[colorOffset].ToString("X2") + colorData[colorOffset + 1].ToString("X2") + colorData[colorOffset + 2].ToString("X2");
				devicePage.btnColor1.Symbol = 61453;
				devicePage.btnColor2.Symbol = 61453;
				devicePage.btnColor3.Visible = false;
				devicePage.btnColor4.Visible = false;
				devicePage.btnColor5.Visible = false;
				devicePage.btnColor6.Visible = false;
				devicePage.btnColor7.Visible = false;
				break;
			case 3:
				devicePage.btnColor1.Visible = true;
				devicePage.btnColor2.Visible = true;
				devicePage.btnColor3.Visible = true;
				devicePage.btnColor4.Visible = false;
				devicePage.btnColor5.Visible = false;
				devicePage.btnColor6.Visible = false;
				devicePage.btnColor7.Visible = false;
				break;
			case 4:
				devicePage.btnColor1.Visible = true;
				devicePage.btnColor2.Visible = true;
				devicePage.btnColor3.Visible = true;
				devicePage.btnColor4.Visible = true;
				devicePage.btnColor5.Visible = false;
				devicePage.btnColor6.Visible = false;
				devicePage.btnColor7.Visible = false;
				break;
			case 5:
				devicePage.btnColor1.Visible = true;
				devicePage.btnColor2.Visible = true;
				devicePage.btnColor3.Visible = true;
				devicePage.btnColor4.Visible = true;
				devicePage.btnColor5.Visible = true;
				devicePage.btnColor6.Visible = false;
				devicePage.btnColor7.Visible = false;
				break;
			case 6:
				devicePage.btnColor1.Visible = true;
				devicePage.btnColor2.Visible = true;
				devicePage.btnColor3.Visible = true;
				devicePage.btnColor4.Visible = true;
				devicePage.btnColor5.Visible = true;
				devicePage.btnColor6.Visible = true;
				devicePage.btnColor7.Visible = false;
				break;
			case 7:
				devicePage.btnColor1.Visible = true;
				devicePage.btnColor2.Visible = true;
				devicePage.btnColor3.Visible = true;
				devicePage.btnColor4.Visible = true;
				devicePage.btnColor5.Visible = true;
				devicePage.btnColor6.Visible = true;
				devicePage.btnColor7.Visible = true;
				break;
			}
			// The setting's index picks this.effect. Index 0 uses CustomerEffectListID parsed as
			// hex, 1 to 8 map to fixed effects, and any other index keeps the effect read from the
			// device. Index 3 gives Single_Color and index 4 gives Breathing_Single_Color.
			if (effectIndex == 0)
			{
				this.effect = Convert.ToByte(this.device.CustomerEffectListID, 16);
			}
			else
			{
				if (effectIndex == 1)
				{
					this.effect = (byte)Device.EffectList.Seamless_Breathing;
				}
				else
				{
					if (effectIndex == 2)
					{
						this.effect = (byte)Device.EffectList.Breathing_RGB;
					}
					else
					{
						if (effectIndex == 4)
						{
							this.effect = (byte)Device.EffectList.Breathing_Single_Color;
						}
						else
						{
							if (effectIndex == 3)
							{
								this.effect = (byte)Device.EffectList.Single_Color;
							}
							else
							{
								if (effectIndex == 5)
								{
									this.effect = (byte)Device.EffectList.Tail;
								}
								else
								{
									if (effectIndex == 6)
									{
										this.effect = (byte)Device.EffectList.Rave;
									}
									else
									{
										if (effectIndex == 7)
										{
											this.effect = (byte)Device.EffectList.Wave;
										}
										else
										{
											if (effectIndex == 8)
											{
												this.effect = (byte)Device.EffectList.OFF;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		public Bitmap BackgroundBitmap;

		/// <summary>
		/// Set by the page before FloodFillImage, which locks, fills and unlocks it in that order.
		/// </summary>
		public Bitmap32 FloodBitmap;

		/// <summary>
		/// InitUI and RefreshLightUI fill this from the device, and RefreshLightUI then replaces it
		/// with the value mapped from the selected setting's index.
		/// </summary>
		public byte effect;

		/// <summary>
		/// Maps an effect index key, as decimal text, to its combo item name. InitUI rebuilds it in
		/// the same order as comboxEffect's items.
		/// </summary>
		public Dictionary<string, string> dicEffect;

		public Device device;

		private KeyNameMapper keyNameMapper;

		/// <summary>
		/// Count of stored macros from the last RefreshMacro; it limits how many IDs are listed.
		/// </summary>
		public byte macroCnt;

		/// <summary>
		/// existIDList and existSizeList have 255 slots each, are filled by GetExistMacroInfo, and
		/// are zeroed before every read.
		/// </summary>
		public ushort[] existIDList;

		public uint[] existSizeList;

		/// <summary>
		/// Sent high byte first in every macro binding built by GetFunctionID.
		/// </summary>
		public ushort macroID;

		/// <summary>
		/// Count byte sent only with "Macro1" bindings.
		/// </summary>
		public byte macroRepeatCount;

		public string curButtonID;

		/// <summary>
		/// byteModifier and byteKeyCode become payload bytes 0 and 1 of a keyboard code binding.
		/// </summary>
		public byte byteModifier;

		public byte byteKeyCode;

		/// <summary>
		/// Root folder for the device, key and receiver images. InitUI appends paths such as
		/// "\EID_05\Device.png" to it.
		/// </summary>
		public string strCustomerUIImageFolder;

		/// <summary>
		/// Compared with "Wired" for the light image, and with "Wireless" or "无线" for the dongle
		/// image, brightness device type and notification handling.
		/// </summary>
		public string strDeviceMode;

		/// <summary>
		/// Emptied at the start of InitUI, before the notification worker is started again.
		/// </summary>
		public List<string> listNtf;

		public int nEnableDPILine;

		/// <summary>
		/// The y of the line where InitUI places every DPI stage button.
		/// </summary>
		public int nDisableDPILineY;

		public int nDPI1OffsetX;

		public int nDPI2OffsetX;

		public int nDPI3OffsetX;

		public int nDPI4OffsetX;

		public int nDPI5OffsetX;

		public int nDPI6OffsetX;

		/// <summary>
		/// Stage colors separated by ';', read by SetDPIStageColor only when bInit is true.
		/// </summary>
		public string strDPIColors;

		public string strDefaultSleepTime;

		/// <summary>
		/// Reset to false by RefreshMacro.
		/// </summary>
		public bool bInsertMacro;

		public int nInsertMacroListViewIndex;

		public int nInsertMacroListViewStartIndex;

		public int nSearchIndex;

		public bool bChangeRGBEnable;

		public int nMacroStatus;

		/// <summary>
		/// DPI sent twice, as X and Y, by the DPI lock binding in GetFunctionID.
		/// </summary>
		public ushort dpiLockDPI;
	}
}
