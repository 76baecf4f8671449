/*
 * Finds the supported mice and dongles among the local HID devices and builds one home-page item
 * for each in the main form's panel. GetLocalSupportUSBDevice checks each HID path against the
 * wired, golden-dongle and wireless VID/PID pairs of every model in the table. For each match it
 * writes that model's settings into fields on MainForm and then calls CreateHomePageDeviceItem,
 * which reads the same fields back, so they must be set before each call. CreateHomePageDeviceItem
 * opens the device, builds its polling-rate table, images and battery view, adds the item and
 * records the path key in dicPnpIdHidDevice. A later match with a recorded key only refreshes the
 * existing item's model label through CheckDongleRelativeModel. The two remove methods undo this,
 * for one key or for all items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DiagnosticLog;
using DriverCore.Model;
using DriverCore.Properties;
using DriverCore.Utils;
using DriverCore.View;
using HidSharp;
using Device = DriverCore.Model.Device;

namespace DriverCore.ViewModel
{
    /// <summary>
    /// Holds the discovery state for the home page: the map of path keys already shown and the last
    /// hub list read from WMI. Its methods create, change and dispose WinForms controls directly,
    /// so they must be called on the thread that owns the panel.
    /// </summary>
    public class HomePageViewModel
    {
        // constructor
        public HomePageViewModel()
        {
            // The maps start empty. Entries are added only by CreateHomePageDeviceItem and deleted
            // by the two remove methods.
            dicDevice = new Dictionary<string, Device>();
            fwProtocol = new Hid.Protocol.MouseProtocol();
            dicPnpIdHidDevice = new Dictionary<string, HidDevice>();
        }

        private Dictionary<string, Device> dicDevice;
        /// <summary>
        /// CreateHomePageDeviceItem replaces this with a new MouseProtocol each time it runs, so
        /// this instance lasts only until the first item is built.
        /// </summary>
        private FWProtocolBase fwProtocol;

        /// <summary>
        /// Snapshot from the most recent WMI hub query. Each ParsePNPID call replaces it.
        /// </summary>
        private List<(string strDeviceId, string pnp_device_id, string description)> lstPlugDevice;

        /// <summary>
        /// Maps the cleaned, lower-cased path key of each item shown in the panel to its opened HID
        /// device. If a key is already present, CreateHomePageDeviceItem does not add a second item
        /// for it. The remove methods delete keys so that a replugged device can be shown again.
        /// </summary>
        private Dictionary<string, HidDevice> dicPnpIdHidDevice;

        /// <summary>
        /// Asks WMI for every Win32_USBHub entry and returns its DeviceID, its PNPDeviceID and its
        /// Description. The PNPDeviceID is cleaned first: the regex keeps only ASCII letters,
        /// digits, ideographs in U+4E00–U+9FA5 and whitespace, so underscores go too. For example,
        /// 'USB\VID_1234&amp;PID_5678\6&amp;ABC' becomes 'USBVID1234PID56786ABC'.
        /// </summary>
        private static List<(string strDeviceId, string pnp_device_id, string description)> GetDevices()
        {
            var result = new List<(string strDeviceId, string pnp_device_id, string description)>();

            ManagementObjectCollection m_Collection;
            using (var searcher = new ManagementObjectSearcher("Select * From Win32_USBHub"))
            {
                // Get runs the query. The collection is enumerated after the searcher's using
                // block ends and is disposed by hand afterwards.
                m_Collection = searcher.Get();
            }

            foreach (var mbo in m_Collection)
            {
                // Regex.Replace throws on a null input, so a hub entry with no PNPDeviceID ends
                // the whole query with an exception.
                result.Add((
                    (string)mbo.GetPropertyValue("DeviceID"),
                    Regex.Replace((string)mbo.GetPropertyValue("PNPDeviceID"), @"[^a-zA-Z0-9\u4e00-\u9fa5\s]", ""),
                    (string)mbo.GetPropertyValue("Description")));
            }
            // Disposing the collection releases the WMI objects it holds once the tuples have been
            // copied out.
            m_Collection.Dispose();

            return result;
        }


        //获取所有USB
        public void GetLocalSupportUSBDevice(MainForm mainForm)
        {
            // Keeps only HID devices whose path names interface MI_02 and whose feature report is
            // 65 bytes. Each one is tested against every table model in three ways: the wired
            // VID/PID (mode 1), each golden-dongle PID with the wireless VID (mode 2), and the
            // plain wireless VID/PID when that PID is not in the golden list (mode 2). Every match
            // calls CreateHomePageDeviceItem, so one HID device can lead to several calls. Repeats
            // of the same path key are absorbed there through dicPnpIdHidDevice.
            String localDevicePath = "";


            //获取本地所有USBHid列表
            foreach (var localHidDevice in DeviceList.Local.GetHidDevices().ToArray())
            {
                //判断是否为MI_02 并且Featurereport为65字节
                if (localHidDevice.DevicePath.ToUpperInvariant().Contains("MI_02")
                    && localHidDevice.GetMaxFeatureReportLength() == 65) //MI_02
                {
                    //遍历数据库表内器件
                    foreach (var dbDevice in SupportModel.GetListModels())
                    {
                        // Each model is tried inside its own try. A bad entry in one row is logged
                        // by the catch, and the loop goes on to test the next model against the
                        // same HID device.
                        try
                        {
                            // The wired match runs only when both IDs are filled in. IDs are hex
                            // strings. A value that is not valid hex throws and lands in the catch
                            // below, which logs it and skips the rest of this model for this HID
                            // device.
                            if (dbDevice.Value.wired_vid != "" && dbDevice.Value.wired_pid != "")
                            {
                                // The hex text '1a2b' parses to 0x1A2B, and ToString("X4") turns
                                // it back into 'VID_1A2B'. A lower-case table entry therefore
                                // still matches the upper-cased device path, and a short entry
                                // such as 'a' is padded to '000A'.
                                ushort u16vid = System.Convert.ToUInt16(dbDevice.Value.wired_vid, 16);
                                ushort u16pid = System.Convert.ToUInt16(dbDevice.Value.wired_pid, 16);
                                //判断当前USB是否在数据库内
                                if (localHidDevice.DevicePath.ToUpperInvariant().Contains("VID_" + u16vid.ToString("X4"))
                                && localHidDevice.DevicePath.ToUpperInvariant().Contains("PID_" + u16pid.ToString("X4")))
                                {
                                    // Builds the key for this device. Punctuation is stripped with
                                    // the same regex as GetDevices, the text is lower-cased and a
                                    // fixed 32-character token is removed. The key is passed as
                                    // pnpID, shown in the item's lbPnpID label and later used to
                                    // find the item for removal.
                                    localDevicePath = Regex.Replace(localHidDevice.DevicePath, @"[^a-zA-Z0-9\u4e00-\u9fa5\s]", "");
                                    localDevicePath =
                                        localDevicePath.ToLowerInvariant()
                                            .Replace("4d1e55b2f16f11cf88cb001111000030", "");
                                    localDevicePath = localDevicePath.ToLowerInvariant();
                                    // These MainForm fields are how the model reaches
                                    // CreateHomePageDeviceItem, which reads them instead of taking
                                    // the model as parameters, so all of them must be set before
                                    // the call below. nDeviceMode 1 marks a wired match, and only
                                    // the wired polling-rate list is copied here.
                                    mainForm.strCustomerModel = dbDevice.Key;
                                    mainForm.strCustomerModelCN = dbDevice.Value.customer_cn_customer_model;
                                    mainForm.strCustomerEN = dbDevice.Value.customer_en;
                                    mainForm.strCustomerLightingEffectListID = dbDevice.Value.customer_lighting_effectlist_id;
                                    mainForm.nDeviceMode = 1;
                                    mainForm.strCustomerDevicePollingRateWired = dbDevice.Value.customer_pollingrate_wired;
                                    mainForm.strCustomerWebsiteUrl = dbDevice.Value.customer_websiteurl;
                                    mainForm.strCustomerWebsiteUrlEN = dbDevice.Value.customer_websiteurlEN;
                                    mainForm.strCustomerDPIMAX = dbDevice.Value.customer_dpimax;
                                    mainForm.strPairType = dbDevice.Value.pairType;
                                    mainForm.strCustomerUIImageFolder = dbDevice.Value.customer_ui_imagefolder;
                                    mainForm.strCustomerDPIColors = dbDevice.Value.customer_dpicolors;
                                    mainForm.strCustomerDefaultSleepTime = dbDevice.Value.customer_defaultsleeptime;
                                    // The path-derived key goes in as pnpID, not a PNP id from
                                    // WMI.
                                    CreateHomePageDeviceItem(u16vid, u16pid, localDevicePath, mainForm.homePage.flowLayoutPanel1, mainForm);
                                }
                            }
                            // Both golden lists are separated by ';'. The trailing ';' is trimmed
                            // first, so 'aaaa;bbbb;' splits into two entries. An empty field
                            // splits into one empty string, which the next check treats as having
                            // no list. Names and PIDs are paired by their position in the lists.
                            var tmpGoldenDongleNames = dbDevice.Value.customer_goldendonglenames.TrimEnd(';').Split(';');
                            var tmpGoldenDonglePids = dbDevice.Value.customer_goldendonglepids.TrimEnd(';').Split(';');

                            // Split always returns at least one element, so the test that decides
                            // is the one on the first entry.
                            if (tmpGoldenDonglePids.Length > 0 && tmpGoldenDonglePids[0] != "")
                            {
                                //判断是否有多个金冠dongle的情况
                                foreach (var tmpGoldenDonglePid in tmpGoldenDonglePids)
                                {
                                    if (tmpGoldenDonglePid != "")
                                    {
                                        // Golden dongles share the model's wireless VID and differ
                                        // only in PID. A match also copies both golden lists to
                                        // MainForm, because CreateHomePageDeviceItem uses them to
                                        // choose this dongle's rate cap and model suffix.
                                        ushort goldenDongleVid = System.Convert.ToUInt16(dbDevice.Value.wireless_vid, 16);
                                        ushort goldenDonglePid = System.Convert.ToUInt16(tmpGoldenDonglePid, 16);
                                        //判断当前USB是否为金冠dongle
                                        if (localHidDevice.DevicePath.ToUpperInvariant().Contains("VID_" + goldenDongleVid.ToString("X4"))
                                        && localHidDevice.DevicePath.ToUpperInvariant().Contains("PID_" + goldenDonglePid.ToString("X4")))
                                        {
                                            localDevicePath = Regex.Replace(localHidDevice.DevicePath, @"[^a-zA-Z0-9\u4e00-\u9fa5\s]", "");
                                            localDevicePath =
                                                localDevicePath.ToLowerInvariant()
                                                    .Replace("4d1e55b2f16f11cf88cb001111000030", "");
                                            localDevicePath = localDevicePath.ToLowerInvariant();
                                            mainForm.strCustomerModel = dbDevice.Key;
                                            mainForm.strCustomerModelCN = dbDevice.Value.customer_cn_customer_model;
                                            mainForm.strCustomerEN = dbDevice.Value.customer_en;
                                            mainForm.strCustomerLightingEffectListID = dbDevice.Value.customer_lighting_effectlist_id;
                                            mainForm.nDeviceMode = 2;
                                            mainForm.strCustomerDevicePollingRateWireless = dbDevice.Value.customer_pollingrate_wireless;
                                            mainForm.strCustomerWebsiteUrl = dbDevice.Value.customer_websiteurl;
                                            mainForm.strCustomerWebsiteUrlEN = dbDevice.Value.customer_websiteurlEN;
                                            mainForm.strCustomerDPIMAX = dbDevice.Value.customer_dpimax;
                                            mainForm.strPairType = dbDevice.Value.pairType;
                                            mainForm.strCustomerUIImageFolder = dbDevice.Value.customer_ui_imagefolder;
                                            mainForm.strCustomerGoldenDongleNames = dbDevice.Value.customer_goldendonglenames;
                                            mainForm.strCustomerGoldenDonglePids = dbDevice.Value.customer_goldendonglepids;
                                            mainForm.strCustomerDPIColors = dbDevice.Value.customer_dpicolors;
                                            mainForm.strCustomerDefaultSleepTime = dbDevice.Value.customer_defaultsleeptime;
                                            CreateHomePageDeviceItem(goldenDongleVid, goldenDonglePid, localDevicePath, mainForm.homePage.flowLayoutPanel1, mainForm);
                                        }
                                    }
                                }
                            }

                            // The wireless IDs are parsed for every model, even after a wired or
                            // golden match above. A value that is not valid hex throws here and
                            // the catch below handles it.
                            ushort vid = System.Convert.ToUInt16(dbDevice.Value.wireless_vid, 16);
                            ushort pid = System.Convert.ToUInt16(dbDevice.Value.wireless_pid, 16);

                            //处理非金冠dongle情况
                            if ((!tmpGoldenDonglePids.Contains(dbDevice.Value.wireless_pid)) &&
                                localHidDevice.DevicePath.ToUpperInvariant().Contains("VID_" + vid.ToString("X4"))
                                && localHidDevice.DevicePath.ToUpperInvariant().Contains("PID_" + pid.ToString("X4")))
                            {
                                localDevicePath = Regex.Replace(localHidDevice.DevicePath, @"[^a-zA-Z0-9\u4e00-\u9fa5\s]", "");
                                localDevicePath =
                                    localDevicePath.ToLowerInvariant()
                                        .Replace("4d1e55b2f16f11cf88cb001111000030", "");
                                localDevicePath = localDevicePath.ToLowerInvariant();
                                mainForm.strCustomerModel = dbDevice.Key;
                                mainForm.strCustomerModelCN = dbDevice.Value.customer_cn_customer_model;
                                mainForm.strCustomerEN = dbDevice.Value.customer_en;
                                mainForm.strCustomerLightingEffectListID = dbDevice.Value.customer_lighting_effectlist_id;
                                mainForm.nDeviceMode = 2;
                                mainForm.strCustomerDevicePollingRateWireless = dbDevice.Value.customer_pollingrate_wireless;
                                mainForm.strCustomerWebsiteUrl = dbDevice.Value.customer_websiteurl;
                                mainForm.strCustomerWebsiteUrlEN = dbDevice.Value.customer_websiteurlEN;
                                mainForm.strCustomerDPIMAX = dbDevice.Value.customer_dpimax;
                                mainForm.strPairType = dbDevice.Value.pairType;
                                mainForm.strCustomerUIImageFolder = dbDevice.Value.customer_ui_imagefolder;
                                mainForm.strCustomerDPIColors = dbDevice.Value.customer_dpicolors;
                                mainForm.strCustomerDefaultSleepTime = dbDevice.Value.customer_defaultsleeptime;
                                CreateHomePageDeviceItem(vid, pid, localDevicePath, mainForm.homePage.flowLayoutPanel1, mainForm);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exception.ToString includes the stack trace. The failure is only
                            // logged; no item is created for this model and nothing is shown to
                            // the user.
                            Logger.GetInstance().WriteLog("HomePageViewModel:GetLocalSupportUSBDevice " + ex, 1);
                        }
                    }
                }
            }
        }


        //解析PNPID
        public string ParsePNPID(ushort vid, ushort pid)
        {
            // Refreshes lstPlugDevice from WMI and returns the first cleaned PNP id whose
            // upper-cased text contains both IDs as four-digit hex, or "" when none does. The test
            // looks for the hex digits alone, without the VID/PID prefixes, so the digits may
            // match anywhere in the id. For example, vid 0x046D and pid 0xC08B only require '046D'
            // and 'C08B' to appear somewhere.
            string pnpId = "";
            lstPlugDevice = GetDevices();
            foreach (var tmpDeviceKey in lstPlugDevice)
            {
                if (tmpDeviceKey.pnp_device_id.ToUpperInvariant().Contains(vid.ToString("X4"))
                 && tmpDeviceKey.pnp_device_id.ToUpperInvariant().Contains(pid.ToString("X4")))
                {
                    pnpId = tmpDeviceKey.pnp_device_id;
                    // The first match in WMI enumeration order wins.
                    break;
                }
            }
            return pnpId;
        }

        //创建主页设备项
        public void CreateHomePageDeviceItem(ushort vid, ushort pid, string pnpID, FlowLayoutPanel panel, MainForm mainForm)
        {
            #region 复制要用到的图片和Language

            // Copies Language.ini from the model's image folder over Config\Language.ini. Because
            // of the true flag the copy overwrites, and File.Copy throws if the source file is
            // missing. The copy has to happen before IniLanguageData.newInstance below.
            var strPath = AppDomain.CurrentDomain.BaseDirectory + "Config" + "\\";
            System.IO.File.Copy((strPath + mainForm.strCustomerUIImageFolder + "\\Language.ini"),
                (strPath + "Language.ini"), true);
            IniLanguageData.newInstance();

            #endregion 复制要用到的图片和Language

            var device = new Device();
            // Each call uses a new protocol object. The same object is given to the device and
            // asked for the command length that InitDevice opens it with.
            fwProtocol = new Hid.Protocol.MouseProtocol();
            device.SetFWProtocol(fwProtocol);

            // A device that cannot be opened, e.g. one unplugged right after it was listed, gets
            // no item.
            if (!device.InitDevice(vid, pid, fwProtocol.GetCmdLength(),pnpID))
            {
                return;
            }

            var tmpUCHomeDeviceItem = new UCHomeDeviceItem();

            // A key that is already recorded means an item for this path exists. Instead of adding
            // a second item, only that item's model label is refreshed, using the device just
            // opened.
            if (dicPnpIdHidDevice.Keys.Contains(pnpID))
            {
                CheckDongleRelativeModel(device, pnpID, panel, mainForm);
                return;
            }
            // hidPath is set here from the opened device. At the end it is set again from
            // lbHidPath, which holds the same path text.
            device.pnpID = pnpID;
            device.hidPath = device.targetDev.DevicePath;
            device.CustomerEN = mainForm.strCustomerEN;
            device.CustomerEffectListID = mainForm.strCustomerLightingEffectListID;
            if (device.CustomerEffectListID == "")
            {
                device.CustomerEffectListID = "0x01";
            }
            //显示使用的pnpid
            tmpUCHomeDeviceItem.lbPnpID.Text = pnpID;
            // dicPollingRate is rebuilt from the ';'-separated Hz list for the current mode. Wired
            // devices use the wired list unchanged. Wireless devices use the wireless list,
            // narrowed when the opened PID is one of the golden dongles.
            device.dicPollingRate.Clear();
            string[] khzList = null;
            if (mainForm.nDeviceMode == 1)
            {
                khzList = mainForm.strCustomerDevicePollingRateWired.Split(';');
            }
            else
            {
                khzList = mainForm.strCustomerDevicePollingRateWireless.Split(';');

                //判断是否有金冠dongle 处理1K/4K/8K
                var tmpGoldenDongleNames = mainForm.strCustomerGoldenDongleNames.TrimEnd(';').Split(';');
                var tmpGoldenDonglePids = mainForm.strCustomerGoldenDonglePids.TrimEnd(';').Split(';');

                // PIDs and names are paired by index, so PIDs 'aaaa;bbbb' with names '1K;4K' give
                // PID bbbb the 4K cap. The names list needs at least as many entries as the PID
                // list. The PID is compared as lower-case four-digit hex against the opened
                // ProductID.
                for (int i = 0; i < tmpGoldenDonglePids.Length; i++)
                {
                    string tmpGoldPid = tmpGoldenDonglePids[i].ToLowerInvariant();
                    if (tmpGoldPid == device.targetDev.ProductID.ToString("x4"))
                    {
                        if (tmpGoldenDongleNames[i] == "1K")
                        {
                            khzList = GetGoldenDonglePollingRate(mainForm.strCustomerDevicePollingRateWireless, 1000).Split(';');
                            // The suffix is added only if missing. strCustomerModel stays on
                            // MainForm between items, so appending it every time would make the
                            // name grow with each call.
                            if (!mainForm.strCustomerModel.Contains("1K"))
                            {
                                mainForm.strCustomerModel += " 1K";
                            }
                        }
                        else if ((tmpGoldenDongleNames[i] == "4K"))
                        {
                            khzList = GetGoldenDonglePollingRate(mainForm.strCustomerDevicePollingRateWireless, 4000).Split(';');
                            if (!mainForm.strCustomerModel.Contains("4K"))
                            {
                                mainForm.strCustomerModel += " 4K";
                            }
                        }
                        else if ((tmpGoldenDongleNames[i] == "8K"))
                        {
                            khzList = GetGoldenDonglePollingRate(mainForm.strCustomerDevicePollingRateWireless, 8000).Split(';');
                            if (!mainForm.strCustomerModel.Contains("8K"))
                            {
                                mainForm.strCustomerModel += " 8K";
                            }
                        }
                    }
                }
            }

            // Each of the seven known rates is stored with a fixed one-byte code as key and its Hz
            // value as value. For example, '125;1000;8000' gives {0x08:125, 0x01:1000, 0x80:8000}.
            // Any other string, including an empty entry, is ignored. A rate listed twice would
            // throw from Dictionary.Add.
            foreach (var hz in khzList)
            {
                switch (hz)
                {
                    case "125":
                        device.dicPollingRate.Add(0x08, Convert.ToInt32(hz, 10));
                        break;

                    case "250":
                        device.dicPollingRate.Add(0x04, Convert.ToInt32(hz, 10));
                        break;

                    case "500":
                        device.dicPollingRate.Add(0x02, Convert.ToInt32(hz, 10));
                        break;

                    case "1000":
                        device.dicPollingRate.Add(0x01, Convert.ToInt32(hz, 10));
                        break;

                    case "2000":
                        device.dicPollingRate.Add(0x20, Convert.ToInt32(hz, 10));
                        break;

                    case "4000":
                        device.dicPollingRate.Add(0x40, Convert.ToInt32(hz, 10));
                        break;

                    case "8000":
                        device.dicPollingRate.Add(0x80, Convert.ToInt32(hz, 10));
                        break;
                }
            }

            tmpUCHomeDeviceItem.device = device;

            // The key is recorded before the firmware, image and battery reads below. From this
            // point on, any later call with the same key takes the duplicate branch above.
            dicPnpIdHidDevice.Add(pnpID, device.targetDev);

            tmpUCHomeDeviceItem.lbHidPath.Text = device.targetDev.DevicePath;
            // GetDeviceFWVer is called once for the bare version and again for the
            // language-specific prefix. For a language other than the four listed, the bare
            // version stays.
            tmpUCHomeDeviceItem.lbFWVer.Text = device.GetDeviceFWVer();

            if (IniLanguageData.getInstance().strLanguage == "EN")
            {
                tmpUCHomeDeviceItem.lbFWVer.Text = "Mouse Firmware Version: v" + device.GetDeviceFWVer();
            }
            else if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                tmpUCHomeDeviceItem.lbFWVer.Text = "鼠标固件版本: v" + device.GetDeviceFWVer();
            }
            else if (IniLanguageData.getInstance().strLanguage == "JP")
            {
                tmpUCHomeDeviceItem.lbFWVer.Text = "Mouse Firmware Version: v" + device.GetDeviceFWVer();
            }
            else if (IniLanguageData.getInstance().strLanguage == "KR")
            {
                tmpUCHomeDeviceItem.lbFWVer.Text = "Mouse Firmware Version: v" + device.GetDeviceFWVer();
            }
            tmpUCHomeDeviceItem.nDeviceMode = mainForm.nDeviceMode;
            // All four languages set the same English words. The counting loop further down tells
            // wired items from wireless ones by this label text. For any other language the label
            // keeps whatever text it already had.
            if (IniLanguageData.getInstance().strLanguage == "EN")
            {
                tmpUCHomeDeviceItem.lbDeviceMode.Text = mainForm.nDeviceMode == 1 ? "Wired" : "Wireless";
            }
            if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                tmpUCHomeDeviceItem.lbDeviceMode.Text = mainForm.nDeviceMode == 1 ? "Wired" : "Wireless";
            }
            if (IniLanguageData.getInstance().strLanguage == "JP")
            {
                tmpUCHomeDeviceItem.lbDeviceMode.Text = mainForm.nDeviceMode == 1 ? "Wired" : "Wireless";
            }
            if (IniLanguageData.getInstance().strLanguage == "KR")
            {
                tmpUCHomeDeviceItem.lbDeviceMode.Text = mainForm.nDeviceMode == 1 ? "Wired" : "Wireless";
            }

            var strConfigPath = AppDomain.CurrentDomain.BaseDirectory + "Config" + "\\";
            // The item's image folder and golden list come from MainForm for wired devices and for
            // wireless devices whose reported PID is 0, the opened PID or the VID. In every other
            // case they come from the table row whose wired_pid matches the reported PID.
            if (mainForm.nDeviceMode == 1)
            {
                tmpUCHomeDeviceItem.strCustomerUIImageFolderHasPath = strConfigPath +
                                                                      mainForm.strCustomerUIImageFolder;
                tmpUCHomeDeviceItem.strCustomerUIImageFolderOnlyName = mainForm.strCustomerUIImageFolder;
                tmpUCHomeDeviceItem.strCustomerGoldenDonglePids = mainForm.strCustomerGoldenDonglePids;
            }
            else
            {
                var tmpDevicePid = device.GetDevicePID();
                // GetDevicePID is read once here. Both the test below and the lookup further on
                // use this value.
                if (tmpDevicePid == device.PID || tmpDevicePid == 0 || tmpDevicePid == device.VID)
                {
                    tmpUCHomeDeviceItem.strCustomerUIImageFolderHasPath = strConfigPath +
                                                                          mainForm.strCustomerUIImageFolder;
                    tmpUCHomeDeviceItem.strCustomerUIImageFolderOnlyName = mainForm.strCustomerUIImageFolder;
                    tmpUCHomeDeviceItem.strCustomerGoldenDonglePids = mainForm.strCustomerGoldenDonglePids;
                }
                string strCustomerModel = "";
                string strCustomerModelCN = "";
                string strCustomerModelEN = "";
                string strCustomerUIImageFolder = "";
                string strCustomerGoldenDonglePids = "";
                string strCustomerGoldenDongleNames = "";
                string strCustomerDevicePollingRateWireless = "";
                //设备是dongle
                if (tmpDevicePid != 0 && tmpDevicePid != device.PID
                    && tmpDevicePid != device.VID)
                {
                    //遍历表 查询wireless vid pid的三个文件夹名
                    foreach (var dbDevice in SupportModel.dicModelDevice)
                    {
                        // Both sides are compared as upper-case four-digit hex, so a reported
                        // 0x1a2b becomes '1A2B' and matches a wired_pid of '1a2b'. If no row
                        // matches, the folder path becomes the bare Config directory and the name
                        // and golden list become empty.
                        if (tmpDevicePid.ToString("X4") == dbDevice.Value.wired_pid.ToUpperInvariant())
                        {
                            strCustomerModel = dbDevice.Key;
                            strCustomerModelCN = dbDevice.Value.customer_cn_customer_model;
                            strCustomerModelCN = dbDevice.Value.customer_cn_customer_model;
                            strCustomerModelEN = dbDevice.Value.customer_model;
                            strCustomerUIImageFolder = dbDevice.Value.customer_ui_imagefolder;
                            strCustomerGoldenDonglePids = dbDevice.Value.customer_goldendonglepids;
                            strCustomerGoldenDongleNames = dbDevice.Value.customer_goldendonglenames;
                            strCustomerDevicePollingRateWireless = dbDevice.Value.customer_pollingrate_wireless;
                            break;
                        }
                    }
                    tmpUCHomeDeviceItem.strCustomerUIImageFolderHasPath = strConfigPath +
                                                                          strCustomerUIImageFolder;
                    tmpUCHomeDeviceItem.strCustomerUIImageFolderOnlyName = strCustomerUIImageFolder;
                    tmpUCHomeDeviceItem.strCustomerGoldenDonglePids = strCustomerGoldenDonglePids;
                    mainForm.strLastDongleInsertForSettingsPair = strCustomerUIImageFolder;
                }
            }

            var tmpLogoMainIcoPath = strConfigPath + tmpUCHomeDeviceItem.strCustomerUIImageFolderOnlyName + "\\LogoMain.ico";
            // The pair-button image comes from the folder of the model last written to MainForm,
            // not from the item folder chosen above. new Bitmap throws if the file is missing, and
            // nothing in this method catches it.
            var tmpPairPngPath = strConfigPath + mainForm.strCustomerUIImageFolder + "\\" + "Pair.png";
            mainForm.btnPair.BackgroundImageLayout = ImageLayout.Center;
            mainForm.btnPair.BackgroundImage = new Bitmap(tmpPairPngPath);

            var tmpCompanyNamePngPath = strConfigPath + mainForm.strCustomerUIImageFolder + "\\" + "CompanyName.png";

            //DPI色卡url
            tmpUCHomeDeviceItem.strCustomerDPIColors = mainForm.strCustomerDPIColors;
            tmpUCHomeDeviceItem.strCustomerDefaultSleepTime = mainForm.strCustomerDefaultSleepTime;
            tmpUCHomeDeviceItem.picDongle.Visible = true;
            // u8eid_sub starts at 0xFF. If GetEID leaves it unchanged, the folder name uses the
            // EID byte alone.
            byte u8EID = 0x00;
            byte u8eid_sub = 0xFF;
            if (mainForm.nDeviceMode == 1)//有线
            {
                string deviceUrl = "";
                string dongleUrl = "";
                string eidFolder = "";
                //打开设备EID文件夹
                if (mainForm.strCustomerUIImageFolder.Contains("_EID"))
                {
                    u8EID = device.fwProtocol.GetEID(ref u8eid_sub);

                    // A sub id of 0x00 or 0xFF gives 'EID_' plus the EID as two hex digits. Any
                    // other sub id is appended to it, so EID 0x12 with sub 0x80 gives '\EID_1280'.
                    // Models whose folder name lacks '_EID' use the folder root.
                    switch (u8eid_sub)
                    {
                        case 0x00:
                        case 0xff:
                            eidFolder = "\\EID_" + u8EID.ToString("X2");
                            break;

                        default:
                            //wired ex:12800
                            eidFolder = "\\EID_" + u8EID.ToString("X2") + u8eid_sub.ToString("X2");
                            break;
                    }
                }
                else
                {
                    eidFolder = "";
                }

                // A model name containing '4K' selects Device_4K.png. Both branches use Wired.png
                // for the connection picture.
                if (mainForm.strCustomerModel.Contains("4K"))
                {
                    deviceUrl = strConfigPath + mainForm.strCustomerUIImageFolder + eidFolder + "\\" + "Device_4K.png";
                    dongleUrl = strConfigPath + mainForm.strCustomerUIImageFolder + eidFolder + "\\" + "Wired.png";
                }
                else
                {
                    deviceUrl = strConfigPath + mainForm.strCustomerUIImageFolder + eidFolder + "\\" + "Device.png";
                    dongleUrl = strConfigPath + mainForm.strCustomerUIImageFolder + eidFolder + "\\" + "Wired.png";
                }
                tmpUCHomeDeviceItem.picDevice.BackgroundImage = new Bitmap(deviceUrl);

                tmpUCHomeDeviceItem.picDongle.BackgroundImage = new Bitmap(dongleUrl);
                tmpUCHomeDeviceItem.picDongle.Tag =
                    $"{mainForm.nDeviceMode}"; //nDeviceMode 1为有线 2为无线 判断加载Dongle的图片
                // Forces a full collection and waits for finalizers. Bitmaps that are no longer
                // referenced then release their image files before the method goes on.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else//无线
            {
                // In wireless mode only the connection picture is set; picDevice is not given an
                // image here.
                var strDongleUrl = strConfigPath + mainForm.strCustomerUIImageFolder + "\\" + "Wireless.png";
                tmpUCHomeDeviceItem.picDongle.BackgroundImage = new Bitmap(strDongleUrl);
                tmpUCHomeDeviceItem.picDongle.Tag = $"{mainForm.nDeviceMode}";
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }


            byte u8isDonglePlugInMouseCharging = 0;//鼠标是否插在dongle充电1 0未插
            byte u8Bat = 0;
            // GetBat fills both bytes through ref. The battery picture is chosen in bands of 20
            // points, using the charging set when the flag byte is 1. For example, 35 with flag 0
            // gives Battery40, and with flag 1 gives Charge20To40. Exactly 100 has its own image
            // whatever the flag, and values above 100 set no picture.
            device.GetBat(ref u8isDonglePlugInMouseCharging, ref u8Bat);
            // A byte formatted with "F0" shows as a whole number, such as 35 becoming '35%'.
            tmpUCHomeDeviceItem.lbBatPer.Text = u8Bat.ToString("F0") + "%";
            //充电图片
            if (u8Bat > 0 && u8Bat <= 20)
            {
                if (u8isDonglePlugInMouseCharging == 1)
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Charge0To20();
                }
                else
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Battery20();
                }
            }
            else if (u8Bat > 20 && u8Bat <= 40)
            {
                if (u8isDonglePlugInMouseCharging == 1)
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Charge20To40();
                }
                else
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Battery40();
                }
            }
            else if (u8Bat > 40 && u8Bat <= 60)
            {
                if (u8isDonglePlugInMouseCharging == 1)
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Charge40To60();
                }
                else
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Battery60();
                }
            }
            else if (u8Bat > 60 && u8Bat <= 80)
            {
                if (u8isDonglePlugInMouseCharging == 1)
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Charge60To80();
                }
                else
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Battery80();
                }
            }
            else if (u8Bat > 80 && u8Bat < 100)
            {
                if (u8isDonglePlugInMouseCharging == 1)
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.Charge80To100();
                }
                else
                {
                    tmpUCHomeDeviceItem.picBat.Image =
                        Resources.BatteryFull();
                }
            }
            else if (u8Bat == 100)
            {
                tmpUCHomeDeviceItem.picBat.Image =
                    Resources.Battery100Percent();
            }

            //电量为0表示离线或者充电
            if (u8Bat == 0)
            {
                // A zero reading disables the whole item, so it ignores clicks, and replaces the
                // percentage and picture with the tips label.
                tmpUCHomeDeviceItem.Enabled = false;
                tmpUCHomeDeviceItem.picBat.Image = null;
                tmpUCHomeDeviceItem.lbBatPer.Visible = false;
                tmpUCHomeDeviceItem.lbDongleModeTips.Visible = true;
            }
            // The tips text is set whatever the battery level. Only the zero-battery branch above
            // makes it visible.
            tmpUCHomeDeviceItem.lbDongleModeTips.Text = IniLanguageData.getInstance().strWaveUpTips;

            // The item stores both model names. The label shows the Chinese name only when the
            // language is CN and that name is not empty.
            tmpUCHomeDeviceItem.lbCustomerModel.Text = mainForm.strCustomerModel;
            tmpUCHomeDeviceItem.strCustomerCNModelName = mainForm.strCustomerModelCN;
            tmpUCHomeDeviceItem.strCustomerENModelName = mainForm.strCustomerModel;
            //CN选中且customer_cn_customer_model存在
            if (IniLanguageData.getInstance().strLanguage == "CN" && mainForm.strCustomerModelCN != "")
            {
                tmpUCHomeDeviceItem.lbCustomerModel.Text = mainForm.strCustomerModelCN;
            }
            device.CustomerModel = mainForm.strCustomerModel;
            device.hidPath = tmpUCHomeDeviceItem.lbHidPath.Text;
            // Click and update events are connected to MainForm's handlers before the item is
            // added to the panel.
            tmpUCHomeDeviceItem.Click += new EventHandler(mainForm.PicDevice_Click);
            tmpUCHomeDeviceItem.updateMainUI += new UCHomeDeviceItem.UpdateMainUIEventHandler(mainForm.UCHomeDeviceItem_UpdateMainUI);

            tmpUCHomeDeviceItem.strCustomerDPIMax = mainForm.strCustomerDPIMAX;

            // The item has to be in the panel before CheckDongleRelativeModel runs, because that
            // method finds it by its lbPnpID text.
            panel.Controls.Add(tmpUCHomeDeviceItem);
            CheckDongleRelativeModel(device, pnpID, panel, mainForm);

            //金冠dongle
            tmpUCHomeDeviceItem.lbGoldenDongleKit.Text = "DongleKit: " + mainForm.strCustomerGoldenDongleNames;
            // The dongle-kit text is filled in but the label starts hidden.
            tmpUCHomeDeviceItem.lbGoldenDongleKit.Visible = false;

            int wiredCount = 0;
            int wlessCount = 0;

            // Items are counted by their mode label text. The labels set above use 'Wired' and
            // 'Wireless', and the Chinese words are also accepted. The cast to UCHomeDeviceItem
            // throws if the panel holds any other control type. The count comes from
            // flowLayoutPanel1 while the total check uses panel; GetLocalSupportUSBDevice passes
            // that same panel.
            foreach (UCHomeDeviceItem homeDeviceItem in mainForm.homePage.flowLayoutPanel1.Controls)
            {
                if (homeDeviceItem.lbDeviceMode.Text == "有线" || homeDeviceItem.lbDeviceMode.Text == "Wired")
                {
                    wiredCount++;
                }
                if (homeDeviceItem.lbDeviceMode.Text == "无线" || homeDeviceItem.lbDeviceMode.Text == "Wireless")
                {
                    wlessCount++;
                }
            }
            // The pair button is shown only when the panel holds exactly one wired item and one
            // wireless item and nothing else.
            if (wlessCount == 1 && wiredCount == 1 && panel.Controls.Count == 2)
            {
                mainForm.btnPair.Visible = true;
                mainForm.lbPair.Visible = true;
                // Only the four listed languages set the pair label text.
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    mainForm.lbPair.Text = "Pair";
                }
                else if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    mainForm.lbPair.Text = "配对";
                }
                else if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    mainForm.lbPair.Text = "ペアリングです";
                }
                else if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    mainForm.lbPair.Text = "짝을";
                }
            }
            else
            {
                mainForm.btnPair.Visible = false;
                mainForm.lbPair.Visible = false;
            }

            // The battery timer is started and one tick is run directly, so the first reading
            // appears without waiting for the timer interval.
            tmpUCHomeDeviceItem.timerBat.Enabled = true;
            tmpUCHomeDeviceItem.timerBat.Start();
            tmpUCHomeDeviceItem.timerBat_Tick(null, null);
            //面板只有一项
            if (panel.Controls.Count == 1)
            {
                // A single item is centred in the panel width minus 108 pixels and centred
                // vertically. For example, a panel of 800×400 with an item of 200×150 gives a left
                // margin of (800-108-200)/2 = 246 and a top margin of (400-150)/2 = 125.
                tmpUCHomeDeviceItem.Margin =
                    new Padding((panel.Width - 108 - tmpUCHomeDeviceItem.Width) / 2,
                        (panel.Height - tmpUCHomeDeviceItem.Height) / 2, 3, 3);
            }
            //面板有多个项，根据序号做判断
            else if (panel.Controls.Count > 1)
            {
                // With several items, positions 0, 2, 4… get 3-pixel margins and positions 1, 3,
                // 5… get an 80-pixel left margin. Margins are recomputed for the whole panel each
                // time an item is added.
                for (var i = 0; i < panel.Controls.Count; i++)
                {
                    if (i % 2 == 0)
                    {
                        panel.Controls[i].Margin = new Padding(3, 3, 3, 3);
                    }
                    else
                    {
                        panel.Controls[i].Margin = new Padding(80, 3, 3, 3);
                    }
                }
            }
            //加载完主页自动触发一次厂商页面，SettingsPageStatus=1表示厂商状态
            if (mainForm.settingsPage.nSettingsPageStatus != 1 && panel.Controls.Count > 0)
            {
                // The home page is selected again only when the panel holds at least one item.
                mainForm.SelectPage(MainForm.HomePageIndex);
            }
        }


        /// <summary>
        /// Keeps the rates strictly below the dongle's cap, adds 2000 when the cap is above 2000
        /// and no kept entry contains '2000', then appends the cap. For example, '125;500;1000'
        /// with cap 4000 gives '125;500;1000;2000;4000', and with cap 1000 gives '125;500;1000'. A
        /// cap already in the input is dropped by the filter, so it appears only once. The returned
        /// string ends with the cap, not with ';'. A non-numeric entry throws from Convert.ToInt32.
        /// </summary>
        public string GetGoldenDonglePollingRate(string pollingRate, int donglePollingRate)
        {
            var result = "";
            foreach (var tmpHz in pollingRate.Split(';'))
            {
                if (Convert.ToInt32(tmpHz, 10) < donglePollingRate)
                {
                    result += tmpHz;
                    result += ";";
                }
            }
            if (donglePollingRate > 2000 && !result.Contains("2000"))
            {
                result += "2000;";
            }
            result += donglePollingRate.ToString();
            result.TrimEnd(';');

            return result;
        }

        /*第三方无线dongle筛选1.1.7.0*/
        public void Check1K4K8K(Device device, int pid, ref string strCustomerModel, ref string strCustomerDevicePollingRateWireless, string strCustomerGoldenDongleNames, string strCustomerGoldenDonglePids)
        {
            // Applies the same golden-dongle narrowing and rate table as CreateHomePageDeviceItem,
            // but writes to the caller's variables. The suffix is appended to the caller's model
            // string, and the device's dicPollingRate is cleared and refilled. The rate string is
            // passed by ref but only read. If pid is not in the golden list, the full wireless
            // list is used. The pid is compared as lower-case four-digit hex, so 0x1A2B becomes
            // '1a2b'.
            var khzList = strCustomerDevicePollingRateWireless.Split(';');
            //判断是否有金冠dongle 处理1K/4K/8K
            var tmpGoldenDongleNames = strCustomerGoldenDongleNames.TrimEnd(';').Split(';');
            var tmpGoldenDonglePids = strCustomerGoldenDonglePids.TrimEnd(';').Split(';');

            for (int i = 0; i < tmpGoldenDonglePids.Length; i++)
            {
                string tmpGoldPid = tmpGoldenDonglePids[i].ToLowerInvariant();
                if (tmpGoldPid == pid.ToString("x4"))
                {

                    if (tmpGoldenDongleNames[i] == "1K")
                    {
                        khzList = GetGoldenDonglePollingRate(strCustomerDevicePollingRateWireless, 1000).Split(';');
                        if (!strCustomerModel.Contains("1K"))
                        {
                            strCustomerModel += " 1K";
                        }
                    }
                    else if ((tmpGoldenDongleNames[i] == "4K"))
                    {
                        khzList = GetGoldenDonglePollingRate(strCustomerDevicePollingRateWireless, 4000).Split(';');
                        if (!strCustomerModel.Contains("4K"))
                        {
                            strCustomerModel += " 4K";
                        }
                    }
                    else if ((tmpGoldenDongleNames[i] == "8K"))
                    {
                        khzList = GetGoldenDonglePollingRate(strCustomerDevicePollingRateWireless, 8000).Split(';');
                        if (!strCustomerModel.Contains("8K"))
                        {
                            strCustomerModel += " 8K";
                        }
                    }
                }
            }

            // The table is cleared on every call. A device checked against several rows in
            // CheckDongleRelativeModel therefore ends with the rates from the last row.
            device.dicPollingRate.Clear();

            /*第三方无线dongle筛选1.1.7.0*/

            foreach (var hz in khzList)
            {
                switch (hz)
                {
                    case "125":
                        device.dicPollingRate.Add(0x08, Convert.ToInt32(hz, 10));
                        break;

                    case "250":
                        device.dicPollingRate.Add(0x04, Convert.ToInt32(hz, 10));
                        break;

                    case "500":
                        device.dicPollingRate.Add(0x02, Convert.ToInt32(hz, 10));
                        break;

                    case "1000":
                        device.dicPollingRate.Add(0x01, Convert.ToInt32(hz, 10));
                        break;

                    case "2000":
                        device.dicPollingRate.Add(0x20, Convert.ToInt32(hz, 10));
                        break;

                    case "4000":
                        device.dicPollingRate.Add(0x40, Convert.ToInt32(hz, 10));
                        break;

                    case "8000":
                        device.dicPollingRate.Add(0x80, Convert.ToInt32(hz, 10));
                        break;
                }
            }
        }

        /** 1.1.9.1 重新点击主页图片，无线分有线点击有线的时候切换下拉菜单内容 **/
        public void CheckDongleRelativeModel(Device device, string pnpID, FlowLayoutPanel panel, MainForm mainForm)
        {

            // A wired item keeps the label that CreateHomePageDeviceItem gave it.
            if (mainForm.nDeviceMode == 1)
            {
                //有线不处理
                return;
            }

            //判断是无线还是有线
            int tmpDevicePid = device.GetDevicePID();
            string strCustomerModel = "";
            string strCustomerModelCN = "";
            string strCustomerModelEN = "";
            string strCustomerUIImageFolder = "";
            string strCustomerGoldenDongleNames = "";
            string strCustomerGoldenDonglePids = "";
            string strCustomerDevicePollingRateWireless = "";


            // Looks up the item by its key. After the add in CreateHomePageDeviceItem this is the
            // item just added; on the duplicate path it is the item added earlier. The caller must
            // already have an item with this key in the panel, because the label writes below
            // depend on finding it.
            UCHomeDeviceItem tmpHomeListItem = null;
            foreach (UCHomeDeviceItem ucTmpHomeDeviceItem in panel.Controls)
            {
                if (pnpID == ucTmpHomeDeviceItem.lbPnpID.Text)
                {
                    tmpHomeListItem = ucTmpHomeDeviceItem;
                    break;
                }
            }


            // Uses the same reported-PID test as CreateHomePageDeviceItem. A PID other than 0, the
            // opened PID or the VID is looked up as a wired_pid.
            if (tmpDevicePid != 0 && tmpDevicePid != device.PID
                    && tmpDevicePid != device.VID)
            {
                //遍历表 查询wireless vid pid的三个文件夹名
                foreach (var dbDevice in SupportModel.dicModelDevice)
                {
                    if (tmpDevicePid.ToString("X4") == dbDevice.Value.wired_pid.ToUpperInvariant())
                    {
                        strCustomerModel = dbDevice.Key;
                        // strCustomerModel takes the Chinese name when it is not empty, and
                        // otherwise the table key. The CN label uses it; the EN label uses
                        // customer_model.
                        strCustomerModel = dbDevice.Value.customer_cn_customer_model != "" ? dbDevice.Value.customer_cn_customer_model : strCustomerModel;
                        strCustomerModelCN = dbDevice.Value.customer_cn_customer_model;
                        strCustomerModelEN = dbDevice.Value.customer_model;
                        strCustomerUIImageFolder = dbDevice.Value.customer_ui_imagefolder;
                        strCustomerGoldenDonglePids = dbDevice.Value.customer_goldendonglepids;
                        strCustomerGoldenDongleNames = dbDevice.Value.customer_goldendonglenames;
                        strCustomerDevicePollingRateWireless = dbDevice.Value.customer_pollingrate_wireless;
                        break;
                    }
                }

                // Only CN and EN update the label here; other languages keep the creation-time
                // text. Check1K4K8K is given the opened PID, so the 1K/4K/8K suffix reflects the
                // opened dongle, not the reported PID.
                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    Check1K4K8K(device, device.PID, ref strCustomerModel, ref strCustomerDevicePollingRateWireless, strCustomerGoldenDongleNames, strCustomerGoldenDonglePids);
                    tmpHomeListItem.lbCustomerModel.Text = strCustomerModel;
                }
                else if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    Check1K4K8K(device, device.PID, ref strCustomerModelEN, ref strCustomerDevicePollingRateWireless, strCustomerGoldenDongleNames, strCustomerGoldenDonglePids);
                    tmpHomeListItem.lbCustomerModel.Text = strCustomerModelEN;
                }

                tmpHomeListItem.strCustomerCNModelName = strCustomerModelCN;
                tmpHomeListItem.strCustomerENModelName = strCustomerModelEN;
                var strConfigPath = AppDomain.CurrentDomain.BaseDirectory + "Config" + "\\";
                tmpHomeListItem.strCustomerUIImageFolderHasPath = strConfigPath +
                                                                      strCustomerUIImageFolder;
                tmpHomeListItem.strCustomerUIImageFolderOnlyName = strCustomerUIImageFolder;
                tmpHomeListItem.strCustomerGoldenDonglePids = strCustomerGoldenDonglePids;
            }
            else
            {
                // Each row whose wireless_pid equals the opened PID, or whose golden list contains
                // it, adds one name with its own suffix. The names are then joined with '/'. For
                // example, two rows named A and B, both listing this PID as a 4K dongle, give 'A
                // 4K/B 4K'. The golden-list test checks for the PID as a substring of the
                // upper-cased list.
                var tmpDongelAllModel = "";
                List<string> lstDongleExNames = new List<string>() { };
                foreach (var dbDevice in SupportModel.dicModelDevice)
                {
                    if ((device.PID.ToString("X4") == dbDevice.Value.wireless_pid.ToUpperInvariant()) || (dbDevice.Value.customer_goldendonglepids.ToUpperInvariant().Contains(device.PID.ToString("X4"))))
                    {
                        strCustomerGoldenDonglePids = dbDevice.Value.customer_goldendonglepids;
                        strCustomerGoldenDongleNames = dbDevice.Value.customer_goldendonglenames;
                        strCustomerDevicePollingRateWireless = dbDevice.Value.customer_pollingrate_wireless;
                        // A null customer_model is treated as "", so the join below never meets
                        // null.
                        string tmpDongleModel = (dbDevice.Value.customer_model == null) ? "" : dbDevice.Value.customer_model;
                        if ((IniLanguageData.getInstance().strLanguage == "CN") && (dbDevice.Value.customer_cn_customer_model != ""))
                        {
                            tmpDongleModel = dbDevice.Value.customer_cn_customer_model;
                        }
                        Check1K4K8K(device, device.PID, ref tmpDongleModel, ref strCustomerDevicePollingRateWireless, strCustomerGoldenDongleNames, strCustomerGoldenDonglePids);
                        lstDongleExNames.Add(tmpDongleModel);
                    }
                }

                foreach (var item in lstDongleExNames)
                {
                    if (tmpDongelAllModel == "")
                    {
                        tmpDongelAllModel += item;
                    }
                    else
                    {
                        tmpDongelAllModel = tmpDongelAllModel + "/" + item;
                    }
                }
                tmpHomeListItem.lbCustomerModel.Text = tmpDongelAllModel;
            }
        }



        //移除主页设备项
        public void RemoveHomePageAllDeviceItem(FlowLayoutPanel panel)
        {
            // The PNP map is cleared along with the panel. A stale entry would make a replugged
            // device look as if it were already shown. Each item is disposed, which also stops
            // its battery timer.
            foreach (UCHomeDeviceItem item in panel.Controls.Cast<UCHomeDeviceItem>().ToList())
            {
                // ToList copies the controls first. Disposing a control takes it out of its
                // parent's collection, which would otherwise change the collection during
                // enumeration.
                item.Dispose();
            }
            panel.Controls.Clear();
            dicPnpIdHidDevice.Clear();
        }

        //移除主页设备项
        public void RemoveHomePageDeviceItem(ushort vid, ushort pid, string pnpID, FlowLayoutPanel panel, MainForm mainForm)
        {
            // Finds the item by its lbPnpID text, which holds the key CreateHomePageDeviceItem
            // recorded. If no item matches, only the margin and page steps below run.
            UCHomeDeviceItem tmpUCHomeDeviceItem = null;


            foreach (UCHomeDeviceItem ucTmpHomeDeviceItem in panel.Controls)
            {
                if (pnpID == ucTmpHomeDeviceItem.lbPnpID.Text)
                {
                    tmpUCHomeDeviceItem = ucTmpHomeDeviceItem;
                    break;
                }
            }

            if (tmpUCHomeDeviceItem != null)
            {
                // picDevice is disposed first. A full collection then runs with finalizers before
                // the item is taken out of the panel.
                tmpUCHomeDeviceItem.picDevice.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                panel.Controls.Remove(tmpUCHomeDeviceItem);
                //停止计时器
                tmpUCHomeDeviceItem.timerBat.Stop();
                tmpUCHomeDeviceItem.Dispose();
                // Removing the key lets the same device be added again on its next match.
                dicPnpIdHidDevice.Remove(pnpID);
                // The pair controls are hidden on every removal. They reappear only when
                // CreateHomePageDeviceItem next finds exactly one wired and one wireless item.
                mainForm.btnPair.Visible = false;
                mainForm.lbPair.Visible = false;
            }
            //面板有项
            if (panel.Controls.Count == 1)
            {
                // A single remaining item is re-centred with the same formula
                // CreateHomePageDeviceItem uses.
                panel.Controls[0].Margin =
                    new Padding((panel.Width - 108 - panel.Controls[0].Width) / 2,
                        (panel.Height - panel.Controls[0].Height) / 2, 3, 3);
            }

            //恢复厂商页面
            if (mainForm.settingsPage.nSettingsPageStatus != 1)
            {
                // Unless the settings page is in status 1, the home-button handler runs to show
                // the home page again.
                mainForm.btnHome_Click(null, null);
            }

        }



    }
}
