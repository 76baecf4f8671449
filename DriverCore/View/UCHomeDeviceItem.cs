/*
 * Shows one device as a card. The designer wires timerBat to a 1200 ms tick that polls the device
 * for battery level, charge state and firmware versions, then redraws the battery icon, the
 * version labels and the device and connection images from a customer image folder. The public
 * fields set from outside (image folder path and name, nDeviceMode) are read on every tick. A zero
 * battery reading together with an all-zero device firmware disables the card and shows receiver
 * images. Any other reading enables the card and raises updateMainUI once per connected spell,
 * guarded by bConnectUpdateMainUI.
 */
using DiagnosticLog;
using DriverCore.Model;
using DriverCore.Utils;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DriverCore.View
{
    public partial class UCHomeDeviceItem : UserControl
    {
        /// <summary>
        /// Receives the full image folder path, its bare name, the device EID byte and the hole
        /// byte read in the connected branch of timerBat_Tick. For folders without "_EID" both
        /// bytes are 0xFF.
        /// </summary>
        public delegate void UpdateMainUIEventHandler(object sender, string strCustomerUIFolder,string strCustomerUIFolderOnlyName, byte byteEID, byte hasHold);
        public bool bTick = true;
        /// <summary>
        /// Every battery, firmware and EID query in the tick goes through this instance, so
        /// replacing it switches which device the card reports.
        /// </summary>
        public Model.Device device = new Model.Device();
        public event UpdateMainUIEventHandler updateMainUI;
        /// <summary>
        /// Root for every image the tick loads. EID subfolders and file names such as Device.png,
        /// Wired.png, Wireless.png and Receiver.png are appended to it.
        /// </summary>
        public string strCustomerUIImageFolderHasPath = "";
        /// <summary>
        /// Only tested for the substrings "_EID" and "SWORD_X", which decide whether an EID
        /// subfolder goes into the image paths.
        /// </summary>
        public string strCustomerUIImageFolderOnlyName = "";
        public string strCustomerDPIColors = "";
        public string strCustomerDefaultSleepTime = "";
        public string strCustomerGoldenDonglePids = "";
        public string strCustomerCNModelName = "";
        public string strCustomerENModelName = "";
        public string strCustomerDPIMax = "";
        /// <summary>
        /// 1 selects the wired layout (Wired.png, device firmware label only). Any other value
        /// selects the receiver layout with the receiver firmware label.
        /// </summary>
        public int nDeviceMode; 
        /// <summary>
        /// Cleared in the zero reading branch and set when updateMainUI is raised, so the event
        /// fires once after each return from the zero state rather than on every tick.
        /// </summary>
        public bool bConnectUpdateMainUI;
        /// <summary>
        /// Recursively traverse the control and set all child controls sub control DoubleBuffered to true
        /// </summary>
        /// <param name="parent">control</param>
        public static void TraverseControls(Control parent)
        {
            // Children are recursed into before the flag is set on c, so every descendant is
            // covered. The parent passed in is not itself changed here.
            foreach (Control c in parent.Controls)
            {
                if (c.HasChildren)
                {
                    TraverseControls(c);
                }
                // DoubleBuffered is protected on Control, so it is reached by reflection with
                // NonPublic | Instance. Because Control declares it, the property lookup finds it
                // on any control type.
                c.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, true, null);
            }
        }
        public UCHomeDeviceItem()
        {

            // Must run first: the SetStyle calls and the traversal below act on the controls it
            // creates.
            InitializeComponent();
            //用于动态调整窗体大小时, 减少闪烁
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // flowLayoutPanel1 is set here directly; TraverseControls then walks every control on
            // the card.
            flowLayoutPanel1.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(flowLayoutPanel1, true, null);
            TraverseControls(this);
        }

        private void picDevice_Click(object sender, EventArgs e)
        {
            // Raises this UserControl's own Click, so handlers attached to the card also fire when
            // the large device picture covering most of it is clicked.
            base.OnClick(e);
        }
        public void timerBat_Tick(object sender, EventArgs e)
        {

            try
            {
                byte byteCharging = 0;
                byte byteBat = 0;
                // GetBat fills both bytes by ref. They start at 0, so a call that leaves them
                // untouched reads as empty battery, not charging.
                device.GetBat(ref byteCharging, ref byteBat);
                lbBatPer.Text = byteBat.ToString("F0") + "%";
                lbFWVer.Text ="v"+ device.GetDeviceFWVer();
                if (nDeviceMode == 1)
                {
                    lbReceiverFWVer.Visible = false;
                    lbFWVer.Visible = true;
                }
                else
                {
                    lbReceiverFWVer.Visible = true;
                    if (lbFWVer.Text.Contains("00.00.00.00"))
                    {
                        lbFWVer.Visible = false;
                    }
                    else
                    {
                        lbFWVer.Visible = true;
                    }
                }
                // JP and KR get the same English strings as EN. Any other language value leaves
                // the bare "v" plus version text set above.
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    lbFWVer.Text = "Mouse Firmware Version: v" + device.GetDeviceFWVer();
                    lbReceiverFWVer.Text = "Receiver Firmware Version: v" + device.GetDongleFWVer();
                }
                else if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    lbFWVer.Text = "鼠标固件版本: v" + device.GetDeviceFWVer();
                    lbReceiverFWVer.Text = "接收器固件版本: v" + device.GetDongleFWVer();
                }
                else if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    lbFWVer.Text = "Mouse Firmware Version: v" + device.GetDeviceFWVer();
                    lbReceiverFWVer.Text = "Receiver Firmware Version: v" + device.GetDongleFWVer();
                }
                else if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    lbFWVer.Text = "Mouse Firmware Version: v" + device.GetDeviceFWVer();
                    lbReceiverFWVer.Text = "Receiver Firmware Version: v" + device.GetDongleFWVer();
                }

                // byteBat = 0
                if (byteBat == 0)
                {
                    picBat.Image = null;
                }
                // byteBat >0 && byteBat <=20
                if (byteBat > 0 && byteBat <= 20)
                {
                    if (byteCharging ==1)
                    {
                        picBat.Image = Properties.Resources.Charge0To20();
                    }
                    else
                    {
                        picBat.Image = Properties.Resources.Battery20();
                    }
                }
                // byteBat >20 && byteBat <=40
                else if (byteBat > 20 && byteBat <= 40)
                {
                    if (byteCharging == 1)
                    {
                        picBat.Image = Properties.Resources.Charge20To40();
                    }
                    else
                    {
                        picBat.Image = Properties.Resources.Battery40();
                    }
                }
                // byteBat >40 && byteBat <=60
                else if (byteBat > 40 && byteBat <= 60)
                {
                    if (byteCharging == 1)
                    {
                        picBat.Image = Properties.Resources.Charge40To60();
                    }
                    else
                    {
                        picBat.Image = Properties.Resources.Battery60();
                    }
                }
                // byteBat >60 && byteBat <=80
                else if (byteBat > 60 && byteBat <= 80)
                {
                    if (byteCharging == 1)
                    {
                        picBat.Image = Properties.Resources.Charge60To80();
                    }
                    else
                    {
                        picBat.Image = Properties.Resources.Battery80();
                    }
                }
                // byteBat >80 && byteBat <100
                else if (byteBat > 80 && byteBat < 100)
                {
                    if (byteCharging == 1)
                    {
                        picBat.Image = Properties.Resources.Charge80To100();
                    }
                    else
                    {
                        picBat.Image = Properties.Resources.BatteryFull();
                    }
                }
                // byteBat ==100
                else if (byteBat == 100)
                {
                    picBat.Image = Properties.Resources.Battery100Percent();
                }

                // Still valid after the language rewrite, because every label text variant ends
                // with the device version.
                if (byteBat == 0 && lbFWVer.Text.Contains("00.00.00.00"))
                {
                    //清零判断
                    Enabled = false;
                    // Resetting the flag makes the next nonzero reading raise updateMainUI again
                    // with fresh EID data.
                    bConnectUpdateMainUI = false;
                    picBat.Image = null;
                    lbBatPer.Visible = false;
                    picBat.Visible = false;
                    // In wired mode only the icons and label are hidden; the receiver images below
                    // apply only to other modes.
                    if (nDeviceMode != 1)
                    {
                        string strImagePath = "";
                        string strDonglePath = "";
                        string strEID = "";
                        if (strCustomerUIImageFolderOnlyName.Contains("_EID"))
                        {
                            if (strCustomerUIImageFolderOnlyName.Contains("SWORD_X"))
                            {
                                // Only folders whose names contain both "_EID" and "SWORD_X" ask
                                // the receiver for its EID. Formatting with "X2" gives two hex
                                // digits, e.g. 0x1A becomes "\EID_1A".
                                byte byteEIDValue = device.fwProtocol.GetReceiverEID(1);
                                strEID = "\\EID_" + byteEIDValue.ToString("X2");
                            }
                            else
                            {
                                strEID = "";
                            }
                        }
                        else
                        {
                            strEID = "";
                        }
                        strImagePath = strCustomerUIImageFolderHasPath + strEID + "\\Receiver.png";
                        // new Bitmap throws if the file is missing. The catch below then logs it,
                        // and the changes made earlier in this tick remain.
                        picDevice.BackgroundImage = new Bitmap(strImagePath);
                        strDonglePath = strCustomerUIImageFolderHasPath + strEID + "\\Wireless.png";
                        picDongle.BackgroundImage = new Bitmap(strDonglePath);
                        // The Tag records the mode as a string, e.g. "2", alongside the chosen
                        // connection image.
                        picDongle.Tag = string.Format("{0}", nDeviceMode);
                        lbDongleModeTips.Visible = true;
                        lbReceiverFWVer.Visible = true;
                        if (IniLanguageData.getInstance().strLanguage == "EN")
                        {
                            lbReceiverFWVer.Text = "Receiver Firmware Version: v" + device.GetDongleFWVer();
                        }
                        else if (IniLanguageData.getInstance().strLanguage == "CN")
                        {
                            lbReceiverFWVer.Text = "接收器固件版本: v" + device.GetDongleFWVer();
                        }
                        else if (IniLanguageData.getInstance().strLanguage == "JP")
                        {
                            lbReceiverFWVer.Text = "Receiver Firmware Version: v" + device.GetDongleFWVer();
                        }
                        else if (IniLanguageData.getInstance().strLanguage == "KR")
                        {
                            lbReceiverFWVer.Text = "Receiver Firmware Version: v" + device.GetDongleFWVer();
                        }
                    }
                }
                else
                {
                    Enabled = true;
                    picDevice.Visible = true;
                    picBat.Visible = true;

                    lbDongleModeTips.Visible = false;
                    //Normal Code
                    string strDevicePath = "";
                    string strDonglePath = "";
                    string strWirelessPath = "";
                    string strEID = "";
                    if (strCustomerUIImageFolderOnlyName.Contains("_EID"))
                    {
                        byte hasHole = 0xFF;
                        // hasHole starts at 0xFF, so the switch below takes the plain EID folder
                        // if GetEID leaves it unchanged.
                        byte byteEID = device.fwProtocol.GetEID(ref hasHole);
                        if (bConnectUpdateMainUI == false)
                        {
                            bConnectUpdateMainUI = true;
                            updateMainUI?.Invoke(this, strCustomerUIImageFolderHasPath, strCustomerUIImageFolderOnlyName, byteEID, hasHole);
                        }
                        //有孔
                        switch(hasHole)
                        {
                            // 0x00 and 0xFF give "\EID_1A" for EID 0x1A. Any other value appends
                            // its hex, e.g. hole 0x02 gives "\EID_1A02".
                            case 0x00:
                            case 0xFF:
                                strEID = "\\EID_" + byteEID.ToString("X2");
                                break;
                            default:
                                strEID = "\\EID_" + byteEID.ToString("X2") + hasHole.ToString("X2");
                                break;
                        }
                    }
                    else
                    {
                        strEID = "";
                        if (bConnectUpdateMainUI == false)
                        {
                            bConnectUpdateMainUI = true;
                            updateMainUI?.Invoke(this, strCustomerUIImageFolderHasPath, strCustomerUIImageFolderOnlyName, 0xFF, 0xFF);
                        }
                    }
                    //有线  无线 设备 图片判断
                    if (lbCustomerModel.Text.Contains("4K"))
                    {
                        strDevicePath = strCustomerUIImageFolderHasPath + strEID + "\\Device_4K.png";
                    }
                    else
                    {
                        strDevicePath = strCustomerUIImageFolderHasPath + strEID + "\\Device.png";
                    }
                    strDonglePath = strCustomerUIImageFolderHasPath + strEID + "\\Wired.png";
                    strWirelessPath = strCustomerUIImageFolderHasPath + strEID + "\\Wireless.png";
                    picDevice.BackgroundImage = new Bitmap(strDevicePath);
                    // Mode 1 shows Wired.png. Every other mode shows Wireless.png from the same
                    // folder.
                    if (nDeviceMode == 1)
                    {
                        picDongle.BackgroundImage = new Bitmap(strDonglePath);
                        picDongle.Tag = string.Format("{0}", nDeviceMode);
                    }
                    else
                    {
                        picDongle.BackgroundImage = new Bitmap(strWirelessPath);
                        picDongle.Tag = string.Format("{0}", nDeviceMode);
                    }
                    // Each tick creates new Bitmaps. This collection and finalizer wait run on the
                    // UI thread, and the one after the if/else runs again on every path.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // Any failure in the tick is logged at level 1 and swallowed, so the timer keeps
                // firing and the next tick retries from scratch.
                Logger.GetInstance().WriteLog("UCHomeDeviceItem:timerBat_Tick " + ex, 1);
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns timerBat and uiToolTip1, so disposing it stops the
            // timer along with the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
