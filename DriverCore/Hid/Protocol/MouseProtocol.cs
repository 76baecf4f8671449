/*
 * Talks to a mouse and its receiver through HID feature reports, using HidSharp to find the device
 * and move 65-byte reports. Most commands fill a fresh request buffer, write it, block for a fixed
 * wait, read the reply into a second buffer and decode fields at fixed offsets. Requests carry a
 * size in byte 4 that grows with the payload, command codes in bytes 5 and 6, and arguments from
 * byte 7 on. Reply byte 1 is a status: 0xA1 counts as success, and the retry helpers read again
 * when it is lower and write again when it is higher. The "Acked" transfer helpers force byte 3 to
 * 0x02, while the plain ones keep whatever the caller put there, such as a receiver id.
 * GetTargetDev must run first, because every transfer opens the stored Device anew and closes it
 * afterwards.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DiagnosticLog;
using DriverCore.Model;
using HidSharp;
using Sunny.UI;

namespace Hid.Protocol
{
    /// <summary>
    /// Each public command blocks the calling thread for at least one WaitTimeout, and the retry
    /// helpers can add several more waits. All of them share the one Device field.
    /// </summary>
    internal class MouseProtocol : FWProtocolBase
    {
        /// <summary>
        /// Set by GetTargetDev and used by every transfer helper. When no device matched it stays
        /// null: the helpers call Device.TryOpen inside a try, so the exception is swallowed and
        /// nothing is sent or read. The lighting brightness methods read Device.ProductID outside
        /// any try and throw instead.
        /// </summary>
        public HidDevice Device;
        /// <summary>
        /// Size of every request and reply buffer and of each feature report. With 65 bytes,
        /// arguments that start at byte 7 have 58 bytes of room, a macro chunk that starts at byte
        /// 14 has 51, and a colour list that starts at byte 12 has 53.
        /// </summary>
        public int CmdLength;
        /// <summary>
        /// Milliseconds passed to SpinUntil(() =&gt; false, WaitTimeout). Because the condition
        /// never becomes true, each such call blocks for the full time, here 30 ms between a write
        /// and the read that follows it.
        /// </summary>
        public int WaitTimeout;
        /// <summary>
        /// Pause used by ResendUntilAcked and by the macro scan in GetExistMacroInfo. It is
        /// separate from WaitTimeout, so those retry paths can be tuned apart from ordinary
        /// request/reply gaps.
        /// </summary>
        public int RetryTimeout;
        public MouseProtocol()
        {
            // Sets the defaults that every command method reads when it sizes its buffers and
            // waits. GetCmdLength writes 65 back again.
            CmdLength = 65;
            WaitTimeout = 30;
            RetryTimeout = 30;
            // Each key is a single-bit polling code and each value a rate, e.g. 0x20 maps to 2000
            // and 0x1 to 1000. Dictionary.Add throws ArgumentException if the inherited dictionary
            // already holds a key, so the constructor relies on it starting empty.
            dicPollingRate.Add(0x8, 125);
            dicPollingRate.Add(0x4, 250);
            dicPollingRate.Add(0x2, 500);
            dicPollingRate.Add(0x1, 1000);
            dicPollingRate.Add(0x20, 2000);
            dicPollingRate.Add(0x40, 4000);
            dicPollingRate.Add(0x80, 8000);
        }
        /// <summary>
        /// Resets CmdLength to 65 before returning it, so a value changed through the public field
        /// is overwritten whenever this is called.
        /// </summary>
        public override int GetCmdLength()
        {
            CmdLength = 65;
            return CmdLength;
        }
        /// <summary>
        /// Scans local HID devices for the first one that matches vid, pid and featureLen and whose
        /// normalized path equals path. The path "###" accepts the first device that passes the
        /// three filters. The result is stored in Device and returned, or null when nothing
        /// matched.
        /// </summary>
        public override HidDevice GetTargetDev(ushort vid, ushort pid, int featureLen, string path)
        {
            // Cleared first so that a search which finds nothing returns null instead of the
            // device from an earlier call.
            Device = null;
            string devicePath = "";
            try
            {
                // ToArray takes a snapshot of the list. The inner try lets one device that throws
                // while being queried be skipped without ending the scan.
                foreach (var hidDevice in DeviceList.Local.GetHidDevices().ToArray())
                {
                    try
                    {
                        if (hidDevice.VendorID != vid)
                            continue;
                        if (hidDevice.ProductID != pid)
                            continue;
                        // Devices that share a VID and PID can expose several HID interfaces. Only
                        // the one whose largest feature report equals featureLen is taken, e.g. 65
                        // to match CmdLength.
                        if (hidDevice.GetMaxFeatureReportLength() != featureLen)
                            continue;
                        devicePath = Regex.Replace(hidDevice.DevicePath, @"[^a-zA-Z0-9\u4e00-\u9fa5\s]", "");
                        // Lower-cases the result and then strips one fixed hex string. Callers
                        // must normalize the path they pass in exactly the same way, or the
                        // equality test below never succeeds.
                        devicePath = devicePath.ToLowerInvariant().Replace("4d1e55b2f16f11cf88cb001111000030", "");
                        // An exact match on the normalized path ends the scan. Devices that fail
                        // this test stay candidates only for the "###" case.
                        if (path == devicePath)
                        {
                            Device = hidDevice;
                            break;
                        }
                        // "###" selects the first device that passed the VID, PID and
                        // feature-length filters, whatever its path.
                        if (path == "###")
                        {
                            Device = hidDevice;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
                // Reached only when enumerating the devices fails. Device is still null at that
                // point unless a match was already stored, and it is returned either way.
                Logger.GetInstance().WriteLog("MelradexFWProtocol:GetDevHandle Error", 1);
            }
            return Device;
        }
        /// <summary>
        /// GetDeviceFirmwareVersion
        /// </summary>
        public override string GetDeviceFirmwareVersion()
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // WriteAckedFeatureReport also puts 0x02 into byte 3 before sending.
            // GetDongleFirmwareVersion sends the same bytes 4 and 6 but keeps byte 3 at zero.
            CmdSetDataBuffer[4] = 0x03;
            CmdSetDataBuffer[6] = 0x81;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            // Gives the device time to prepare its reply before the read. No status check or retry
            // follows, so the fields come from whatever the single read returned.
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            return string.Format($"{ResultDataBuffer[7]:D2}" + "." + $"{ResultDataBuffer[8]:D2}" + "." + $"{ResultDataBuffer[9]:D2}" + "." + $"{ResultDataBuffer[10]:D2}");
        }
        /// <summary>
        /// get device pid
        /// </summary>
        /// <returns></returns>
        public override int GetDevicePID()
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];


            // Byte 3 is 0x01 here. The plain WriteFeatureReport keeps it, which an Acked write
            // would not.
            CmdSetDataBuffer[3] = 0x01;
            CmdSetDataBuffer[4] = 0x06;
            CmdSetDataBuffer[6] = 0x8B;
            CmdSetDataBuffer[7] = 0x02;

            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);

            // Combines reply bytes 11 and 12 big-endian. For example 0x20 and 0x11 give 0x2011,
            // which is 8209. A failed read leaves both bytes zero, and the method then returns 0.
            return (ResultDataBuffer[11] << 8) + ResultDataBuffer[12];
        }
        /// <summary>
        /// get dongle firmware version
        /// </summary>
        /// <returns></returns>
        public override string GetDongleFirmwareVersion()
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Byte 3 stays 0x00 because the plain write path does not change it. That is the only
            // difference from the request in GetDeviceFirmwareVersion.
            CmdSetDataBuffer[3] = 0x00;
            CmdSetDataBuffer[4] = 0x03;
            CmdSetDataBuffer[6] = 0x81;

            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);

            // Uses the same dotted two-digit decimal layout as GetDeviceFirmwareVersion, from
            // reply bytes 7 to 10.
            return string.Format($"{ResultDataBuffer[7]:D2}" + "." + $"{ResultDataBuffer[8]:D2}" + "." + $"{ResultDataBuffer[9]:D2}" + "." + $"{ResultDataBuffer[10]:D2}");
        }
        /// <summary>
        /// get plugged battery
        /// </summary>
        public override void GetBattery(ref byte status, ref byte value)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // A two-byte request with command 0x83. The reply carries status in byte 7 and value
            // in byte 8.
            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[6] = 0x83;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // Both outputs are copied without checking reply byte 1. A failed read leaves the
            // buffer zeroed, so both become 0.
            status = ResultDataBuffer[7];
            value = ResultDataBuffer[8];
        }
        /// <summary>
        /// Get button mapping by device id
        /// </summary>
        /// <returns></returns>
        public override byte[] GetButtonByDeviceID(byte deviceID, byte recevierEID, byte reportMode, byte index, byte[] pContext, byte size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            // Placeholder only: byte 4 is overwritten further down once size is known.
            byte offset = 0x00;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // The receiver id goes into byte 3 and survives because this method uses the plain
            // write, unlike GetButton, which always ends up sending 0x02 there.
            CmdSetDataBuffer[3] = recevierEID;
            CmdSetDataBuffer[4] = offset;
            CmdSetDataBuffer[5] = 0x03;
            // Command 0x80 reads a button entry. SetButtonByDeviceID sends the same layout with
            // 0x00 in byte 6.
            CmdSetDataBuffer[6] = 0x80;
            CmdSetDataBuffer[7] = deviceID;
            CmdSetDataBuffer[8] = reportMode;
            CmdSetDataBuffer[9] = 0x00;
            CmdSetDataBuffer[10] = index;
            CmdSetDataBuffer[11] = size;
            // Copies size bytes of pContext from byte 12 onward. pContext must hold at least size
            // bytes, and size can be at most 53, or the index runs past the 65-byte buffer.
            for (int i = 0; i < size; i++)
                CmdSetDataBuffer[12 + i] = pContext[i];

            // The size field is the five fixed argument bytes plus the payload. For example size 4
            // gives 0x05 + 4 = 9.
            CmdSetDataBuffer[4] = (byte)(0x05 + size);

            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);

            // Returns the whole raw reply, status byte included, so the caller has to check byte 1
            // and find the fields itself.
            return ResultDataBuffer;
        }
        /// <summary>
        /// GetButton
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="reportMode"></param>
        /// <param name="index"></param>
        /// <param name="pContext"></param>
        /// <param name="size"></param>
        public override byte[] GetButton(byte profileID, byte reportMode, byte index, byte[] pContext, byte size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            byte offset = 0x00;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Sets byte 3 to 0x02, which WriteAckedFeatureReport would force anyway. Apart from
            // that the request matches GetButtonByDeviceID with profileID in place of the device
            // id.
            CmdSetDataBuffer[3] = 0x02;
            CmdSetDataBuffer[4] = offset;
            CmdSetDataBuffer[5] = 0x03;
            CmdSetDataBuffer[6] = 0x80;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = reportMode;
            CmdSetDataBuffer[9] = 0x00;
            CmdSetDataBuffer[10] = index;
            CmdSetDataBuffer[11] = size;
            for (int i = 0; i < size; i++)
                CmdSetDataBuffer[12 + i] = pContext[i];

            // Same rule as in GetButtonByDeviceID: for example size 10 gives 15.
            CmdSetDataBuffer[4] = (byte)(0x05 + size);

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            // The reply is read once and returned without retries. A reply whose status is not
            // 0xA1 reaches the caller as is.
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            return ResultDataBuffer;
        }
        /// <summary>
        /// Set button mapping by device id
        /// </summary>
        /// <returns></returns>
        public override void SetButtonByDeviceID(byte deviceID, byte recevierEID, byte reportMode, byte index, byte[] pContext, byte size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            byte offset = 0x00;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = recevierEID;
            CmdSetDataBuffer[4] = offset;
            CmdSetDataBuffer[5] = 0x03;
            // Command 0x00 writes the button entry that command 0x80 reads.
            CmdSetDataBuffer[6] = 0x00;
            CmdSetDataBuffer[7] = deviceID;
            CmdSetDataBuffer[8] = reportMode;
            CmdSetDataBuffer[9] = 0x00;
            CmdSetDataBuffer[10] = index;
            CmdSetDataBuffer[11] = size;
            for (int i = 0; i < size; i++)
                CmdSetDataBuffer[12 + i] = pContext[i];

            // For example a 6-byte pContext gives a size of 11 in byte 4.
            CmdSetDataBuffer[4] = (byte)(0x05 + size);

            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            // ResultDataBuffer is still all zero here, so its status byte 0 is below 0xA1.
            // SendCommandWithRetry therefore starts with up to three plain reads and writes the
            // request again only if none of them returns 0xA1.
            SendCommandWithRetry(CmdSetDataBuffer, ResultDataBuffer);
        }
        /// <summary>
        /// SetButton
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pContext"></param>
        /// <param name="size"></param>
        public override void SetButton(byte profileID, byte reportMode, byte index, byte[] pContext, byte size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            byte offset = 0x00;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];


            // Byte 3 is left unset because WriteAckedFeatureReport fills it with 0x02 before
            // sending.
            CmdSetDataBuffer[4] = offset;
            CmdSetDataBuffer[5] = 0x03;
            CmdSetDataBuffer[6] = 0x00;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = reportMode;
            CmdSetDataBuffer[9] = 0x00;
            CmdSetDataBuffer[10] = index;
            CmdSetDataBuffer[11] = size;
            for (int i = 0; i < size; i++)
                CmdSetDataBuffer[12 + i] = pContext[i];

            CmdSetDataBuffer[4] = (byte)(0x05 + size);

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            // One read with no retry. A failed or not-ready reply is ignored, and the method
            // returns nothing either way.
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// get active dpi stage value
        /// profileID -> Colordpi profile id，0->profile1，1->profile2，min:0 max:4
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="activeStage"></param>
        public override void GetActiveDPI(ref byte profileID, ref byte activeStage)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            CmdSetDataBuffer[6] = 0x82;
            // profileID is passed by ref but only sent. It is not updated from the reply.
            CmdSetDataBuffer[7] = profileID;

            // Byte 5 = 0x01 selects the same area as the other DPI and sensor commands. Command
            // 0x82 reads what SetActiveDPI writes with 0x02.
            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // Reading and retrying repeat until byte 6 echoes 0x82, so activeStage belongs to this
            // request.
            ExchangeMatchingCommand(CmdSetDataBuffer, ResultDataBuffer);
            // ExchangeMatchingCommand returns without any failure signal, so byte 8 is taken
            // whatever the final status, and it is 0 if every read failed.
            activeStage = ResultDataBuffer[8];
        }
        /// <summary>
        /// set active dpi stage value
        /// profileID -> Colordpi profile id，0->profile1，1->profile2，min:0 max:4
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="activeStage"></param>
        public override void SetActiveDPI(byte profileID, byte activeStage)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // The write counterpart of 0x82 in GetActiveDPI. Byte 7 holds the profile and byte 8
            // the stage.
            CmdSetDataBuffer[6] = 0x02;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = activeStage;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // Retries only when the first reply's status is not 0xA1. The outcome is not reported
            // to the caller.
            ExchangeMatchingCommand(CmdSetDataBuffer, ResultDataBuffer);
        }
        /// <summary>
        /// set the dpi information of a stage
        /// </summary>
        /// <param name="pstruDPIStageInfo"></param>
        public override void SetDPIStageInfo(byte[] pstruDPIStageInfo, byte size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x0a;
            CmdSetDataBuffer[5] = 0x01;
            CmdSetDataBuffer[6] = 0x01;
            // The first two bytes of the stage record go into bytes 7 and 8. Byte 1 of the record
            // also sets the size field below.
            CmdSetDataBuffer[7] = pstruDPIStageInfo[0];
            CmdSetDataBuffer[8] = pstruDPIStageInfo[1];

            // Copies the rest of the record from byte 9 on. The record can therefore be at most 58
            // bytes long (9 + 56 = 65), and it needs at least 2 bytes or the count passed to
            // Array.Copy becomes negative and the copy throws.
            Array.Copy(pstruDPIStageInfo, 2, CmdSetDataBuffer, 0x09, pstruDPIStageInfo.Length - 2);

            // The size is four bytes for each unit of record byte 1, plus 2. For example a record
            // byte 1 of 5 gives 5 * 4 + 2 = 22. This replaces the 0x0a set above.
            CmdSetDataBuffer[4] = (byte)(pstruDPIStageInfo[1] * 4 + 2);
            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Retry helper for replies whose status is below 0xA1. Each of up to 10 rounds waits
        /// RetryTimeout, reads again, and if that still fails, writes input again and reads once
        /// more. A status above 0xA1 matches neither test, so the loop then runs out without
        /// touching the device and output keeps that reply.
        /// </summary>
        public void ResendUntilAcked(byte[] input, byte[] output)
        {
            if (output[1] != 0xa1)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (output[1] == 0xa1)
                        break;
                    if (output[1] < 0xa1)
                    {
                        SpinWait.SpinUntil(() => false, RetryTimeout);
                        Array.Clear(output, 0, output.Length);
                        // The buffer is cleared before each read, so a read that fails leaves
                        // status 0. That keeps the next round inside the below-0xA1 branch.
                        ReadAckedFeatureReport(ref output, CmdLength);
                        if (output[1] == 0xa1)
                            break;
                        SpinWait.SpinUntil(() => false, RetryTimeout);
                        Array.Clear(output, 0, output.Length);
                        WriteAckedFeatureReport(input, CmdLength);
                        SpinWait.SpinUntil(() => false, RetryTimeout);
                        ReadAckedFeatureReport(ref output, CmdLength);
                        if (output[1] == 0xa1)
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Like ResendUntilAcked, but it only reads again and never writes. It suits a request that
        /// was already accepted and whose reply is late. Up to 10 reads are made, each after
        /// WaitTimeout, and a status above 0xA1 leaves output as it is.
        /// </summary>
        public void PollUntilAcked(byte[] input, byte[] output)
        {
            if (output[1] != 0xa1)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (output[1] == 0xa1)
                        break;
                    if (output[1] < 0xa1)
                    {
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        Array.Clear(output, 0, output.Length);
                        ReadAckedFeatureReport(ref output, CmdLength);
                        if (output[1] == 0xa1)
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// General retry helper with a bounded number of rounds (5). A status above 0xA1 makes it
        /// wait delay ms, write input again and read. A status below 0xA1 first tries up to three
        /// plain reads and only then writes again. It returns as soon as status 0xA1 appears and
        /// gives no result, so callers must check output[1] themselves.
        /// </summary>
        public void SendWithRetry(byte[] input, byte[] output, int delay)
        {
            if (output[1] != 0xa1)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (output[1] > 0xa1)
                    {
                        // delay is used only before a resend after a status above 0xA1. Every
                        // other wait in this helper uses WaitTimeout.
                        SpinWait.SpinUntil(() => false, delay);
                        Array.Clear(output, 0, output.Length);
                        WriteAckedFeatureReport(input, CmdLength);
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        ReadAckedFeatureReport(ref output, CmdLength);
                        if (output[1] == 0xa1)
                            return;
                    }
                    else if (output[1] < 0xa1)
                    {
                        // A low status is given three chances to turn into 0xA1 through reads
                        // alone, so a slow device is not sent a second request too soon.
                        for (int j = 0; j < 3; j++)
                        {
                            SpinWait.SpinUntil(() => false, WaitTimeout);
                            Array.Clear(output, 0, output.Length);
                            ReadAckedFeatureReport(ref output, CmdLength);
                            if (output[1] == 0xa1)
                                break;
                        }
                        if (output[1] == 0xa1)
                            break;
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        Array.Clear(output, 0, output.Length);
                        WriteAckedFeatureReport(input, CmdLength);
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        ReadAckedFeatureReport(ref output, CmdLength);
                        if (output[1] == 0xa1)
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Same round structure as SendWithRetry, but success inside the loop also requires reply
        /// byte 6 to echo the request's command code. A reply that is already 0xA1 on entry is
        /// accepted without checking byte 6. A reply that reaches 0xA1 with a different byte 6
        /// matches neither branch, so the remaining rounds pass idle.
        /// </summary>
        public void ExchangeMatchingCommand(byte[] input, byte[] output)
        {
            if (output[1] != 0xa1)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (output[1] > 0xa1)
                    {
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        Array.Clear(output, 0, output.Length);
                        WriteAckedFeatureReport(input, CmdLength);
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        ReadAckedFeatureReport(ref output, CmdLength);
                        // Checking byte 6 skips a stale 0xA1 reply that belongs to an earlier
                        // command on the same device.
                        if (output[1] == 0xa1 && output[6] == input[6])
                            return;
                    }
                    else if (output[1] < 0xa1)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            SpinWait.SpinUntil(() => false, WaitTimeout);
                            Array.Clear(output, 0, output.Length);
                            ReadAckedFeatureReport(ref output, CmdLength);
                            if (output[1] == 0xa1 && output[6] == input[6])
                                break;
                        }
                        // After the three reads, this exit tests the status alone. A 0xA1 reply
                        // with another command code in byte 6 also ends the loop here.
                        if (output[1] == 0xa1)
                            break;
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        Array.Clear(output, 0, output.Length);
                        WriteAckedFeatureReport(input, CmdLength);
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        ReadAckedFeatureReport(ref output, CmdLength);
                        if (output[1] == 0xa1 && output[6] == input[6])
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// SendWithRetry with the plain write and read helpers, so byte 3 of input, such as a
        /// receiver id, is sent unchanged. All waits use WaitTimeout. It returns when status 0xA1
        /// appears or after five rounds.
        /// </summary>
        public void SendCommandWithRetry(byte[] input, byte[] output)
        {
            if (output[1] != 0xa1)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (output[1] > 0xa1)
                    {
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        Array.Clear(output, 0, output.Length);
                        WriteFeatureReport(input, CmdLength);
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        TryReadFeatureReport(ref output, CmdLength);
                        if (output[1] == 0xa1)
                            return;
                    }
                    else if (output[1] < 0xa1)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            SpinWait.SpinUntil(() => false, WaitTimeout);
                            Array.Clear(output, 0, output.Length);
                            TryReadFeatureReport(ref output, CmdLength);
                            if (output[1] == 0xa1)
                                break;
                        }
                        if (output[1] == 0xa1)
                            break;
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        Array.Clear(output, 0, output.Length);
                        WriteFeatureReport(input, CmdLength);
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        TryReadFeatureReport(ref output, CmdLength);
                        if (output[1] == 0xa1)
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// get the dpi information of a stage
        /// </summary>
        /// <param name="stageNum"></param>
        /// <param name="activeStage"></param>
        /// <returns></returns>
        public override byte[] GetDPIStageInfo(byte profileID, byte stageNum, ref byte activeStage)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            byte[] tempbuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];
            tempbuffer = new byte[CmdLength];
            // First query: command 0x81 with the profile in byte 7 and the stage number in byte 8.
            // Its reply is returned to the caller whole.
            CmdSetDataBuffer[4] = 0x0a;
            CmdSetDataBuffer[5] = 0x01;
            CmdSetDataBuffer[6] = 0x81;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = stageNum;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // Confirms that the reply belongs to 0x81 before it is kept.
            ExchangeMatchingCommand(CmdSetDataBuffer, ResultDataBuffer);

            // The stage reply is saved before the buffers are cleared for the second query, which
            // reads the active stage into activeStage.
            Array.Copy(ResultDataBuffer, 0, tempbuffer, 0, CmdLength);

            // Both buffers are reused for the second query. The request is cleared so that the
            // stage number in byte 8 is not sent along with command 0x82.
            Array.Clear(CmdSetDataBuffer, 0, CmdLength);
            Array.Clear(ResultDataBuffer, 0, CmdLength);
            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            CmdSetDataBuffer[6] = 0x82;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            ExchangeMatchingCommand(CmdSetDataBuffer, ResultDataBuffer);
            // The same 0x82 query as GetActiveDPI, so activeStage comes from reply byte 8.
            activeStage = ResultDataBuffer[8];

            // Returns the raw reply of the first query, status in byte 1 and data from byte 7, not
            // the reply buffer that now holds the second answer.
            return tempbuffer;
        }
        /// <summary>
        /// set report rate
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="pollingType"></param>
        public override void SetPollingInfo(byte profileID, byte pollingType)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // Command 0x00 writes the polling code that GetPollingInfo reads with 0x80.
            // pollingType is one of the single-bit keys in the polling-rate dictionary.
            CmdSetDataBuffer[6] = 0x00;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = pollingType;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            // Read once with no retry, so the method gives no sign of whether the device accepted
            // the new code.
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Keeps writing until the reply's bytes 5 and 6 both match the request. There is no
        /// attempt limit, so this blocks for as long as the device never echoes the command.
        /// Each round reads a fresh reply.
        /// </summary>
        public bool ExchangeUntilMatched(byte[] input, byte[] output)
        {
            while (true)
            {
                // Clearing first makes a failed write-and-wait look like status 0, so
                // ResendUntilAcked starts by reading instead of treating stale data as a reply.
                Array.Clear(output, 0, output.Length);
                WriteAckedFeatureReport(input, CmdLength);
                SpinWait.SpinUntil(() => false, WaitTimeout);
                // Output is still zeroed at this point, so ResendUntilAcked begins with a read
                // after RetryTimeout and writes input again only if that read is not 0xA1.
                ResendUntilAcked(input, output);
                if (input[5] == output[5] && input[6] == output[6])
                    break;

            }
            // Reached only through the break, so the return value is always true.
            return true;
        }
        public override void GetPollingInfo(byte profileID, ref byte pollingType)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            CmdSetDataBuffer[6] = 0x80;
            CmdSetDataBuffer[7] = profileID;

            // Byte 5 is 0x01 and byte 6 is 0x80, so ExchangeUntilMatched keeps going until a reply
            // with exactly those two bytes arrives.
            ExchangeUntilMatched(CmdSetDataBuffer, ResultDataBuffer);
            // The polling code is in reply byte 8. For example 0x20 maps to 2000 through the
            // polling-rate dictionary.
            pollingType = ResultDataBuffer[8];
        }
        /// <summary>
        /// restore factory defaults
        /// </summary>
        /// <returns></returns>
        public override bool Default()
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Byte 6 stays 0, and bytes 7 and 8 carry 0xC0 and 0x01. Default4_7_02_C0_02 sends the
            // same pattern with 0x02 in byte 8, through the plain path and with a receiver id.
            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[7] = 0xC0;
            CmdSetDataBuffer[8] = 0x01;

            // The request is written and no reply is read, so true only means the write was
            // attempted, even when no device was open.
            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);

            return true;
        }
        public override bool ResetProfile(byte profileID)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Command 0x0D with the profile in byte 7. Like Default, nothing is read back and the
            // method returns true.
            CmdSetDataBuffer[4] = 0x01;
            CmdSetDataBuffer[6] = 0x0D;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);

            return true;
        }
        /// <summary>
        /// Get macro list
        /// </summary>
        /// <param name="number"></param>
        /// <param name="ID"></param>
        /// <param name="size"></param>
        public override void GetExistMacroInfo(ref byte number, ushort[] ID, uint[] size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Command 0x81 in group 0x04 queries one macro slot. The loop below fills the slot id
            // into bytes 7 and 8 for each pass.
            CmdSetDataBuffer[4] = 0x06;
            CmdSetDataBuffer[5] = 0x04;
            CmdSetDataBuffer[6] = 0x81;

            // Probes slot ids 1 to 29, one request each. ID and size must have room for up to 29
            // entries past the caller's starting number.
            for (UInt16 i = 1; i < 30; i++)
            {
                byte[] byteArray = BitConverter.GetBytes(i);

                // BitConverter follows the host byte order. On a little-endian host index 1 is the
                // high byte, so the id goes out big-endian: for example 3 is sent as 0x00, 0x03.
                CmdSetDataBuffer[7] = byteArray[1];
                CmdSetDataBuffer[8] = byteArray[0];

                WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                // This scan waits RetryTimeout, not WaitTimeout, between write and read.
                SpinWait.SpinUntil(() => false, RetryTimeout);
                ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                // Retries slots whose first reply is below 0xA1. A reply above 0xA1 stays as it is
                // and is counted as a failure below.
                ResendUntilAcked(CmdSetDataBuffer, ResultDataBuffer);
                if (ResultDataBuffer[1] == 0xA1)
                {
                    // The slot size is reply bytes 9 to 12, big-endian. For example 00 00 02 00
                    // gives 512. When byte 9 is 0x80 or more, the shift makes the int negative.
                    int length = (ResultDataBuffer[9] << 24) + (ResultDataBuffer[10] << 16) + (ResultDataBuffer[11] << 8) + ResultDataBuffer[12];

                    // Empty slots (size 0) and sizes that came out negative are left out of the
                    // list.
                    if (length > 0)
                    {
                        System.Console.WriteLine(i.ToString() + " OK");
                        // number is not reset at the start, so the found entries are appended
                        // after whatever count the caller passed in. The caller should normally
                        // start from 0.
                        number++;
                        ID[number - 1] = i;
                        size[number - 1] = (UInt32)length;
                    }
                }
                else
                {
                    System.Console.WriteLine(i.ToString() + " NG");
                }
            }
        }
        /// <summary>
        /// Delete macro
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override bool DeleteMacro(ushort index)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = 0x02;
            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x04;
            CmdSetDataBuffer[6] = 0x02;

            // The 16-bit index is sent big-endian in bytes 7 and 8 on a little-endian host, the
            // same way GetExistMacroInfo sends slot ids.
            byte[] byteArray = BitConverter.GetBytes(index);

            CmdSetDataBuffer[7] = byteArray[1];
            CmdSetDataBuffer[8] = byteArray[0];

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            // Success is decided by a single read. There is no retry, so a slow reply shows up as
            // false.
            if (ResultDataBuffer[1] == 0xA1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Get macro space(not be used)
        /// </summary>
        public override void GetMacroSpaceInfo(ref uint sum, ref uint used)
        {
        }
        /// <summary>
        /// Allocate macro data space
        /// </summary>
        public override bool AllocateMacroDataSize(ushort index, uint size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = 0x02;
            CmdSetDataBuffer[4] = 0x06;
            CmdSetDataBuffer[5] = 0x04;
            CmdSetDataBuffer[6] = 0x01;

            byte[] byteArray = BitConverter.GetBytes(index);

            CmdSetDataBuffer[7] = byteArray[1];
            CmdSetDataBuffer[8] = byteArray[0];

            // Reversing the little-endian bytes gives big-endian on a little-endian host. For
            // example size 300 (0x0000012C) is written as 00 00 01 2C in bytes 9 to 12.
            byte[] size4byte = BitConverter.GetBytes(size).Reverse().ToArray();

            //Endianness
            for (int i = 0; i < size4byte.Length; i++)
            {
                CmdSetDataBuffer[0x09 + i] = size4byte[i];
            }

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // Checks that byte 6 echoes 0x01 before the status below is used.
            ExchangeMatchingCommand(CmdSetDataBuffer, ResultDataBuffer);

            // Reports the final status after the retries. A reply that reached 0xA1 counts as
            // success even if the echo test inside ExchangeMatchingCommand failed.
            if (ResultDataBuffer[1] == 0xA1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override void SetMacroData(ushort index, UInt32 offset, byte size, byte[] macroData)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = 0x02;
            CmdSetDataBuffer[4] = 0x00;
            CmdSetDataBuffer[5] = 0x04;
            CmdSetDataBuffer[6] = 0x03;

            // Bytes 7 and 8 hold the macro index and bytes 9 to 12 the write offset, both
            // big-endian. Byte 13 holds the chunk length, and the data starts at byte 14.
            byte[] byteArray = BitConverter.GetBytes(index);

            CmdSetDataBuffer[7] = byteArray[1];
            CmdSetDataBuffer[8] = byteArray[0];

            // Uses the same reversal as AllocateMacroDataSize. For example offset 64 becomes 00 00
            // 00 40.
            byte[] offset4byte = BitConverter.GetBytes(offset).Reverse().ToArray();

            for (int i = 0; i < offset4byte.Length; i++)
            {
                CmdSetDataBuffer[0x09 + i] = offset4byte[i];
            }

            CmdSetDataBuffer[0x0D] = size;

            // The loop copies macroData.Length bytes while size only sets the two size fields.
            // macroData can hold at most 51 bytes (14 + 51 = 65), and it should hold exactly size
            // bytes so that the length sent matches the data.
            for (int i = 0; i < macroData.Length; i++)
                CmdSetDataBuffer[0x0E + i] = macroData[i];
            // The size is the seven fixed bytes plus the chunk, for example 7 + 32 = 39.
            CmdSetDataBuffer[4] = (byte)(0x07 + size);

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            // This retry loop is written out here with fixed 200 ms waits, longer than
            // WaitTimeout, and with up to 10 rounds and 10 reads in each low-status round.
            if (ResultDataBuffer[1] != 0xA1)
            {
                for (int i = 0; i < 10; i++)
                {
                    // A status above 0xA1 means the request is written again after 200 ms.
                    if (ResultDataBuffer[1] > 0xA1)
                    {
                        SpinWait.SpinUntil(() => false, 200);
                        Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                        WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                        SpinWait.SpinUntil(() => false, 200);
                        ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                        if (ResultDataBuffer[1] == 0xA1)
                            break;
                    }
                    else if (ResultDataBuffer[1] < 0xA1)
                    {
                        // A low status gets up to ten further reads before the request is written
                        // again.
                        for (int j = 0; j < 10; j++)
                        {
                            SpinWait.SpinUntil(() => false, 200);
                            Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                            if (ResultDataBuffer[1] == 0xA1)
                                break;
                        }
                        if (ResultDataBuffer[1] == 0xA1)
                            break;
                        SpinWait.SpinUntil(() => false, 200);
                        Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                        WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                        SpinWait.SpinUntil(() => false, 200);
                        ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                        if (ResultDataBuffer[1] == 0xA1)
                            break;
                    }
                }
            }
            // After all retries a status other than 0xA1 shows a Sunny.UI tip. The caller gets no
            // return value or exception.
            if (ResultDataBuffer[1] != 0xA1)
            {
                UIMessageTip.Show("Set macro error");
            }
        }
        /// <summary>
        /// Get macro data size
        /// </summary>
        public override void GetMacroDataSize(ushort index, ref byte[] size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];
            CmdSetDataBuffer[3] = 0x02;
            CmdSetDataBuffer[4] = 0x06;
            CmdSetDataBuffer[5] = 0x04;
            CmdSetDataBuffer[6] = 0x81;

            byte[] byteArray = BitConverter.GetBytes(index);

            CmdSetDataBuffer[7] = byteArray[1];
            CmdSetDataBuffer[8] = byteArray[0];

            // Uses the same query as GetExistMacroInfo for a single slot, without its retries.
            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            // Copies the four big-endian size bytes (reply 9 to 12) into size[2] to size[5]. size
            // must be at least 6 bytes long, and bytes 0 and 1 are left as they were.
            Array.Copy(ResultDataBuffer, 9, size, 2, 4);
        }
        /// <summary>
        /// Get macro data
        /// </summary>
        /// <param name="macroID"></param>
        /// <param name="cmddata"></param>
        /// <param name="size"></param>
        public override void GetMacroData(ushort macroID, byte[] cmddata, uint size)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = 0x02;
            CmdSetDataBuffer[4] = 0x00;
            CmdSetDataBuffer[5] = 0x04;
            CmdSetDataBuffer[6] = 0x83;

            // cmddata doubles as request and result. Bytes 0 and 1 hold the macro id, bytes 2 to 5
            // the read offset and byte 6 the chunk length, and the returned data starts at
            // cmddata[7].
            CmdSetDataBuffer[7] = cmddata[0];
            CmdSetDataBuffer[8] = cmddata[1];

            for (int i = 0; i < 4; i++)
            {
                CmdSetDataBuffer[0x09 + i] = cmddata[i + 2];
            }
            CmdSetDataBuffer[0x0D] = cmddata[6];
            // For example a chunk length of 48 gives 48 + 7 = 55 in the size field.
            CmdSetDataBuffer[4] = (byte)(cmddata[6] + 0x07);

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            // A reply counts only when its status is 0xA1 and bytes 9 to 12 echo the requested
            // offset. This stops a chunk for another offset from being copied in.
            if (ResultDataBuffer[1] != 0xA1 || ResultDataBuffer[0x09] != cmddata[2] || ResultDataBuffer[0x0A] != cmddata[3] || ResultDataBuffer[0x0B] != cmddata[4] || ResultDataBuffer[0x0C] != cmddata[5])
            {
                // Up to 20 rounds, each choosing by status: above 0xA1 write again, below read up
                // to ten times then write again, equal but wrong offset write again.
                for (int i = 0; i < 20; i++)
                {
                    // After writing again, continue moves to the next round while the reply is
                    // still wrong or for another offset, and break leaves once it matches.
                    if (ResultDataBuffer[1] > 0xA1)
                    {
                        SpinWait.SpinUntil(() => false, 200);
                        Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                        WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                        SpinWait.SpinUntil(() => false, 200);
                        ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                        if (ResultDataBuffer[1] != 0xA1 || ResultDataBuffer[0x09] != cmddata[2] || ResultDataBuffer[0x0A] != cmddata[3] || ResultDataBuffer[0x0B] != cmddata[4] || ResultDataBuffer[0x0C] != cmddata[5])
                            continue;
                        else
                            break;
                    }
                    else if (ResultDataBuffer[1] < 0xA1)
                    {
                        // Up to ten reads in a row, stopping early on a matching reply, before the
                        // request is written again.
                        for (int j = 0; j < 10; j++)
                        {
                            SpinWait.SpinUntil(() => false, 200);
                            Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                            if (ResultDataBuffer[1] == 0xA1 && ResultDataBuffer[0x09] == cmddata[2] && ResultDataBuffer[0x0A] == cmddata[3] && ResultDataBuffer[0x0B] == cmddata[4] && ResultDataBuffer[0x0C] == cmddata[5])
                                break;
                        }
                        if (ResultDataBuffer[1] == 0xA1 && ResultDataBuffer[0x09] == cmddata[2] && ResultDataBuffer[0x0A] == cmddata[3] && ResultDataBuffer[0x0B] == cmddata[4] && ResultDataBuffer[0x0C] == cmddata[5])
                            break;
                        SpinWait.SpinUntil(() => false, 200);
                        Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                        WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                        SpinWait.SpinUntil(() => false, 200);
                        ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                        if (ResultDataBuffer[1] == 0xA1 && ResultDataBuffer[0x09] == cmddata[2] && ResultDataBuffer[0x0A] == cmddata[3] && ResultDataBuffer[0x0B] == cmddata[4] && ResultDataBuffer[0x0C] == cmddata[5])
                            break;
                    }
                    else if (ResultDataBuffer[1] == 0xA1)
                    {
                        // A 0xA1 reply for another offset is treated as stale, and the request is
                        // written again.
                        if (ResultDataBuffer[0x09] != cmddata[2] || ResultDataBuffer[0x0A] != cmddata[3] || ResultDataBuffer[0x0B] != cmddata[4] || ResultDataBuffer[0x0C] != cmddata[5])
                        {
                            SpinWait.SpinUntil(() => false, 200);
                            Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                            SpinWait.SpinUntil(() => false, 200);
                            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                            if (ResultDataBuffer[1] == 0xA1 && ResultDataBuffer[0x09] == cmddata[2] && ResultDataBuffer[0x0A] == cmddata[3] && ResultDataBuffer[0x0B] == cmddata[4] && ResultDataBuffer[0x0C] == cmddata[5])
                                break;
                        }
                    }
                }
            }
            // The chunk is copied from reply byte 14 into cmddata[7] onward even when matching
            // failed, so on error cmddata holds whatever the last read returned. cmddata can be at
            // most 58 bytes long (7 + 51).
            Array.Copy(ResultDataBuffer, 0x0E, cmddata, 0x07, cmddata.Length - 7);

            // Shows a tip when the final reply still fails the status or offset test. The caller
            // gets no return value or exception.
            if (ResultDataBuffer[1] != 0xA1 || ResultDataBuffer[0x09] != cmddata[2] || ResultDataBuffer[0x0A] != cmddata[3] || ResultDataBuffer[0x0B] != cmddata[4] || ResultDataBuffer[0x0C] != cmddata[5])
            {
                UIMessageTip.Show("offset error");
            }
        }
        /// <summary>
        /// get profile id
        /// </summary>
        /// <returns></returns>
        public override byte GetProfileID()
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x01;
            // Command 0x85 is the read counterpart of 0x05 in SetProfileID. The reply holds the
            // profile in byte 7.
            CmdSetDataBuffer[6] = 0x85;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            ExchangeMatchingCommand(CmdSetDataBuffer, ResultDataBuffer);

            // Returns 0 when every read failed, since the reply buffer was cleared before each
            // retry.
            return ResultDataBuffer[7];
        }
        /// <summary>
        /// set profile id
        /// </summary>
        /// <returns></returns>
        public override bool SetProfileID(ref byte profileID)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x01;
            // Command 0x05 with the new profile in byte 7.
            CmdSetDataBuffer[6] = 0x05;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // profileID is overwritten with reply byte 7 whatever the status. After a failed read
            // the caller's variable becomes 0 and false is returned.
            profileID = ResultDataBuffer[7];
            if (ResultDataBuffer[1] == 0xA1)
                return true;

            return false;
        }
        /// <summary>
        /// get sleep time, sleep indicator，RATE1 BROWN，RATE2 BROWN
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public override ushort GetSleepTime(byte type)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x03;
            CmdSetDataBuffer[6] = 0x87;
            // type selects which timer is read. The reply holds it as a 16-bit value in bytes 8
            // and 9.
            CmdSetDataBuffer[7] = type;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // Retries only low statuses. A reply above 0xA1 is decoded as is.
            ResendUntilAcked(CmdSetDataBuffer, ResultDataBuffer);

            // Big-endian decode: for example 0x01 and 0x2C give 300.
            return (ushort)((ResultDataBuffer[8] << 8) + ResultDataBuffer[9]);
        }
        /// <summary>
        /// set sleep time, sleep indicator，RATE1 BROWN，RATE2 BROWN
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public override bool SetSleepTime(byte type, ref ushort time)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[7] = type;
            // Sent big-endian on a little-endian host: for example 300 goes out as 0x01, 0x2C,
            // matching how GetSleepTime decodes it.
            byte[] time2byte = BitConverter.GetBytes(time);
            CmdSetDataBuffer[8] = time2byte[1];
            CmdSetDataBuffer[9] = time2byte[0];
            CmdSetDataBuffer[4] = 0x03;
            CmdSetDataBuffer[6] = 0x07;
            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            // Returns true without checking the reply, and time is not changed despite being
            // passed by ref.
            return true;
        }
        /// <summary>
        /// Get the debouce time(only R1 BROWN)
        /// </summary>
        /// <param name="type"></param>
        /// <param name="time"></param>
        public override void GetDebounceTime(ref byte type, ref byte time)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            // Byte 5 stays 0 here. GetLiftOffDistance also uses 0x88 but with byte 5 = 0x01, so
            // byte 5 is what tells the two requests apart.
            CmdSetDataBuffer[6] = 0x88;
            CmdSetDataBuffer[7] = type;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // Only time is updated from reply byte 8. type is sent but left as it was.
            time = ResultDataBuffer[8];
        }
        /// <summary>
        /// Set the debounce time(only R1 BROWN)
        /// </summary>
        /// <param name="type"></param>
        /// <param name="time"></param>
        public override void SetDebounceTime(ref byte type, ref byte time)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            // Command 0x08 in group 0, the write counterpart of 0x88 in GetDebounceTime.
            CmdSetDataBuffer[6] = 0x08;
            CmdSetDataBuffer[7] = type;
            CmdSetDataBuffer[8] = time;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the lift off distance
        /// </summary>
        /// <returns></returns>
        public override byte GetLiftOffDistance(byte profileID)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // Same command byte as GetDebounceTime but in group 0x01, with the profile in byte 7.
            CmdSetDataBuffer[6] = 0x88;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            // Returned without a status check, so a failed read yields 0.
            return ResultDataBuffer[8];
        }
        /// <summary>
        /// Set the lift off distance
        /// </summary>
        /// <returns></returns>
        public override bool SetLiftOffDistance(byte profileID, ref byte distance)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            CmdSetDataBuffer[6] = 0x08;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = distance;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);

            // Always returns true. distance is only sent and never updated from the reply.
            return true;
        }
        /// <summary>
        /// Enable/disable key combination function
        /// </summary>
        /// <param name="enable"></param>
        public override void ButtonCombineOnOff(byte profileID, byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            // Group 0x03, the same group as the button mapping commands. Command 0x01 writes the
            // flag that 0x81 reads.
            CmdSetDataBuffer[5] = 0x03;
            CmdSetDataBuffer[6] = 0x01;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = enable;

            // The write and the wait share one line. The single read that follows is not checked.
            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength); SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the key combination function state
        /// </summary>
        /// <returns></returns>
        public override void GetButtonCombineOnOff(byte profileID, ref byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x03;
            CmdSetDataBuffer[6] = 0x81;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // The flag is in reply byte 8 and is 0 after a failed read.
            enable = ResultDataBuffer[8];
        }
        /// <summary>
        /// Enable/disable XY integritiy
        /// </summary>
        /// <param name="enable"></param>
        public override void DPIXYOnOff(byte profileID, byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // Command 0x0D in group 0x01. GetDPIXYOnOff reads it back with 0x8D.
            CmdSetDataBuffer[6] = 0x0D;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = enable;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength); SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the XY integrity state
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="enable"></param>
        public override void GetDPIXYOnOff(byte profileID, ref byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // The read counterpart of DPIXYOnOff's 0x0D.
            CmdSetDataBuffer[6] = 0x8D;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            enable = ResultDataBuffer[8];
        }
        /// <summary>
        /// Enable/disableAngle Snap
        /// </summary>
        /// <param name="enable"></param>
        public override void AngleSnapOnOff(byte profileID, byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // Command 0x04 in group 0x01, read back with 0x84.
            CmdSetDataBuffer[6] = 0x04;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = enable;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the Angle Snap function state
        /// </summary>
        /// <param name="enable"></param>
        /// <returns></returns>
        public override void GetAngleSnapOnOff(byte profileID, ref byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // The state is in reply byte 8, without retries.
            CmdSetDataBuffer[6] = 0x84;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            enable = ResultDataBuffer[8];
        }
        /// <summary>
        /// Enable/disable Ripple
        /// </summary>
        /// <param name="enable"></param>
        public override void RippleControlOnOff(byte profileID, byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // Command 0x0A in group 0x01, read back with 0x8A.
            CmdSetDataBuffer[6] = 0x0A;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = enable;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the Ripple control function state
        /// </summary>
        /// <param name="enable"></param>
        public override void GetRippleControlOnOff(byte profileID, ref byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // The read counterpart of 0x0A. The state is in reply byte 8.
            CmdSetDataBuffer[6] = 0x8A;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            enable = ResultDataBuffer[8];
        }
        /// <summary>
        /// Enable/disable Motion Sync
        /// </summary>
        /// <param name="enable"></param>
        public override void MotionSyncOnOff(byte profileID, byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // Command 0x09 in group 0x01, read back with 0x89.
            CmdSetDataBuffer[6] = 0x09;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = enable;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the Motion Sync function state
        /// </summary>
        /// <param name="enable"></param>
        public override void GetMotionSyncOnOff(byte profileID, ref byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // The read counterpart of 0x09. The state is in reply byte 8.
            CmdSetDataBuffer[6] = 0x89;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            enable = ResultDataBuffer[8];
        }
        /// <summary>
        /// Enable/disable Hyper Mode
        /// </summary>
        /// <param name="enable"></param>
        public override void HyperModeOnOff(byte profileID, byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // Command 0x0B in group 0x01, read back with 0x8B.
            CmdSetDataBuffer[6] = 0x0B;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = enable;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the Hyper Mode function state
        /// </summary>
        /// <param name="enable"></param>
        public override void GetHyperModeOnOff(byte profileID, ref byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // GetDevicePID also sends 0x8B but in group 0 with byte 3 = 0x01. Byte 5 = 0x01
            // selects this query instead.
            CmdSetDataBuffer[6] = 0x8B;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            enable = ResultDataBuffer[8];
        }
        /// <summary>
        /// Enable/disable Tracking mode
        /// </summary>
        /// <param name="enable"></param>
        public override void TrackingModeOnOff(byte profileID, byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // Command 0x13 in group 0x01, read back with 0x93.
            CmdSetDataBuffer[6] = 0x13;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = enable;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the Tracking mode state
        /// </summary>
        /// <param name="enable"></param>
        public override void GetTrackingModeOnOff(byte profileID, ref byte enable)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            // The read counterpart of 0x13. The state is in reply byte 8.
            CmdSetDataBuffer[6] = 0x93;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            enable = ResultDataBuffer[8];
        }
        /// <summary>
        /// Set the light and mouse interaction mode
        /// </summary>
        /// <param name="mode"></param>
        public override void DeviceLightControlRelatedMouseMove(byte profileID, byte mode)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            // Group 0x02, which the lighting and stage colour commands also use. Command 0x03
            // writes the mode that 0x83 reads.
            CmdSetDataBuffer[5] = 0x02;
            CmdSetDataBuffer[6] = 0x03;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = mode;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get the light and mouse interaction mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public override void GetDeviceLightControlRelatedMouseMove(byte profileID, ref byte mode)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x02;
            // The read counterpart of 0x03. The mode is in reply byte 8.
            CmdSetDataBuffer[6] = 0x83;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            mode = ResultDataBuffer[8];
        }
        /// <summary>
        /// Set light brightness
        /// </summary>
        public override void SetLightingBrightness(byte profileID, ref byte mode, ref byte maxBrightness, ref byte minBrightness)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];
            // Products 0x2011 and 0x2013 take a shorter request with no profile or mode, sent
            // through the Acked path. Device must not be null here, because this test sits outside
            // any try.
            if (Device.ProductID == 0x2011 || Device.ProductID == 0x2013)//0x2011  0x2013
            {
                CmdSetDataBuffer[4] = 0x02;
                CmdSetDataBuffer[5] = 0x02;
                CmdSetDataBuffer[6] = 0x02;
                CmdSetDataBuffer[7] = maxBrightness;
                CmdSetDataBuffer[8] = minBrightness;

                WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                SpinWait.SpinUntil(() => false, WaitTimeout);
                ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            }
            else
            {
                // The buffers were just allocated and are already zero. The clears leave them in
                // that state for the other layout.
                Array.Clear(CmdSetDataBuffer, 0, CmdSetDataBuffer.Length);
                Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                // In this layout the profile goes into byte 3 and is sent through the plain write
                // so that it survives. Bytes 7 to 9 carry mode, maximum and minimum, and the size
                // is 3.
                CmdSetDataBuffer[3] = profileID;
                CmdSetDataBuffer[4] = 3;
                CmdSetDataBuffer[5] = 2;
                CmdSetDataBuffer[6] = 2;
                CmdSetDataBuffer[7] = mode;
                CmdSetDataBuffer[8] = maxBrightness;
                CmdSetDataBuffer[9] = minBrightness;

                // The plain pair is used so that byte 3 keeps profileID instead of being forced to
                // 0x02.
                WriteFeatureReport(CmdSetDataBuffer, CmdLength);
                SpinWait.SpinUntil(() => false, WaitTimeout);
                TryReadFeatureReport(ref ResultDataBuffer, CmdLength);
            }
        }
        /// <summary>
        /// Get lighting brightness
        /// </summary>
        public override void GetLightingBrightness(byte profileID, ref byte mode, ref byte maxBrightness, ref byte minBrightness)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];
            // The same product split as SetLightingBrightness, and it also needs a non-null
            // Device.
            if (Device.ProductID == 0x2011 || Device.ProductID == 0x2013)//0x2011  0x2013
            {
                CmdSetDataBuffer[4] = 0x02;
                CmdSetDataBuffer[5] = 0x02;
                CmdSetDataBuffer[6] = 0x82;

                WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                SpinWait.SpinUntil(() => false, WaitTimeout);
                ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                // For these products the reply holds the maximum in byte 7 and the minimum in byte
                // 8. mode is left unchanged.
                maxBrightness = ResultDataBuffer[7];
                minBrightness = ResultDataBuffer[8];
            }
            else
            {
                Array.Clear(CmdSetDataBuffer, 0, CmdSetDataBuffer.Length);
                Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                CmdSetDataBuffer[3] = profileID;
                CmdSetDataBuffer[4] = 3;
                CmdSetDataBuffer[5] = 2;
                // 130 is 0x82, the read counterpart of command 2 in SetLightingBrightness. mode
                // and the current maxBrightness are sent in bytes 7 and 8 as arguments.
                CmdSetDataBuffer[6] = 130;
                CmdSetDataBuffer[7] = mode;
                CmdSetDataBuffer[8] = maxBrightness;

                WriteFeatureReport(CmdSetDataBuffer, CmdLength);
                SpinWait.SpinUntil(() => false, WaitTimeout);
                TryReadFeatureReport(ref ResultDataBuffer, CmdLength);
                // Only minBrightness is updated, from reply byte 9. mode and maxBrightness keep
                // the values the caller passed in.
                minBrightness = ResultDataBuffer[9];
            }
        }
        /// <summary>
        /// Set lighting effect
        /// </summary>
        public override void SetLightingEffect(byte profileID, ref byte mode, ref byte param1, ref byte param2, ref byte param3, ref byte param4, ref byte[] colorGroup, ref int colorG_length)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // The profile goes in byte 3 through the plain write. Bytes 7 to 11 carry mode and
            // four parameters, and the colour bytes follow from byte 12.
            CmdSetDataBuffer[3] = profileID;
            CmdSetDataBuffer[4] = 0x00;
            CmdSetDataBuffer[5] = 0x02;
            CmdSetDataBuffer[6] = 0x00;
            CmdSetDataBuffer[7] = mode;
            CmdSetDataBuffer[8] = param1;
            CmdSetDataBuffer[9] = param2;
            CmdSetDataBuffer[10] = param3;
            CmdSetDataBuffer[11] = param4;

            // colorGroup must hold at least colorG_length bytes, and colorG_length can be at most
            // 53 to stay within the 65-byte buffer.
            for (int i = 0; i < colorG_length; i++)
                CmdSetDataBuffer[12 + i] = colorGroup[i];
            // For example 9 colour bytes give a size of 0x05 + 9 = 14.
            CmdSetDataBuffer[4] = (byte)(0x05 + colorG_length);

            // A single write and read with no status check.
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        /// <summary>
        /// Get lighting effect
        /// </summary>
        public override void GetLightingEffect(byte profileID, ref byte mode, ref byte param1, ref byte param2, ref byte param3, ref byte param4, ref byte[] colorGroup, ref int colorG_length)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = profileID;
            // The size is built from the colour count the caller expects back. mode in byte 7
            // chooses which effect to read, and 128 (0x80) is the read counterpart of command 0.
            CmdSetDataBuffer[4] = (byte)(0x05 + colorG_length);
            CmdSetDataBuffer[5] = 0x02;
            CmdSetDataBuffer[6] = 128;
            CmdSetDataBuffer[7] = mode;
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);

            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);
            // Only reads again while the status is below 0xA1. The request is not written a second
            // time.
            PollUntilAcked(CmdSetDataBuffer, ResultDataBuffer);

            // Parameters come from reply bytes 8 to 11. mode is not overwritten.
            param1 = ResultDataBuffer[8];
            param2 = ResultDataBuffer[9];
            param3 = ResultDataBuffer[10];
            param4 = ResultDataBuffer[11];
            // Copies colorG_length colour bytes from reply byte 12 into colorGroup, which must be
            // at least that long.
            for (int i = 12; i < (12 + colorG_length); i++)
            {
                colorGroup[i - 12] = ResultDataBuffer[i];
            }
        }

        public override void GetRFAddress(byte[] rfaddress4byte, byte receiverEID)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // The receiver id in byte 3 survives because the plain write is used. Command 0x8A
            // reads what SetRFAddress writes with 0x0A.
            CmdSetDataBuffer[3] = receiverEID;
            CmdSetDataBuffer[4] = 0x04;
            CmdSetDataBuffer[6] = 0x8A;
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            // The reply buffer is still zero, so SendCommandWithRetry first reads up to three
            // times and then writes the request again if needed.
            SendCommandWithRetry(CmdSetDataBuffer, ResultDataBuffer);

            // The 4-byte address sits in reply bytes 7 to 10. rfaddress4byte must be at least 4
            // bytes long.
            Array.Copy(ResultDataBuffer, 7, rfaddress4byte, 0, 4);
        }
        public override void SetRFAddress(byte[] rfaddress4byte, byte receiverEID, ushort deviceVID, ushort devicePID)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = receiverEID;
            CmdSetDataBuffer[4] = 0x04;
            CmdSetDataBuffer[6] = 0x0A;
            // The address goes into bytes 7 to 10, the same offsets GetRFAddress reads it from.
            Array.Copy(rfaddress4byte, 0, CmdSetDataBuffer, 0x07, 4);
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, 200);
            // Unlike GetRFAddress, this call sees the real first reply, so it retries only when
            // that reply's status is not 0xA1.
            SendCommandWithRetry(CmdSetDataBuffer, ResultDataBuffer);

            // The second request reuses both buffers. Clearing them keeps the address bytes and
            // the old status out of it.
            Array.Clear(CmdSetDataBuffer, 0, CmdSetDataBuffer.Length);
            Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
            CmdSetDataBuffer[3] = receiverEID;
            CmdSetDataBuffer[4] = 0x06;

            CmdSetDataBuffer[6] = 0x0b;
            CmdSetDataBuffer[7] = 0x02;
            CmdSetDataBuffer[8] = 0x01;

            // Both IDs are sent big-endian: VID in bytes 9–10 and PID in bytes 11–12.
            byte[] vidbyte = BitConverter.GetBytes(deviceVID);
            // For example VID 0x1234 fills bytes 9 and 10 with 0x12, 0x34 on a little-endian host.
            CmdSetDataBuffer[9] = vidbyte[1];
            CmdSetDataBuffer[10] = vidbyte[0];
            byte[] pidbyte = BitConverter.GetBytes(devicePID);
            CmdSetDataBuffer[11] = pidbyte[1];
            CmdSetDataBuffer[12] = pidbyte[0];

            // This second request waits a fixed 200 ms and reads once, without any retry.
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, 200);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        public override void DeviceSwitchDongle(byte dongleType)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Command 0x0F with the dongle type in byte 7, sent through the plain path with byte 3
            // = 0.
            CmdSetDataBuffer[3] = 0x00;
            CmdSetDataBuffer[4] = 0x01;
            CmdSetDataBuffer[5] = 0x00;
            CmdSetDataBuffer[6] = 0x0F;
            CmdSetDataBuffer[7] = dongleType;
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);

            return;
        }
        public override bool Default4_7_02_C0(byte receiverEID)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Same bytes 4 and 7 as Default, but with a receiver id in byte 3, which only survives
            // because of the plain write.
            CmdSetDataBuffer[3] = receiverEID;
            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[7] = 0xC0;
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);

            // Returns true without looking at the reply.
            return true;
        }
        public override bool Default4_7_02_C0_02(byte receiverEID)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = receiverEID;
            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[7] = 0xC0;
            // Differs from Default4_7_02_C0 only in byte 8 = 0x02.
            CmdSetDataBuffer[8] = 0x02;
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);

            return true;
        }
        public override void SetPairStatus(byte status)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Byte 3 = 1 is kept by the plain write. Command 0x0C writes the status that
            // GetPairStatus reads with 0x8C.
            CmdSetDataBuffer[3] = 1;
            CmdSetDataBuffer[4] = 1;
            CmdSetDataBuffer[6] = 0x0C;
            CmdSetDataBuffer[7] = status;
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        public override byte GetPairStatus()
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = 1;
            // The read counterpart of 0x0C, with the same byte 3.
            CmdSetDataBuffer[4] = 0;
            CmdSetDataBuffer[6] = 0x8C;
            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            TryReadFeatureReport(ref ResultDataBuffer, CmdLength);

            // Returns reply byte 7 without a status check, so 0 after a failed read.
            return ResultDataBuffer[7];
        }
        public override void SetDPIStageColors(byte profileID, byte[] colors)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];


            // Group 0x02, command 0x01, size 0x13, with the colours copied from byte 8.
            CmdSetDataBuffer[4] = 0x13;
            CmdSetDataBuffer[5] = 0x02;
            CmdSetDataBuffer[6] = 0x01;
            CmdSetDataBuffer[7] = profileID;
            // The whole colors array is copied, so it can be at most 57 bytes long (8 + 57 = 65).
            Array.Copy(colors, 0, CmdSetDataBuffer, 0x08, colors.Length);

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
        }
        public override void GetDPIStageColors(byte profileID, ref byte[] colors, int length)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[4] = 0x13;
            CmdSetDataBuffer[5] = 0x02;
            CmdSetDataBuffer[6] = 0x81;
            CmdSetDataBuffer[7] = profileID;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // An early copy that may come from a not-ready reply. The copy after the retries
            // overwrites it.
            Array.Copy(ResultDataBuffer, 0x08, colors, 0, length);
            // A retry loop like SendWithRetry: five rounds, writing again on a high status and
            // reading first on a low one.
            if (ResultDataBuffer[1] != 0xA1)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (ResultDataBuffer[1] > 0xa1)
                    {
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                        WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                        if (ResultDataBuffer[1] != 0xA1)
                            continue;
                        else
                            break;
                    }
                    else if (ResultDataBuffer[1] < 0xA1)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            SpinWait.SpinUntil(() => false, WaitTimeout);
                            Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                            if (ResultDataBuffer[1] == 0xA1)
                                break;
                        }
                        if (ResultDataBuffer[1] == 0xA1)
                            break;
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        Array.Clear(ResultDataBuffer, 0, ResultDataBuffer.Length);
                        WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
                        SpinWait.SpinUntil(() => false, WaitTimeout);
                        ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
                        if (ResultDataBuffer[1] == 0xA1)
                            break;
                    }
                }
            }
            // The colours are taken from reply byte 8 whatever the final status. length must fit
            // both colors and the 57 bytes after offset 8.
            Array.Copy(ResultDataBuffer, 0x08, colors, 0, length);
        }
        public override void SetProfileName(byte profileID, byte[] name)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // The size is the profile byte and the length byte plus the name. For example a
            // 10-byte name gives 12. The name can be at most 56 bytes, from byte 9 on.
            CmdSetDataBuffer[4] = (byte)(0x02 + name.Length);
            CmdSetDataBuffer[6] = 0x0E;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = (byte)(name.Length);

            Array.Copy(name, 0, CmdSetDataBuffer, 0x09, name.Length);

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, 200);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // The wait before the first read is 200 ms instead of WaitTimeout, and any retry waits
            // 200 ms before writing again.
            SendWithRetry(CmdSetDataBuffer, ResultDataBuffer, 200);
        }
        public override void GetProfileName(byte profileID, ref byte[] name)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // 0x38 (56) is the largest name that fits from byte 9, and 0x3A = 0x02 + 0x38 follows
            // the size rule used by SetProfileName.
            CmdSetDataBuffer[4] = 0x3A;
            CmdSetDataBuffer[6] = 0x8E;
            CmdSetDataBuffer[7] = profileID;
            CmdSetDataBuffer[8] = 0x38;

            WriteAckedFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, 200);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            SendWithRetry(CmdSetDataBuffer, ResultDataBuffer, 200);
            // The reply's own length in byte 8 sets how many bytes are copied, so name must be at
            // least that long. A failed read copies nothing.
            Array.Copy(ResultDataBuffer, 9, name, 0, ResultDataBuffer[8]);
        }
        public override byte GetEID(ref byte state)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            CmdSetDataBuffer[3] = 0x02;
            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[6] = 0x82;
            // Up to ten write-and-read attempts until the reply echoes 0x82 in byte 6 with status
            // 0xA1. After the tenth failure the loop breaks and the last reply is used.
            int loop = 0;
            do
            {
                loop++;
                if (loop > 10)
                    break;
                WriteFeatureReport(CmdSetDataBuffer, CmdLength);
                SpinWait.SpinUntil(() => false, WaitTimeout);
                // The read goes through the Acked helper, which also sets byte 3 to 0x02, the
                // value the write already carried.
                ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            } while (ResultDataBuffer[6] != 0x82 || ResultDataBuffer[1] != 0xA1);

            // The state comes from reply byte 8 and the returned id from byte 7, matched or not.
            state = ResultDataBuffer[8];
            return ResultDataBuffer[7];
        }
        public override byte GetReceiverEID(byte eid)
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;
            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // The eid argument goes into byte 3 through the plain write, and the loop uses the
            // same ten-attempt echo test as GetEID with command 0x95.
            CmdSetDataBuffer[3] = eid;
            CmdSetDataBuffer[4] = 0x08;
            CmdSetDataBuffer[6] = 0x95;
            int loop = 0;
            do
            {
                loop++;
                if (loop > 10)
                    break;
                WriteFeatureReport(CmdSetDataBuffer, CmdLength);
                SpinWait.SpinUntil(() => false, WaitTimeout);
                ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            } while (ResultDataBuffer[6] != 0x95 || ResultDataBuffer[1] != 0xA1);
            // A zero id is replaced with 0xFF, so callers never receive 0. A failed query
            // therefore also yields 0xFF.
            if (ResultDataBuffer[7] == 0)
            {
                ResultDataBuffer[7] = 0xff;
            }
            return ResultDataBuffer[7];
        }
        public override int GetDPIMax()
        {
            byte[] CmdSetDataBuffer;
            byte[] ResultDataBuffer;

            CmdSetDataBuffer = new byte[CmdLength];
            ResultDataBuffer = new byte[CmdLength];

            // Byte 3 = 0x02 through the plain write, so the request matches what an Acked write
            // would send.
            CmdSetDataBuffer[3] = 0x02;
            CmdSetDataBuffer[4] = 0x02;
            CmdSetDataBuffer[5] = 0x01;
            CmdSetDataBuffer[6] = 0x8C;

            WriteFeatureReport(CmdSetDataBuffer, CmdLength);
            SpinWait.SpinUntil(() => false, WaitTimeout);
            ReadAckedFeatureReport(ref ResultDataBuffer, CmdLength);
            // Also checks that byte 6 echoes 0x8C before decoding.
            ExchangeMatchingCommand(CmdSetDataBuffer, ResultDataBuffer);

            // Big-endian 16-bit value: for example 0x6A and 0x40 give 27200.
            return (ResultDataBuffer[7] << 8) + ResultDataBuffer[8];
        }
        /// <summary>
        /// Opens Device, sends pBuf as a feature report exactly as given, and closes the stream.
        /// Byte 0 is never set by the callers, so it goes out as 0. If the open fails or anything
        /// throws, nothing is sent and no error reaches the caller. bufLen plays no part, and the
        /// whole array is sent.
        /// </summary>
        public void WriteFeatureReport(byte[] pBuf, int bufLen)
        {
            HidStream hidsharpDeviceStream = null;
            try
            {
                // TryOpen returning false skips the send silently, for example when the device has
                // been unplugged.
                if (Device.TryOpen(out hidsharpDeviceStream))
                {
                    hidsharpDeviceStream.SetFeature(pBuf);
                }
            }
            catch (Exception)
            {
                if (hidsharpDeviceStream != null)
                {
                    hidsharpDeviceStream.Flush();
                    hidsharpDeviceStream.Close();
                }
            }
            // The stream is flushed and closed after every transfer, so each call opens the device
            // anew and holds no handle between commands.
            if (hidsharpDeviceStream != null)
            {
                hidsharpDeviceStream.Flush();
                hidsharpDeviceStream.Close();
            }
        }
        /// <summary>
        /// Reads a feature report into pBuf through a freshly opened stream. It returns false when
        /// the device cannot be opened or the read throws, in which case pBuf keeps what it held,
        /// and true otherwise.
        /// </summary>
        public bool TryReadFeatureReport(ref byte[] pBuf, int bufLen)
        {
            HidStream hidsharpDeviceStream = null;
            try
            {
                if (Device.TryOpen(out hidsharpDeviceStream))
                {
                    hidsharpDeviceStream.GetFeature(pBuf);
                }
                else
                {
                    // The return here skips the closing block below. That is harmless only because
                    // the stream is null whenever TryOpen failed.
                    return false;
                }
            }
            catch (Exception)
            {
                if (hidsharpDeviceStream != null)
                {
                    hidsharpDeviceStream.Flush();
                    hidsharpDeviceStream.Close();
                }
                // A failed read returns false after closing the stream. pBuf may still hold its
                // earlier contents.
                return false;
            }
            if (hidsharpDeviceStream != null)
            {
                hidsharpDeviceStream.Flush();
                hidsharpDeviceStream.Close();
            }
            return true;
        }
        /// <summary>
        /// Like WriteFeatureReport, but byte 3 is forced to 0x02 before the send. This changes the
        /// caller's array, so later resends of the same buffer also carry 0x02.
        /// </summary>
        public void WriteAckedFeatureReport(byte[] pBuf, int bufLen)
        {
            HidStream hidsharpDeviceStream = null;
            try
            {
                if (Device.TryOpen(out hidsharpDeviceStream))
                {
                    // Set only after the open succeeded, so a failed open leaves the caller's byte
                    // 3 as it was.
                    pBuf[3] = 0x02;

                    hidsharpDeviceStream.SetFeature(pBuf);
                }
            }
            catch (Exception)
            {
                if (hidsharpDeviceStream != null)
                {
                    hidsharpDeviceStream.Flush();
                    hidsharpDeviceStream.Close();
                }
            }
            if (hidsharpDeviceStream != null)
            {
                hidsharpDeviceStream.Flush();
                hidsharpDeviceStream.Close();
            }
        }
        /// <summary>
        /// Like TryReadFeatureReport, but byte 3 is set to 0x02 before GetFeature and no result is
        /// returned. Callers tell a failure apart only by the reply's status byte, which stays 0
        /// when they cleared the buffer first.
        /// </summary>
        public void ReadAckedFeatureReport(ref byte[] pBuf, int bufLen)
        {
            HidStream hidsharpDeviceStream = null;
            try
            {
                if (Device.TryOpen(out hidsharpDeviceStream))
                {
                    // Byte 3 is written into the read buffer before the request. On a failed open
                    // it is not touched, so a cleared buffer stays all zero.
                    pBuf[3] = 0x02;
                    hidsharpDeviceStream.GetFeature(pBuf);
                }
            }
            catch (Exception)
            {
                if (hidsharpDeviceStream != null)
                {
                    hidsharpDeviceStream.Flush();
                    hidsharpDeviceStream.Close();
                }
            }
            if (hidsharpDeviceStream != null)
            {
                hidsharpDeviceStream.Flush();
                hidsharpDeviceStream.Close();
            }
        }
    }
}
