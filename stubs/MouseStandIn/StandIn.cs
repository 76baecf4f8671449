// Stands in for the mouse and its receiver as the driver program finds them through HidSharp:
// a HidSharp DeviceList holding the stand-ins beside the machine's own devices, installed as
// DeviceList.Local.
//
// Public API (namespace MouseStandIn), for the launcher and the tests:
//   StandIn s = StandIn.Install();  new firmware state; the wired mouse (VID 258A, PID 2011) and the
//                                   receiver (PID 2022, the mouse linked behind it) plugged in.
//                                   The first call replaces DeviceList.Local; a later call puts new
//                                   stand-ins in that same list and raises its Changed.
//   s.Mouse, s.Receiver             StandInDevice: VendorID, ProductID, IsReceiver, IsPlugged,
//                                   Feature (MI_02 HidDevice), Notifications (MI_01 HidDevice);
//                                   the receiver also answers commands on MI_00.
//   s.Plug(d), s.Unplug(d)          plug or unplug a device; DeviceList.Local raises Changed.
//   s.Notify(d, kind, value)        applies the change to the state and sends input report
//                                   04 kind value on d's MI_01: 1 active DPI stage, 2 profile,
//                                   3 battery, 6 link to the mouse (0 lost, 1 back), 7 LOD, 8 polling code.
//   s.Firmware                      the state: MouseVersion, ReceiverVersion, Battery, Charging,
//                                   MousePID, EID, SubEID, ReceiverEID, DPIMax, MouseRF, ReceiverRF,
//                                   Linked, PairStatus, Macros[id]; Setting(group, command, key...)
//                                   reads what a set command stored (Setting(1, 0x00, 1)[0] = polling
//                                   code of profile 1; Setting(0, 0x05)[0] = active profile).
using System;
using System.Collections.Generic;
using System.Linq;
using HidSharp;

namespace MouseStandIn
{
    public class StandIn
    {
        static StandInList list;

        public readonly Firmware Firmware = new Firmware();
        public readonly StandInDevice Mouse;
        public readonly StandInDevice Receiver;

        StandIn()
        {
            Firmware.Owner = this;
            Mouse = new StandInDevice(this, 0x2011, false, "7&2a0b1c3") { IsPlugged = true };
            Receiver = new StandInDevice(this, 0x2022, true, "7&1f4e2d6") { IsPlugged = true };
        }

        public static StandIn Install()
        {
            var standIn = new StandIn();
            if (list != null)
            {
                list.StandIn = standIn;
                list.RaiseChanged();
                return standIn;
            }
            list = new StandInList(DeviceList.Local) { StandIn = standIn };
            typeof(DeviceList).GetProperty("Local").GetSetMethod(true).Invoke(null, new object[] { list });
            return standIn;
        }

        public void Plug(StandInDevice device)
        {
            device.IsPlugged = true;
            DeviceList.Local.RaiseChanged();
        }

        public void Unplug(StandInDevice device)
        {
            device.IsPlugged = false;
            device.LastReply = new byte[65];
            foreach (var itf in device.Interfaces.Cast<StandInInterface>())
                foreach (var stream in Streams(itf))
                    stream.Push(null);
            DeviceList.Local.RaiseChanged();
        }

        public void Notify(StandInDevice device, byte kind, byte value)
        {
            Firmware.Apply(kind, value);
            foreach (var stream in Streams((StandInInterface)device.Notifications))
                stream.Push(new byte[] { 4, kind, value });
        }

        static StandInStream[] Streams(StandInInterface itf)
        {
            lock (itf.Streams)
                return itf.Streams.ToArray();
        }

        class StandInList : DeviceList
        {
            internal StandIn StandIn;
            readonly DeviceList machine;

            public StandInList(DeviceList machine)
            {
                this.machine = machine;
            }

            public override bool AreDriversBeingInstalled => false;

            public override IEnumerable<Device> GetAllDevices()
            {
                var devices = new List<Device>();
                foreach (var device in new[] { StandIn.Mouse, StandIn.Receiver })
                    if (device.IsPlugged)
                        devices.AddRange(device.Interfaces);
                try
                {
                    devices.AddRange(machine.GetAllDevices());
                }
                catch (Exception)
                {
                }
                return devices;
            }
        }
    }
}
