/*
 * Keeps a per-user Run registry entry in step with the start-up box, opens the Windows mouse
 * control panel, and runs two pairing flows. In the scan flow, btnScanPair_Click picks the single
 * listed device whose PID is a golden receiver PID. PairForm_ScanPair then snapshots the HID list
 * and puts the firmware into pair mode, and timerPair_Tick polls every 500 ms until the status
 * reads 2 (success) or 3 (failure). In the direct flow, choosing a model sets the VID/PID filters;
 * plug events from PluginInOut, HandleDeviceListenerEvent or GetLocalSupportUSBDevice reach
 * SetMouseStatus and SetReceiverStatus, which open the devices, fill deviceMouse and
 * deviceReceiver and swap the pictures. CheckPairStatus then compares their RF addresses, and
 * btnTryPair_Click copies the mouse address into the receiver. Shared fields such as nDeviceMode
 * and strCustomerUIImageFolder are set just before the calls that read them, and all control
 * updates go through the UI thread.
 */
using DriverCore.Model;
using DriverCore.Properties;
using DriverCore.Resources2;
using DriverCore.Usb;
using DriverCore.Utils;
using Hid.Protocol;
using HidSharp;
using Microsoft.Win32;
using Sunny.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Device = DriverCore.Model.Device;

namespace DriverCore.View
{
    public partial class SettingsPage : UIPage
    {
        public delegate void UpdateHomeEventHandler(object sender, bool update);

        /// <summary>
        /// Set from the selected model by GetPairModelInfoByModelNo and recomputed in
        /// SetMouseStatus/SetReceiverStatus; an arriving device is shown only when its folder
        /// equals this one.
        /// </summary>
        private string strModelUIImageFolder = "";	// 当前型号ui图片文件夹名字

        /// <summary>
        /// Gate for PluginInOut; while false the plug scan is skipped entirely.
        /// </summary>
        private bool bPluginCheck = true;

        /// <summary>
        /// VID passed to HidSharp as the enumeration filter in PluginInOut;
        /// GetPairModelInfoByModelNo replaces the initial value with the selected model's wired
        /// VID.
        /// </summary>
        public int nVIDFilter = 9610;

        private HidDevice hidMouse; // 原鼠标设备

        private HidDevice hidDongle; // 接收器设备

        /// <summary>
        /// Edge flag for the mouse in PluginInOut: 0 while absent, 1 after DeviceArrived was
        /// raised, so arrival and removal each fire once per change.
        /// </summary>
        private int nMouseState;

        /// <summary>
        /// Same edge flag for the receiver.
        /// </summary>
        private int nDongleState;

        /// <summary>
        /// Replug tracker: while it is 1 a receiver removal adds 2, while it is 3 the receiver's
        /// return adds 4, and at 7 PluginInOut runs JudgePass and clears it; a mouse removal or a
        /// model change resets it to 0.
        /// </summary>
        private int nReplugState;

        /// <summary>
        /// Wired VID/PID of the selected model; a pidMouse of 0 makes PluginInOut accept any device
        /// with vidMouse as the mouse.
        /// </summary>
        public ushort vidMouse;

        public ushort pidMouse;

        /// <summary>
        /// Wireless VID/PID of the selected model, matched as a receiver in PluginInOut.
        /// </summary>
        public ushort vidDongle;

        public ushort pidDongle;

        /// <summary>
        /// Golden receiver PIDs of the selected model as configured: a semicolon-separated hex list
        /// searched with plain substring tests.
        /// </summary>
        public string strGoldenDonglePids = "";

        /// <summary>
        /// Only PageDeselecting reads this flag in this class, clearing it from 1 to 0.
        /// </summary>
        public int nSettingsPageStatus;

        /// <summary>
        /// Root of the per-model image folders; each image path below appends a folder name, an
        /// optional EID subfolder and a file name, e.g. Config\&lt;folder&gt;\Device.png.
        /// </summary>
        private string strConfigPath = AppDomain.CurrentDomain.BaseDirectory + "Config\\";

        public string strCustomerUIImageFolder;

        /// <summary>
        /// btnTryPair is made visible only when both devices exist with a target device, which is
        /// what lets btnTryPair_Click use them without null checks; ResetPairAll and removals set
        /// them back to null.
        /// </summary>
        public Device deviceMouse = new Device();

        public Device deviceReceiver = new Device();

        /// <summary>
        /// 1 means the next device item is a wired mouse, 2 a receiver or wireless device; it is
        /// set just before each CreateSettingsDeviceItem call, which branches on it.
        /// </summary>
        public int nDeviceMode = 1;

        /// <summary>
        /// Host form; GetLocalSupportUSBDevice assigns it, and it must be set before ResetPairAll
        /// reads its EID or the minimise button is used.
        /// </summary>
        public MainForm mainForm;

        /// <summary>
        /// Last start-up state written by this page; chkShellStartUp_Click toggles from it rather
        /// than from the control's state.
        /// </summary>
        private bool bStartUp;

        /// <summary>
        /// Registry value for the Run entry: the quoted executable path followed by /s. It is
        /// static, and the constructor recomputes it.
        /// </summary>
        private static string strStartUpCommand = "\"" + Process.GetCurrentProcess().MainModule.FileName + "\" /s";

        /// <summary>
        /// The full path form is what Registry.GetValue and SetValue take; strRunKeyPath names the
        /// same key relative to HKEY_CURRENT_USER for OpenSubKey.
        /// </summary>
        private static string strRunKeyFullPath = "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        private static string strRunKeyPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        private static string strRunValueName = "DriverCore";

        /// <summary>
        /// Home-page device items; the scan-pair flow needs exactly one of them.
        /// </summary>
        public List<UCHomeDeviceItem> listDeviceItems = new List<UCHomeDeviceItem>();

        /// <summary>
        /// One dialog instance is reused for every message and for the scan flow, so its texts,
        /// button visibility and icon are set again before each ShowDialog.
        /// </summary>
        private PairForm pairForm = new PairForm();

        private HidDevice pairTargetDev; // 原设备

        /// <summary>
        /// pairTargetDev, pairDevice and pairDeviceItem are set together from one device item in
        /// btnScanPair_Click and used by the scan handler and the timer.
        /// </summary>
        private Device pairDevice; // 配对的设备

        private UCHomeDeviceItem pairDeviceItem;

        /// <summary>
        /// HID lists keyed by DevicePath, taken when pairing starts and on each poll; entries
        /// present only in the later list are devices that appeared during pairing.
        /// </summary>
        private Dictionary<string, HidDevice> dicHidBefore = new Dictionary<string, HidDevice>();

        private Dictionary<string, HidDevice> dicHidAfter = new Dictionary<string, HidDevice>();

        /// <summary>
        /// Receiver firmware version read when the scan target is chosen.
        /// </summary>
        private string strPairDongleFWVersion = "";

        public event UpdateHomeEventHandler updateHome;

        public SettingsPage()
        {
            InitializeComponent();
            try
            {
                // Rebuilt before GetStartUp so the comparison uses the command that applies now:
                // the parent process path when running from a 7z package, otherwise this process's
                // main module.
                if (ImageResources.IsRunningFrom7z)
                {
                    SettingsPage.strStartUpCommand = "\"" + ImageResources.ParentProcessPath + "\" /s";
                }
                else
                {
                    SettingsPage.strStartUpCommand = "\"" + Process.GetCurrentProcess().MainModule.FileName + "\" /s";
                }
                // The registry decides the initial tick; bStartUp mirrors it for
                // chkShellStartUp_Click.
                bool startUp = GetStartUp();
                bStartUp = startUp;
                // Detaching first means setting Checked cannot trigger the registry write through
                // the event; the direct call below runs it exactly once.
                chkShellStartUp.CheckedChanged -= chkShellStartUp_CheckedChanged;
                if (startUp)
                {
                    chkShellStartUp.Checked = true;
                }
                else
                {
                    chkShellStartUp.Checked = false;
                }
                // Writes the registry to match the box: it stores the same command again when
                // already registered, or deletes the value when not. Any exception, such as a
                // registry access failure, is swallowed so the page still builds.
                chkShellStartUp_CheckedChanged(null, null);
            }
            catch (Exception)
            {
            }
            // Only the link text is localised here; JP and KR use the English text, and any other
            // language keeps the designer text.
            if (IniLanguageData.getInstance().strLanguage == "EN")
            {
                this.linkLabelWindowMS.Text = "Windows Mouse Properties";
            }
            if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                this.linkLabelWindowMS.Text = "Windows鼠标属性";
            }
            if (IniLanguageData.getInstance().strLanguage == "JP")
            {
                this.linkLabelWindowMS.Text = "Windows Mouse Properties";
            }
            if (IniLanguageData.getInstance().strLanguage == "KR")
            {
                this.linkLabelWindowMS.Text = "Windows Mouse Properties";
            }
        }

        /// <summary>
        /// True only when the Run value exists and equals strStartUpCommand exactly. A missing
        /// value yields the empty default and a missing key yields null, so both give false; a
        /// value pointing to another path or lacking /s also counts as not registered.
        /// </summary>
        public bool GetStartUp()
        {
            return (string)Registry.GetValue(SettingsPage.strRunKeyFullPath, SettingsPage.strRunValueName, "") == SettingsPage.strStartUpCommand;
        }

        /// <summary>
        /// Copies files and subfolders only when targetDir does not exist yet; an existing target
        /// is left untouched and nothing is merged. Paths are joined by plain concatenation, so
        /// both must end with a backslash, which the recursive call adds at each level.
        /// </summary>
        private void CopyDirectory(string sourceDir, string targetDir)
        {
            if (!Directory.Exists(targetDir))
            {
                Directory.CreateDirectory(targetDir);
                string targetFile;
                foreach (string sourceFile in Directory.GetFiles(sourceDir))
                {
                    FileInfo fileInfo = new FileInfo(sourceFile);
                    targetFile = targetDir + fileInfo.Name;
                    File.Copy(sourceFile, targetFile, true);
                }
                foreach (string subDir in Directory.GetDirectories(sourceDir))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(subDir);
                    string targetSubDir = targetDir + directoryInfo.Name;
                    CopyDirectory(subDir+"\\", targetSubDir+"\\");
                }
            }
        }

        /// <summary>
        /// True writes the value, creating the key if needed; false opens the key writable and
        /// removes the value, with throwOnMissingValue false so an absent value is not an error.
        /// The argument is returned unchanged.
        /// </summary>
        public bool SetStartUp(bool bSet)
        {
            if (bSet)
            {
                Registry.SetValue(SettingsPage.strRunKeyFullPath, SettingsPage.strRunValueName, SettingsPage.strStartUpCommand);
                return bSet;
            }
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(SettingsPage.strRunKeyPath, true))
            {
                if (registryKey != null)
                {
                    registryKey.DeleteValue(SettingsPage.strRunValueName, false);
                }
            }
            return bSet;
        }

        /// <summary>
        /// Writes the registry from the current Checked value; the constructor calls it directly
        /// with null arguments.
        /// </summary>
        private void chkShellStartUp_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShellStartUp.Checked)
            {
                SetStartUp(true);
                return;
            }
            SetStartUp(false);
        }

        /// <summary>
        /// Opens the Windows mouse properties control panel through rundll32; pictureBox1 shares
        /// this handler.
        /// </summary>
        private void linkLabelWindowMS_Click(object sender, EventArgs e)
        {
            Process.Start("rundll32.exe", "shell32.dll,Control_RunDLL main.cpl @0");
        }

        /// <summary>
        /// Shows pairForm modally and blocks until it closes; the pairing itself starts when the
        /// dialog raises ScanPair, and timerPair polls it while the dialog is open.
        /// </summary>
        private void btnScanPair_Click(object sender, EventArgs e)
        {
            pairForm.btnApply.Focus();
            pairForm.lbTips.TextAlign = ContentAlignment.MiddleCenter;
            pairForm.btnIcon.Symbol = 61530;
            pairForm.btnApply.Visible = true;
            // With zero or several device items the dialog shows only the instruction text, with
            // its apply button hidden, and no pairing can start.
            if (listDeviceItems.Count != 1)
            {
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    pairForm.lbTips.Text = "Please ensure that there is only one receiver plugged into the computer and the mouse switches to pairing mode";
                }
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    pairForm.lbTips.Text = "配对时，请确保有且仅有一个接收器插入电脑，鼠标切到配对模式";
                }
                if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    pairForm.lbTips.Text = "Please ensure that there is only one receiver plugged into the computer and the mouse switches to pairing mode";
                }
                if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    pairForm.lbTips.Text = "Please ensure that there is only one receiver plugged into the computer and the mouse switches to pairing mode";
                }
                pairForm.btnApply.Visible = false;
                pairForm.btnApply.Focus();
                pairForm.ShowDialog();
                return;
            }
            // A receiver found by an earlier scan is not reused.
            pairTargetDev = null;
            pairDevice = null;
            pairDeviceItem = null;
            // The first item whose golden receiver list contains its own PID wins. The PID is
            // written as four lowercase hex digits and the list is lowercased, e.g. PID 0x1A2B
            // becomes 1a2b and is found in 1A2B;3C4D;.
            foreach (UCHomeDeviceItem uchomeDeviceItem in listDeviceItems)
            {
                if (uchomeDeviceItem.strCustomerGoldenDonglePids.ToLowerInvariant().Contains(uchomeDeviceItem.device.targetDev.ProductID.ToString("x4")))
                {
                    pairTargetDev = uchomeDeviceItem.device.targetDev;
                    pairDevice = uchomeDeviceItem.device;
                    strPairDongleFWVersion = uchomeDeviceItem.device.fwProtocol.GetDongleFirmwareVersion();
                    pairDeviceItem = uchomeDeviceItem;
                    break;
                }
            }
            pairForm.bScanPair = true;
            pairForm.nPairStatus = 0;
            // Removing before adding keeps exactly one subscription although the same pairForm is
            // shown again on every click.
            pairForm.ScanPair -= PairForm_ScanPair;
            pairForm.ScanPair += PairForm_ScanPair;
            if (pairTargetDev != null)
            {
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    pairForm.lbTips.Text = IniLanguageData.getInstance().strScanPairTips;
                    pairForm.btnApply.Text = "Start Pair";
                    pairForm.Text = "Pair";
                }
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    pairForm.lbTips.Text = IniLanguageData.getInstance().strScanPairTips;
                    pairForm.btnApply.Text = "开始配对";
                    pairForm.Text = "配对";
                }
                if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    pairForm.lbTips.Text = IniLanguageData.getInstance().strScanPairTips;
                    pairForm.btnApply.Text = "Start Pair";
                    pairForm.Text = "Pair";
                }
                if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    pairForm.lbTips.Text = IniLanguageData.getInstance().strScanPairTips;
                    pairForm.btnApply.Text = "Start Pair";
                    pairForm.Text = "Pair";
                }
                pairForm.btnApply.Visible = true;
                pairForm.btnApply.Focus();
                pairForm.ShowDialog();
                // Polling for the pairing result ends with the dialog.
                timerPair.Stop();
                // If that item's battery timer is not running once the dialog closes, it is
                // started again.
                if (!pairDeviceItem.timerBat.Enabled)
                {
                    pairDeviceItem.timerBat.Enabled = true;
                    pairDeviceItem.timerBat.Start();
                    return;
                }
            }
            else
            {
                // In this branch pairDeviceItem is always null, since it is assigned together with
                // pairTargetDev, so the PID-mismatch message is shown.
                if (pairDeviceItem == null)
                {
                    pairForm.btnIcon.Symbol = 61553;
                    if (IniLanguageData.getInstance().strLanguage == "EN")
                    {
                        pairForm.lbTips.Text = "PID not match";
                    }
                    if (IniLanguageData.getInstance().strLanguage == "CN")
                    {
                        pairForm.lbTips.Text = "设备ID不匹配";
                    }
                    if (IniLanguageData.getInstance().strLanguage == "JP")
                    {
                        pairForm.lbTips.Text = "PID not match";
                    }
                    if (IniLanguageData.getInstance().strLanguage == "KR")
                    {
                        pairForm.lbTips.Text = "PID not match";
                    }
                }
                pairForm.btnApply.Visible = false;
                pairForm.btnApply.Focus();
                pairForm.ShowDialog();
            }
        }

        /// <summary>
        /// Raised by pairForm when the user starts pairing. Every local HID path is snapshotted
        /// before the firmware is told to enter pair mode (status 1), so a receiver that appears as
        /// a result counts as new; Dictionary.Add throws if two devices report the same DevicePath.
        /// </summary>
        private void PairForm_ScanPair(object sender, bool scan)
        {
            // Nothing to pair when no golden receiver was found.
            if (pairDeviceItem == null)
            {
                return;
            }
            if (IniLanguageData.getInstance().strLanguage == "EN")
            {
                pairForm.btnApply.Text = "Pairing...";
            }
            if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                pairForm.btnApply.Text = "开始配对...";
            }
            if (IniLanguageData.getInstance().strLanguage == "JP")
            {
                pairForm.btnApply.Text = "Pairing...";
            }
            if (IniLanguageData.getInstance().strLanguage == "KR")
            {
                pairForm.btnApply.Text = "Pairing...";
            }
            IEnumerable<HidDevice> hidDevices = DeviceList.Local.GetHidDevices();
            dicHidBefore.Clear();
            foreach (HidDevice hidDevice in hidDevices)
            {
                dicHidBefore.Add(hidDevice.DevicePath, hidDevice);
            }
            pairDevice.fwProtocol.SetPairStatus(1);
            timerPair.Interval = 500;
            timerPair.Enabled = true;
            timerPair.Start();
        }

        /// <summary>
        /// Each tick compares the current HID list with the snapshot. With no new entries it asks
        /// the paired device for the status directly; otherwise it tries each new entry with
        /// GetTargetDev and reads the status once one opens, leaving pairStatus at 0 if none does.
        /// Values other than 2 and 3 keep the timer running.
        /// </summary>
        private void timerPair_Tick(object sender, EventArgs e)
        {
            HidDevice hidDevice = null;
            IEnumerable<HidDevice> hidDevices = DeviceList.Local.GetHidDevices();
            dicHidAfter.Clear();
            foreach (HidDevice currentDevice in hidDevices)
            {
                dicHidAfter.Add(currentDevice.DevicePath, currentDevice);
            }
            // Keeps the entries of the current list that are not found in the snapshot taken by
            // PairForm_ScanPair.
            IEnumerable <KeyValuePair<string, HidDevice>> newDevices = dicHidAfter.Except(dicHidBefore);
            byte pairStatus = 0;
            if (newDevices.ToList().Count == 0)
            {
                pairStatus = pairDevice.fwProtocol.GetPairStatus();
            }
            else
            {
                foreach (KeyValuePair<string, HidDevice> keyValuePair in newDevices)
                {
                    hidDevice = pairDevice.fwProtocol.GetTargetDev((ushort)keyValuePair.Value.VendorID, (ushort)keyValuePair.Value.ProductID, 65, "###");
                    if (hidDevice != null)
                    {
                        pairStatus = pairDevice.fwProtocol.GetPairStatus();
                        break;
                    }
                }
            }
            // Status 2 ends polling as a success: the timer stops, bit 0 of the dialog's status is
            // set, and the firmware is taken out of pair mode with status 0.
            if (pairStatus == 2)
            {
                timerPair.Stop();
                timerPair.Enabled = false;
                pairForm.nPairStatus |= 1;
                pairDevice.fwProtocol.SetPairStatus(0);
                // Without a newly opened receiver the tip shows the home item's model name;
                // otherwise it shows the receiver PID and every model whose wireless PID matches
                // it, joined by slashes. Example: PID 0x1A2B matched by models A and B gives
                // DonglePID:1A2B A/B.
                if (hidDevice == null)
                {
                    pairForm.lbTips.Text = pairDeviceItem.lbCustomerModel.Text ?? "";
                }
                else
                {
                    string strModels = "";
                    foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> modelPair in DriverCore.Model.SupportModel.dicModelDevice)
                    {
                        if (modelPair.Value.wireless_pid.ToUpperInvariant() == hidDevice.ProductID.ToString("X4"))
                        {
                            if (strModels == "")
                            {
                                strModels += modelPair.Key;
                            }
                            else
                            {
                                strModels = strModels + "/" + modelPair.Key;
                            }
                        }
                    }
                    if (strModels != "")
                    {
                        pairForm.lbTips.Text = "DonglePID:" + hidDevice.ProductID.ToString("X4") + " " + strModels;
                    }
                    else
                    {
                        pairForm.lbTips.Text = "DonglePID:" + hidDevice.ProductID.ToString("X4");
                    }
                }
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    pairForm.btnApply.Text = "Success";
                }
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    pairForm.btnApply.Text = "配对成功";
                }
                if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    pairForm.btnApply.Text = "Success";
                }
                if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    pairForm.btnApply.Text = "Success";
                }
                pairForm.btnApply.Visible = false;
                pairForm.btnIcon.Symbol = 61533;
                // The result word is appended, e.g. DonglePID:1A2B A/B Success.
                pairForm.lbTips.Text = pairForm.lbTips.Text + " " + pairForm.btnApply.Text;
            }
            // Status 3 takes the same steps as status 2 but reports failure with its own icon.
            if (pairStatus == 3)
            {
                timerPair.Stop();
                timerPair.Enabled = false;
                pairForm.nPairStatus |= 1;
                pairDevice.fwProtocol.SetPairStatus(0);
                if (hidDevice == null)
                {
                    pairForm.lbTips.Text = pairDeviceItem.lbCustomerModel.Text ?? "";
                }
                else
                {
                    string strModels = "";
                    foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> modelPair in DriverCore.Model.SupportModel.dicModelDevice)
                    {
                        if (modelPair.Value.wireless_pid.ToUpperInvariant() == hidDevice.ProductID.ToString("X4"))
                        {
                            if (strModels == "")
                            {
                                strModels += modelPair.Key;
                            }
                            else
                            {
                                strModels = strModels + "/" + modelPair.Key;
                            }
                        }
                    }
                    if (strModels != "")
                    {
                        pairForm.lbTips.Text = "DonglePID:" + hidDevice.ProductID.ToString("X4") + " " + strModels;
                    }
                    else
                    {
                        pairForm.lbTips.Text = "DonglePID:" + hidDevice.ProductID.ToString("X4");
                    }
                }
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    pairForm.btnApply.Text = "Pair Fail";
                }
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    pairForm.btnApply.Text = "配对失败";
                }
                if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    pairForm.btnApply.Text = "Pair Fail";
                }
                if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    pairForm.btnApply.Text = "Pair Fail";
                }
                pairForm.btnApply.Visible = false;
                pairForm.btnIcon.Symbol = 61532;
                pairForm.lbTips.Text = pairForm.lbTips.Text + " " + pairForm.btnApply.Text;
            }
        }

        /// <summary>
        /// Toggles from bStartUp, not from the control's own state, then writes the registry, so
        /// bStartUp stays the source for the next click.
        /// </summary>
        private void chkShellStartUp_Click(object sender, EventArgs e)
        {
            chkShellStartUp.CheckedChanged -= chkShellStartUp_CheckedChanged;
            if (bStartUp)
            {
                chkShellStartUp.Checked = false;
                bStartUp = false;
            }
            else
            {
                chkShellStartUp.Checked = true;
                bStartUp = true;
            }
            if (chkShellStartUp.Checked)
            {
                SetStartUp(true);
                return;
            }
            SetStartUp(false);
        }

        private void imageButton_Close_Click(object sender, EventArgs e)
        {
            // Ends the whole process with exit code 0, not only this page.
            Environment.Exit(0);
        }

        private void SettingsPage_Initialize(object sender, EventArgs e)
        {
        }

        private void imageButton_Mini_Click(object sender, EventArgs e)
        {
            // Needs mainForm to be set; the host form is minimised, not the page.
            mainForm.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// VID and PID arrive as hex strings, e.g. 1A2B parsed in base 16 gives 6699. The first
        /// model whose wired PID, golden receiver list or wireless PID matches, together with its
        /// interface token in the PnP ID, decides nDeviceMode and the image folder; events for
        /// unmatched devices are ignored, and control work is queued with BeginInvoke.
        /// </summary>
        public void HandleDeviceListenerEvent(object sender, DeviceListenerEvent e)
        {
            ushort vid = Convert.ToUInt16(e.GetVidPid().GetVID(), 16);
            ushort pid = Convert.ToUInt16(e.GetVidPid().GetPID(), 16);
            string strPID = e.GetVidPid().GetPID();
            bool bFind = false;
            foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> keyValuePair in DriverCore.Model.SupportModel.GetListModels())
            {
                // The wired and wireless PIDs are compared as exact, case-sensitive strings, while
                // the golden list test lowercases both sides; only the interface token is
                // lowercased, so the PnP ID is expected in lowercase.
                if (strPID == keyValuePair.Value.wired_pid && e.PnpID.Contains(keyValuePair.Value.wired_mi.ToLowerInvariant()))
                {
                    bFind = true;
                    nDeviceMode = 1;
                    strCustomerUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                    break;
                }
                if (keyValuePair.Value.customer_goldendonglepids.ToLowerInvariant().Contains(strPID.ToLowerInvariant()) && e.PnpID.Contains(keyValuePair.Value.wiredless_mi.ToLowerInvariant()))
                {
                    bFind = true;
                    nDeviceMode = 2;
                    strCustomerUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                    break;
                }
                if (strPID == keyValuePair.Value.wireless_pid && e.PnpID.Contains(keyValuePair.Value.wiredless_mi.ToLowerInvariant()))
                {
                    bFind = true;
                    nDeviceMode = 2;
                    strCustomerUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                    break;
                }
            }
            if (bFind)
            {
                if (e.IsConnected())
                {
                    // The item is created on the UI thread through BeginInvoke. CheckPairStatus
                    // below is queued after it, so it sees that item.
                    base.BeginInvoke((MethodInvoker)delegate
                    {
                        // strCustomerUIImageFolder and nDeviceMode are read when the queued
                        // delegate runs, not when it is queued, so an event handled in between
                        // changes what this item uses.
                        this.CreateSettingsDeviceItem(vid, pid, e.PnpID, this.strCustomerUIImageFolder, e.IsConnected());
                    });
                }
                else
                {
                    base.BeginInvoke((MethodInvoker)delegate
                    {
                        this.CreateSettingsDeviceItem(vid, pid, e.PnpID, this.strCustomerUIImageFolder, e.IsConnected());
                    });
                }
                base.BeginInvoke((MethodInvoker)CheckPairStatus);
            }
        }


        /// <summary>
        /// Clears both devices and restores the empty view: unpaired icon, plug-in prompts, hidden
        /// pair button and the mask images. An EID of 0xFF on mainForm means no EID subfolder; any
        /// other value adds one, e.g. 0x05 gives \EID_05.
        /// </summary>
        public void ResetPairAll()
        {
            string strEIDFolder = "";
            if (mainForm.globalByteEID == byte.MaxValue)
            {
                strEIDFolder = "";
            }
            else
            {
                strEIDFolder = "\\EID_" + mainForm.globalByteEID.ToString("X2");
            }
            deviceMouse = null;
            deviceReceiver = null;
            picPairStatus.BackgroundImage = Resources.UnPair();
            if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                lbPairTips.Text = "";
                lbPairTips.Refresh();
            }
            else
            {
                lbPairTips.Text = "";
                lbPairTips.Refresh();
            }
            if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                lbPairMouse.Text = "请插入鼠标";
            }
            else
            {
                lbPairMouse.Text = "Please plug in your mouse";
            }
            if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                lbPairReceiver.Text = "请插入接收器";
            }
            else
            {
                lbPairReceiver.Text = "Please plug in your receiver";
            }
            btnTryPair.Visible = false;
            // An empty model folder falls back to the language data's default folder, so the mask
            // paths still name a folder.
            if (string.IsNullOrEmpty(strCustomerUIImageFolder))
            {
                strCustomerUIImageFolder = IniLanguageData.getInstance().strDefaultUIFolder;
            }
            string strReceiverMaskPath = strConfigPath + strCustomerUIImageFolder + strEIDFolder + "\\ReceiverMask.png";
            // new Bitmap throws if the file is missing, and the exception leaves the rest of the
            // reset undone.
            picPairReceiver.BackgroundImage = new Bitmap(strReceiverMaskPath);
            // Forces a collection and waits for finalizers, so replaced Bitmap objects that are no
            // longer referenced are finalized now rather than later.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            picPairReceiver.Visible = true;
            if (string.IsNullOrEmpty(strCustomerUIImageFolder))
            {
                strCustomerUIImageFolder = IniLanguageData.getInstance().strDefaultUIFolder;
            }
            string strDeviceMaskPath = strConfigPath + strCustomerUIImageFolder + strEIDFolder + "\\DeviceMask.png";
            picPairMouse.BackgroundImage = new Bitmap(strDeviceMaskPath);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            picPairMouse.Visible = true;
        }

        /// <summary>
        /// Scans devices that are already plugged in. mainForm is stored before ResetPairAll
        /// because that reads its EID. Only MI_02 interface paths with a 65-byte feature report are
        /// considered, and each is checked against every model as a wired mouse, a golden receiver
        /// and a plain wireless receiver, so one device may create more than one item.
        /// </summary>
        public void GetLocalSupportUSBDevice(MainForm mainForm)
        {
            this.mainForm = mainForm;
            ResetPairAll();
            foreach (HidDevice hidDevice in DeviceList.Local.GetHidDevices().ToArray<HidDevice>())
            {
                if (hidDevice.DevicePath.ToUpperInvariant().Contains("MI_02"))
                {
                    if (hidDevice.GetMaxFeatureReportLength() == 65)
                    {
                        foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> keyValuePair in DriverCore.Model.SupportModel.GetListModels())
                        {
                            // A parse failure in one model's fields skips the rest of that model,
                            // and the scan goes on with the next model.
                            try
                            {
                                if (keyValuePair.Value.wired_vid != "" && keyValuePair.Value.wired_pid != "")
                                {
                                    ushort wiredVid = Convert.ToUInt16(keyValuePair.Value.wired_vid, 16);
                                    ushort wiredPid = Convert.ToUInt16(keyValuePair.Value.wired_pid, 16);
                                    if (hidDevice.DevicePath.ToUpperInvariant().Contains("VID_" + wiredVid.ToString("X4")) && hidDevice.DevicePath.ToUpperInvariant().Contains("PID_" + wiredPid.ToString("X4")))
                                    {
                                        // The PnP ID is the device path with every character other
                                        // than letters, digits, CJK and whitespace removed, a
                                        // fixed hex token deleted and the rest lowercased, e.g.
                                        // \\?\hid#vid_1a2b&pid_3c4d&mi_02 becomes
                                        // hidvid1a2bpid3c4dmi02; PluginInOut builds it the same
                                        // way.
                                        string strPnpID = Regex.Replace(hidDevice.DevicePath, "[^a-zA-Z0-9\\u4e00-\\u9fa5\\s]", "");
                                        strPnpID = strPnpID.ToLowerInvariant().Replace("4d1e55b2f16f11cf88cb001111000030", "");
                                        strPnpID = strPnpID.ToLowerInvariant();
                                        nDeviceMode = 1;
                                        strCustomerUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                                        CreateSettingsDeviceItem(wiredVid, wiredPid, strPnpID, strCustomerUIImageFolder);
                                    }
                                }
                                // Trailing semicolons are trimmed first, so a list such as
                                // 1A2B;3C4D; splits into two entries with no empty last one.
                                string[] dongleNames = keyValuePair.Value.customer_goldendonglenames.TrimEnd(new char[]{';'}).Split(new char[]{';'});
                                string[] donglePids = keyValuePair.Value.customer_goldendonglepids.TrimEnd(new char[]{';'}).Split(new char[]{';'});
                                if (donglePids.Length != 0 && donglePids[0] != "")
                                {
                                    foreach (string strDonglePid in donglePids)
                                    {
                                        if (strDonglePid != "")
                                        {
                                            ushort dongleVid = Convert.ToUInt16(keyValuePair.Value.wireless_vid, 16);
                                            ushort donglePid = Convert.ToUInt16(strDonglePid, 16);
                                            if (hidDevice.DevicePath.ToUpperInvariant().Contains("VID_" + dongleVid.ToString("X4")) && hidDevice.DevicePath.ToUpperInvariant().Contains("PID_" + donglePid.ToString("X4")))
                                            {
                                                string strDonglePnpID = Regex.Replace(hidDevice.DevicePath, "[^a-zA-Z0-9\\u4e00-\\u9fa5\\s]", "");
                                                strDonglePnpID = strDonglePnpID.ToLowerInvariant().Replace("4d1e55b2f16f11cf88cb001111000030", "");
                                                strDonglePnpID = strDonglePnpID.ToLowerInvariant();
                                                nDeviceMode = 2;
                                                strCustomerUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                                                CreateSettingsDeviceItem(dongleVid, donglePid, strDonglePnpID, strCustomerUIImageFolder);
                                            }
                                        }
                                    }
                                }
                                // The plain wireless PID is tried only when it is not one of the
                                // golden PIDs, so such a receiver is not created twice; that test
                                // is an exact string comparison.
                                ushort wirelessVid = Convert.ToUInt16(keyValuePair.Value.wireless_vid, 16);
                                ushort wirelessPid = Convert.ToUInt16(keyValuePair.Value.wireless_pid, 16);
                                if (!donglePids.Contains(keyValuePair.Value.wireless_pid) && hidDevice.DevicePath.ToUpperInvariant().Contains("VID_" + wirelessVid.ToString("X4")) && hidDevice.DevicePath.ToUpperInvariant().Contains("PID_" + wirelessPid.ToString("X4")))
                                {
                                    string strWirelessPnpID = Regex.Replace(hidDevice.DevicePath, "[^a-zA-Z0-9\\u4e00-\\u9fa5\\s]", "");
                                    strWirelessPnpID = strWirelessPnpID.ToLowerInvariant().Replace("4d1e55b2f16f11cf88cb001111000030", "");
                                    strWirelessPnpID = strWirelessPnpID.ToLowerInvariant();
                                    nDeviceMode = 2;
                                    strCustomerUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                                    CreateSettingsDeviceItem(wirelessVid, wirelessPid, strWirelessPnpID, strCustomerUIImageFolder);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rescans HID devices of nVIDFilter and turns presence into arrival and removal calls.
        /// Matching runs synchronously on the UI thread through Invoke, so the captured flags are
        /// set before they are read below; when several devices match, the last one enumerated is
        /// kept.
        /// </summary>
        public void PluginInOut(DeviceList list)
        {
            if (!bPluginCheck)
            {
                return;
            }
            bool device_mouse = false;
            bool device_dongle = false;
            base.Invoke((MethodInvoker)delegate
            {
            });
            HidDevice[] hidDevices = list.GetHidDevices(new int?(nVIDFilter), null, null, null).ToArray<HidDevice>();
            for (int i = 0; i < hidDevices.Length; i++)
            {
                HidDevice hidDevice = hidDevices[i];
                if (hidDevice.GetMaxFeatureReportLength() == 65)
                {
                    string strInfo = string.Format("VID_0x{0}  PID_0x{1}  FW_0x{2}  MaxFeatureReportLength_{3}", new object[]
                    {
                        hidDevice.VendorID.ToString("X4"),
                        hidDevice.ProductID.ToString("X4"),
                        hidDevice.ReleaseNumberBcd.ToString("X4"),
                        hidDevice.GetMaxFeatureReportLength()
                    });
                    base.Invoke((MethodInvoker)delegate
                    {
                        // With pidMouse 0 any device of vidMouse counts as the mouse, so the same
                        // device can also match as the receiver.
                        if (pidMouse != 0)
                        {
                            if (hidDevice.VendorID == vidMouse && hidDevice.ProductID == pidMouse)
                            {
                                hidMouse = hidDevice;
                                device_mouse = true;
                            }
                        }
                        else
                        {
                            if (hidDevice.VendorID == vidMouse)
                            {
                                hidMouse = hidDevice;
                                device_mouse = true;
                            }
                        }
                        // A receiver is a vidMouse device whose uppercase four-digit PID appears
                        // in strGoldenDonglePids, or the exact wireless VID/PID; the substring
                        // test finds it only when the list stores the PID in uppercase hex.
                        if ((hidDevice.VendorID == vidMouse && strGoldenDonglePids.Contains(hidDevice.ProductID.ToString("X4").ToUpperInvariant())) || (hidDevice.VendorID == vidDongle && hidDevice.ProductID == pidDongle))
                        {
                            hidDongle = hidDevice;
                            device_dongle = true;
                        }
                    });
                }
            }
            // Only a change from absent to present, or back, calls DeviceArrived or DeviceRemoved,
            // so repeated scans with the same devices do nothing.
            if (device_mouse)
            {
                if (nMouseState == 0)
                {
                    nMouseState |= 1;
                    string strPnpID = Regex.Replace(hidMouse.DevicePath, "[^a-zA-Z0-9\\u4e00-\\u9fa5\\s]", "");
                    strPnpID = strPnpID.ToLowerInvariant().Replace("4d1e55b2f16f11cf88cb001111000030", "");
                    strPnpID = strPnpID.ToLowerInvariant();
                    DeviceArrived("mouse", hidMouse.VendorID, hidMouse.ProductID, strPnpID, strCustomerUIImageFolder);
                }
            }
            else
            {
                if (nMouseState == 1)
                {
                    nMouseState = 0;
                    DeviceRemoved("mouse");
                }
            }
            if (device_dongle)
            {
                if (nDongleState == 0)
                {
                    nDongleState |= 1;
                    string strPnpID = Regex.Replace(hidDongle.DevicePath, "[^a-zA-Z0-9\\u4e00-\\u9fa5\\s]", "");
                    strPnpID = strPnpID.ToLowerInvariant().Replace("4d1e55b2f16f11cf88cb001111000030", "");
                    strPnpID = strPnpID.ToLowerInvariant();
                    DeviceArrived("dongle", hidDongle.VendorID, hidDongle.ProductID, strPnpID, strCustomerUIImageFolder);
                    // Replug tracking: at 1 a receiver removal makes it 3, and at 3 its return
                    // makes it 7.
                    if (nReplugState == 3)
                    {
                        nReplugState |= 4;
                    }
                }
            }
            else
            {
                if (nDongleState == 1)
                {
                    nDongleState = 0;
                    DeviceRemoved("dongle");
                    if (nReplugState == 1)
                    {
                        nReplugState |= 2;
                    }
                }
            }
            // With both present and no replug in progress, the pair state is checked on every
            // scan; at 7 it is checked once more and the tracker cleared.
            if (device_dongle && device_mouse && nReplugState == 0)
            {
                JudgePass();
            }
            if (nReplugState == 7)
            {
                JudgePass();
                nReplugState = 0;
            }
        }

        /// <summary>
        /// Only re-reads the pair state through CheckPairStatus.
        /// </summary>
        public void JudgePass()
        {
            CheckPairStatus();
        }

        /// <summary>
        /// Marshals itself onto the UI thread when needed and returns; on that thread it passes a
        /// null device, since SetReceiverStatus and SetMouseStatus build their own. The device
        /// string is tested with Contains.
        /// </summary>
        public void DeviceArrived(string device, int vid, int pid, string pnpID,string strCustomerUIImageFolder)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action(delegate
                {
                    this.DeviceArrived(device, vid, pid, pnpID, strCustomerUIImageFolder);
                }));
                return;
            }
            if (device.Contains("dongle"))
            {
                SetReceiverStatus(null, (ushort)vid, (ushort)pid, pnpID, strCustomerUIImageFolder, true);
            }
            if (device.Contains("mouse"))
            {
                SetMouseStatus(null, (ushort)vid, (ushort)pid, pnpID, strCustomerUIImageFolder, true);
            }
        }

        /// <summary>
        /// Also marshals to the UI thread. Only a mouse removal changes state here, resetting
        /// nReplugState to 0; pictures and devices are left as they are.
        /// </summary>
        public void DeviceRemoved(string device)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action(delegate
                {
                    this.DeviceRemoved(device);
                }));
                return;
            }
            device.Contains("dongle");
            if (device.Contains("mouse"))
            {
                nReplugState = 0;
            }
        }

        /// <summary>
        /// Shows or clears the mouse for the selected model. Nothing happens without a selection,
        /// or when the selected model's folder differs from the folder passed in, which is how a
        /// device of another model is ignored. On connect a fresh Device is built and opened,
        /// replacing the device argument.
        /// </summary>
        public void SetMouseStatus(Device device,ushort vid,ushort pid,string pnpID, string strCustomerUIImageFolder,bool isConnected)
        {
            if (comboxModelNo.SelectedItem == null)
            {
                return;
            }
            if (isConnected)
            {
                this.strModelUIImageFolder = "";
                foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> keyValuePair in DriverCore.Model.SupportModel.dicModelDevice)
                {
                    // Rate suffixes are removed before the name compare, e.g. a selection of Foo
                    // Pro 8K becomes FOO PRO and matches a customer_model of Foo Pro.
                    string value = comboxModelNo.SelectedItem.ToString().ToUpperInvariant().Replace(" 1K", "");
                    value = value.Replace(" 4K", "");
                    value = value.Replace(" 8K", "");
                    value = value.Trim();
                    if (value == keyValuePair.Value.customer_model.ToUpperInvariant().Trim())
                    {
                        this.strModelUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                        break;
                    }
                    if (value == keyValuePair.Value.customer_cn_customer_model.ToUpperInvariant().Trim())
                    {
                        this.strModelUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                        break;
                    }
                }
                if (this.strModelUIImageFolder != strCustomerUIImageFolder)
                {
                    return;
                }
                device = new Device();
                FWProtocolBase fwprotocolBase = new MouseProtocol();
                device.SetFWProtocol(fwprotocolBase);
                // A mouse that cannot be opened, e.g. one unplugged right after it arrived, is
                // not shown.
                if (!device.InitDevice(vid, pid, fwprotocolBase.GetCmdLength(), pnpID))
                {
                    return;
                }
                deviceMouse = device;
                strCustomerUIImageFolder = this.strModelUIImageFolder;
                string path;
                // Folders whose name contains _EID hold variants chosen by the EID read from the
                // mouse; an EID of 0xFF means none, and a sub-EID of 0 or 0xFF is ignored.
                // Examples: EID 03 with sub 00 gives \EID_03, EID 03 with sub 01 gives \EID_0301,
                // EID FF with sub 01 gives \EID_FF01, EID FF with sub FF gives no subfolder.
                if (this.strModelUIImageFolder.Contains("_EID"))
                {
                    byte subEID = byte.MaxValue;
                    byte eid = deviceMouse.fwProtocol.GetEID(ref subEID);
                    string strEIDFolder;
                    if (eid == byte.MaxValue)
                    {
                        if (subEID != 0 && subEID != byte.MaxValue)
                        {
                            strEIDFolder = "\\EID_" + eid.ToString("X2") + subEID.ToString("X2");
                        }
                        else
                        {
                            strEIDFolder = "";
                        }
                    }
                    else if (subEID != 0 && subEID != byte.MaxValue)
                    {
                        strEIDFolder = "\\EID_" + eid.ToString("X2") + subEID.ToString("X2");
                    }
                    else
                    {
                        strEIDFolder = "\\EID_" + eid.ToString("X2");
                    }
                    path = this.strConfigPath + strCustomerUIImageFolder + strEIDFolder + "\\Device.png";
                }
                else
                {
                    path = this.strConfigPath + strCustomerUIImageFolder + "\\Device.png";
                }
                // The picture and firmware label change only after the device has opened.
                picPairMouse.BackgroundImage = new Bitmap(path);
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                this.picPairMouse.Visible = true;
                this.lbPairMouse.Visible = true;
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    this.lbPairMouse.Text = "鼠标固件版本:" + deviceMouse.GetDeviceFWVer();
                }
                else
                {
                    this.lbPairMouse.Text = "Mouse Firmware Version:" + deviceMouse.GetDeviceFWVer();
                }
            }
            else
            {
                // On removal the check uses the folder from the last selection or connection; the
                // mask image then replaces the device picture and deviceMouse is cleared.
                if (this.strModelUIImageFolder != strCustomerUIImageFolder)
                {
                    return;
                }
                string path = this.strConfigPath + strCustomerUIImageFolder + "\\DeviceMask.png";
                picPairMouse.BackgroundImage = new Bitmap(path);
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                picPairMouse.Visible = true;
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    lbPairMouse.Text = "请插入鼠标";
                }
                else
                {
                    lbPairMouse.Text = "Please plug in your mouse";
                }
                deviceMouse = null;
            }
            // Reached on both paths unless an early return was taken, so the pair button and icon
            // follow the new state.
            CheckPairStatus();
        }

        /// <summary>
        /// Receiver counterpart of SetMouseStatus. It also accepts a receiver whose PID is a golden
        /// PID of a model using the selected folder, even when the folder passed in is another one.
        /// </summary>
        public void SetReceiverStatus(Device device, ushort vid, ushort pid, string pnpID, string strCustomerUIImageFolder, bool isConnected)
        {
            if (comboxModelNo.SelectedItem == null)
            {
                return;
            }
            if (isConnected)
            {
                strModelUIImageFolder = "";
                foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> keyValuePair in DriverCore.Model.SupportModel.dicModelDevice)
                {
                    string value = comboxModelNo.SelectedItem.ToString().ToUpperInvariant().Replace(" 1K", "");
                    value = value.Replace(" 4K", "");
                    value = value.Replace(" 8K", "");
                    value = value.Trim();
                    if (value == keyValuePair.Value.customer_model.ToUpperInvariant().Trim())
                    {
                        strModelUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                        break;
                    }
                    if (value == keyValuePair.Value.customer_cn_customer_model.ToUpperInvariant().Trim())
                    {
                        strModelUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                        break;
                    }
                }
                bool bGoldenDongle = false;
                foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> modelPair in DriverCore.Model.SupportModel.dicModelDevice)
                {
                    // Example: PID 0x3C4D gives 3C4D, found in a list 1a2b;3c4d; after
                    // uppercasing; the model must also share the selected folder.
                    if (modelPair.Value.customer_goldendonglepids.ToUpperInvariant().Contains(pid.ToString("X4").ToUpperInvariant()) && strModelUIImageFolder == modelPair.Value.customer_ui_imagefolder)
                    {
                        bGoldenDongle = true;
                        break;
                    }
                }
                if (!bGoldenDongle && strModelUIImageFolder != strCustomerUIImageFolder)
                {
                    return;
                }
                device = new Device();
                FWProtocolBase fwprotocolBase = new MouseProtocol();
                device.SetFWProtocol(fwprotocolBase);
                // As on the mouse path, a receiver that cannot be opened is not shown.
                if (!device.InitDevice(vid, pid, fwprotocolBase.GetCmdLength(), pnpID))
                {
                    return;
                }
                deviceReceiver = device;
                strCustomerUIImageFolder = strModelUIImageFolder;
                string strEIDFolder = "";
                string path;
                // Only folders whose name contains SWORD_X_EID read an EID from the receiver; it
                // selects a subfolder, e.g. EID 02 gives \EID_02.
                if (strCustomerUIImageFolder.Contains("SWORD_X_EID"))
                {
                    byte receiverEID = device.fwProtocol.GetReceiverEID(1);
                    strEIDFolder = "\\EID_" + receiverEID.ToString("X2");
                    path = this.strConfigPath + strCustomerUIImageFolder + strEIDFolder + "\\Receiver.png";
                }
                else
                {
                    path = this.strConfigPath + strCustomerUIImageFolder + "\\Receiver.png";
                }
                picPairReceiver.BackgroundImage = new Bitmap(path);
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                picPairReceiver.Visible = true;
                lbPairReceiver.Visible = true;
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    lbPairReceiver.Text = "接收器固件版本:" + device.GetDongleFWVer();
                }
                else
                {
                    lbPairReceiver.Text = "Receiver Firmware Version:" + device.GetDongleFWVer();
                }
            }
            else
            {
                // On removal the golden check runs again with the removed PID before the mask is
                // shown and deviceReceiver is cleared.
                bool bGoldenDongle = false;
                foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> modelPair in DriverCore.Model.SupportModel.dicModelDevice)
                {
                    if (modelPair.Value.customer_goldendonglepids.ToUpperInvariant().Contains(pid.ToString("X4").ToUpperInvariant()) && strModelUIImageFolder == modelPair.Value.customer_ui_imagefolder)
                    {
                        bGoldenDongle = true;
                        break;
                    }
                }
                if (!bGoldenDongle && strModelUIImageFolder != strCustomerUIImageFolder)
                {
                    return;
                }
                string path = strConfigPath + strCustomerUIImageFolder + "\\ReceiverMask.png";
                picPairReceiver.BackgroundImage = new Bitmap(path);
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                picPairReceiver.Visible = true;
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    lbPairReceiver.Text = "请插入接收器";
                }
                else
                {
                    lbPairReceiver.Text = "Please plug in your receiver";
                }
                deviceReceiver = null;
            }
            CheckPairStatus();
        }

        /// <summary>
        /// Compares the 4-byte RF addresses of the opened mouse and receiver, formatted as e.g.
        /// 12-34-56-78. Equal addresses show the model's Pair.png and a Paired tip; different ones
        /// show the unpaired icon and an empty tip. Without both devices and their target handles,
        /// the pair button, icon and tip are hidden.
        /// </summary>
        public void CheckPairStatus()
        {
            if (deviceReceiver != null && deviceMouse != null && deviceMouse.targetDev != null && deviceReceiver.targetDev != null)
            {
                btnTryPair.Visible = true;
                lbPairTips.Visible = true;
                picPairStatus.Visible = true;
                picPairStatus.Visible = true;
                byte[] mouseRF = new byte[4];
                byte[] receiverRF = new byte[4];
                deviceMouse.fwProtocol.GetRFAddress(mouseRF, 1);
                deviceReceiver.fwProtocol.GetRFAddress(receiverRF, 1);
                string strMouseRF = BitConverter.ToString(mouseRF);
                string strReceiverRF = BitConverter.ToString(receiverRF);
                // An all-zero receiver address is read again; nRetry starts at 5, so the loop
                // reads at most twice more, with one 50 ms pause, before comparing.
                int nRetry = 5;
                while (strReceiverRF == "00-00-00-00")
                {
                    deviceReceiver.fwProtocol.GetRFAddress(receiverRF, 1);
                    strReceiverRF = BitConverter.ToString(receiverRF);
                    if (nRetry > 5)
                    {
                        break;
                    }
                    nRetry++;
                    Thread.Sleep(50);
                }
                // The status picture is replaced below, so the one shown now is released.
                picPairStatus.BackgroundImage?.Dispose();
                if (strMouseRF == strReceiverRF)
                {
                    string strPairImage = "";
                    // Pair.png comes from the model folder, while the unpaired image is a built-in
                    // resource.
                    strPairImage = strConfigPath + strCustomerUIImageFolder + "\\Pair.png";
                    picPairStatus.BackgroundImage = new Bitmap(strPairImage);
                    if (IniLanguageData.getInstance().strLanguage == "CN")
                    {
                        lbPairTips.Text = "已配对";
                        lbPairTips.Refresh();
                        return;
                    }
                    lbPairTips.Text = "Paired";
                    lbPairTips.Refresh();
                    return;
                }
                else
                {
                    picPairStatus.BackgroundImage = Resources.UnPair();
                    lbPairTips.Text = "";
                }
                return;
            }
            btnTryPair.Visible = false;
            picPairStatus.Visible = false;
            lbPairTips.Visible = false;
        }

        /// <summary>
        /// nDeviceMode picks the mouse or receiver path. On connect a blank Device is stored first,
        /// and SetMouseStatus or SetReceiverStatus replaces it with the opened one; after an early
        /// return the blank one stays. CheckPairStatus runs again here, so it also runs after such
        /// a return.
        /// </summary>
        public void CreateSettingsDeviceItem(ushort vid, ushort pid, string pnpID, string strCustomerUIImageFolder, bool isConnected = true)
        {
            if (isConnected)
            {
                if (nDeviceMode == 1)
                {
                    deviceMouse = new Device();
                    SetMouseStatus(deviceMouse, vid, pid, pnpID, strCustomerUIImageFolder, true);
                    CheckPairStatus();
                    return;
                }
                deviceReceiver = new Device();
                SetReceiverStatus(deviceReceiver, vid, pid, pnpID, strCustomerUIImageFolder, true);
                CheckPairStatus();
                return;
            }
            else
            {
                // On disconnect the current device is handed over before being cleared, and the
                // pair button is hidden whatever the other device's state.
                if (nDeviceMode == 1)
                {
                    SetMouseStatus(deviceMouse, vid, pid, pnpID, strCustomerUIImageFolder, false);
                    deviceMouse = null;
                }
                else
                {
                    SetReceiverStatus(deviceReceiver, vid, pid, pnpID, strCustomerUIImageFolder, false);
                    deviceReceiver = null;
                }
                btnTryPair.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Clears nSettingsPageStatus when the page is left while it is 1.
        /// </summary>
        private void SettingsPage_PageDeselecting(object sender, PageDeselectingEventArgs e)
        {
            if (nSettingsPageStatus == 1)
            {
                nSettingsPageStatus = 0;
                Console.WriteLine("SettingsPage_PageDeselecting");
            }
        }

        private void SettingsPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            Console.WriteLine("SettingsPage_FormClosing");
        }

        /// <summary>
        /// Pairs by writing the mouse's RF address into the receiver. It runs on the UI thread and
        /// blocks for about three seconds in the sleeps below, so the labels are refreshed first to
        /// paint the pairing text before that.
        /// </summary>
        private void btnTryPair_Click(object sender, EventArgs e)
        {
            picPairStatus.BackgroundImage = Resources.UnPair();
            picPairStatus.Refresh();
            if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                lbPairTips.Text = "正在配对...";
                lbPairTips.Refresh();
            }
            else
            {
                lbPairTips.Text = "Pairing...";
                lbPairTips.Refresh();
            }
            string strMouseVersion = "";
            string strReceiverVersion = "";
            byte[] mouseRF = new byte[4];
            byte[] receiverRF = new byte[4];
            deviceReceiver.fwProtocol.GetRFAddress(receiverRF, 1);
            strReceiverVersion = deviceReceiver.fwProtocol.GetDongleFirmwareVersion();
            deviceMouse.fwProtocol.GetRFAddress(mouseRF, 1);
            strMouseVersion = deviceMouse.fwProtocol.GetDeviceFirmwareVersion();
            // Both firmware versions must be non-empty and share their first 8 characters, e.g.
            // V1.02.03a and V1.02.03b match; a non-empty version shorter than 8 characters makes
            // Substring throw.
            if (strReceiverVersion == "" || strMouseVersion == "" || strReceiverVersion.Substring(0, 8) != strMouseVersion.Substring(0, 8))
            {
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    pairForm.lbTips.Text = "Mouse and receiver firmware versions do not match, please update mouse and receiver to the latest version";
                    pairForm.btnApply.Text = "I know";
                    pairForm.Text = "Pair";
                }
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    pairForm.lbTips.Text = "鼠标与接收器固件版本不匹配，请更新鼠标与接收器到最新版本";
                    pairForm.btnApply.Text = "我已知晓";
                    pairForm.Text = "配对";
                }
                if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    pairForm.lbTips.Text = "マウスとレシーバのファームウェアのバージョンが一致しません。マウスとレシーバを最新バージョンに更新してください";
                    pairForm.btnApply.Text = "確認します";
                    pairForm.Text = "ペアリングです";
                }
                if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    pairForm.lbTips.Text = "마우스와 리시버 펌웨어 버전이 일치하지 않습니다. 마우스와 리시버를 최신 버전으로 업데이트하십시오";
                    pairForm.btnApply.Text = "확인";
                    pairForm.Text = "짝을";
                }
                pairForm.ShowDialog();
                return;
            }
            string strMouseRF = BitConverter.ToString(mouseRF);
            string strReceiverRF = BitConverter.ToString(receiverRF);
            ushort vid = deviceMouse.VID;
            ushort pid = deviceMouse.PID;
            // Both branches do the same: the receiver gets the mouse address with the mouse
            // VID/PID, then after 2 s the command is sent with 1 and, 1 s later, with 0.
            if (strMouseRF != strReceiverRF)
            {
                deviceReceiver.fwProtocol.SetRFAddress(mouseRF, 1, vid, pid);
                Thread.Sleep(2000);
                deviceReceiver.fwProtocol.Default4_7_02_C0(1);
                Thread.Sleep(1000);
                deviceReceiver.fwProtocol.Default4_7_02_C0(0);
            }
            else
            {
                deviceReceiver.fwProtocol.SetRFAddress(mouseRF, 1, vid, pid);
                Thread.Sleep(2000);
                deviceReceiver.fwProtocol.Default4_7_02_C0(1);
                Thread.Sleep(1000);
                deviceReceiver.fwProtocol.Default4_7_02_C0(0);
            }
            // Re-reads both addresses so the icon and tip show the result.
            CheckPairStatus();
            string strDongleName = "";
            // Finds the configured receiver name by position: the nth golden PID pairs with the
            // nth name. Example: PIDs 1A2B;3C4D; and names Lite 4K;Pro 8K; map 3C4D to Pro 8K.
            // Every model is searched, so a later match overrides an earlier one, and a names list
            // shorter than the PID list throws on a late match.
            foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> keyValuePair in DriverCore.Model.SupportModel.dicModelDevice)
            {
                string[] dongleNames = keyValuePair.Value.customer_goldendonglenames.TrimEnd(new char[]{';'}).Split(new char[]{';'});
                string[] donglePids = keyValuePair.Value.customer_goldendonglepids.TrimEnd(new char[]{';'}).Split(new char[]{';'});
                int index = 0;
                foreach (string strPid in donglePids)
                {
                    if (strPid.ToUpperInvariant() == deviceReceiver.PID.ToString("X4"))
                    {
                        strDongleName = dongleNames[index];
                        break;
                    }
                    index++;
                }
            }
            // The name selects the report rate sent to the mouse, tested in the order 8K, 4K, 1K;
            // a name containing none of these sends nothing.
            if (strDongleName.Contains("8K"))
            {
                deviceMouse.fwProtocol.DeviceSwitchDongle((byte)Device.DongleType.Dongle8K);
                return;
            }
            if (strDongleName.Contains("4K"))
            {
                deviceMouse.fwProtocol.DeviceSwitchDongle((byte)Device.DongleType.Dongle4K);
                return;
            }
            if (strDongleName.Contains("1K"))
            {
                deviceMouse.fwProtocol.DeviceSwitchDongle((byte)Device.DongleType.Dongle1K);
            }
        }

        /// <summary>
        /// Applies the selected model: clears the plug and replug trackers, copies the model's
        /// wired and wireless VID/PID and golden list, makes the wired VID the enumeration filter,
        /// shows both mask images, then calls PluginInOut so devices already plugged in are picked
        /// up.
        /// </summary>
        public void GetPairModelInfoByModelNo(bool bInit = false)
        {
            this.strModelUIImageFolder = "";
            nMouseState = 0;
            nDongleState = 0;
            nReplugState = 0;
            lbPairTips.Visible = false;
            btnTryPair.Visible = false;
            if (comboxModelNo.SelectedItem != null)
            {
                picPairStatus.Visible = false;
                btnTryPair.Visible = false;
                lbPairMouse.Visible = false;
                lbPairReceiver.Visible = false;
                foreach (KeyValuePair<string, DriverCore.Model.SupportModel.Device> keyValuePair in DriverCore.Model.SupportModel.dicModelDevice)
                {
                    string value = comboxModelNo.SelectedItem.ToString().ToUpperInvariant().Replace(" 1K", "");
                    value = value.Replace(" 4K", "");
                    value = value.Replace(" 8K", "");
                    value = value.Trim();
                    if (value == keyValuePair.Value.customer_model.ToUpperInvariant().Trim())
                    {
                        this.strModelUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                        vidMouse = Convert.ToUInt16(keyValuePair.Value.wired_vid, 16);
                        pidMouse = Convert.ToUInt16(keyValuePair.Value.wired_pid, 16);
                        vidDongle = Convert.ToUInt16(keyValuePair.Value.wireless_vid, 16);
                        pidDongle = Convert.ToUInt16(keyValuePair.Value.wireless_pid, 16);
                        strGoldenDonglePids = keyValuePair.Value.customer_goldendonglepids;
                        nVIDFilter = vidMouse;
                        break;
                    }
                    if (value == keyValuePair.Value.customer_cn_customer_model.ToUpperInvariant().Trim())
                    {
                        this.strModelUIImageFolder = keyValuePair.Value.customer_ui_imagefolder;
                        vidMouse = Convert.ToUInt16(keyValuePair.Value.wired_vid, 16);
                        pidMouse = Convert.ToUInt16(keyValuePair.Value.wired_pid, 16);
                        vidDongle = Convert.ToUInt16(keyValuePair.Value.wireless_vid, 16);
                        pidDongle = Convert.ToUInt16(keyValuePair.Value.wireless_pid, 16);
                        strGoldenDonglePids = keyValuePair.Value.customer_goldendonglepids;
                        nVIDFilter = vidMouse;
                        break;
                    }
                }
                strCustomerUIImageFolder = this.strModelUIImageFolder;
                // If no model matched, the folder stays empty and the mask paths resolve to files
                // directly under Config.
                string strReceiverMaskPath = strConfigPath + strModelUIImageFolder + "\\ReceiverMask.png";
                picPairReceiver.BackgroundImage = new Bitmap(strReceiverMaskPath);
                picPairReceiver.Visible = true;
                string strDeviceMaskPath = strConfigPath + strModelUIImageFolder + "\\DeviceMask.png";
                picPairMouse.BackgroundImage = new Bitmap(strDeviceMaskPath);
                picPairMouse.Visible = true;
                picPairStatus.BackgroundImage = Resources.UnPair();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                // Runs after the filters above are set, since PluginInOut matches against them.
                PluginInOut(DeviceList.Local);
                return;
            }
            picPairStatus.Visible = false;
            btnTryPair.Visible = false;
            lbPairMouse.Visible = false;
            lbPairReceiver.Visible = false;
        }

        /// <summary>
        /// A null selection is ignored, so clearing the combo box keeps the current state.
        /// </summary>
        private void comboxModelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboxModelNo.SelectedItem == null)
            {
                return;
            }
            this.GetPairModelInfoByModelNo(false);
        }

    }
}
