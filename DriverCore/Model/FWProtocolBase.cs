using HidSharp;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using USBClassLibrary;
using static USBClassLibrary.USBClass;

namespace DriverCore.Model
{
    /// <summary>
    /// XVI设备通信协议接口定义类
    /// </summary>
    public class FWProtocolBase
    {
        /// <summary>
        /// 键值匹配的数据结构：回报率
        /// </summary>
        public Dictionary<byte, int> dicPollingRate;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FWProtocolBase() { dicPollingRate = new Dictionary<byte, int>(); }

        /// <summary>
        /// 获取接口命令结构体大小
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual int GetCmdLength()
        {
            // Base value: a 0x41 (65) byte command buffer. Subclasses whose report size differs
            // override this, and callers that size buffers from it follow the override.
            return 0x41;
        }

        /// <summary>
        /// 根据VID、PID过滤看能过滤出几个设备
        /// </summary>
        /// <param name="vid"></param>
        /// <param name="pid"></param>
        /// <param name="nFeatireLegth">方便识别 过滤2.4G情况（降序排列-WIRED端口下feature_size、input_size、output_size循序都是反的）</param>
        /// <param name="pnpID">字符串Service# Service_Num#，用于区分HUB模块</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual HidDevice GetTargetDev(ushort vid, ushort pid, int nFeatureReportLength, string pnpID)
        {
            // Base returns null, so a caller that gets no override must treat "no device found"
            // and "protocol not implemented" the same way.
            return null;
        }

        /// <summary>
        /// 获取设备固件版本
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual string GetDeviceFirmwareVersion()
        {
            // An empty string is the base result; callers cannot tell it apart from a device that
            // reported an empty version.
            return "";
        }

        /// <summary>
        /// 获取PID 用来切换wired、wireless上USB Composite Device的字符串中标识
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual int GetDevicePID()
        {
            // 0xFFFF is returned when no subclass supplies a PID. It lies outside any PID held in
            // the model table, so it matches no model.
            return 0xFFFF;
        }

        /// <summary>
        /// 获取接收器固件版本
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual string GetDongleFirmwareVersion()
        {
            // Empty string when the protocol has no receiver or does not override this.
            return "";
        }

        /// <summary>
        ///  实体当前profile ID
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual byte GetProfileID()
        {
            // Base reports profile 0, which is also a valid profile ID. A zero here does not prove
            // the device answered.
            return 0;
        }
        /// <summary>
        /// 设置实体当前profile ID
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool SetProfileID(ref byte profileID)
        {
            // false tells the caller the profile was not applied. The ref parameter lets an
            // override write back the ID the device actually accepted.
            return false;
        }

        /// <summary>
        /// 获取睡眠时间
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual UInt16 GetSleepTime(byte profileID)
        {
            // Zero means "not read" in the base, and callers cannot tell it apart from a real zero
            // sleep time.
            return 0;
        }

        /// <summary>
        /// 设置睡眠时间 /SLEEPTIMEMIN~SLEEPTIMEMAX
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="sleepTime"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool SetSleepTime(byte profileID, ref UInt16 sleepTime)
        {
            // false means not applied. The ref value lets an override clamp the request into
            // SLEEPTIMEMIN~SLEEPTIMEMAX and report the clamped value back.
            return false;
        }

        /// <summary>
        /// 获取Lift Off Distance
        /// </summary>
        /// <param name="profileID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual byte GetLiftOffDistance(byte profileID)
        {
            // Zero in the base; overrides return a value in LIFTDISTMIN~LIFTDISTMAX.
            return 0;
        }

        /// <summary>
        /// 设置Lift Off 高度/LIFTDISTMIN~LIFTDISTMAX
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool SetLiftOffDistance(byte profileID, ref byte distance)
        {
            // false means not applied. The ref distance lets an override return the value the
            // device kept.
            return false;
        }

        /// <summary>
        /// 获取Debounce time
        /// </summary>
        /// <param name="profileID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetDebounceTime(ref byte profileID, ref byte debounceTime)
        {


        }

        /// <summary>
        /// 设置Debounce time/DEBOUNCTIMEMIN~DEBOUNCTIMEMAX
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="debounceTime"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetDebounceTime(ref byte profileID, ref byte debounceTime)
        {
        }

        /// <summary>
        /// 获取设备电池电量
        /// </summary>
        /// <param name="chargetStatus"></param>
        /// <param name="batPer"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetBattery(ref byte chargetStatus, ref byte batPer)
        {
        }

        /// <summary>
        /// 设置功能键
        /// </summary>
        /// <param name="byProfileID">当前profile id</param>
        /// <param name="byButtonID">每一个键对应的id</param> 
        /// <param name="byFunctionID">每一个功能对应的id</param>
        /// <param name="dataP">功能参数 </param> 
        /// <param name="byDataPSize">功能参数大小 </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetButton(
            byte profileID,
            byte buttonID,
            byte functionID,
            byte[] dataP,
            byte dataPSize)
        {

        }

        /// <summary>
        /// 设置功能键
        /// </summary>
        /// <param name="profileID">当前profile id</param>
        /// <param name="deviceID">目标设备地址</param> 
        /// <param name="buttonID">每一个键对应的id</param> 
        /// <param name="functionID">每一个功能对应的id</param>
        /// <param name="dataP">功能参数 </param> 
        /// <param name="byDataPSize">功能参数大小 </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetButtonByDeviceID(
           byte profileID,
            byte deviceID,
            byte buttonID,
            byte functionID,
            byte[] dataP,
            byte dataPSize)
        {

        }

        /// <summary>
        /// 读取功能键
        /// </summary>
        /// <param name="profileID">当前profile id</param>
        /// <param name="deviceID">目标设备地址</param>
        /// <param name="buttonID">每一个键对应的id</param>
        /// <param name="functionID">每一个功能对应的id</param>
        /// <param name="dataP">功能参数 </param> 
        /// <param name="byDataPSize">功能参数大小 </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual byte[] GetButtonByDeviceID(
            byte profileID,
            byte deviceID,
            byte buttonID,
            byte functionID,
            byte[] dataP,
            byte dataPSize)
        {
            // Null when there is no override, so callers must check for null before reading the
            // button payload.
            return null;
        }

        /// <summary>
        /// 读取功能键
        /// </summary>
        /// <param name="byProfileID">当前profile id</param>
        /// <param name="byButtonID">每一个键对应的id</param>
        /// <param name="byFunctionID">每一个功能对应的id</param>
        /// <param name="dataP">功能参数 </param> 
        /// <param name="byDataPSize">功能参数大小 </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual byte[] GetButton(
            byte profileID,
            byte buttonID,
            byte functionID,
            byte[] dataP,
            byte dataPSize)
        {
            // Same null contract as GetButtonByDeviceID: no data without an override.
            return null;
        }

        /// <summary>
        /// 获取DPI分段的激活档位 
        /// </summary>
        /// <param name="profileID"> 当前profile id </param> 
        /// <param name="ativeStage"> 激活档位 </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetActiveDPI(
            ref byte profileID,
            ref byte activeStage)
        {

        }

        /// <summary>
        /// 设置DPI分段的激活档位 
        /// </summary>
        /// <param name="profileID"> 当前profile id </param> 
        /// <param name="ativeStage"> 激活档位 </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetActiveDPI(
            byte profileID,
            byte activeStage)
        {
        }

        /// <summary>
        /// 设置DPI分段信息
        /// </summary>
        /// <param name="dataP"> 档位数值 </param> 
        /// <param name="dataPSize"> 档位数组大小 </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetDPIStageInfo(
            byte[] dataP,
            byte dataPSize)
        {
        }

        /// <summary>
        /// 读取DPI分段信息
        /// </summary>
        /// <param name="profileID"> 当前profile id </param> 
        /// <param name="stageNum"> 档位数 [2,8]</param>
        /// <param name="activeStage"> 表示激活/preselect的DPI档位 </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual byte[] GetDPIStageInfo(
            byte profileID,
            byte stageNum,
            ref byte activeStage)
        {
            // Null in the base. An override returns stage values for stageNum stages in [2,8] and
            // writes the active stage through the ref parameter.
            return null;
        }

        /// <summary>
        /// 设置回报率
        /// </summary>
        /// <param name="profileID"> 当前profile id </param> 
        /// <param name="pollingRate"> 回报率 value </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetPollingInfo(
            byte profileID,
            byte pollingRate)
        {

        }

        /// <summary>
        /// 读取回报率
        /// </summary>
        /// <param name="profileID"> 当前profile id </param> 
        /// <param name="pollingRate"> 回报率（0 125HZ 1 250HZ 2 500HZ 3 1000HZ） </param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetPollingInfo(
            byte profileID,
            ref byte pollingRate)
        {
        }

        /// <summary>
        /// 恢复鼠标默认设置发送的命令 
        /// Mouse 方式恢复出厂
        /// Bongle 方式恢复出厂
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool Default()
        {
            // false means no factory reset was sent.
            return false;
        }

        /// <summary>
        /// 恢复鼠标某个profile恢复出厂默认设置
        /// </summary>
        /// <param name="profileID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool ResetProfile( byte profileID)
        {
            // false means the profile was not reset.
            return false;
        }

        /// <summary>
        /// 针对4.7.02_C0 设备 恢复鼠标某个profile恢复出厂默认设置
        /// </summary>
        /// <param name="deviceid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool Default4_7_02_C0(byte deviceid)
        {
            // Used only by devices that need this reset variant. The base does nothing and returns
            // false.
            return false;
        }

        /// <summary>
        ///针对4.7.02_C0 设备降级 恢复鼠标某个profile恢复出厂默认设置
        /// </summary>
        /// <param name="deviceid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool Default4_7_02_C0_02(byte deviceid)
        {
            // Variant of Default4_7_02_C0; the base likewise returns false.
            return false;
        }


        /// <summary>
        /// 查询机器内已存在Macro数量、Macro ID和对应Macro Size
        /// </summary>
        /// <param name="macroCnt"></param>  
        /// <param name="existIdList"></param> 
        /// <param name="existSizeList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetExistMacroInfo(ref byte macroCnt, ushort[] existIdList, uint[] existSizeList)
        {
        }

        /// <summary>
        /// 删除一个macro
        /// </summary>
        /// <param name="macroID"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool DeleteMacro(ushort macroID)
        {
            // false means the macro was not deleted, or there is no override.
            return false;
        }

        /// <summary>
        /// 查询机器内部Macro剩余可用空间和机器存储Macro数量
        /// </summary>
        /// <param name="maxSize"></param> 
        /// <param name="avaliableSize"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetMacroSpaceInfo(ref uint maxSize, ref uint avaliableSize)
        {
        }
        /// <summary>
        /// 为一个macro申请空间
        /// </summary>
        /// <param name="macroID"></param>
        /// <param name="macroAllDataSize"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual bool AllocateMacroDataSize(ushort macroID, UInt32 macroAllDataSize)
        {
            // false means no space was reserved, so SetMacroData must not follow for this macroID.
            return false;
        }

        /// <summary>
        /// 设置macro数据
        /// </summary>
        /// <param name="macroID"></param> 
        /// <param name="macroDataOffsetAddress"></param> 
        /// <param name="size"></param> 
        /// <param name="macroDataOffset"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetMacroData(
            UInt16 macroID,
            UInt32 macroDataOffsetAddress,
            byte size,
            byte[] macroDataOffset)
        {
        }

        /// <summary>
        /// 获取macro数据大小
        /// </summary>
        /// <param name="macroID"></param>
        /// <param name="arrayPayload"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetMacroDataSize(UInt16 macroID, ref byte[] arrayPayload)
        {
        }

        /// <summary>
        /// 使用多次发送命令完成获取macro数据
        /// </summary>
        /// <param name="macroID"></param>    
        /// <param name="data"></param>
        /// <param name="dataSize"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetMacroData(UInt16 macroID, byte[] data, UInt32 dataSize)
        {
        }

        /// <summary>
        /// 组合按键
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void ButtonCombineOnOff(byte profileID, byte enable)
        {
        }

        /// <summary>
        /// 读取组合按键状态
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetButtonCombineOnOff(byte profileID, ref byte enable)
        {
        }

        /// <summary>
        /// DPI锁定XY开关
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void DPIXYOnOff(byte profileID, byte enable)
        {
        }

        /// <summary>
        /// 读取DPI锁定XY状态
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetDPIXYOnOff(byte profileID, ref byte enable)
        {
        }

        /// <summary>
        /// Angle Snap开关
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void AngleSnapOnOff(byte profileID, byte enable)
        {
        }

        /// <summary>
        /// 读取 Angle Snap状态
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetAngleSnapOnOff(byte profileID, ref byte enable)
        {
        }

        /// <summary>
        /// 防抖动开关
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void RippleControlOnOff(byte profileID, byte enable)
        {

        }

        /// <summary>
        /// 读取防抖动状态
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetRippleControlOnOff(byte profileID, ref byte enable)
        {

        }

        /// <summary>
        /// MotionSync 开关
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void MotionSyncOnOff(byte profileID, byte enable)
        {

        }

        /// <summary>
        ///  读取MotionSync 状态
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetMotionSyncOnOff(byte profileID, ref byte enable)
        {

        }

        /// <summary>
        /// HyperMode开关
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void HyperModeOnOff(byte profileID, byte enable)
        {
        }

        /// <summary>
        /// HyperMode状态读取
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetHyperModeOnOff(byte profileID, ref byte enable)
        {
        }

        /// <summary>
        /// 追舵模式
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void TrackingModeOnOff(byte profileID, byte enable)
        {
        }

        /// <summary>
        /// 读取追舵状态
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetTrackingModeOnOff(byte profileID, ref byte enable)
        {
        }

        /// <summary>
        /// DeviceLightControlRelatedMouseMove
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void DeviceLightControlRelatedMouseMove(byte profileID, byte enable)
        {
        }

        /// <summary>
        /// 读取DeviceLightControlRelatedMouseMove
        /// </summary>
        /// <param name="profileID"></param>  
        /// <param name="enable"></param>  
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetDeviceLightControlRelatedMouseMove(byte profileID, ref byte enable)
        {
        }


        /// <summary>
        /// 设置灯效信息
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="zones"></param>
        /// <param name="effect"></param>
        /// <param name="dataColor"></param>
        /// <param name="dataColorLength"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetLightingEffect(
             byte deviceID,
            ref byte profileID,
            ref byte zones,
            ref byte effect,
            ref byte direction,
            ref byte speed,
            ref byte[] dataColor,
            ref int dataColorLength)
        {

        }

        /// <summary>
        /// 读取灯效信息
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="zones"></param>
        /// <param name="effect"></param>
        /// <param name="dataColor"></param>
        /// <param name="dataColorLength"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetLightingEffect(
            byte deviceID,
            ref byte profileID,
            ref byte zones,
            ref byte effect,
            ref byte direction,
            ref byte speed,
            ref byte[] dataColor,
            ref int dataColorLength)
        {

        }

        /// <summary>
        /// 设置亮度级别
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="mode"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetLightingBrightness(
            byte deviceID,
            ref byte profileID,
            ref byte mode,
            ref byte value)
        {


        }


        /// <summary>
        /// 读取亮度级别
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="profileID"></param>
        /// <param name="mode"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetLightingBrightness(
            byte deviceID,
            ref byte profileID,
            ref byte mode,
            ref byte value)
        {
        }

        /// <summary>
        ///  Get RF Address
        /// </summary>
        /// <param name="rfAddress"></param>
        /// <param name="deviceid"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetRFAddress(Byte[] rfAddress, byte deviceid)
        {

        }

        /// <summary>
        ///  Set RF Address
        /// </summary>
        /// <param name="rfAddress"></param>
        /// <param name="deviceid"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetRFAddress(
            Byte[] rfAddress,
            byte deviceid,
            ushort deviceVID, ushort devicePID)
        {
        }

        /// <summary>
        /// 设备切换Dongle
        /// </summary>
        /// <param name="dongleType"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void DeviceSwitchDongle(byte dongleType)
        {
        }

        /// <summary>
        /// 设置DPI档位颜色
        /// </summary>
        /// <param name="profileID"></param> 
        /// <param name="dpiColors"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetDPIStageColors(byte profileID, Byte[] dpiColors)
        {
        }

        /// <summary>
        /// 获取DPI档位颜色
        /// </summary>
        /// <param name="profileID"></param> 
        /// <param name="dpiColors"></param> 
        /// <param name="len"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetDPIStageColors(byte profileID, ref byte[] dpiColors, int len)
        {
        }

        /// <summary>
        /// 设置匹配状态
        /// </summary>
        /// <param name="status"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetPairStatus(byte status)
        {
        }

        /// <summary>
        /// 读取匹配状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual byte GetPairStatus()
        {
            // Zero is the base pairing status; overrides define the status codes.
            return 0;
        }

        /// <summary>
        /// 设置profile名称
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="dataP"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void SetProfileName(byte profileID, Byte[] dataP)
        {
        }

        /// <summary>
        /// 读取profile名称
        /// </summary>
        /// <param name="profileID"></param>
        /// <param name="dataP"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual void GetProfileName(byte profileID, ref Byte[] dataP)
        {
        }

        /// <summary>
        /// 读取 Dongle配对状态下设备EID
        /// </summary>
        /// <param name="hasHold"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual byte GetEID(ref byte hasHold)
        {
            // 0xFF means no EID was read, either because the protocol lacks an override or because
            // nothing is paired.
            return 0xFF;
        }

        /// <summary>
        /// 读取 Dongle配对状态下设备EID
        /// </summary>
        /// <param name="deviceID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual byte GetReceiverEID(byte deviceID)
        {
            // 0xFF means no receiver EID is available, the same sentinel as GetEID.
            return 0xFF;
        }

        /// <summary>
        /// 读取最大的DPI值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //禁用内联：防止编译器把方法优化为内联，使得抓到的堆栈信息是是最新的。
        public virtual int GetDPIMax()
        {
            // Fallback ceiling of 26000 DPI for protocols that do not override it. The model
            // table's customer_dpimax column can hold a per-model value instead.
            return 26000;
        }

    }

}
