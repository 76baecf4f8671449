/*
 * Holds the identity and connection state of one HID device and passes every query and setting
 * through to a FWProtocolBase object, which does the device I/O. SetFWProtocol must run before
 * InitDevice and before any pass-through method, because those call fwProtocol directly. Only
 * GetDeviceFWVer, GetDongleFWVer and GetBat check for a missing protocol. InitDevice asks the
 * protocol to find the HidDevice and records whether it connected. The nested enums give the byte
 * codes that callers pass as buttonID, functionID and data bytes to SetButton and GetButton.
 */
using DriverCore.Usb;
using HidSharp;
using System;
using System.Collections.Generic;

namespace DriverCore.Model
{
    public class Device
    {
        /// <summary>
        /// Only a successful InitDevice sets VID and PID; until then they stay 0.
        /// </summary>
        public UInt16 VID;
        public UInt16 PID;
        public String CustomerModel;
        public String CustomerEN;
        public String CustomerEffectListID;
        public int ProfileID;
        public String FirmwareVersion;
        public FWProtocolBase fwProtocol;
        /// <summary>
        /// InitDevice writes this flag and bConnectStatus together from the same result, so in this
        /// class they always agree.
        /// </summary>
        public bool bConected;
        public ConnectStatus bConnectStatus;
        public String pnpID;
        /// <summary>
        /// A failed InitDevice leaves hidPath and targetDev as they were, so an earlier successful
        /// connection's path and handle remain.
        /// </summary>
        public String hidPath;
        public HidSharp.HidDevice targetDev;

        //max poling rate
        public Dictionary<byte, int> dicPollingRate;

        /// <summary>
        /// Strings start as empty rather than null. fwProtocol stays null until SetFWProtocol is
        /// called.
        /// </summary>
        public Device()
        {
            CustomerModel = "";
            CustomerEN = "";
            CustomerEffectListID = "";
            pnpID = "";
            hidPath = "";
            dicPollingRate = new Dictionary<byte, int>();
        }

        public void SetFWProtocol(FWProtocolBase fwProtocol)
        {
            this.fwProtocol = fwProtocol;
        }

        /// <summary>
        /// The pnpID argument only goes to GetTargetDev and is not stored in the pnpID field. If
        /// GetTargetDev returns null, the result is false and the status is Disconnected, while
        /// VID, PID, hidPath and targetDev keep their old values.
        /// </summary>
        public bool InitDevice(UInt16 vid, UInt16 pid, int nFeatureReportLength, string pnpID)
        {
            bool bRC = true;
            // Determine which device the user wants to work with, then intstaic that device
            HidSharp.HidDevice dev = fwProtocol.GetTargetDev(vid, pid, nFeatureReportLength, pnpID);

            if (dev == null)
            {
                bRC = false;
            }


            bConected = bRC;
            bConnectStatus = bRC ? ConnectStatus.Connected : ConnectStatus.Disconnected;

            if (bRC)
            {
                this.VID = vid;
                this.PID = pid;
                this.hidPath = dev.DevicePath;
                this.targetDev = dev;
            }
            return bRC;
        }

        public string GetDeviceFWVer()
        {
            if (fwProtocol != null)
            {
                return fwProtocol.GetDeviceFirmwareVersion();
            }
            return "00.00.00.00";
        }

        /// <summary>
        /// Needs SetFWProtocol first, since fwProtocol is used without a null check.
        /// </summary>
        public int GetDevicePID()
        {
            return fwProtocol.GetDevicePID();
        }

        public string GetDongleFWVer()
        {
            if (fwProtocol != null)
            {
                return fwProtocol.GetDongleFirmwareVersion();
            }
            return "";
        }

        /// <summary>
        /// With no protocol, chargeStatus and batPer keep whatever values the caller passed in.
        /// </summary>
        public void GetBat(ref byte chargeStatus, ref byte batPer)
        {
            if (fwProtocol != null)
            {
                fwProtocol.GetBattery(ref chargeStatus, ref batPer);
            }
        }

        /// <summary>
        /// These are hexadecimal codes, so the list jumps from 0x09 to 0x10 (sixteen). The LOD
        /// entries are not in numeric order: LODUp and LODDown are 0x21 and 0x22, and the loop
        /// variants are 0x23 and 0x24.
        /// </summary>
        public enum ButtonID
        {
            Unassigned0 = 0x00,
            LeftButton = 0x01,
            RightButton = 0x02,
            MiddleButton = 0x03,
            BackwardButton = 0x04,
            ForwardButton = 0x05,
            Button6 = 0x06,
            Button7 = 0x07,
            Button8 = 0x08,
            Unassigned9 = 0x09,
            ScrollUp = 0x10,
            ScrollDown = 0x11,
            DPIUp = 0x12,
            DPIDown = 0x13,
            DPILoopUp = 0x14,
            DPILoopDown = 0x15,
            PRLoopUp = 0x1C,
            PRLoopDown = 0x1D,
            PRUp = 0x1E,
            PRDown = 0x1F,
            LODLoopUp = 0x23,
            LODLoopDown = 0x24,
            LODUp = 0x21,
            LODDown = 0x22,
            DongleBtn1 = 0x30,
            DongleBtn2 = 0x31,
            DongleBtn3 = 0x32
        }

        /// <summary>
        /// Codes 0x03 and 0x0B have no name in this enum.
        /// </summary>
        public enum FunctionID
        {
            OFF = 0x00,
            ButtonCode = 0x01,
            X_Click = 0x02,
            KeyboardCode = 0x04,
            ConsumerKeys = 0x05,
            PowerKeys = 0x06,
            DPI = 0x07,
            Profile = 0x08,
            FN = 0x09,
            Tilt = 0x0A,
            BatButton = 0x0C,
            ReportRate = 0x0D,
            LOD = 0x0E,
            Paring = 0x0F,
            MacroI = 0x10,
            MacroII = 0x11,
            MacroIII = 0x12,
            Lighting = 0x13,
            HPMode = 0x14
        }

        public enum LOD
        {
            Up = 0x01,
            Down = 0x02,
            LoopUp = 0x03,
            LoopDown = 0x04
        }

        public enum DPI
        {
            DPIStageUp = 1,
            DPIStageDown = 2,
            DPIStageLock = 5,
            DPIStageCycleUp = 6,
            DPIStageCycleDown = 7
        }

        public enum Profile
        {
            ProfileUp = 1,
            ProfileDown = 2,
            ProfileLoopUp = 3,
            ProfileLoopDown = 4
        }

        /// <summary>
        /// Several codes, such as MediaSelect 0x183, are above 0xFF. Casting one to byte keeps only
        /// the low 8 bits, so MediaSelect would become 0x83.
        /// </summary>
        public enum ConsumerKey
        {
            MediaEject = 0xB8,
            MuteSound = 0xE2,
            VolumeDown = 0xEA,
            VolumeUp = 0xE9,
            PreviousTrack = 0xB6,
            MediaStop = 0xB7,
            MediaPlayPause = 0xCD,
            NextTrack = 0xB5,
            MediaSelect = 0x183,
            Calc = 0x192,
            MyComputer = 0x194,
            MyExplorer = 0x196,
            WWWHome = 0x223,
            WWWRefresh = 0x227,
            MyMail = 0x18A,
            LightingUp = 0x6F,
            LightingDown = 0x70,
            SelectApp = 0x1a3,
            MyCopy = 0x21b,
            MyCut = 0x21c,
            MyPaste = 0x21d
        }

        public enum PowerKey
        {
            SystemPower = 0x81,
            SystemSleep = 0x82,
            SystemWake = 0x83
        }

        public enum PollingRate
        {
            Up = 0x01,
            Down = 0x02,
            LoopUp = 0x03,
            LoopDown = 0x04
        }

        /// <summary>
        /// Each key is a single bit, so values combine with OR. For example, L_Ctrl | L_Shift gives
        /// 0x03. Each right-hand key is its left-hand key shifted up four bits. NULL and NOMODIFIER
        /// share the value 0.
        /// </summary>
        public enum Modifier
        {
            NULL = 0x00,
            NOMODIFIER = 0x00,
            L_Ctrl = 0x01,
            L_Shift = 0x02,
            L_Alt = 0x04,
            L_GUI = 0x08,
            R_Ctrl = 0x10,
            R_Shift = 0x20,
            R_Alt = 0x40,
            R_GUI = 0x80
        }

        /// <summary>
        /// Animation_Frame is 0xa0, well outside the run of 0x00–0x08.
        /// </summary>
        public enum EffectList
        {
            OFF = 0x00,
            Glorious = 0x01,
            Seamless_Breathing = 0x02,
            Breathing_RGB = 0x03,
            Single_Color = 0x04,
            Breathing_Single_Color = 0x05,
            Tail = 0x06,
            Rave = 0x07,
            Wave = 0x08,

            Animation_Frame = 0xa0
        }

        public enum BatButton
        {
            BatIndicationKey = 0x01
        }

        public enum DongleType
        {
            NoDongle = 0x00,
            Dongle1K = 0x01,
            Dongle4K = 0x02,
            Dongle8K = 0x03
        }

        /// <summary>
        /// dataP carries the function's parameter bytes, and dataPSize gives how many of them the
        /// protocol should use.
        /// </summary>
        public void SetButton(byte profileID, byte buttonID, byte functionID, byte[] dataP, byte dataPSize)
        {
            fwProtocol.SetButton(profileID, buttonID, functionID, dataP, dataPSize);
        }

        public byte[] GetButton(byte profileID, byte buttonID, byte functionID, byte[] dataP, byte dataPSize)
        {
            return fwProtocol.GetButton(profileID, buttonID, functionID, dataP, dataPSize);
        }

        /// <summary>
        /// The protocol writes the active stage back through activeStage and returns the stage
        /// data.
        /// </summary>
        public byte[] GetDPIStageInfo(byte profileID, byte stageNum, ref byte activeStage)
        {
            return fwProtocol.GetDPIStageInfo(profileID, stageNum, ref activeStage);
        }

        public void GetPollingRate(byte profileID, ref byte pollingRate)
        {
            fwProtocol.GetPollingInfo(profileID, ref pollingRate);
        }

        public void SetPollingRate(byte profileID, byte pollingRate)
        {
            fwProtocol.SetPollingInfo(profileID, pollingRate);
        }

        /// <summary>
        /// Turns the protocol's return value into the ref output.
        /// </summary>
        public void GetProfileID(ref byte profileID)
        {
            profileID = fwProtocol.GetProfileID();
        }

        /// <summary>
        /// Passed by ref, so the protocol can change profileID on return.
        /// </summary>
        public Boolean SetProfileID(ref byte profileID)
        {
            return fwProtocol.SetProfileID(ref profileID);
        }

        public void GetSleepTime(byte profileID, ref UInt16 sleepTime)
        {
            sleepTime = fwProtocol.GetSleepTime(profileID);
        }

        public Boolean SetSleepTime(byte profileID, ref UInt16 sleepTime)
        {
            return fwProtocol.SetSleepTime(profileID, ref sleepTime);
        }

        /// <summary>
        /// Both arguments are ref, so the protocol reports through them.
        /// </summary>
        public void GetDebouceTime(ref byte profileID, ref byte debounceTime)
        {
            fwProtocol.GetDebounceTime(ref profileID, ref debounceTime);
        }

        public void SetDebounceTime(ref byte profileID, ref byte debounceTime)
        {
            fwProtocol.SetDebounceTime(ref profileID, ref debounceTime);
        }

        /// <summary>
        /// Turns the returned distance into the ref output.
        /// </summary>
        public void GetLiftOffDis(byte profileID, ref byte dis)
        {
            dis = fwProtocol.GetLiftOffDistance(profileID);
        }

        public Boolean SetLiftOffDis(byte profileID, ref byte dis)
        {
            return fwProtocol.SetLiftOffDistance(profileID, ref dis);
        }
        
    }
}

namespace DriverCore
{
    /// <summary>
    /// Connection state of a Device, kept beside bConected by InitDevice.
    /// </summary>
    public enum ConnectStatus
    {
        Disconnected,
        Connected
    }
}
