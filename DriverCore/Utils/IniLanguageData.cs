/*
 * Loads the application's interface text and theme colours from ini files beside the executable
 * and keeps one shared instance of them. Building an instance clears every text field and then
 * reads Config\Language.ini, choosing the language section from the saved ImageResources setting
 * or, when that is empty, from the App.Select key. GetIniDataTheme separately reads a Theme.ini
 * picked by UI folder and EID byte and turns its comma-separated R,G,B values into Color fields
 * through the SetColor overloads. The parsed language data lives in static fields, so the static
 * IsExistLanguageSection and setInstance work on whatever GetIniData last read. Missing App keys
 * are filled in and written back both to the root Language.ini and to the copy inside the default
 * UI folder.
 */
using IniParser;
using IniParser.Model;
using System;
using System.Drawing;
using System.Text;
using DriverCore.Resources2;
using Sunny.UI;
using System.Windows.Forms;
using System.IO;

namespace DriverCore.Utils
{
    /// <summary>
    /// Holds one language's interface strings plus the theme colours, populated from ini files
    /// whose paths are built from AppDomain.CurrentDomain.BaseDirectory. An instance is usable only
    /// after its constructor's GetIniData call succeeds, and theme colours stay at default(Color)
    /// until GetIniDataTheme is called.
    /// </summary>
    public class IniLanguageData
    {
        /// <summary>
        /// Static target path for SetIniData. Only SetIniPath assigns it; GetIniData and
        /// setInstance build their own local path to Config\Language.ini and never update this
        /// field.
        /// </summary>
        public static string iniPath;
        /// <summary>
        /// Whole parsed Language.ini, shared by every instance. Each GetIniData call replaces it,
        /// so the static methods below see the data of the most recent read and throw a
        /// NullReferenceException if no instance has been built yet.
        /// </summary>
        public static IniData myIniData;
        /// <summary>
        /// Value of App.LightDeviceID. When the key is missing or empty, GetIniData writes "1" into
        /// both Language.ini files and stores that.
        /// </summary>
        public string strLightDeviceID;
        /// <summary>
        /// Value of App.ReceiverKeyBind. When the key is missing or empty, GetIniData writes "0"
        /// into both Language.ini files and stores that.
        /// </summary>
        public string strReceiverKeyBind;

        #region 固件ID <方便 修改PID 或者 不同客户 ProgressForm>
        /// <summary>
        /// ini target ProgressForm.png
        /// </summary>
        public const string CustomerProgressForm = "ProgressForm.png";

        /// <summary>
        /// ini target Wireless.png
        /// </summary>
        public const string CustomerDongleMode = "Wireless.png";

        /// <summary>
        /// ini target Wired.png
        /// </summary>
        public const string CustomerDeviceMode = "Wired.png";

        /// <summary>
        /// ProgressForm logo
        /// </summary>
        public const string CustomerLogoPicName = "logo.ico";

        /// <summary>
        /// ProgressForm logo main form
        /// </summary>
        public const string CustomerLogoPicNameMain = "LogoMain.ico";

        /// <summary>
        /// ini target PairMouse.png
        /// </summary>
        public const string CustomerPairMousePicName = "PairMouse.png";

        /// <summary>
        /// ini target CompanyName.png
        /// </summary>
        public const string CustomerCompanyName = "CompanyName.png";

        /// <summary>
        /// ini target Device.png
        /// </summary>
        public const string CustomerDevice = "Device.png";

        /// <summary>
        /// ini target DeviceMask.png
        /// </summary>
        public const string CustomerDeviceMask = "DeviceMask.png";

        /// <summary>
        /// ini target Receiver.png
        /// </summary>
        public const string CustomerReceiver = "Receiver.png";

        /// <summary>
        /// ini target ReceiverMask.png
        /// </summary>
        public const string CustomerReceiverMask = "ReceiverMask.png";

        /// <summary>
        /// These are const fields, so their values are compiled into every assembly that references
        /// them, and changing a name here needs those assemblies rebuilt as well.
        /// </summary>
        public const string CustomerDeviceKey = "Device_Key.png";
        public const string CustomerReceiverKey = "Receiver_Key.png";

        /// <summary>
        /// ini target Device_4K.png
        /// </summary>
        public const string CustomerDevice4K = "Device_4K.png";

        /// <summary>
        /// ini target Home.png
        /// </summary>
        public const string CustomerHomeUnSelcted = "Home.png";
        /// <summary>
        /// ini target Pair.png
        /// </summary>
        public const string CustomerPair = "Pair.png";

        /// <summary>
        /// ini target HomeSelect.png
        /// </summary>
        public const string CustomerHomeSelected = "HomeSelect.png";

        /// <summary>
        /// ini target Settings.png
        /// </summary>
        public const string CustomerSettingsUnSelcted = "Settings.png";

        /// <summary>
        /// ini target SettingsSelect.png
        /// </summary>
        public const string CustomerSettingsSelected = "SettingsSelect.png";
        #endregion

        #region ini 版型参数
        public static string iniPathTheme;
        /// <summary>
        /// Parsed Theme.ini from the latest GetIniDataTheme call. It stays null until that method
        /// runs and is replaced on each call.
        /// </summary>
        public static IniData myIniDataTheme;
        //combox面板填充色
        public Color ComboxLangFillColor;
        //combox面板文字颜色
        public Color ComboxLangForeColor;
        //combox项selected时落下框颜色
        public  Color ComboxLangRectColor;
        //combox项hover时footcolor
        public  Color ComboxLangItemHoverColor;
        //combox项hover时颜色
        public  Color ComboxLangItemRectColor;
        //comboxItem白底就不画段rectangle
        public Color ComboxLangItemSelectBackColor;
        //模型选择图title文字颜色
        public Color LabelSWVERForeColor;
        //switch ripple control
        public Color RadioButtonColor;
        /// <summary>
        /// Read from the Radio section's ForeColor key with full opacity.
        /// </summary>
        public Color RadioForeColor;
        /// <summary>
        /// Read from the Radio section's BackColor key with alpha set explicitly to 255, which
        /// gives the same opacity as the three-value overload.
        /// </summary>
        public Color RadioBackColor;
        //progressform底色
        public Color ProgressFormBackColor;
        //progressformrect颜色
        public Color ProgressFormRectColor;
        //progressformtitle字体颜色
        public Color ProgressFormTitleColor;
        //progressformprogressbacky颜色
        public Color ProgressFormProgressBackColor;
        //progressformprogressfore颜色
        public Color ProgressFormProgressForeColor;
        //progressfromprogressbar颜色
        public Color ProgressFormProgressBarColor;

        //Performance
        //Tab字体颜色
        public Color PerformTabForeColor;
        //tab字体颜色select状态
        public Color PerformTabSelectForeColor;
        //减号btn填充颜色
        public Color BtnMinusFillColor;
        //减号btn减号颜色
        public Color BtnMinusSymbolColor;
        //perform groupbox字体颜色
        public Color PerformGBoxForeColor;
        //perforcombox字体颜色
        public Color PerformComboxForeColor;
        //perform combox rectangle颜色
        public Color PerformComboxRectColor;
        //perform combox填充颜色
        public Color PerformComboxFillColor;
        //perform 修改profile完成按钮边线颜色
        public Color PerformBtnEditProfileSymbolColor;
        //perform trackbar颜色
        public Color PerformTrackBarColor;
        //perform DPI添加移除组合框和灭灯按键TimeTextBox填充颜色
        public Color PerformTextBoxFillColor;
        //perform DPI添加移除组合框和灭灯按键TimeTextBox边线颜色
        public Color PerformTextBoxRectColor;
        //perform DPI添加移除组合框和灭灯按键TimeTextBox字体颜色
        public Color PerformTextBoxForeColor;
        //radio1mm背景颜色
        public Color PerformRadio1mmBackColor;
        //radio1mm按钮颜色
        public Color PerformRadio1mmButtonColor;
        //radio1mm字体颜色
        public Color PerformRadio1mmForeColor;
        //对该page设置的Linux按键填充颜色
        public Color PerformBtnFillColor;
        //对该page设置的Linux按键字体颜色
        public Color PerformBtnForeColor;
        //对该page设置的Linux按键边线颜色
        public Color PerformBtnRectColor;
        //switch active状态颜色
        public Color PerformSwitchActiveColor;
        //switch deactive状态颜色
        public Color PerformSwitchInActiveColor;

        //macro
        //编辑框填充颜色
        public Color MacroEditFillColor;
        //2个功能Btn填充色
        public Color MacroBtnFillColor;
        //2个功能btn边线色
        public Color MacroBtnRectColor;
        //2个功能btn文字色
        public Color MacroBtnForeColor;
        //带周期checkbox button颜色
        public Color MacroRadioButtonColor;
        //带周期checkbox文字颜色
        public Color MacroRadioForeColor;
        //带周期checkbox填充颜色
        public Color MacroRadioBackColor;
        //delay textbox内部填充颜色
        public Color MacroTextBoxFillColor;
        //delay textbox边线颜色
        public Color MacroTextBoxRectColor;
        //delay textbox文字颜色
        public Color MacroTextBoxForeColor;
        //add btn填充色
        public Color MacroBtnAddFillColor;
        //add btn加号色
        public Color MacroBtnAddSymbolColor;
        //add btn加号边线
        public Color MacroBtnAddRectColor;
        //title文字
        public  Color MacroLabelForeColor;
        //listbox背景填充
        public Color MacroListBoxFillColor;
        //listbox item选中颜色
        public Color MacroListBoxSelectedColor;

        //light
        //light textbox
        public Color LigthingTextBoxFillColor;
        /// <summary>
        /// Read from the Lighting section's TextBoxRectColor key.
        /// </summary>
        public Color LightingBoxRectColor;
        /// <summary>
        /// Read from the Lighting section's TextBoxForeColor key.
        /// </summary>
        public Color LightingTextBoxForeColor;
        #endregion

        #region ini 语言参数
        /// <summary>
        /// 整个APP语言前缀缀
        /// </summary>
        public string strLanguage;
        /// <summary>
        /// Copied from App.DefaultUIFolder near the start of the text-loading region of GetIniData.
        /// The write-back steps earlier in that method read the ini key directly, because this
        /// field is not yet assigned when they run.
        /// </summary>
        public string strDefaultUIFolder;

        /// <summary>
        /// 载入界面
        /// </summary>
        public string strTitle;
        /// <summary>
        /// 首页
        /// </summary>
        public string strHome;
        /// <summary>
        /// 设置
        /// </summary>
        public string strSettings;
        /// <summary>
        /// 模型选择
        /// </summary>
        public string strModelSelect;
        /// <summary>
        /// 详情
        /// </summary>
        public string strDetails;
        /// <summary>
        /// 键位
        /// </summary>
        public string strKeyBindings;
        /// <summary>
        /// Macro
        /// </summary>
        public string strMacro;
        /// <summary>
        /// Performance
        /// </summary>
        public string strPerformance;
        /// <summary>
        /// Lighting
        /// </summary>
        public string strLighting;
        /// <summary>
        /// Wave Up
        /// </summary>
        public string strWaveUpTips;
        /// <summary>
        /// Dongle Scan and Pair
        /// </summary>
        public string strScanPairTips;

        /// <summary>
        /// Profile
        /// </summary>
        public string strProfile;
        /// <summary>
        /// Edit Profile NAME
        /// </summary>
        public string strEditProfileName;
        /// <summary>
        /// POLLING RATE(HZ)
        /// </summary>
        public string strPollingRate;
        /// <summary>
        /// SLEEP TIME
        /// </summary>
        public string strSleepTime;
        /// <summary>
        /// Mins
        /// </summary>
        public string strMins;
        /// <summary>
        /// 长度单位：毫米_离地距离LoD
        /// </summary>
        public string strMm;
        /// <summary>
        /// 时间MS
        /// </summary>
        public string strMs;
        /// <summary>
        /// 时间Hz
        /// </summary>
        public string strHz;
        /// <summary>
        /// 时间pixel
        /// </summary>
        public string strPixel;
        /// <summary>
        /// DPIX_Y
        /// </summary>
        public string strDPIXY;
        /// <summary>
        /// Read from the XLabel key of the active language section.
        /// </summary>
        public string strXLabel;
        /// <summary>
        /// Read from the YLabel key of the active language section.
        /// </summary>
        public string strYLabel;
        /// <summary>
        /// 按键合并开关
        /// </summary>
        public string strButtonCombineOnOff;
        /// <summary>
        /// Read from the key ButtonCombineTips; the field name and the ini key differ.
        /// </summary>
        public string strButtonCombineOnOffTips;
        /// <summary>
        /// 角度校准开关
        /// </summary>
        public string strAngleSnapOnOff;
        /// <summary>
        /// 滚轮平滑开关
        /// </summary>
        public string strRippleControlOnOff;
        /// <summary>
        /// 动态同步开关
        /// </summary>
        public string strMotionSyncOnOff;
        /// <summary>
        /// 高速模式开关
        /// </summary>
        public string strHyperModeOnOff;
        /// <summary>
        /// Read from the key HyperModeTips rather than a key matching the field name.
        /// </summary>
        public string strHyperModeOnOffTips;
        /// <summary>
        /// 灯光效果鼠标移动联动开关
        /// </summary>
        public string strMouseMoveRelatedLight;
        /// <summary>
        /// 关闭休眠
        /// </summary>
        public string strDisableSleep;
        /// <summary>
        /// 消除抖动
        /// </summary>
        public string strDebounceTime;
        /// <summary>
        /// 离地距离
        /// </summary>
        public string strLiftOffDistance;
        /// <summary>
        /// Read from the LODLeft key of the active language section.
        /// </summary>
        public string strLODLeft;
        /// <summary>
        /// Read from the LODRight key of the active language section.
        /// </summary>
        public string strLODRight;
        /// <summary>
        /// 默认  (Default)
        /// </summary>
        public string strDefault;
        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        public string strResetProfile;
        /// <summary>
        /// 左键
        /// </summary>
        public string strLeftButton;
        /// <summary>
        /// 右键
        /// </summary>
        public string strRightButton;
        /// <summary>
        /// 中键
        /// </summary>
        public string strMiddleButton;
        /// <summary>
        /// 前进键
        /// </summary>
        public string strForward;
        /// <summary>
        /// 后退键
        /// </summary>
        public string strBackward;
        /// <summary>
        /// DPI键
        /// </summary>
        public string strDPI;
        /// <summary>
        /// DPI锁定
        /// </summary>
        public string strDPILock;
        /// <summary>
        /// DPI循环
        /// </summary>
        public string strDPILoop;
        /// <summary>
        /// DPI向上循环
        /// </summary>
        public string strDPILoopUp;
        /// <summary>
        /// DPI下滑键
        /// </summary>
        public string strDPILoopDown;
        /// <summary>
        /// 屏蔽
        /// </summary>
        public string strDisable;
        /// <summary>
        /// X单击
        /// </summary>
        public string strXClick;
        /// <summary>
        /// L双击
        /// </summary>
        public string strLDoubleClick;
        /// <summary>
        /// 滚轮
        /// </summary>
        public string strScroll;
        /// <summary>
        /// 滚轮上滚
        /// </summary>
        public string strScrollUp;
        /// <summary>
        /// 滚轮下滚
        /// </summary>
        public string strScrollDown;
        /// <summary>
        /// 多媒体控制
        /// </summary>
        public string strMultiMedia;
        /// <summary>
        /// 快捷键
        /// </summary>
        public string strShortCuts;
        /// <summary>
        /// 键盘码
        /// </summary>
        public string strKeyboardCode;
        /// <summary>
        /// 音乐播放器
        /// </summary>
        public string strMediaPlayer;
        /// <summary>
        /// 播放_暂停
        /// </summary>
        public string strMediaPlayPause;
        /// <summary>
        /// 下一曲
        /// </summary>
        public string strMediaNext;
        /// <summary>
        /// 上一曲
        /// </summary>
        public string strMediaPrevious;
        /// <summary>
        /// 音量加
        /// </summary>
        public string strVolUp;
        /// <summary>
        /// 音量減
        /// </summary>
        public string strVolDown;
        /// <summary>
        /// 静音
        /// </summary>
        public string strMute;
        /// <summary>
        /// 停止
        /// </summary>
        public string strMediaStop;
        /// <summary>
        /// 计算器
        /// </summary>
        public string strCalc;
        /// <summary>
        /// 我的电脑
        /// </summary>
        public string strMyPC;
        /// <summary>
        /// 主页
        /// </summary>
        public string strShortCutHome;
        /// <summary>
        /// 刷新
        /// </summary>
        public string strRefresh;
        /// <summary>
        /// 浏览器
        /// </summary>
        public string strExplorer;
        /// <summary>
        /// 电子邮件
        /// </summary>
        public string strEmail;
        /// <summary>
        /// 屏幕亮度上升
        /// </summary>
        public string strLightUp;
        /// <summary>
        /// 屏幕亮度下降
        /// </summary>
        public string strLightDown;
        /// <summary>
        /// 窗口切换
        /// </summary>
        public string strSwitchApp;
        /// <summary>
        /// 复制
        /// </summary>
        public string strCopy;
        /// <summary>
        /// 剪切
        /// </summary>
        public string strCut;
        /// <summary>
        /// 粘贴
        /// </summary>
        public string strPaste;
        /// <summary>
        /// 键盘码
        /// </summary>
        public string strKeycodeFormTitle;
        /// <summary>
        /// This field and the next two are filled from the EnterSingleKey, SelectModifier and
        /// ExistIDList keys.
        /// </summary>
        public string strEnterSingleKey;
        public string strSelectModifier;
        public string strExistIDList;
        /// <summary>
        /// 已经录制了10条指令。
        /// </summary>
        public string strMacroITips;
        /// <summary>
        /// 已经录制了100条指令。宏的录制快要结束了。
        /// </summary>
        public string strMacroIITips;
        /// <summary>
        /// 已经录制了500条指令。宏的录制马上要结束了。
        /// </summary>
        public string strMacroIIITips;
        /// <summary>
        /// 应用修改
        /// </summary>
        public string strMacroFormApply;
        /// <summary>
        /// 宏编辑器
        /// </summary>
        public string strMacroEdit;
        /// <summary>
        /// 录制延时
        /// </summary>
        public string strRecordDelay;
        /// <summary>
        /// 默认延时
        /// </summary>
        public string strDefaultDelay;
        /// <summary>
        /// 按键延时
        /// </summary>
        public string strKeyDelay;
        /// <summary>
        /// 按键间隔
        /// </summary>
        public string strKeyInterval;
        /// <summary>
        /// This field and the following macro texts are read one-to-one from keys with the same
        /// name minus the str prefix, such as NoDelay and MacroEditClearDelay.
        /// </summary>
        public string strNoDelay;
        public string strKeyboard;
        public string strMouse;
        public string strMacroID;
        public string strMacroEditSave;
        public string strMacroEditImport;
        public string strMacroEditExport;
        public string strMacroEditClear;
        public string strMacroEditClearDelay;
        /// <summary>
        /// 点击添加将会在编辑框内添加预设的宏修饰键
        /// </summary>
        public string strTipsMacroAdd;
        /// <summary>
        /// Read from TipsMacroRecord; the next field comes from TipsMacro.
        /// </summary>
        public string strTipsMacroRecord;
        public string strTipsMacro;
        /// <summary>
        /// 邮指令数
        /// </summary>
        public string strMacroCnt;
        /// <summary>
        /// 在此条指令前插入延时
        /// </summary>
        public string strInsertDelayBeforeThis;
        /// <summary>
        /// 在此条指令后插入延时
        /// </summary>
        public string strInsertDelayAfterThis;
        /// <summary>
        /// 在此条指令前插入录制
        /// </summary>
        public string strInsertRecordBeforeThis;
        /// <summary>
        /// 在此条指令后插入录制
        /// </summary>
        public string strInsertRecordAfterThis;
        /// <summary>
        /// 点击保存后，等待屏幕闪烁，可能需要20秒
        /// </summary>
        public string strWaitForSeconds;
        /// <summary>
        /// 宏大小
        /// </summary>
        public string strMacroSize;
        /// <summary>
        /// StageTips
        /// </summary>
        public string strTipsDPI;
        /// <summary>
        /// 修改DPI值
        /// </summary>
        public string strDPIStageValueChange;
        /// <summary>
        /// Read from the DPIStageColorChange key of the active language section.
        /// </summary>
        public string strDPIStageColorChange;
        /// <summary>
        /// 加载阶段
        /// </summary>
        public string strDPIActiveStage;
        /// <summary>
        /// 灯光样式选择
        /// </summary>
        public string strEffectSelect;
        /// <summary>
        /// 速度
        /// </summary>
        public string strSpeed;
        /// <summary>
        /// 亮度
        /// </summary>
        public string strBrightness;
        /// <summary>
        /// 颜色
        /// </summary>
        public string strColor;
        /// <summary>
        /// 保存灯效设置
        /// </summary>
        public string strSaveLightEffect;
        /// <summary>
        /// 自定义模式
        /// </summary>
        public string strCustomerMode;
        /// <summary>
        /// 无缝呼吸
        /// </summary>
        public string strSeamlessBreathing;
        /// <summary>
        /// 彩色呼吸
        /// </summary>
        public string strBreathingRGB;
        /// <summary>
        /// 单色呼吸灯
        /// </summary>
        public string strSingleColor;
        /// <summary>
        /// 单色呼吸灯
        /// </summary>
        public string strBreathingSingleColor;
        /// <summary>
        /// These four names come from keys carrying a numeric suffix (Tail_5, Rave_6, Wave_7,
        /// OFF_8). The suffix is part of the key, so the ini must use exactly those spellings.
        /// </summary>
        public string strTail;
        public string strRave;
        public string strWave;
        public string strOFF;
        #endregion
        /// <summary>
        /// Cached instance handed out by getInstance. newInstance and setInstance overwrite it, and
        /// it stays null until one of the three factory methods builds an object.
        /// </summary>
        private static IniLanguageData singleton = null;

        /// <summary>
        /// Starts every text field at "" and then calls GetIniData to overwrite them from
        /// Language.ini. Any read or parse failure in GetIniData propagates out of the constructor,
        /// so a half-loaded instance is never returned to the caller.
        /// </summary>
        public IniLanguageData()
        {
            strLightDeviceID = "";
            strReceiverKeyBind = "";
            strLanguage = "";
            strDefaultUIFolder = "";
            strTitle = "";
            strHome = "";
            strSettings = "";
            strModelSelect = "";
            strDetails = "";
            strKeyBindings = "";
            strMacro = "";
            strPerformance = "";
            strLighting = "";
            strWaveUpTips = "";
            strScanPairTips = "";
            strProfile = "";
            strEditProfileName = "";
            strPollingRate = "";
            strSleepTime = "";
            strMins = "";
            strMm = "";
            strMs = "";
            strHz = "";
            strPixel = "";
            strDPIXY = "";
            strXLabel = "";
            strYLabel = "";
            strButtonCombineOnOff = "";
            strButtonCombineOnOffTips = "";
            strAngleSnapOnOff = "";
            strRippleControlOnOff = "";
            strMotionSyncOnOff = "";
            strHyperModeOnOff = "";
            strHyperModeOnOffTips = "";
            strMouseMoveRelatedLight = "";
            strDisableSleep = "";
            strDebounceTime = "";
            strLiftOffDistance = "";
            strLODLeft = "";
            strLODRight = "";
            strDefault = "";
            strResetProfile = "";
            strLeftButton = "";
            strRightButton = "";
            strMiddleButton = "";
            strForward = "";
            strBackward = "";
            strDPI = "";
            strDPILock = "";
            strDPILoop = "";
            strDPILoopUp = "";
            strDPILoopDown = "";
            strDisable = "";
            strXClick = "";
            strLDoubleClick = "";
            strScroll = "";
            strScrollUp = "";
            strScrollDown = "";
            strMultiMedia = "";
            strShortCuts = "";
            strKeyboardCode = "";
            strMediaPlayer = "";
            strMediaPlayPause = "";
            strMediaNext = "";
            strMediaPrevious = "";
            strVolUp = "";
            strVolDown = "";
            strMute = "";
            strMediaStop = "";
            strCalc = "";
            strMyPC = "";
            strShortCutHome = "";
            strRefresh = "";
            strExplorer = "";
            strEmail = "";
            strLightUp = "";
            strLightDown = "";
            strSwitchApp = "";
            strCopy = "";
            strCut = "";
            strPaste = "";
            strKeycodeFormTitle = "";
            strEnterSingleKey = "";
            strSelectModifier = "";
            strExistIDList = "";
            strMacroITips = "";
            strMacroIITips = "";
            strMacroIIITips = "";
            strMacroFormApply = "";
            strMacroEdit = "";
            strRecordDelay = "";
            strDefaultDelay = "";
            strKeyDelay = "";
            strKeyInterval = "";
            strNoDelay = "";
            strKeyboard = "";
            strMouse = "";
            strMacroID = "";
            strMacroEditSave = "";
            strMacroEditImport = "";
            strMacroEditExport = "";
            strMacroEditClear = "";
            strMacroEditClearDelay = "";
            strTipsMacroAdd = "";
            strTipsMacroRecord = "";
            strTipsMacro = "";
            strMacroCnt = "";
            strInsertDelayBeforeThis = "";
            strInsertDelayAfterThis = "";
            strInsertRecordBeforeThis = "";
            strInsertRecordAfterThis = "";
            strWaitForSeconds = "";
            strMacroSize = "";
            strTipsDPI = "";
            strDPIStageValueChange = "";
            strDPIStageColorChange = "";
            strDPIActiveStage = "";
            strEffectSelect = "";
            strSpeed = "";
            strBrightness = "";
            strColor = "";
            strSaveLightEffect = "";
            strCustomerMode = "";
            strSeamlessBreathing = "";
            strBreathingRGB = "";
            strSingleColor = "";
            strBreathingSingleColor = "";
            strTail = "";
            strRave = "";
            strWave = "";
            strOFF = "";
            // Must stay last: every assignment above would otherwise overwrite the values
            // GetIniData just loaded.
            GetIniData();
        }

        /// <summary>
        /// Builds BaseDirectory + folderName + "\" + iniName and stores it in the static iniPath
        /// even when the file is absent. The return value only reports existence. For example,
        /// ("Config", "Language.ini") checks Config\Language.ini beside the executable.
        /// </summary>
        public bool SetIniPath(string folderName, string iniName)
        {
            // BaseDirectory normally ends with a separator, which is why no separator is inserted
            // before folderName.
            iniPath = AppDomain.CurrentDomain.BaseDirectory + folderName + "\\" + iniName;
            if (File.Exists(iniPath) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the static myIniData back to whatever path SetIniPath last stored. Call
        /// SetIniPath first; unlike the other writers in this class, no encoding argument is passed
        /// here.
        /// </summary>
        public void SetIniData()
        {
            FileIniDataParser parser = new FileIniDataParser();
            parser.WriteFile(iniPath, myIniData);
        }

        #region APP IniFile Introduce
        /// <summary>
        /// Looks in BaseDirectory\ModelBle\ for a file whose name without extension equals
        /// fileName, using ordinal, case-sensitive string equality. For example, a file Mouse01.dat
        /// matches "Mouse01" but not "mouse01" or "Mouse01.dat". If the folder does not exist,
        /// DirectoryInfo.GetFiles throws.
        /// </summary>
        public bool IsFileExist(string fileName)
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "ModelBle\\");
            foreach (FileInfo f in root.GetFiles())
            {
                // Length minus Extension.Length drops the extension together with its dot. A name
                // with no extension has an empty Extension and is kept whole; for a.b.dat only
                // ".dat" is removed, leaving a.b.
                string name = f.Name.Substring(0, f.Name.Length - f.Extension.Length);   //need to remove dot inclusive .dat extension
                Console.WriteLine(name);
                // Returns on the first match, so the scan stops early. The loop ends with false
                // when no file matches, including when the folder is empty.
                if (name == fileName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the Theme.ini for a UI folder and EID byte, then parses each colour key into its
        /// field in the order shown. Colour values are "R,G,B" strings. A missing key, a missing
        /// section, a non-numeric part or a component outside 0 to 255 throws partway through,
        /// leaving earlier fields updated and later ones unchanged.
        /// </summary>
        public void GetIniDataTheme(string strUIFolder,byte EID)
        {
            try
            {
                FileIniDataParser parser1 = new FileIniDataParser();
                // Lines beginning with # are treated as comments by the parser.
                parser1.Parser.Configuration.CommentString = "#";

                string iniPath1 = "";
                // EID 0xFF and 0x00 both select the folder's top-level Theme.ini. Every other
                // value selects a per-EID subfolder.
                if (EID == 0xFF || EID == 0x00)
                {
                    iniPath1 = AppDomain.CurrentDomain.BaseDirectory + "Config\\" + strUIFolder + "\\Theme.ini";
                }
                else
                {
                    // X2 formats the byte as two uppercase hex digits, so EID 10 gives
                    // Config\<folder>\EID_0A\Theme.ini and EID 171 gives EID_AB.
                    iniPath1 = AppDomain.CurrentDomain.BaseDirectory + "Config\\" + strUIFolder + "\\EID_"+ (EID.ToString("X2")) + "\\Theme.ini";
                }

                // ReadFile throws if the chosen file does not exist, and nothing is assigned
                // before this point.
                myIniDataTheme = parser1.ReadFile(iniPath1);

                //combox面板填充色
                string tmpComboxLangFillColor = "";
                tmpComboxLangFillColor = myIniDataTheme["ComboxLang"]["FillColor"];
                // Splits "R,G,B" and converts each part with Convert.ToInt32. For example,
                // "30,144,255" gives an opaque colour with red 30, green 144 and blue 255. Parts
                // beyond the third are ignored, and fewer than three parts throw
                // IndexOutOfRangeException.
                ComboxLangFillColor = Color.FromArgb(Convert.ToInt32(tmpComboxLangFillColor.Split(',')[0]), Convert.ToInt32(tmpComboxLangFillColor.Split(',')[1]), Convert.ToInt32(tmpComboxLangFillColor.Split(',')[2]));
                //combox面板文字颜色
                string tmpComboxLangForeColor = "";
                tmpComboxLangForeColor = myIniDataTheme["ComboxLang"]["ForeColor"];
                ComboxLangForeColor = Color.FromArgb(Convert.ToInt32(tmpComboxLangForeColor.Split(',')[0]), Convert.ToInt32(tmpComboxLangForeColor.Split(',')[1]), Convert.ToInt32(tmpComboxLangForeColor.Split(',')[2]));

                //switch ripple control
                //switch
                var tmpRadioBtnColor = myIniDataTheme["Radio"]["RadioButtonColor"];
                // Uses the same inline R,G,B parsing as the ComboxLang colours instead of
                // SetColor, with the same range and format rules.
                RadioButtonColor = Color.FromArgb(Convert.ToInt32(tmpRadioBtnColor.Split(',')[0]), Convert.ToInt32(tmpRadioBtnColor.Split(',')[1]), Convert.ToInt32(tmpRadioBtnColor.Split(',')[2]));
                var tmpRadioForeColor = myIniDataTheme["Radio"]["ForeColor"];
                RadioForeColor = Color.FromArgb(Convert.ToInt32(tmpRadioForeColor.Split(',')[0]), Convert.ToInt32(tmpRadioForeColor.Split(',')[1]), Convert.ToInt32(tmpRadioForeColor.Split(',')[2]));
                var tmpRadioBackColor = myIniDataTheme["Radio"]["BackColor"];
                // The explicit 255 alpha makes this colour fully opaque, the same as the
                // three-argument form used just above.
                RadioBackColor = Color.FromArgb(255, Convert.ToInt32(tmpRadioBackColor.Split(',')[0]), Convert.ToInt32(tmpRadioBackColor.Split(',')[1]), Convert.ToInt32(tmpRadioBackColor.Split(',')[2]));

                //标题颜色 SW_VER NUMBER
                string tmpLabelSWVERForeColor = myIniDataTheme["ComboxLang"]["LabelSWVERForeColor"];
                // Every colour from here on goes through SetColor, which applies the same R,G,B
                // split as the inline calls above.
                SetColor(tmpLabelSWVERForeColor, ref LabelSWVERForeColor);

                //progressform底色
                string tmpPBGBackColor = myIniDataTheme["ProgressBarForm"]["BackColor"];
                SetColor(tmpPBGBackColor, ref ProgressFormBackColor);
                //progressformrect颜色
                string tmpPBGRectColor = myIniDataTheme["ProgressBarForm"]["RectColor"];
                SetColor(tmpPBGRectColor, ref ProgressFormRectColor);
                //progressformtitle字体颜色
                tmpPBGRectColor = myIniDataTheme["ProgressBarForm"]["TitleForeColor"];
                // The key TitleForeColor feeds ProgressFormTitleColor.
                SetColor(tmpPBGRectColor, ref ProgressFormTitleColor);
                tmpPBGRectColor = myIniDataTheme["ProgressBarForm"]["TitleForeColor"];
                SetColor(tmpPBGRectColor, ref ProgressFormTitleColor);
                //progressformprogressbacky颜色
                tmpPBGRectColor = myIniDataTheme["ProgressBarForm"]["ProgressBackColor"];
                SetColor(tmpPBGRectColor, ref ProgressFormProgressBackColor);
                //progressformprogressfore颜色
                tmpPBGRectColor = myIniDataTheme["ProgressBarForm"]["ProgressForeColor"];
                SetColor(tmpPBGRectColor, ref ProgressFormProgressForeColor);
                //progressfromprogressbar颜色
                tmpPBGRectColor = myIniDataTheme["ProgressBarForm"]["ProgressBarColor"];
                SetColor(tmpPBGRectColor, ref ProgressFormProgressBarColor);
                //tab字体颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["TabForeColor"];
                SetColor(tmpPBGRectColor, ref PerformTabForeColor);
                //tab字体 selected颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["TabForeColorSelected"];
                SetColor(tmpPBGRectColor, ref PerformTabSelectForeColor);
                //groupbox字体颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["GroupBoxForeColor"];
                SetColor(tmpPBGRectColor, ref PerformGBoxForeColor);
                //combox字体颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["ComboxForeColor"];
                SetColor(tmpPBGRectColor, ref PerformComboxForeColor);
                //combox rectangle颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["ComboxRectColor"];
                SetColor(tmpPBGRectColor, ref PerformComboxRectColor);
                //combox填充颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["ComboxFillColor"];
                // Alpha 0 makes this fill colour fully transparent whatever R,G,B the ini gives.
                SetColor(tmpPBGRectColor, 0, ref PerformComboxFillColor);
                //btn编辑Profile完成按钮边线颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["BtnEditProfileNameSymbolColor"];
                SetColor(tmpPBGRectColor, ref PerformBtnEditProfileSymbolColor);
                //btn减号填充颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["BtnMinusFillColor"];
                SetColor(tmpPBGRectColor, ref BtnMinusFillColor);
                //btn减号图片颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["BtnMinusSymbolColor"];
                SetColor(tmpPBGRectColor, ref BtnMinusSymbolColor);
                //perform trackbarcolor
                tmpPBGRectColor = myIniDataTheme["Perform"]["TrackBarColor"];
                SetColor(tmpPBGRectColor, ref PerformTrackBarColor);
                //perform DPI添加移除组合框和灭灯按键TimeTextBox填充颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["TextBoxFillColor"];
                SetColor(tmpPBGRectColor, ref PerformTextBoxFillColor);
                //perform DPI添加移除组合框和灭灯按键TimeTextBox字体颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["TextBoxForeColor"];
                SetColor(tmpPBGRectColor, ref PerformTextBoxForeColor);
                //perform DPI添加移除组合框和灭灯按键TimeTextBoxRect颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["TextBoxRectColor"];
                SetColor(tmpPBGRectColor, ref PerformTextBoxRectColor);
                //perform RadioButtonColor
                tmpPBGRectColor = myIniDataTheme["Perform"]["RadioButtonColor"];
                SetColor(tmpPBGRectColor, ref PerformRadio1mmButtonColor);
                //perform ForeColor
                tmpPBGRectColor = myIniDataTheme["Perform"]["ForeColor"];
                SetColor(tmpPBGRectColor, ref PerformRadio1mmForeColor);
                //perform BackColor
                tmpPBGRectColor = myIniDataTheme["Perform"]["BackColor"];
                // Alpha 80 out of 255, roughly 31 percent opacity, lets the colour behind show
                // through this background.
                SetColor(tmpPBGRectColor, 80, ref PerformRadio1mmBackColor);
                //Perform，对该page设置的Linux按键填充颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["BtnFillColor"];
                SetColor(tmpPBGRectColor, ref PerformBtnFillColor);
                //Perform，对该page设置的Linux按键字体颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["BtnForeColor"];
                SetColor(tmpPBGRectColor, ref PerformBtnForeColor);
                //Perform，对该page设置的Linux按键边线颜色
                tmpPBGRectColor = myIniDataTheme["Perform"]["BtnRectColor"];
                SetColor(tmpPBGRectColor, ref PerformBtnRectColor);
                //switch button Active state color
                tmpPBGRectColor = myIniDataTheme["Perform"]["SwitchActiveColor"];
                SetColor(tmpPBGRectColor, ref PerformSwitchActiveColor);
                //switch button deActive state color
                tmpPBGRectColor = myIniDataTheme["Perform"]["SwitchInActiveColor"];
                SetColor(tmpPBGRectColor, ref PerformSwitchInActiveColor);

                //macro
                //编辑框填充颜色
                tmpPBGRectColor = myIniDataTheme["Macro"]["MacroEditFillColor"];
                SetColor(tmpPBGRectColor, ref MacroEditFillColor);
                //2个功能Btn填充色 BtnFillColor
                tmpPBGRectColor = myIniDataTheme["Macro"]["BtnFillColor"];
                // Alpha 0 makes the fill fully transparent, like the Perform combo box fill.
                SetColor(tmpPBGRectColor, 0, ref MacroBtnFillColor);
                //2个功能btn边线色 BtnRectColor
                tmpPBGRectColor = myIniDataTheme["Macro"]["BtnRectColor"];
                SetColor(tmpPBGRectColor, ref MacroBtnRectColor);
                //2个功能btn文字色 BtnForeColor
                tmpPBGRectColor = myIniDataTheme["Macro"]["BtnForeColor"];
                SetColor(tmpPBGRectColor, ref MacroBtnForeColor);
                //带周期checkbox button颜色 RadioButtonColor
                tmpPBGRectColor = myIniDataTheme["Macro"]["RadioButtonColor"];
                SetColor(tmpPBGRectColor, ref MacroRadioButtonColor);
                //带周期checkbox文字颜色 RadioForeColor
                tmpPBGRectColor = myIniDataTheme["Macro"]["RadioForeColor"];
                SetColor(tmpPBGRectColor, ref MacroRadioForeColor);
                //带周期checkbox填充颜色 RadioBackColor
                tmpPBGRectColor = myIniDataTheme["Macro"]["RadioBackColor"];
                // Alpha 10 out of 255 gives a nearly transparent background tint.
                SetColor(tmpPBGRectColor, 10, ref MacroRadioBackColor);
                //delay textbox内部填充颜色
                tmpPBGRectColor = myIniDataTheme["Macro"]["TextBoxFillColor"];
                SetColor(tmpPBGRectColor, ref MacroTextBoxFillColor);
                //delay textbox边线颜色
                tmpPBGRectColor = myIniDataTheme["Macro"]["TextBoxRectColor"];
                SetColor(tmpPBGRectColor, ref MacroTextBoxRectColor);
                //delay textbox文字颜色
                tmpPBGRectColor = myIniDataTheme["Macro"]["TextBoxForeColor"];
                SetColor(tmpPBGRectColor, ref MacroTextBoxForeColor);
                //add btn填充色
                tmpPBGRectColor = myIniDataTheme["Macro"]["BtnAddFillColor"];
                SetColor(tmpPBGRectColor, ref MacroBtnAddFillColor);
                //add btn加号色
                tmpPBGRectColor = myIniDataTheme["Macro"]["BtnAddSymbolColor"];
                SetColor(tmpPBGRectColor, ref MacroBtnAddSymbolColor);
                //add btn加号边线
                tmpPBGRectColor = myIniDataTheme["Macro"]["BtnAddForeColor"];
                // The key read is BtnAddForeColor, while the field it fills is
                // MacroBtnAddRectColor.
                SetColor(tmpPBGRectColor, ref MacroBtnAddRectColor);
                //title文字
                tmpPBGRectColor = myIniDataTheme["Macro"]["LabelForeColor"];
                SetColor(tmpPBGRectColor, ref MacroLabelForeColor);
                //listbox背景填充
                tmpPBGRectColor = myIniDataTheme["Macro"]["ListBoxFillColor"];
                SetColor(tmpPBGRectColor, ref MacroListBoxFillColor);
                //listbox item选中颜色
                tmpPBGRectColor = myIniDataTheme["Macro"]["ListBoxItemSelectedColor"];
                SetColor(tmpPBGRectColor, ref MacroListBoxSelectedColor);

                //lighting
                //light textbox
                tmpPBGRectColor = myIniDataTheme["Lighting"]["TextBoxFillColor"];
                SetColor(tmpPBGRectColor, ref LigthingTextBoxFillColor);
                tmpPBGRectColor = myIniDataTheme["Lighting"]["TextBoxRectColor"];
                SetColor(tmpPBGRectColor, ref LightingBoxRectColor);
                tmpPBGRectColor = myIniDataTheme["Lighting"]["TextBoxForeColor"];
                SetColor(tmpPBGRectColor, ref LightingTextBoxForeColor);
                // ItemSelectBackColor belongs to the ComboxLang section even though it is read
                // after the Lighting keys; only its section and key matter, not the position in
                // the file.
                tmpPBGRectColor = myIniDataTheme["ComboxLang"]["ItemSelectBackColor"];
                SetColor(tmpPBGRectColor, ref ComboxLangItemSelectBackColor);
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so file, key and format
                // errors reach the caller unchanged.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Builds a colour with a caller-chosen alpha from an "R,G,B" string and writes it through
        /// ref. For example, ("200,50,50", 80) gives alpha 80 with red 200, green 50 and blue 50.
        /// Alpha or any component outside 0 to 255 makes Color.FromArgb throw ArgumentException.
        /// </summary>
        public void SetColor(string tmp, int alpha,ref Color color)
        {
            // The string is split three times, once for each component. Only indexes 0 to 2 are
            // used, so a fourth part is ignored.
            color = Color.FromArgb(alpha, Convert.ToInt32(tmp.Split(',')[0]), Convert.ToInt32(tmp.Split(',')[1]), Convert.ToInt32(tmp.Split(',')[2]));
        }

        /// <summary>
        /// Same parsing as the alpha overload, but the resulting colour is fully opaque.
        /// </summary>
        public void SetColor(string tmp, ref Color color)
        {
            color = Color.FromArgb(Convert.ToInt32(tmp.Split(',')[0]), Convert.ToInt32(tmp.Split(',')[1]), Convert.ToInt32(tmp.Split(',')[2]));
        }

        /// <summary>
        /// Reads Config\Language.ini into the static myIniData, settles the active language, fills
        /// in missing App keys, then copies every text key from the active language's section into
        /// its field. It runs from the constructor, and again when IsExistLanguageSection has just
        /// repaired the file.
        /// </summary>
        public void GetIniData()
        {
            try
            {
                FileIniDataParser parser = new FileIniDataParser();
                // Lines beginning with # are read as comments.
                parser.Parser.Configuration.CommentString = "#";
                // This local variable hides the static iniPath field, so this method never changes
                // the path SetIniData uses.
                string iniPath = AppDomain.CurrentDomain.BaseDirectory + "Config\\Language.ini";
                myIniData = parser.ReadFile(iniPath);

                //解决首次运行程序，iniData为空的bug 2022.06.14
                if (ImageResources.Setting.Lang == "")
                {
                    // Used only on first run, when the saved setting is still empty. The ini's
                    // App.Select value becomes the language and is saved to the setting, so later
                    // runs take the else branch.
                    strLanguage = myIniData["App"]["Select"];
                    ImageResources.Setting.Lang = strLanguage;
                    ImageResources.Setting.Save();
                }
                else
                {
                    // Once the setting has a value, it wins over App.Select in the file. That is
                    // why setInstance updates both places.
                    strLanguage = ImageResources.Setting.Lang;
                }

                strLightDeviceID = myIniData["App"]["LightDeviceID"];
                if (string.IsNullOrEmpty(strLightDeviceID))
                {
                    // A missing or empty LightDeviceID becomes "1". The whole file is then
                    // rewritten as UTF-16 so the default persists.
                    myIniData["App"]["LightDeviceID"] = "1";
                    parser.WriteFile(iniPath, myIniData, Encoding.Unicode);
                    // The same full data is also written over
                    // Config\<DefaultUIFolder>\Language.ini, replacing that copy with the root
                    // file's contents rather than adding a single key. The folder name comes
                    // straight from the ini, not from strDefaultUIFolder.
                    string iniPathTemp1 = AppDomain.CurrentDomain.BaseDirectory + "Config\\" + myIniData["App"]["DefaultUIFolder"] + "\\Language.ini";
                    parser.WriteFile(iniPathTemp1, myIniData, Encoding.Unicode);
                    // Reads the key back after writing, so the field holds "1".
                    strLightDeviceID = myIniData["App"]["LightDeviceID"];
                }

                strReceiverKeyBind = myIniData["App"]["ReceiverKeyBind"];
                if (string.IsNullOrEmpty(strReceiverKeyBind))
                {
                    // A missing or empty ReceiverKeyBind becomes "0" and is written to both
                    // Language.ini files in the same way as LightDeviceID.
                    myIniData["App"]["ReceiverKeyBind"] = "0";
                    parser.WriteFile(iniPath, myIniData, Encoding.Unicode);
                    string iniPathTemp1 = AppDomain.CurrentDomain.BaseDirectory + "Config\\" + myIniData["App"]["DefaultUIFolder"] + "\\Language.ini";
                    parser.WriteFile(iniPathTemp1, myIniData, Encoding.Unicode);
                    strReceiverKeyBind = myIniData["App"]["ReceiverKeyBind"];
                }

                #region APP：载入界面
                // All later keys come from the section named by strLanguage. If that section or a
                // key is absent, the parser's lookup result is stored or the access throws; no
                // default text is substituted here.
                strDefaultUIFolder = myIniData["App"]["DefaultUIFolder"];
                // Key names here do not always match the field names, so edits must follow the key
                // strings, for example KeyBinding for strKeyBindings.
                strTitle = myIniData[strLanguage]["Title"];
                strHome = myIniData[strLanguage]["Home"];
                strSettings = myIniData[strLanguage]["Settings"];
                strModelSelect = myIniData[strLanguage]["ModelSelect"];
                strDetails = myIniData[strLanguage]["Details"];
                strKeyBindings = myIniData[strLanguage]["KeyBinding"];
                strMacro = myIniData[strLanguage]["Macro"];
                strPerformance = myIniData[strLanguage]["Performance"];
                strLighting = myIniData[strLanguage]["Lighting"];
                strWaveUpTips = myIniData[strLanguage]["WaveUpTips"];
                strScanPairTips = myIniData[strLanguage]["ScanPairTips"];
                #endregion

                #region Perform：性能界面
                strProfile = myIniData[strLanguage]["Profile"];
                strEditProfileName = myIniData[strLanguage]["EditProfileName"];
                strPollingRate = myIniData[strLanguage]["PollingRate"];
                strSleepTime = myIniData[strLanguage]["SleepTime"];
                strMins = myIniData[strLanguage]["Mins"];
                strMm = myIniData[strLanguage]["Mm"];
                strMs = myIniData[strLanguage]["Ms"];
                strHz = myIniData[strLanguage]["Hz"];
                strPixel = myIniData[strLanguage]["Pixel"];
                strDPIXY = myIniData[strLanguage]["DPIXY"];
                strXLabel = myIniData[strLanguage]["XLabel"];
                strYLabel = myIniData[strLanguage]["YLabel"];
                strButtonCombineOnOff = myIniData[strLanguage]["ButtonCombine"];
                strButtonCombineOnOffTips = myIniData[strLanguage]["ButtonCombineTips"];
                strAngleSnapOnOff = myIniData[strLanguage]["AngleSnapOnOff"];
                strRippleControlOnOff = myIniData[strLanguage]["RippleControlOnOff"];
                strMotionSyncOnOff = myIniData[strLanguage]["MotionSyncOnOff"];
                strHyperModeOnOff = myIniData[strLanguage]["HyperModeOnOff"];
                strHyperModeOnOffTips = myIniData[strLanguage]["HyperModeTips"];
                strMouseMoveRelatedLight = myIniData[strLanguage]["LightControlRelatedMouseMoveOnOff"];
                strDisableSleep = myIniData[strLanguage]["DisableSleep"];
                strDebounceTime = myIniData[strLanguage]["DebounceTime"];
                strLiftOffDistance = myIniData[strLanguage]["LOD"];
                strLODLeft = myIniData[strLanguage]["LODLeft"];
                strLODRight = myIniData[strLanguage]["LODRight"];
                strDefault = myIniData[strLanguage]["Default"];
                strResetProfile = myIniData[strLanguage]["ResetProfile"];
                strLeftButton = myIniData[strLanguage]["LeftButton"];
                strRightButton = myIniData[strLanguage]["RightButton"];
                strMiddleButton = myIniData[strLanguage]["MiddleButton"];
                // Backward is read before Forward here, the reverse of the field declaration
                // order. Each field still gets its own key.
                strBackward = myIniData[strLanguage]["BackwardButton"];
                strForward = myIniData[strLanguage]["ForwardButton"];
                strDPI = myIniData[strLanguage]["DPIButton"];
                strDPILock = myIniData[strLanguage]["DPILock"];
                strDPILoop = myIniData[strLanguage]["DPILoop"];
                strDPILoopUp = myIniData[strLanguage]["DPILoopUp"];
                strDPILoopDown = myIniData[strLanguage]["DPILoopDown"];
                strDisable = myIniData[strLanguage]["Disable"];
                strXClick = myIniData[strLanguage]["XClick"];
                strLDoubleClick = myIniData[strLanguage]["LDoubleClick"];
                strScroll = myIniData[strLanguage]["Scroll"];
                strScrollUp = myIniData[strLanguage]["ScrollUp"];
                strScrollDown = myIniData[strLanguage]["ScrollDown"];
                strMultiMedia = myIniData[strLanguage]["MultiMedia"];
                strShortCuts = myIniData[strLanguage]["ShortCuts"];
                strKeyboardCode = myIniData[strLanguage]["KeyboardCode"];
                strMediaPlayer = myIniData[strLanguage]["MultiMediaPlayer"];
                strMediaPlayPause = myIniData[strLanguage]["PlayPause"];
                strMediaNext = myIniData[strLanguage]["Next"];
                strMediaPrevious = myIniData[strLanguage]["Previous"];
                strVolUp = myIniData[strLanguage]["VolumeUp"];
                strVolDown = myIniData[strLanguage]["VolumeDown"];
                strMute = myIniData[strLanguage]["Mute"];
                strMediaStop = myIniData[strLanguage]["Stop"];
                strCalc = myIniData[strLanguage]["Calculator"];
                strMyPC = myIniData[strLanguage]["MyPC"];
                strShortCutHome = myIniData[strLanguage]["ShortCutHome"];
                strRefresh = myIniData[strLanguage]["Refresh"];
                strExplorer = myIniData[strLanguage]["Explorer"];
                strEmail = myIniData[strLanguage]["Email"];
                strLightUp = myIniData[strLanguage]["ScreenLightUp"];
                strLightDown = myIniData[strLanguage]["ScreenLightDown"];
                strSwitchApp = myIniData[strLanguage]["SwitchApp"];
                strCopy = myIniData[strLanguage]["Copy"];
                strCut = myIniData[strLanguage]["Cut"];
                strPaste = myIniData[strLanguage]["Paste"];
                strKeycodeFormTitle = myIniData[strLanguage]["KeycodeEditFormTitle"];
                strEnterSingleKey = myIniData[strLanguage]["EnterSingleKey"];
                strSelectModifier = myIniData[strLanguage]["SelectModifier"];
                strExistIDList = myIniData[strLanguage]["ExistIDList"];
                strMacroITips = myIniData[strLanguage]["MacroITips"];
                strMacroIITips = myIniData[strLanguage]["MacroIITips"];
                strMacroIIITips = myIniData[strLanguage]["MacroIIITips"];
                strMacroFormApply = myIniData[strLanguage]["MacroFormApply"];
                strMacroEdit = myIniData[strLanguage]["MacroEditor"];
                strRecordDelay = myIniData[strLanguage]["RecordDelay"];
                strDefaultDelay = myIniData[strLanguage]["DefaultDelay"];
                strKeyDelay = myIniData[strLanguage]["KeyDelay"];
                strKeyInterval = myIniData[strLanguage]["KeyInterval"];
                strNoDelay = myIniData[strLanguage]["NoDelay"];
                strKeyboard = myIniData[strLanguage]["Keyboard"];
                strMouse = myIniData[strLanguage]["Mouse"];
                strMacroID = myIniData[strLanguage]["MacroID"];
                strMacroEditSave = myIniData[strLanguage]["MacroEditSave"];
                strMacroEditImport = myIniData[strLanguage]["MacroEditImport"];
                strMacroEditExport = myIniData[strLanguage]["MacroEditExport"];
                strMacroEditClear = myIniData[strLanguage]["MacroEditClear"];
                strMacroEditClearDelay = myIniData[strLanguage]["MacroEditClearDelay"];
                strTipsMacroAdd = myIniData[strLanguage]["TipsMacroAdd"];
                strTipsMacroRecord = myIniData[strLanguage]["TipsMacroRecord"];
                strTipsMacro = myIniData[strLanguage]["TipsMacro"];
                strMacroCnt = myIniData[strLanguage]["MacroCnt"];
                strInsertDelayBeforeThis = myIniData[strLanguage]["InsertDelayBefore"];
                strInsertDelayAfterThis = myIniData[strLanguage]["InsertDelayAfter"];
                strInsertRecordBeforeThis = myIniData[strLanguage]["InsertRecordBefore"];
                strInsertRecordAfterThis = myIniData[strLanguage]["InsertRecordAfter"];
                strWaitForSeconds = myIniData[strLanguage]["TipsWaitForSeconds"];
                strMacroSize = myIniData[strLanguage]["MacroSize"];
                //DPI
                strTipsDPI = myIniData[strLanguage]["TipsDPI"];
                strDPIStageValueChange = myIniData[strLanguage]["DPIStageValueChange"];
                strDPIStageColorChange = myIniData[strLanguage]["DPIStageColorChange"];
                strDPIActiveStage = myIniData[strLanguage]["DPIActiveStage"];
                #endregion

                #region Light：灯光界面
                strEffectSelect = myIniData[strLanguage]["EffectSelect"];
                strSpeed = myIniData[strLanguage]["Speed"];
                strBrightness = myIniData[strLanguage]["Brightness"];
                strColor = myIniData[strLanguage]["Color"];
                strSaveLightEffect = myIniData[strLanguage]["SaveLightEffect"];
                // The light effect names come from keys with numeric suffixes from _0 to _8. The
                // suffix is part of each key's spelling.
                strCustomerMode = myIniData[strLanguage]["CustomerMode_0"];
                strSeamlessBreathing = myIniData[strLanguage]["SeamlessBreathing_1"];
                strBreathingRGB = myIniData[strLanguage]["BreathingRGB_2"];
                strSingleColor = myIniData[strLanguage]["SingleColor_3"];
                strBreathingSingleColor = myIniData[strLanguage]["BreathingSingleColor_4"];
                strTail = myIniData[strLanguage]["Tail_5"];
                strRave = myIniData[strLanguage]["Rave_6"];
                strWave = myIniData[strLanguage]["Wave_7"];
                strOFF = myIniData[strLanguage]["OFF_8"];
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception rethrown here leaves fields assigned before the failure with new
                // values and the rest unchanged. The exception then passes on to the constructor's
                // caller.
                throw ex;
            }
        }

        #region 单例
        /// <summary>
        /// Always builds and caches a fresh instance, which re-reads Language.ini. Use it after the
        /// file or the saved language has changed.
        /// </summary>
        public static IniLanguageData newInstance()
        {
            singleton = new IniLanguageData();
            return singleton;
        }

        /// <summary>
        /// Lazily builds the cached instance on first use. Later calls return the same object
        /// without reading the file again.
        /// </summary>
        public static IniLanguageData getInstance()
        {
            if (singleton == null)
            {
                // Constructing here runs GetIniData, so a missing or malformed Language.ini
                // surfaces as an exception from this call.
                singleton = new IniLanguageData();
            }
            return singleton;
        }

        /// <summary>
        /// Switches the app language: it records the choice in the ini data and in the saved
        /// setting, writes Language.ini, then rebuilds the cached instance so every text field
        /// reloads. If no instance exists yet, nothing is written and null is returned.
        /// </summary>
        public static IniLanguageData setInstance(string selectLanguage)
        {
            if (singleton != null)
            {
                // This changes the static myIniData from the last read, so other App values
                // already in memory are written back along with the new choice.
                myIniData["App"]["Select"] = selectLanguage;
                // The saved setting must change too, because GetIniData gives it priority over
                // App.Select. Without this line the rebuilt instance would keep the old language.
                ImageResources.Setting.Lang = selectLanguage;
                ImageResources.Setting.Save();
                FileIniDataParser parser = new FileIniDataParser();
                string iniPath = AppDomain.CurrentDomain.BaseDirectory + "Config\\Language.ini";
                // Only the root Language.ini is updated, written as UTF-16 like the other writers.
                // The copy inside the default UI folder is left as it was.
                parser.WriteFile(iniPath, myIniData, Encoding.Unicode);
                // The new instance re-reads the file just written, using the saved language
                // updated above.
                singleton = new IniLanguageData();
            }
            // Returns the rebuilt instance, or null when no instance existed when the method was
            // called.
            return singleton;
        }
        #endregion

        /// <summary>
        /// 判断客户起终使用的语言
        /// </summary>
        /// <returns></returns>
        public static bool IsExistLanguageSection(string lan)
        {
            // Reports whether the language code lan is switched on in App.Language, a
            // comma-separated list of flags. It needs myIniData to be loaded already, which
            // happens as soon as any instance has been built.
            bool result = false;
            // The flags are positional, one per language, and hold "1" when that language is
            // enabled.
            string tmpLanguage = myIniData["App"]["Language"];
            string[] IsCustomerUseLanguage = null;
            int i = 0;
            // A missing or empty list is treated as all four languages on.
            if (string.IsNullOrEmpty(tmpLanguage))
            {
                // Writing "1,1,1,1" enables CN, EN, JP and KR, and both Language.ini files are
                // rewritten with it.
                myIniData["App"]["Language"] = "1,1,1,1";
                FileIniDataParser parser = new FileIniDataParser();
                string iniPath = AppDomain.CurrentDomain.BaseDirectory + "Config\\Language.ini";
                parser.WriteFile(iniPath, myIniData, Encoding.Unicode);
                // As in GetIniData, the default UI folder's Language.ini receives a full copy of
                // the root data.
                string iniPathTemp1 = AppDomain.CurrentDomain.BaseDirectory + "Config\\" + myIniData["App"]["DefaultUIFolder"] + "\\Language.ini";
                parser.WriteFile(iniPathTemp1, myIniData, Encoding.Unicode);
                // Reloads from disk into myIniData and the cached instance's fields. If no
                // instance exists yet, getInstance builds one first, which reads the file once
                // more.
                getInstance().GetIniData();
                // Re-reads the list from the freshly loaded data, which now holds the value just
                // written.
                tmpLanguage = myIniData["App"]["Language"];
            }

            // Each element is one flag. For example, "1,1,0,1" yields four elements with JP at
            // index 2 set to "0".
            IsCustomerUseLanguage = tmpLanguage.Split(',');
            // CN, EN, JP and KR map to indexes 0 to 3. Any other code leaves i at 0 and is
            // therefore judged by the CN flag.
            switch (lan)
            {
                case "CN":
                    i = 0;
                    break;
                case "EN":
                    i = 1;
                    break;
                case "JP":
                    i = 2;
                    break;
                case "KR":
                    i = 3;
                    break;
            }
            // Only the exact string "1" counts as enabled, so " 1" or "true" give false. With
            // "1,1,0,1" and lan "JP", index 2 holds "0" and the result is false. A list with too
            // few elements for the index throws IndexOutOfRangeException.
            if (IsCustomerUseLanguage[i] == "1")
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
    }
}
