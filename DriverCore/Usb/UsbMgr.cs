/*
 * Defines the data holders for USB device handling. MyUSBInfo stores the criteria for matching a
 * device (vendor and product IDs, an optional interface number, a serial-check flag and an event
 * callback), plus a flat copy of one entry chosen from ListOfUSBDeviceProperties. UpdateInfo
 * carries the firmware-update parameters given at construction and fixed report-length defaults,
 * with getters and setters for the values that change later. UsbDriverWatcher holds no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using USBClassLibrary;
using System.Management;
using DriverCore.Model;

namespace DriverCore.Usb
{
    public class MyUSBInfo
    {
        /// <summary>
        /// Both constructors start this list empty, and BindingDevProperty indexes into it.
        /// </summary>
        public List<USBClass.DeviceProperties> ListOfUSBDeviceProperties;
        public Boolean MyUSBDeviceConnected;
        public String DeviceType;
        public String FriendlyName;
        public String DeviceDescription;
        public String DeviceManufacturer;
        public String DeviceClass;
        public String DeviceLocation;
        public String DevicePath;
        public String DevicePhysicalObjectName;
        public String SerialPort;
        /// <summary>
        /// -1 means no entry has been bound yet; BindingDevProperty sets the chosen index.
        /// </summary>
        public Int32 SelectedDevice;

        public uint dev_vid { get; set; }
        public uint dev_pid { get; set; }
        /// <summary>
        /// null means no interface number is part of the match.
        /// </summary>
        public uint? dev_mi { get; set; }
        public bool checkkSerial { get; set; }
        public USBEventHandler EventCallback { get; set; }
        public string dev_location_path { get; set; }
        /// <summary>
        /// Receives the device's properties and true or false for connected or disconnected.
        /// </summary>
        public delegate void USBEventHandler(USBClass.DeviceProperties property, Boolean connected);
        /// <summary>
        /// The default criteria are the fixed VID and PID below, with no callback.
        /// </summary>
        public MyUSBInfo()
        {
            dev_vid = 1027;
            dev_pid = 24577;
            dev_mi = null;
            checkkSerial = false;
            ListOfUSBDeviceProperties = new List<USBClass.DeviceProperties>();
            MyUSBDeviceConnected = false;
            DeviceType = "";
            FriendlyName = "";
            DeviceDescription = "";
            DeviceManufacturer = "";
            DeviceClass = "";
            DeviceLocation = "";
            DevicePath = "";
            DevicePhysicalObjectName = "";
            SerialPort = "";
            SelectedDevice = -1;
            EventCallback = null;
            dev_location_path = "";
        }

        /// <summary>
        /// dev_location_path is not assigned here, so it stays null, while the parameterless
        /// constructor sets it to "".
        /// </summary>
        public MyUSBInfo(uint vid, uint pid, uint? mi, bool chkSerial, USBEventHandler fn)
        {
            dev_vid = vid;
            dev_pid = pid;
            dev_mi = mi;
            checkkSerial = chkSerial;
            ListOfUSBDeviceProperties = new List<USBClass.DeviceProperties>();
            MyUSBDeviceConnected = false;
            DeviceType = "";
            FriendlyName = "";
            DeviceDescription = "";
            DeviceManufacturer = "";
            DeviceClass = "";
            DeviceLocation = "";
            DevicePath = "";
            DevicePhysicalObjectName = "";
            SerialPort = "";
            SelectedDevice = -1;
            EventCallback = fn;
        }

        /// <summary>
        /// Returns false and leaves every field unchanged when e is out of range. For example, with
        /// 3 entries, e = 3 or e = -1 fails and e = 2 succeeds. On success it copies that entry's
        /// strings into the flat fields.
        /// </summary>
        bool BindingDevProperty(int e)
        {
            if (e < 0 || e >= ListOfUSBDeviceProperties.Count())
            {
                return false;
            }

            SelectedDevice = e;

            DeviceType = ListOfUSBDeviceProperties[SelectedDevice].DeviceType;
            FriendlyName = ListOfUSBDeviceProperties[SelectedDevice].FriendlyName;
            DeviceDescription = ListOfUSBDeviceProperties[SelectedDevice].DeviceDescription;
            DeviceManufacturer = ListOfUSBDeviceProperties[SelectedDevice].DeviceManufacturer;
            DeviceClass = ListOfUSBDeviceProperties[SelectedDevice].DeviceClass;
            DeviceLocation = ListOfUSBDeviceProperties[SelectedDevice].DeviceLocation;
            DevicePath = ListOfUSBDeviceProperties[SelectedDevice].DevicePath;
            DevicePhysicalObjectName = ListOfUSBDeviceProperties[SelectedDevice].DevicePhysicalObjectName;
            // The entry's COMPort value is stored under the name SerialPort.
            SerialPort = ListOfUSBDeviceProperties[SelectedDevice].COMPort;

            return true;
        }
    }

    public class UpdateInfo
    {
        string m_strVID;
        string m_strPIDs;
        /// <summary>
        /// The constructor never sets this, so GetPID returns null until SetDevPID is called.
        /// GetPIDs instead returns the constructor string.
        /// </summary>
        string m_strPID;
        string m_strBLVID;
        string m_strBLPID;
        string m_strDeviceName;
        string m_strProductName;
        string m_strNewFirmwareVersion;
        /// <summary>
        /// Null until SetCurFirmwareVersion is called.
        /// </summary>
        string m_strCurFirmwareVersion;
        string m_strOldFirmwareVersion;
        /// <summary>
        /// Read and written through GetDevPIDBL and SetDevPIDBL.
        /// </summary>
        string m_strBCDPID;
        string m_deviceType;
        string m_fwType;
        string m_BLVer;
        ushort m_nDataPacketSize;
        ushort m_nPageSize;
        /// <summary>
        /// Defaults to 0, and only SetSameVersion changes it.
        /// </summary>
        int m_nSame;

        int m_nReportType;//4
        int m_nFeatureRptLen;//91
        int m_nIntputRptLen;//0
        int m_nOutputRptLen;//0

        public int ReportType { get => m_nReportType; set => m_nReportType = value; }
        public int FeatureRptLen { get => m_nFeatureRptLen; set => m_nFeatureRptLen = value; }
        public int IntputRptLen { get => m_nIntputRptLen; set => m_nIntputRptLen = value; }
        public int OutputRptLen { get => m_nOutputRptLen; set => m_nOutputRptLen = value; }

        public UpdateInfo(string strVID, string strPIDs, string strBLVID, string strBLPID, string strDeviceName, string strProductName, string strNewFirmwareVersion, string strOldVer, string strBCDPID,
            string devtype, string fwtype, string BLVer, ushort uDataPacketSize, ushort uPageSize)
        {
            m_strVID = strVID;
            m_strPIDs = strPIDs;
            m_strBLVID = strBLVID;
            m_strBLPID = strBLPID;
            m_strDeviceName = strDeviceName;
            m_strProductName = strProductName;
            m_strNewFirmwareVersion = strNewFirmwareVersion;
            m_strOldFirmwareVersion = strOldVer;
            m_nDataPacketSize = uDataPacketSize;
            m_nPageSize = uPageSize;
            m_strBCDPID = strBCDPID;
            m_deviceType = devtype;
            m_fwType = fwtype;
            m_BLVer = BLVer;

            // These are defaults only; the public properties let a caller override them for a
            // particular device after construction.
            m_nReportType = 4;
            m_nFeatureRptLen = 91;// Feature length for all device is 91, except the specified
            m_nIntputRptLen = 0;// Input length for all device is 0, except the specified
            m_nOutputRptLen = 0;// Output length for all device is 0, except the specified
        }

        public string GetVID() { return m_strVID; }
        public string GetPID() { return m_strPID; }
        public string GetPIDs() { return m_strPIDs; }
        public string GetBLVID() { return m_strBLVID; }
        public string GetBLPID() { return m_strBLPID; }
        public string GetDeviceName() { return m_strDeviceName; }
        public string GetProductName() { return m_strProductName; }

        public string GetNewFirmwareVersion() { return m_strNewFirmwareVersion; }
        public string GetOldFirmwareVersion() { return m_strOldFirmwareVersion; }
        public string GetCurFirmwareVersion() { return m_strCurFirmwareVersion; }

        public ushort GetDataPacketSize() { return m_nDataPacketSize; }
        public ushort GetPageSize() { return m_nPageSize; }

        public int GetSameVersion() { return m_nSame; }


        public void SetCurFirmwareVersion(string fVer) { m_strCurFirmwareVersion = fVer; }
        public void SetNewFirmwareVersion(string fVer) { m_strNewFirmwareVersion = fVer; }
        public void SetOldFirmwareVersion(string fVer) { m_strOldFirmwareVersion = fVer; }
        public void SetSameVersion(int iSame) { m_nSame = iSame; }

        public void SetDevPID(string pid) { m_strPID = pid; }
        public void SetProductName(string productname) { m_strProductName = productname; }

        public string GetDevPIDBL() { return m_strBCDPID; }
        public void SetDevPIDBL(string devpid) { m_strBCDPID = devpid; }
        public string GetDevType() { return m_deviceType; }
        public string GetFWType() { return m_fwType; }
        public string GetBLVer() { return m_BLVer; }

    }

    /// <summary>
    /// Has no fields or behaviour, so creating one does nothing.
    /// </summary>
    public class UsbDriverWatcher
    {
        public UsbDriverWatcher()
        {
        }
    }
}
