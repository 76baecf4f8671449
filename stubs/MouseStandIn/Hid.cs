// Stands in for the USB HID interfaces of the mouse and of the receiver as HidSharp shows them
// (HidSharp.HidDevice, HidSharp.HidStream): per device a vendor interface MI_02 with one 64-byte
// feature report without report ID (HidSharp: feature length 65), which carries the commands, and
// an interface MI_01 whose input report 4 (04 kind value) carries the notifications. The receiver
// answers the commands on MI_00 too: the settings page opens a receiver by the MI_00 path
// (wiredless_mi "mi00" in the model table) with a 65-byte feature report.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using HidSharp;
using HidSharp.Reports;

namespace MouseStandIn
{
    /// <summary>One device that can be plugged in: the wired mouse or the receiver.</summary>
    public class StandInDevice
    {
        public readonly int VendorID = 0x258A;
        public readonly int ProductID;
        public readonly bool IsReceiver;
        public bool IsPlugged { get; internal set; }
        /// <summary>The command interface (MI_02) and the notification interface (MI_01).</summary>
        public readonly HidDevice Feature, Notifications;
        internal readonly HidDevice[] Interfaces;
        internal readonly StandIn Owner;
        internal byte[] LastReply = new byte[65];

        internal StandInDevice(StandIn owner, int productID, bool isReceiver, string instance)
        {
            Owner = owner;
            ProductID = productID;
            IsReceiver = isReceiver;
            Feature = new StandInInterface(this, 2, instance);
            Notifications = new StandInInterface(this, 1, instance);
            Interfaces = isReceiver ? new[] { Feature, Notifications, new StandInInterface(this, 0, instance) } : new[] { Feature, Notifications };
        }
    }

    class StandInInterface : HidDevice
    {
        static readonly byte[] FeatureDescriptor =
        {
            0x06, 0x00, 0xFF, 0x09, 0x01, 0xA1, 0x01,   // vendor page, application collection
            0x09, 0x02, 0x15, 0x00, 0x26, 0xFF, 0x00,
            0x75, 0x08, 0x95, 0x40, 0xB1, 0x02,         // 64 bytes, Feature
            0xC0,
        };
        static readonly byte[] NotificationDescriptor =
        {
            0x06, 0x00, 0xFF, 0x09, 0x01, 0xA1, 0x01,
            0x85, 0x04,                                 // report ID 4
            0x09, 0x02, 0x15, 0x00, 0x26, 0xFF, 0x00,
            0x75, 0x08, 0x95, 0x02, 0x81, 0x02,         // kind, value: Input
            0xC0,
        };

        internal readonly StandInDevice Device;
        internal readonly List<StandInStream> Streams = new List<StandInStream>();
        readonly string path;
        readonly byte[] descriptor;
        readonly ReportDescriptor parsed;

        internal StandInInterface(StandInDevice device, int mi, string instance)
        {
            Device = device;
            descriptor = mi == 1 ? NotificationDescriptor : FeatureDescriptor;
            parsed = new ReportDescriptor(descriptor);
            path = string.Format(@"\\?\hid#vid_{0:x4}&pid_{1:x4}&mi_{2:d2}#{3}&0&0000#{{4d1e55b2-f16f-11cf-88cb-001111000030}}",
                device.VendorID, device.ProductID, mi, instance);
        }

        public override string DevicePath => path;
        public override int VendorID => Device.VendorID;
        public override int ProductID => Device.ProductID;
        public override int ReleaseNumberBcd => 0x0100;
        public override int GetMaxInputReportLength() => parsed.MaxInputReportLength;
        public override int GetMaxOutputReportLength() => parsed.MaxOutputReportLength;
        public override int GetMaxFeatureReportLength() => parsed.MaxFeatureReportLength;
        public override byte[] GetRawReportDescriptor() => (byte[])descriptor.Clone();
        public override string GetFileSystemName() => path;

        protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig)
        {
            if (!Device.IsPlugged)
                throw new IOException("Device not connected.");
            var stream = new StandInStream(this);
            lock (Streams)
                Streams.Add(stream);
            return stream;
        }
    }

    class StandInStream : HidStream
    {
        readonly StandInInterface itf;
        readonly Queue<byte[]> reports = new Queue<byte[]>();
        bool closed;

        internal StandInStream(StandInInterface itf) : base(itf)
        {
            this.itf = itf;
        }

        public override int ReadTimeout { get; set; }
        public override int WriteTimeout { get; set; }

        void Check()
        {
            if (closed)
                throw new ObjectDisposedException("HidStream");
            if (!itf.Device.IsPlugged)
                throw new IOException("Device disconnected.");
        }

        // SET_REPORT: the firmware computes the reply, which every GET_REPORT returns until the next SET.
        public override void SetFeature(byte[] buffer, int offset, int count)
        {
            Check();
            if (itf.GetMaxFeatureReportLength() == 0)
                throw new IOException("No feature report on this interface.");
            var request = new byte[65];
            Array.Copy(buffer, offset, request, 0, Math.Min(count, 65));
            itf.Device.LastReply = itf.Device.Owner.Firmware.Handle(itf.Device, request);
        }

        public override void GetFeature(byte[] buffer, int offset, int count)
        {
            Check();
            if (itf.GetMaxFeatureReportLength() == 0)
                throw new IOException("No feature report on this interface.");
            Array.Copy(itf.Device.LastReply, 0, buffer, offset, Math.Min(count, 65));
        }

        // One queued input report per call; 0 once the stream is closed.
        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (reports)
            {
                while (reports.Count == 0)
                {
                    Check();
                    if (!Monitor.Wait(reports, ReadTimeout))
                        throw new TimeoutException();
                    if (closed)
                        return 0;
                }
                var report = reports.Dequeue();
                int n = Math.Min(report.Length, count);
                Array.Copy(report, 0, buffer, offset, n);
                return n;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new IOException("No output report on this interface.");
        }

        internal void Push(byte[] report)
        {
            lock (reports)
            {
                if (report != null)
                    reports.Enqueue(report);
                Monitor.PulseAll(reports);
            }
        }

        protected override void Dispose(bool disposing)
        {
            lock (reports)
            {
                closed = true;
                Monitor.PulseAll(reports);
            }
            lock (itf.Streams)
                itf.Streams.Remove(this);
            base.Dispose(disposing);
        }
    }
}
