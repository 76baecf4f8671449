using System;
using System.Text.RegularExpressions;
using HidSharp;

namespace DriverCore
{
    /// <summary>
    /// A supported device that was plugged in or pulled out, as the settings page takes it.
    /// </summary>
    public class DeviceListenerEvent : EventArgs
    {
        /// <summary>
        /// The device path less its punctuation and the HID class GUID, in lower case, as the
        /// home and settings pages key their items.
        /// </summary>
        public string PnpID;
        private readonly VidPid vidPid;
        private readonly bool bConnected;

        public DeviceListenerEvent(HidDevice device, bool isConnected)
        {
            PnpID = Regex.Replace(device.DevicePath, "[^a-zA-Z0-9\\u4e00-\\u9fa5\\s]", "").ToLowerInvariant().Replace("4d1e55b2f16f11cf88cb001111000030", "");
            vidPid = new VidPid(device.VendorID.ToString("x4"), device.ProductID.ToString("x4"));
            bConnected = isConnected;
        }

        public VidPid GetVidPid()
        {
            return vidPid;
        }

        public bool IsConnected()
        {
            return bConnected;
        }

        /// <summary>
        /// The IDs as four lower-case hex digits, as the model table holds them.
        /// </summary>
        public class VidPid
        {
            private readonly string vid;
            private readonly string pid;

            public VidPid(string vid, string pid)
            {
                this.vid = vid;
                this.pid = pid;
            }

            public string GetVID()
            {
                return vid;
            }

            public string GetPID()
            {
                return pid;
            }
        }
    }
}
