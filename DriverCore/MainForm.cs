using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DriverCore.Model;
using DriverCore.Utils;
using DriverCore.View;
using DriverCore.ViewModel;
using HidSharp;
using Sunny.UI;

namespace DriverCore
{
    /// <summary>
    /// The main window. It creates the home, no-device, settings and device pages, hosts each in
    /// a tab page of tabControlPages and switches between them by page index. It lists the
    /// supported devices at start and again on every plug or unplug that HidSharp reports.
    /// </summary>
    public partial class MainForm : UIForm
    {
        public const int HomePageIndex = 1001;
        public const int NoDevicePageIndex = 1002;
        public const int SettingsPageIndex = 1003;
        public const int DevicePageIndex = 1004;

        public HomePage homePage;
        public NoDevicePage noDevicePage;
        public SettingsPage settingsPage;
        public DevicePageV2 devicePage;
        public HomePageViewModel homePageViewModel;

        /// <summary>
        /// EID of the last device that reported one; 0xFF means none, so no EID subfolder.
        /// </summary>
        public byte globalByteEID = 0xFF;
        /// <summary>
        /// 1 wired, 2 wireless; set for the device being listed.
        /// </summary>
        public int nDeviceMode;

        public string strCustomerModel = "";
        public string strCustomerModelCN = "";
        public string strCustomerEN = "";
        public string strCustomerLightingEffectListID = "";
        public string strCustomerDevicePollingRateWired = "";
        public string strCustomerDevicePollingRateWireless = "";
        public string strCustomerWebsiteUrl = "";
        public string strCustomerWebsiteUrlEN = "";
        public string strCustomerDPIMAX = "";
        public string strPairType = "";
        public string strCustomerUIImageFolder = "";
        public string strCustomerDPIColors = "";
        public string strCustomerDefaultSleepTime = "";
        public string strCustomerGoldenDongleNames = "";
        public string strCustomerGoldenDonglePids = "";
        public string strLastDongleInsertForSettingsPair = "";

        private readonly Dictionary<int, TabPage> dicPages = new Dictionary<int, TabPage>();
        // EID and hold bytes each home item reported through updateMainUI, for its device page.
        private readonly Dictionary<UCHomeDeviceItem, byte[]> dicItemEID = new Dictionary<UCHomeDeviceItem, byte[]>();
        // The HID interfaces listed at the last scan, to tell plug from unplug.
        private List<HidDevice> listKnownDevices = new List<HidDevice>();

        public MainForm()
        {
            InitializeComponent();
            homePage = new HomePage { mainForm = this };
            noDevicePage = new NoDevicePage { mainForm = this };
            settingsPage = new SettingsPage { mainForm = this };
            devicePage = new DevicePageV2 { mainForm = this };
            homePageViewModel = new HomePageViewModel();
            AddPage(HomePageIndex, homePage);
            AddPage(NoDevicePageIndex, noDevicePage);
            AddPage(SettingsPageIndex, settingsPage);
            AddPage(DevicePageIndex, devicePage);

            foreach (UIComboBox comboxLanguage in new[] { homePage.comboxLanguage, noDevicePage.comboxLanguage })
            {
                comboxLanguage.Items.Clear();
                comboxLanguage.Items.AddRange(new object[] { "English", "中文", "Japanese", "Korean" });
                comboxLanguage.SelectedIndex = Array.IndexOf(new[] { "EN", "CN", "JP", "KR" }, IniLanguageData.getInstance().strLanguage);
                // Both lists share the no-device page's handler, which switches the language and
                // calls ResetLanguage.
                comboxLanguage.SelectedIndexChanged += comboxLanguage_SelectedIndexChanged;
            }
            ResetLanguage();
            SelectPage(NoDevicePageIndex);
            DeviceList.Local.Changed += DeviceList_Changed;
        }

        private void AddPage(int pageIndex, UIPage page)
        {
            TabPage tabPage = new TabPage { Name = "tabPage" + pageIndex };
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            tabPage.Controls.Add(page);
            tabControlPages.TabPages.Add(tabPage);
            page.Show();
            dicPages.Add(pageIndex, tabPage);
        }

        /// <summary>
        /// Shows the page of that index (1001 home, 1002 no device, 1003 settings, 1004 device).
        /// The page that is left is hidden with its tab page, which raises its PageDeselecting.
        /// </summary>
        public void SelectPage(int pageIndex)
        {
            TabPage tabPage = dicPages[pageIndex];
            tabControlPages.SelectedTab = tabPage;
            btnHome.BackgroundImage = pageIndex == SettingsPageIndex ? Properties.Resources.Home : Properties.Resources.HomeSelected();
            btnSettings.BackgroundImage = pageIndex == SettingsPageIndex ? Properties.Resources.SettingsSelected() : Properties.Resources.Settings;
        }

        /// <summary>
        /// Back to the home page when a device is listed, else to the no-device page.
        /// </summary>
        public void btnHome_Click(object sender, EventArgs e)
        {
            SelectPage(homePage.flowLayoutPanel1.Controls.Count > 0 ? HomePageIndex : NoDevicePageIndex);
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            SelectPage(SettingsPageIndex);
            settingsPage.nSettingsPageStatus = 1;
            settingsPage.GetLocalSupportUSBDevice(this);
        }

        private void comboxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            noDevicePage.comboxLanguage.SelectedIndexChanged -= comboxLanguage_SelectedIndexChanged;
            homePage.comboxLanguage.SelectedIndexChanged -= comboxLanguage_SelectedIndexChanged;
            noDevicePage.comboxLanguage.SelectedIndex = homePage.comboxLanguage.SelectedIndex = ((UIComboBox)sender).SelectedIndex;
            noDevicePage.comboxLanguage_SelectedIndexChanged(sender, e);
            noDevicePage.comboxLanguage.SelectedIndexChanged += comboxLanguage_SelectedIndexChanged;
            homePage.comboxLanguage.SelectedIndexChanged += comboxLanguage_SelectedIndexChanged;
        }

        /// <summary>
        /// Re-reads the texts of the window and of every page in the selected language.
        /// </summary>
        public void ResetLanguage()
        {
            IniLanguageData lang = IniLanguageData.getInstance();
            Text = lang.strTitle;
            btnHome.Text = lang.strHome;
            btnSettings.Text = lang.strSettings;
            settingsPage.linkLabelWindowMS.Text = lang.strLanguage == "CN" ? "Windows鼠标属性" : "Windows Mouse Properties";
            foreach (UCHomeDeviceItem item in homePage.flowLayoutPanel1.Controls)
            {
                item.lbDongleModeTips.Text = lang.strWaveUpTips;
                item.lbCustomerModel.Text = lang.strLanguage == "CN" && item.strCustomerCNModelName != "" ? item.strCustomerCNModelName : item.strCustomerENModelName;
            }
            devicePage.LanguageSet();
        }

        /// <summary>
        /// Lists the supported devices: new ones get a home item, gone ones lose theirs, and the
        /// settings page hears of each change.
        /// </summary>
        public void RefreshDevices()
        {
            List<HidDevice> listDevices = DeviceList.Local.GetHidDevices().ToList();
            foreach (HidDevice gone in listKnownDevices.Where(d => !listDevices.Any(n => n.DevicePath == d.DevicePath)))
            {
                settingsPage.HandleDeviceListenerEvent(this, new DeviceListenerEvent(gone, false));
            }
            foreach (HidDevice added in listDevices.Where(d => !listKnownDevices.Any(n => n.DevicePath == d.DevicePath)))
            {
                settingsPage.HandleDeviceListenerEvent(this, new DeviceListenerEvent(added, true));
            }
            listKnownDevices = listDevices;
            foreach (UCHomeDeviceItem item in homePage.flowLayoutPanel1.Controls.Cast<UCHomeDeviceItem>().ToList())
            {
                if (!listDevices.Any(d => new DeviceListenerEvent(d, false).PnpID == item.lbPnpID.Text))
                {
                    dicItemEID.Remove(item);
                    homePageViewModel.RemoveHomePageDeviceItem(item.device.VID, item.device.PID, item.lbPnpID.Text, homePage.flowLayoutPanel1, this);
                }
            }
            homePageViewModel.GetLocalSupportUSBDevice(this);
            // Scan pairing on the settings page needs the listed receivers (the wireless items).
            settingsPage.listDeviceItems = homePage.flowLayoutPanel1.Controls.OfType<UCHomeDeviceItem>().Where(item => item.nDeviceMode == 2).ToList();
            if (tabControlPages.SelectedTab != dicPages[SettingsPageIndex] && tabControlPages.SelectedTab != dicPages[DevicePageIndex])
            {
                btnHome_Click(null, null);
            }
        }

        private void DeviceList_Changed(object sender, DeviceListChangedEventArgs e)
        {
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)RefreshDevices);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Device events reach the pages through their own Invoke, on hidden tab pages too, so
            // every page gets its window handle now.
            foreach (TabPage tabPage in dicPages.Values)
            {
                IntPtr handle = tabPage.Handle;
                handle = tabPage.Controls[0].Handle;
            }
            // The pairing tool works on the selected model, so the list is filled and a model
            // chosen before any plug event reaches the settings page.
            foreach (KeyValuePair<string, SupportModel.Device> model in SupportModel.GetListModels())
            {
                settingsPage.comboxModelNo.Items.Add(IniLanguageData.getInstance().strLanguage == "CN" && model.Value.customer_cn_customer_model != "" ? model.Value.customer_cn_customer_model : model.Key);
            }
            if (settingsPage.comboxModelNo.Items.Count > 0)
            {
                settingsPage.comboxModelNo.SelectedIndex = 0;
            }
            RefreshDevices();
        }

        /// <summary>
        /// Opens the device page of the clicked home item.
        /// </summary>
        public void PicDevice_Click(object sender, EventArgs e)
        {
            UCHomeDeviceItem item = (UCHomeDeviceItem)sender;
            byte[] eid;
            if (!dicItemEID.TryGetValue(item, out eid))
            {
                eid = new byte[] { 0xFF, 0xFF };
            }
            devicePage.mainForm = this;
            devicePage.gEID = eid[0];
            devicePage.gHasHold = eid[1];
            devicePage.strDeviceItemUIFolder = item.strCustomerUIImageFolderOnlyName;
            devicePage.deviceViewModel.device = item.device;
            devicePage.deviceViewModel.strCustomerUIImageFolder = item.strCustomerUIImageFolderHasPath;
            devicePage.deviceViewModel.strDeviceMode = item.lbDeviceMode.Text;
            devicePage.deviceViewModel.strDPIColors = item.strCustomerDPIColors;
            devicePage.deviceViewModel.strDefaultSleepTime = item.strCustomerDefaultSleepTime;
            SelectPage(DevicePageIndex);
            devicePage.DevicePageV2_Load(null, null);
        }

        public void UCHomeDeviceItem_UpdateMainUI(object sender, string strCustomerUIFolder, string strCustomerUIFolderOnlyName, byte byteEID, byte hasHold)
        {
            dicItemEID[(UCHomeDeviceItem)sender] = new byte[] { byteEID, hasHold };
            globalByteEID = byteEID;
        }

        private void btnPair_Click(object sender, EventArgs e)
        {
            btnSettings_Click(sender, e);
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void notifyIcon1_MouseClick(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
            Activate();
        }
    }
}
