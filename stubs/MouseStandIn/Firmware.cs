// Stands in for the firmware of the mouse and of its receiver: answers the 65-byte feature
// reports of Hid.Protocol.MouseProtocol (layout in shared/notes/protocol.md) from the state kept
// here. Byte 1 of every reply is 0xA1 (done); bytes 3..6 echo the request.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MouseStandIn
{
    public class Firmware
    {
        public byte[] MouseVersion = { 1, 2, 3, 4 };      // "01.02.03.04"
        public byte[] ReceiverVersion = { 1, 2, 3, 5 };   // same first 8 characters, so pairing is allowed
        public byte Charging;                             // 1 = charging
        public byte Battery = 80;                         // percent
        public int MousePID = 0x2011;                     // the PID the receiver reports for the mouse behind it
        public byte EID = 0xFF, SubEID = 0xFF;            // FF = none
        public byte ReceiverEID;
        public int DPIMax = 26000;
        public byte[] MouseRF = { 0x3C, 0x5A, 0x11, 0x22 };
        public byte[] ReceiverRF = { 0x3C, 0x5A, 0x11, 0x22 };
        public bool Linked = true;                        // the receiver reaches the mouse
        public byte PairStatus;                           // 2 success, 3 failure
        public byte DongleType;                           // the receiver type the mouse was switched to: 1 1K, 2 4K, 3 8K
        public Dictionary<ushort, byte[]> Macros = new Dictionary<ushort, byte[]>();

        // What the set commands wrote, keyed by target, group, command (read bit cleared) and the
        // key bytes that follow byte 6 (profile, button, ...); the value is the rest of the request.
        readonly Dictionary<string, byte[]> settings = new Dictionary<string, byte[]>();
        internal StandIn Owner;

        public Firmware()
        {
            Defaults();
        }

        /// <summary>
        /// Bytes stored by the mouse's (target 02) set command of that group and command after its
        /// key bytes, e.g. Setting(1, 0x00, 1)[0] is the polling code of profile 1; null if never set.
        /// </summary>
        public byte[] Setting(byte group, byte command, params byte[] key)
        {
            lock (this)
            {
                settings.TryGetValue(Key(2, group, command, key), out byte[] value);
                return value;
            }
        }

        static string Key(byte target, byte group, byte command, byte[] key)
        {
            return BitConverter.ToString(new[] { target, group, (byte)(command & 0x7F) }.Concat(key).ToArray());
        }

        // Number of key bytes after byte 6 for a command kept in settings, -1 for the others.
        static int KeyLength(byte[] r)
        {
            int c = r[6] & 0x7F;
            switch (r[5])
            {
                case 0: return c == 0x05 ? 0 : c == 0x07 || c == 0x08 || c == 0x0E ? 1 : -1;
                case 1: return c == 0x0C ? -1 : 1;
                case 2: return c == 0x02 && r[4] != 3 ? 0 : c == 0x02 ? 2 : 1;
                case 3: return c == 0x00 ? 2 : 1;
                default: return -1;
            }
        }

        void Set(params byte[] request)
        {
            var r = new byte[65];
            Array.Copy(request, 0, r, 3, request.Length);
            int k = KeyLength(r);
            settings[Key(r[3], r[5], r[6], r.Skip(7).Take(k).ToArray())] = r.Skip(7 + k).ToArray();
        }

        // The state after a factory reset; a profile's part is written again by ResetProfile.
        void Defaults(byte profile = 0)
        {
            if (profile == 0)
            {
                settings.Clear();
                Set(2, 1, 0, 0x05, 1);
            }
            for (byte p = 1; p <= 3; p++)
            {
                if (profile != 0 && p != profile)
                    continue;
                Set(2, 2, 1, 0x00, p, 0x01);                                     // 1000 Hz
                Set(2, 22, 1, 0x01, p, 5, 1, 144, 1, 144, 3, 32, 3, 32, 6, 64, 6, 64, 12, 128, 12, 128, 25, 0, 25, 0); // 400 800 1600 3200 6400
                Set(2, 2, 1, 0x02, p, 2);
                Set(2, 2, 1, 0x08, p, 1);                                        // 1 mm
                Set(2, 0x13, 2, 0x01, p, 255, 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 0, 255, 0, 255, 0, 255, 255);
                Set(2, 3, 0, 0x07, p, 0x01, 0x2C);                               // 300 s
                Set(2, 2, 0, 0x08, p, 4);
                var name = System.Text.Encoding.Unicode.GetBytes("Profile " + p);
                Set(new byte[] { 2, (byte)(2 + name.Length), 0, 0x0E, p, (byte)name.Length }.Concat(name).ToArray());
                byte[] buttons = { 1, 2, 3, 4, 5, 20, 21 };
                byte[] codes = { 1, 2, 3, 4, 5, 0x14, 0x15 };
                for (int i = 0; i < buttons.Length; i++)
                    Set(2, 6, 3, 0x00, p, buttons[i], 0, 1, 1, codes[i]);       // button code
            }
        }

        /// <summary>The reply to a feature report written to the given device.</summary>
        internal byte[] Handle(StandInDevice device, byte[] r)
        {
            lock (this)
            {
                var reply = (byte[])r.Clone();
                reply[1] = 0xA1;
                byte target = r[3], group = r[5], command = r[6];
                bool forMouse = target == 2 || group != 0;
                if (device.IsReceiver && forMouse && !Linked)
                {
                    Array.Clear(reply, 7, reply.Length - 7);
                    return reply;
                }
                if (group == 0)
                {
                    switch (command)
                    {
                        case 0x81:
                            Array.Copy(device.IsReceiver && target == 0 ? ReceiverVersion : MouseVersion, 0, reply, 7, 4);
                            return reply;
                        case 0x83:
                            reply[7] = Charging;
                            reply[8] = Battery;
                            return reply;
                        case 0x8B:
                            reply[11] = (byte)(MousePID >> 8);
                            reply[12] = (byte)MousePID;
                            return reply;
                        case 0x82:
                            reply[7] = EID;
                            reply[8] = SubEID;
                            return reply;
                        case 0x95:
                            reply[7] = ReceiverEID;
                            return reply;
                        case 0x8A:
                            Array.Copy(device.IsReceiver ? ReceiverRF : MouseRF, 0, reply, 7, 4);
                            return reply;
                        case 0x0A:
                            Array.Copy(r, 7, device.IsReceiver ? ReceiverRF : MouseRF, 0, 4);
                            SetLinked(ReceiverRF.SequenceEqual(MouseRF));
                            return reply;
                        case 0x0C:
                            if (device.IsReceiver && r[7] == 1)
                            {
                                PairStatus = Owner.Mouse.IsPlugged ? (byte)2 : (byte)3;
                                if (PairStatus == 2)
                                {
                                    Array.Copy(MouseRF, ReceiverRF, 4);
                                    SetLinked(true);
                                }
                            }
                            else if (r[7] == 0)
                                PairStatus = 0;
                            return reply;
                        case 0x8C:
                            reply[7] = PairStatus;
                            return reply;
                        case 0x0F:
                            DongleType = r[7];
                            return reply;
                        case 0x00:
                            if (target == 2 && r[7] == 0xC0 && r[8] == 1)
                                Defaults();
                            return reply;
                        case 0x0D:
                            Defaults(r[7]);
                            return reply;
                    }
                }
                if (group == 1 && command == 0x8C)
                {
                    reply[7] = (byte)(DPIMax >> 8);
                    reply[8] = (byte)DPIMax;
                    return reply;
                }
                if (group == 4)
                    return Macro(r, reply);
                int k = KeyLength(r);
                if (k < 0)
                    return reply;
                string key = Key(target, group, command, r.Skip(7).Take(k).ToArray());
                if ((command & 0x80) == 0)
                {
                    settings[key] = r.Skip(7 + k).ToArray();
                    return reply;
                }
                Array.Clear(reply, 7 + k, reply.Length - 7 - k);
                if (settings.TryGetValue(key, out byte[] value))
                    Array.Copy(value, 0, reply, 7 + k, value.Length);
                return reply;
            }
        }

        // Group 4: macros by ID ([7..8] BE), offsets and sizes BE in [9..12], chunk length in [13].
        byte[] Macro(byte[] r, byte[] reply)
        {
            ushort id = (ushort)((r[7] << 8) | r[8]);
            int number = (r[9] << 24) | (r[10] << 16) | (r[11] << 8) | r[12];
            Macros.TryGetValue(id, out byte[] data);
            switch (r[6])
            {
                case 0x81:
                    int size = data == null ? 0 : data.Length;
                    reply[9] = (byte)(size >> 24);
                    reply[10] = (byte)(size >> 16);
                    reply[11] = (byte)(size >> 8);
                    reply[12] = (byte)size;
                    break;
                case 0x01:
                    Macros[id] = new byte[number];
                    break;
                case 0x03:
                case 0x83:
                    int n = Math.Min((int)r[13], 51);
                    if (data == null || number + n > data.Length)
                    {
                        reply[1] = 0xA3;
                        break;
                    }
                    if (r[6] == 0x03)
                        Array.Copy(r, 14, data, number, n);
                    else
                        Array.Copy(data, number, reply, 14, n);
                    break;
                case 0x02:
                    Macros.Remove(id);
                    break;
            }
            return reply;
        }

        void SetLinked(bool linked)
        {
            if (linked != Linked)
                Owner.Notify(Owner.Receiver, 6, linked ? (byte)1 : (byte)0);
        }

        /// <summary>Applies the state change that a notification of this kind reports.</summary>
        internal void Apply(byte kind, byte value)
        {
            lock (this)
            {
                byte profile = Setting(0, 0x05)[0];
                switch (kind)
                {
                    case 1: settings[Key(2, 1, 0x02, new[] { profile })][0] = value; break;
                    case 2: settings[Key(2, 0, 0x05, new byte[0])][0] = value; break;
                    case 3: Battery = value; break;
                    case 6: Linked = value != 0; break;
                    case 7: settings[Key(2, 1, 0x08, new[] { profile })][0] = value; break;
                    case 8: settings[Key(2, 1, 0x00, new[] { profile })][0] = value; break;
                }
            }
        }
    }
}
