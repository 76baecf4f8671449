/*
 * Loads the user-facing text labels for one display language from a Language.ini file next to the
 * executable and keeps them as public string fields. The constructor first reads which language is
 * selected from the App section's Select key, falling back to "CN". It then reads every label from
 * the section named by that choice, passing "Core" as the last argument of each read. getInstance
 * builds one instance on first use and hands the same object back afterwards, so callers share a
 * single set of labels read once.
 */
using System;

namespace DriverCore.Utils
{
    public class LanguageData
    {
        /// <summary>
        /// Handle on Language.ini, kept after construction so callers can read further keys from
        /// the same file.
        /// </summary>
        public INI.Control.IniFile myIni;
        /// <summary>
        /// Name of the INI section that every label is read from; it is read first because each
        /// later read depends on it.
        /// </summary>
        public String strLanguage = "";
        public String strTitle = "";
        /// <summary>
        /// Every label starts as an empty string and is replaced in the constructor; each key is
        /// given at its read, and several keys differ from the field name.
        /// </summary>
        public String strHome = "";
        public String strDetails = "";
        public String strKeyBindings = "";
        public String strMacro = "";
        public String strPerformance = "";
        public String strLighting = "";
        public String strProfile = "";
        public String strPollingRate = "";
        public String strSleepTime = "";
        public String strMins = "";
        public String strAngleSnapOnOff = "";
        public String strMotionSyncOnOff = "";
        public String strDebounceTime = "";
        public String strLiftOffDistance = "";
        public String strDefault = "";
        public String strLeftButton = "";
        public String strRightButton = "";
        public String strMiddleButton = "";
        public String strForward = "";
        public String strBackward = "";
        public String strDPI = "";
        public String strDPILoopUp = "";
        public String strDPILoopDown = "";
        public String strDisable = "";
        public String strMacroEdit = "";
        public String strRecordDelay = "";
        public String strDefaultDelay = "";
        public String strKeyDelay = "";
        public String strKeyInterval = "";
        public String strNoDelay = "";
        public String strKeyboard = "";
        public String strMacroID = "";
        public String strTipsMacroAdd = "";
        public String strTipsMacro = "";
        public String strTipsDPI = "";
        public String strDPIStageValueChange = "";
        public String strDPIActiveStage = "";
        public String strEffectSelect = "";
        public String strSpeed = "";
        public String strBrightness = "";
        public String strSaveLightEffect = "";
        public String strCustomerMode = "";
        public String strSeamlessBreathing = "";
        public String strBreathingRGB = "";
        public String strSingleColor = "";
        public String strBreathingSingleColor = "";
        public String strTail = "";
        public String strRave = "";
        public String strWave = "";
        public String strOFF = "";

        /// <summary>
        /// Cached shared instance, null until getInstance is first called.
        /// </summary>
        private static LanguageData instance_;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LanguageData getInstance()
        {
            // The first call constructs and caches the instance, reading the INI file at that
            // moment; later calls skip this and return the cached object, so the labels reflect
            // the file as it was at that first call.
            if (instance_ == null)
            {
                instance_ = new LanguageData();
            }
            return instance_;
        }

        /// <summary>
        /// The constructor is public, so new LanguageData() rereads the file into a separate object
        /// without touching the cached instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LanguageData()
        {
            // Load configuration file
            myIni = new INI.Control.IniFile(System.AppDomain.CurrentDomain.BaseDirectory + "Language.ini");

            // Application layer initialization
            strLanguage = myIni.ReadString("App", "Select", "CN");

            // Core layer initialization
            strTitle = myIni.ReadString(strLanguage ?? "", "Title", "Core");
            // The ?? "" guard turns a null language value into an empty section name rather than
            // passing null on.
            strHome = myIni.ReadString(strLanguage ?? "", "Home", "Core");
            strDetails = myIni.ReadString(strLanguage ?? "", "Details", "Core");
            // strKeyBindings is read from the singular key KeyBinding.
            strKeyBindings = myIni.ReadString(strLanguage ?? "", "KeyBinding", "Core");
            strMacro = myIni.ReadString(strLanguage ?? "", "Macro", "Core");
            strPerformance = myIni.ReadString(strLanguage ?? "", "Performance", "Core");
            strLighting = myIni.ReadString(strLanguage ?? "", "Lighting", "Core");
            strProfile = myIni.ReadString(strLanguage ?? "", "Profile", "Core");
            strPollingRate = myIni.ReadString(strLanguage ?? "", "PollingRate", "Core");
            strSleepTime = myIni.ReadString(strLanguage ?? "", "SleepTime", "Core");
            strMins = myIni.ReadString(strLanguage ?? "", "Mins", "Core");
            strAngleSnapOnOff = myIni.ReadString(strLanguage ?? "", "AngleSnapOnOff", "Core");
            strMotionSyncOnOff = myIni.ReadString(strLanguage ?? "", "MotionSyncOnOff", "Core");
            strDebounceTime = myIni.ReadString(strLanguage ?? "", "DebounceTime", "Core");
            // strLiftOffDistance is read from the key LOD, not from a key matching its name.
            strLiftOffDistance = myIni.ReadString(strLanguage ?? "", "LOD", "Core");
            strDefault = myIni.ReadString(strLanguage ?? "", "Default", "Core");
            strLeftButton = myIni.ReadString(strLanguage ?? "", "LeftButton", "Core");
            strRightButton = myIni.ReadString(strLanguage ?? "", "RightButton", "Core");
            strMiddleButton = myIni.ReadString(strLanguage ?? "", "MiddleButton", "Core");
            // Backward is read before Forward; each read is independent, so the order of these
            // lines does not change any result.
            strBackward = myIni.ReadString(strLanguage ?? "", "BackwardButton", "Core");
            strForward = myIni.ReadString(strLanguage ?? "", "ForwardButton", "Core");
            // strDPI is read from the key DPIButton, in line with the other button keys above.
            strDPI = myIni.ReadString(strLanguage ?? "", "DPIButton", "Core");
            strDPILoopUp = myIni.ReadString(strLanguage ?? "", "DPILoopUp", "Core");
            strDPILoopDown = myIni.ReadString(strLanguage ?? "", "DPILoopDown", "Core");
            strDisable = myIni.ReadString(strLanguage ?? "", "Disable", "Core");
            // strMacroEdit is read from the MacroEditor key.
            strMacroEdit = myIni.ReadString(strLanguage ?? "", "MacroEditor", "Core");
            strRecordDelay = myIni.ReadString(strLanguage ?? "", "RecordDelay", "Core");
            strDefaultDelay = myIni.ReadString(strLanguage ?? "", "DefaultDelay", "Core");
            strKeyDelay = myIni.ReadString(strLanguage ?? "", "KeyDelay", "Core");
            strKeyInterval = myIni.ReadString(strLanguage ?? "", "KeyInterval", "Core");
            strNoDelay = myIni.ReadString(strLanguage ?? "", "NoDelay", "Core");
            strKeyboard = myIni.ReadString(strLanguage ?? "", "Keyboard", "Core");
            strMacroID = myIni.ReadString(strLanguage ?? "", "MacroID", "Core");
            strTipsMacroAdd = myIni.ReadString(strLanguage ?? "", "TipsMacroAdd", "Core");
            strTipsMacro = myIni.ReadString(strLanguage ?? "", "TipsMacro", "Core");
            strTipsDPI = myIni.ReadString(strLanguage ?? "", "TipsDPI", "Core");
            strDPIStageValueChange = myIni.ReadString(strLanguage ?? "", "DPIStageValueChange", "Core");
            strDPIActiveStage = myIni.ReadString(strLanguage ?? "", "DPIActiveStage", "Core");
            // The effect and color labels from here down are read the same way, each from the
            // chosen language's section.
            strEffectSelect = myIni.ReadString(strLanguage ?? "", "EffectSelect", "Core");
            strSpeed = myIni.ReadString(strLanguage ?? "", "Speed", "Core");
            strBrightness = myIni.ReadString(strLanguage ?? "", "Brightness", "Core");
            strSaveLightEffect = myIni.ReadString(strLanguage ?? "", "SaveLightEffect", "Core");
            strCustomerMode = myIni.ReadString(strLanguage ?? "", "CustomerMode", "Core");
            strSeamlessBreathing = myIni.ReadString(strLanguage ?? "", "SeamlessBreathing", "Core");
            strBreathingRGB = myIni.ReadString(strLanguage ?? "", "BreathingRGB", "Core");
            strSingleColor = myIni.ReadString(strLanguage ?? "", "SingleColor", "Core");
            strBreathingSingleColor = myIni.ReadString(strLanguage ?? "", "BreathingSingleColor", "Core");
            strTail = myIni.ReadString(strLanguage ?? "", "Tail", "Core");
            strRave = myIni.ReadString(strLanguage ?? "", "Rave", "Core");
            strWave = myIni.ReadString(strLanguage ?? "", "Wave", "Core");
            strOFF = myIni.ReadString(strLanguage ?? "", "OFF ", "Core");
        }
    }
}
