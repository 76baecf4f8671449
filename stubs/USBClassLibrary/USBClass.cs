// Stand-in for USBClassLibrary's USBClass: only the nested DeviceProperties record that
// DriverCore/Usb/UsbMgr.cs reads. The device enumeration itself is not provided.
namespace USBClassLibrary
{
    public class USBClass
    {
        public struct DeviceProperties
        {
            public string FriendlyName;
            public string DeviceDescription;
            public string DeviceType;
            public string DeviceManufacturer;
            public string DeviceClass;
            public string DeviceLocation;
            public string DevicePath;
            public string DevicePhysicalObjectName;
            public string COMPort;
        }
    }
}
