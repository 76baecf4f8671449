namespace DriverCore.Properties
{
    /// <summary>
    ///   用于查找本地化字符串等的强类型资源类。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DriverCore.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap Battery100Percent() {
            object obj = ResourceManager.GetObject("Bat100%", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap BatteryLow() {
            object obj = ResourceManager.GetObject("BatLow", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Battery20() {
            object obj = ResourceManager.GetObject("Battery-20", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Battery40() {
            object obj = ResourceManager.GetObject("Battery-40", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Battery60() {
            object obj = ResourceManager.GetObject("Battery-60", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Battery80() {
            object obj = ResourceManager.GetObject("Battery-80", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap BatteryFull() {
            object obj = ResourceManager.GetObject("Battery-full", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Charge0To20() {
            object obj = ResourceManager.GetObject("charge0-20", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Charge20To40() {
            object obj = ResourceManager.GetObject("charge20-40", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Charge40To60() {
            object obj = ResourceManager.GetObject("charge40-60", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Charge60To80() {
            object obj = ResourceManager.GetObject("charge60-80", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Charge80To100() {
            object obj = ResourceManager.GetObject("charge80-100", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap CompanyNameImage() {
            object obj = ResourceManager.GetObject("CompanyName", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap CompanyNameAltImage() {
            object obj = ResourceManager.GetObject("CompanyName1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Connected() {
            object obj = ResourceManager.GetObject("Connected", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap ConnectIcon() {
            object obj = ResourceManager.GetObject("ConnectIcon", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Default {
            get {
                object obj = ResourceManager.GetObject("Default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Device {
            get {
                object obj = ResourceManager.GetObject("Device", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DeviceBackground() {
            object obj = ResourceManager.GetObject("DeviceBg", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap DeviceSide() {
            object obj = ResourceManager.GetObject("DeviceSide", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Dongle() {
            object obj = ResourceManager.GetObject("Dongle", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap DongleYellow() {
            object obj = ResourceManager.GetObject("DongleYellow", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Home {
            get {
                object obj = ResourceManager.GetObject("Home", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap HomeSelected() {
            object obj = ResourceManager.GetObject("HomeSelect", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IconBackNormal() {
            object obj = ResourceManager.GetObject("ICO_back_nr", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IconDpiNormal() {
            object obj = ResourceManager.GetObject("ICO_DPI_nr", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IconForwardNormal() {
            object obj = ResourceManager.GetObject("ICO_forward_nr", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IconLeftClickNormal() {
            object obj = ResourceManager.GetObject("ICO_leftclick_nr", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IconRightClickNormal() {
            object obj = ResourceManager.GetObject("ICO_rightclick_nr", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IconWheelClickNormal() {
            object obj = ResourceManager.GetObject("ICO_wheelclick_nr", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Triangle24Icon() {
            object obj = ResourceManager.GetObject("icons8-triangle-24", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Triangle241Icon() {
            object obj = ResourceManager.GetObject("icons8-triangle-241", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Triangle48Icon() {
            object obj = ResourceManager.GetObject("icons8-triangle-48", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Logo() {
            object obj = ResourceManager.GetObject("logo", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Mice() {
            object obj = ResourceManager.GetObject("Mice", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap MiceSelected() {
            object obj = ResourceManager.GetObject("MiceSelect", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap NavBar() {
            object obj = ResourceManager.GetObject("navbar", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap NavItemSelected() {
            object obj = ResourceManager.GetObject("navitemselected", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Pair {
            get {
                object obj = ResourceManager.GetObject("Pair", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PairAltImage() {
            object obj = ResourceManager.GetObject("Pair1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap RazerMiceOffIcon() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_IconMiceOff", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap RazerMiceOnIcon() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_IconMiceOn", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap RazerMacroRecClockOn() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_MacroRecClockOn", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap RazerMacroRecKeyDown() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_MacroRecKeyDown", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap RazerMacroRecKeyUp() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_MacroRecKeyUp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IxtelinMacroRecClockOn() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_MacroRecClockOn", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IxtelinMacroRecKeyDown() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_MacroRecKeyDown", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IxtelinMacroRecKeyUp() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_MacroRecKeyUp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IxtelinMiceOnIcon() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_IconMiceOn", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap IxtelinMiceOffIcon() {
            object obj = ResourceManager.GetObject("RAZER11_GEN_IconMiceOff", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Settings {
            get {
                object obj = ResourceManager.GetObject("Settings", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SettingsSelected() {
            object obj = ResourceManager.GetObject("SettingsSelect", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap TitleSymbol() {
            object obj = ResourceManager.GetObject("titlesymbol", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap UnPair() {
            object obj = ResourceManager.GetObject("UnPair", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap Wait() {
            object obj = ResourceManager.GetObject("Wait", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap WinSysMouse() {
            object obj = ResourceManager.GetObject("winsysmouse", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap WinSysMouseAlt() {
            object obj = ResourceManager.GetObject("winsysmouse1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}
