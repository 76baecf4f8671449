/*
 * Declares the fields of a device settings page built on Sunny.UI's UIPage: the controls for
 * profile, polling rate, DPI stages, lift-off distance, sleep and debounce times, lighting colour
 * and effect, key binding for the device and the receiver, and macro recording and editing. It
 * also holds the page's working state, such as colour-picker values, drag state, macro-recording
 * state and the background workers. Almost all controls and much of the state are public fields,
 * so other code can read and set them directly. The one method with a body, TraverseControls,
 * walks a control tree recursively, printing each control's name and turning on double buffering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using DriverCore.Drag;
using DriverCore.Model;
using DriverCore.Utils;
using DriverCore.ViewModel;
using KeyMapping;
using MechanikaDesign.WinForms.UI.ColorPicker;
using Sunny.UI;
using System.Runtime.CompilerServices;

namespace DriverCore.View
{
    public partial class DevicePageV2 : UIPage
    {
        /// <summary>
        /// Private int, so it starts at 0 until assigned.
        /// </summary>
        private int dpiMax;
        /// <summary>
        /// Starts as an empty string, not null, so string calls on it work before any value is set.
        /// </summary>
        public string strCustomerDpiMax = "";

        /// <summary>
        /// These three colours start as default(Color), which equals Color.Empty, until code
        /// assigns them.
        /// </summary>
        public Color tabForeColor;
        public Color tabColorForeColorSelected;
        public Color gBoxForeColor;

        /// <summary>
        /// 客户model的编码ID(按键防抖时间)
        /// </summary>
        public byte gEID;

        /// <summary>
        /// 客户的机型是否有待机时间和按键防抖时间的控制特性
        /// </summary>
        public byte gHasHold;

        public string strDeviceItemUIFolder;

        /// <summary>
        /// Reference to the owning main form; null until assigned.
        /// </summary>
        public MainForm mainForm;

        /// <summary>
        /// Stays null until assigned, so any reader must assign it or check it first.
        /// </summary>
        private List<Point> buttonPoints = null;

        /// <summary>
        /// The name stands as written; as an enum field it starts at Device.ButtonID's zero value.
        /// </summary>
        public Device.ButtonID lasBtn;

        /// <summary>
        /// 当前按下的按键ID的索引
        /// </summary>
        public int curSelectColorBtnIndex;

        /// <summary>
        /// Created with HslColor's parameterless constructor, so it holds that type's default
        /// values before any colour is picked.
        /// </summary>
        private HslColor currentHsl = new HslColor();

        /// <summary>
        /// Starts at the ColorModes value numbered zero until set.
        /// </summary>
        private ColorModes colorMode;
        /// <summary>
        /// Starts as opaque black: alpha 255 with red, green and blue all 0, because
        /// Color.FromArgb(r, g, b) fixes alpha at 255.
        /// </summary>
        private Color pickedColor = Color.FromArgb(0x00, 0x00, 0x00);

        /// <summary>
        /// Starts false, so no drag is in progress when the page is created.
        /// </summary>
        private bool isDragging = false;

        /// <summary>
        /// Byte, so it holds 0 to 255 and starts at 0.
        /// </summary>
        public byte curProfileID;

        /// <summary>
        /// Null until a DPI button is stored here.
        /// </summary>
        private UIButton appliedDpiButton;

        /// <summary>
        /// Created empty; it is a public list, so other code can add workers to it.
        /// </summary>
        public List<BackgroundWorker> listBackWorker = new List<BackgroundWorker>();

        /// <summary>
        /// NoInlining makes the runtime keep this method as a separate call. The method walks depth
        /// first: for each direct child it prints the name, recurses into that child's children,
        /// and only then sets DoubleBuffered on the child itself. For a panel holding two buttons,
        /// the output is the panel, then both buttons; both buttons are double buffered before the
        /// panel is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TraverseControls(Control parent)
        {
            // parent.Controls lists only the direct children, so deeper controls are reached only
            // through the recursive call below.
            foreach (Control child in parent.Controls)
            {
                // Console output appears only where a console is attached or output is redirected.
                Console.WriteLine(child.Name); // 输出控件名称
                // Controls with no children skip the recursion, which ends the descent.
                if (child.HasChildren)
                {
                    TraverseControls(child); // 遍历子控件
                }
                // DoubleBuffered is a protected instance property of Control, so it is found
                // through reflection with the NonPublic and Instance flags. Setting it to true
                // makes the control paint through an off-screen buffer, which cuts flicker on
                // redraw.
                child.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .SetValue(child, true, null);
            }
        }

        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        private List<string> dpiLevelNames = new List<string>();
        /// <summary>
        /// Maps a string key to a list of strings; it starts empty, and every key added must be
        /// unique because Dictionary rejects duplicate keys on Add.
        /// </summary>
        public Dictionary<string, List<string>> dicTestedDPILevel = new Dictionary<string, List<string>>();
        /// <summary>
        /// Public list that starts empty.
        /// </summary>
        public List<string> listGoldenSampleDPI = new List<string>();

        /// <summary>
        /// Reference type; null until assigned.
        /// </summary>
        private ControlDragger dpiButtonDragger;
        /// <summary>
        /// Public view-model reference; null until assigned, so code reading it from outside must
        /// wait until it is set.
        /// </summary>
        public DriverCore.ViewModel.DevicePageViewModelV2 deviceViewModel;
        private MacroTypeEditForm macroTypeEditor;
        private KeyCombineEditForm keyCombineEditor;
        /// <summary>
        /// Hook references start null, so nothing is hooked until they are created.
        /// </summary>
        private MouseHook mouseHook;
        private KeyboardHook keyboardHook;
        /// <summary>
        /// True while a macro recording runs. btnRecord_Click starts the recording when it is false
        /// and stops it when it is true.
        /// </summary>
        private bool isRecording;
        /// <summary>
        /// These key, mouse-point, coordinate and delta fields start as null strings or 0 and are
        /// private to the page.
        /// </summary>
        private string lastKeyName;
        private string currentKeyName;
        private string lastMousePoint;
        private string currentMousePoint;
        private int lastMouseX;
        private int lastMouseY;
        private int deltaX;
        private int deltaY;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private KeyNameMapper keyNameMapper;
        /// <summary>
        /// The time of the last recorded event. It is compared with the current time to give the
        /// delay recorded before the next event.
        /// </summary>
        private DateTime lastEventTime;
        /// <summary>
        /// Declared beside lastEventTime; both start as DateTime.MinValue until assigned.
        /// </summary>
        private DateTime currentEventTime;
        private string itemPrefix;
        /// <summary>
        /// Both byte arrays start null until assigned.
        /// </summary>
        private byte[] curMacroDataToShow;
        /// <summary>
        /// Int field that starts at 0.
        /// </summary>
        private int sendCount;
        private byte[] macroData;
        /// <summary>
        /// Public, so other code can reach the progress form; null until assigned.
        /// </summary>
        public ProgressBarForm progressForm;

        /// <summary>
        /// Container for designer-created components; starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tab pages for details, lighting, device key binding, receiver key binding, performance
        /// and macro editing; all sit in tabControl.
        /// </summary>
        public System.Windows.Forms.TabPage tabPageDetails;
        public System.Windows.Forms.TabPage tabPageLighting;
        public System.Windows.Forms.TabPage tabPageKeyBinding;
        public System.Windows.Forms.TabPage tabPageKeyBindingReceiver;
        public System.Windows.Forms.TabPage tabPagePerformance;
        /// <summary>
        /// Public combo boxes for choosing the profile and the polling rate.
        /// </summary>
        public UIComboBox comboxProfile;
        public UIComboBox comboxPollingRate;
        public System.Windows.Forms.PictureBox picBat;
        public UILabel lbCustomerModel;
        public UILabel lbFWVer;
        private UILine lineTop;
        public UILabel uiLabel3;
        public UILabel uiLabel1;
        private UILine lineBottom;
        public UILabel lbDPITips;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
        /// controls directly but blocks the UI while it runs.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        public UILabel lbBatPer;
        /// <summary>
        /// This timer is public, also raises Tick on the UI thread, and can be started or stopped
        /// from outside the page.
        /// </summary>
        public System.Windows.Forms.Timer timerBat;
        public UILabel lbSleepTime1;
        /// <summary>
        /// One button per device key: left, right, middle, DPI loop up, backward and forward.
        /// </summary>
        public UIButton btnLeft;
        public UIButton btnRight;
        public UIButton btnMiddle;
        public UIButton btnDPILoopUp;
        public UIButton btnBackward;
        public UIButton btnForward;
        /// <summary>
        /// The device key-binding menu; its items name the functions a key can take.
        /// </summary>
        public UIContextMenuStrip contexMenuStripKeyBinding;
        public System.Windows.Forms.ToolStripMenuItem leftButtonToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem rightButtonToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem middleButtonToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem forwardToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem backwardToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dPILoopUpToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dPILoopDownToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem macroToolStripMenuItem;
        public System.Windows.Forms.ImageList imageList_MacroRecord;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted come back on the context captured when RunWorkerAsync is called, so
        /// controls may be updated only in those handlers.
        /// </summary>
        private System.ComponentModel.BackgroundWorker saveWorker;
        private System.ComponentModel.BackgroundWorker loadWorker;
        /// <summary>
        /// This worker is public, unlike saveWorker and loadWorker.
        /// </summary>
        public System.ComponentModel.BackgroundWorker backgroundWorkerNtf;
        public UIComboBox comboxDPIStageInfo;
        /// <summary>
        /// Text boxes for four DPI stage values.
        /// </summary>
        public UITextBox tbDPIStage1;
        public UITextBox tbDPIStage2;
        public UITextBox tbDPIStage3;
        public UITextBox tbDPIStage4;
        public UILine lineDPI;
        /// <summary>
        /// The DPI context menu, with items to change a stage value and to set the active stage.
        /// </summary>
        public UIContextMenuStrip contextMenuStripDPI;
        public System.Windows.Forms.ToolStripMenuItem changeStageValueToolStripMenuItem;
        public UILabel lbDebounceTime;
        public UILabel lbLiftOffDis;
        /// <summary>
        /// UITrackBar for lift-off distance, with lbLODHigh and lbLODLow as its end labels.
        /// </summary>
        public UITrackBar trackBarLiftOffDis;
        public UIButton btnDefault;
        public UILabel lbHidPath;
        public UILabel lbPnpID;
        public System.Windows.Forms.ToolStripMenuItem activeStageToolStripMenuItem;
        public System.Windows.Forms.TabPage tabPageMacroEdit;
        private UISymbolButton btnPrevPage;
        private UISymbolButton btnNextPage;
        /// <summary>
        /// Macro-editor controls: the list of existing macro IDs, key delay and interval text
        /// boxes, macro count, and buttons to delete, read and write macro data and to record.
        /// </summary>
        public UIComboBox comboxExistIDList;
        public UITextBox tb_MacroKeyIntervalDelay;
        public UITextBox tb_MacroKeyDelay;
        public UILabel lbExistMacroIDSize;
        public UILabel lbMacroExistIDList;
        public UILabel lbMacroCnt;
        public UIButton btnDeleteMacro;
        public UIButton btnGetMacroData;
        public UIButton btnSetMacroData;
        public UISymbolButton btnRecord;
        public UILabel lbTipsMacro;
        public UITabControl tabControl;
        private UITextBox tbMacroFilter;
        public UIComboBox comboxEffect;
        public UILabel lbCustomerEN;
        public UIGroupBox gboxProfileSelect;
        public UIGroupBox gboxPollingRate;
        public UIGroupBox gboxSleepTime;
        public UIGroupBox gboxDebounceTime;
        public UIGroupBox gboxLOD;
        /// <summary>
        /// The six DPI stage buttons are declared in the order 1, 3, 2, 6, 5, 4; field order has no
        /// effect on their layout or behaviour.
        /// </summary>
        public UIButtonEx btnDPI1;
        public UIButtonEx btnDPI3;
        public UIButtonEx btnDPI2;
        public UIButtonEx btnDPI6;
        public UIButtonEx btnDPI5;
        public UIButtonEx btnDPI4;
        public UIGroupBox gboxMacroEditor;
        public UIGroupBox gboxEffect;
        public System.Windows.Forms.PictureBox picDeviceDetails;
        public UILabel lbMacroRecordShortcutTips;
        public UILabel lbLODHigh;
        public UILabel lbLODLow;
        /// <summary>
        /// Twenty-eight menu items, numbered 01 to 28, for the device key-binding menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem keyBindItem01;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem02;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem03;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem04;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem05;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem06;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem07;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem08;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem09;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem10;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem11;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem12;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem13;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem14;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem15;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem16;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem17;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem18;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem19;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem20;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem21;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem22;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem23;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem24;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem25;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem26;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem27;
        private System.Windows.Forms.ToolStripMenuItem keyBindItem28;
        public System.Windows.Forms.PictureBox picDeviceKey;
        public System.Windows.Forms.PictureBox picDeviceLight;
        /// <summary>
        /// Items that insert a delay, a recording or an entry before the selected macro row.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuInsertDelay;
        public UITextBox tbInsertDelay;
        public UIComboBox comboxInsertType;
        public UIContextMenuStrip contextMenuStripInsertMacro;
        public System.Windows.Forms.ToolStripMenuItem delayBeforeThisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuInsertRecord;
        public System.Windows.Forms.ToolStripMenuItem recordBeforeThisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuInsertBefore;
        /// <summary>
        /// Symbol buttons that move, remove, clear and search rows of the recorded macro.
        /// </summary>
        private UISymbolButton btnMacroMoveUp;
        private UISymbolButton btnMacroMoveDown;
        private UISymbolButton btnMacroRemove;
        private UISymbolButton btnMacroClear;
        public UITextBox tbSearchText;
        private UISymbolButton btnMacroSearch;
        public UIButton lbInsert;
        public UIGroupBox gboxMacroAdd;
        public UILabel lbMacroOPTips;
        public UILabel lbMacroAddTipsPlus;
        private System.Windows.Forms.ToolStripMenuItem menuMacroRemove;
        public UIButton btnClearAllMacro;
        /// <summary>
        /// ListView that shows the recorded macro rows; imageList_MacroRecord supplies its row
        /// images.
        /// </summary>
        public ListView listView_MacroRecord;
        public UITextBox tbInsertPixel;
        public TabPage tabPagePerformance2;
        public UILabel lbDPIGrade;
        public UIImageButton imageButton_Mini;
        public UIImageButton imageButton_Close;
        public PictureBox picNavBar;
        /// <summary>
        /// Custom track bars for debounce time and sleep time; chkSleepEnable switches sleep on or
        /// off.
        /// </summary>
        public CustomControlLibrary.CustomTrackBar trackBarDebounceTime;
        public CustomControlLibrary.CustomTrackBar trackBarSleepTime;
        public UISwitch chkSleepEnable;
        /// <summary>
        /// Each feature pairs a label with a UISwitch: angle snap, light control on mouse move,
        /// ripple control and motion sync.
        /// </summary>
        public UILabel lbAngleSnap;
        public UISwitch chkAngleSnap;
        public UILabel lbDeviceLightControlMouseMove;
        public UISwitch chkDeviceLightControlMouseMove;
        public UILabel lbRippleControl;
        public UISwitch chkRippleControl;
        public UILabel lbMotionSync;
        public UISwitch chkMotionSync;
        private UILabel lbPollingRateTips;
        private UILabel lbSleepTimeTips;
        private UILabel lbDebounceTips;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPollingRate;
        /// <summary>
        /// Seven polling-rate buttons from 125 Hz up to 8000 Hz, declared out of numeric order (500
        /// before 1000) and held in flowLayoutPanelPollingRate.
        /// </summary>
        public UIButton btn8000Hz;
        public UIButton btn4000Hz;
        public UIButton btn2000Hz;
        public UIButton btn500Hz;
        public UIButton btn1000Hz;
        public UIButton btn250Hz;
        public UIButton btn125Hz;
        /// <summary>
        /// Lift-off-distance choices of 1 mm and 2 mm; the 0.7 mm option is declared further down
        /// as radioBtn_0Dot7mm.
        /// </summary>
        public UIRadioButton radioBtn_1mm;
        public UIRadioButton radioBtn_2mm;
        private System.Windows.Forms.PictureBox picKeyIconLeft;
        private System.Windows.Forms.PictureBox picKeyIconRight;
        private System.Windows.Forms.PictureBox picKeyIconMiddle;
        private System.Windows.Forms.PictureBox picKeyIconForward;
        private System.Windows.Forms.PictureBox picKeyIconBackward;
        private System.Windows.Forms.PictureBox picKeyIconDpi;
        public UIButton lbInsertMs;
        public UIButton lbSearchText;
        public UIButton lbInsertPixel;
        /// <summary>
        /// Recording options: default delay, recorded delay or no delay, and keyboard, mouse or
        /// both as the source.
        /// </summary>
        public UIRadioButton rBtn_DefaultDelay;
        public UIRadioButton rBtn_RecordDelay;
        public UIRadioButton chkKB;
        public UIButton lbKeyIntervals;
        public UIButton lbKeyDelay;
        public UIRadioButton rBtn_NoDelay;
        public UIRadioButton chkMouse;
        public UITextBox tbMacroCnt;
        private UISymbolButton btnReadExistMacroJSON;
        public UITextBox tbMacroID;
        public UIButton lbMacroID;
        public UIButton btnDefaultLight;
        public UIButton btnSaveEffect;
        public UIGroupBox gboxDPI;
        public UIComboBox comboxDPIGrade;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelBrightness;
        public UIGroupBox gboxBrightness;
        /// <summary>
        /// Custom track bars for lighting brightness and lighting speed, each with its own label.
        /// </summary>
        public CustomControlLibrary.CustomTrackBar trackBarBrightness;
        public UILabel lbBrightness;
        public UIGroupBox gboxSpeed;
        public CustomControlLibrary.CustomTrackBar trackBarSpeed;
        public UILabel lbSpeed;
        public System.Windows.Forms.PictureBox picDongle;
        public UIGroupBox gboxColor;
        /// <summary>
        /// Text boxes for blue, red and green values; they are declared in B, R, G order.
        /// </summary>
        public UITextBox tbNumB;
        public UITextBox tbNumR;
        public UITextBox tbNumG;
        /// <summary>
        /// Seven colour preset buttons numbered 1 to 7, declared out of order.
        /// </summary>
        public UISymbolButton btnColor7;
        public UISymbolButton btnColor6;
        /// <summary>
        /// NumericUpDown keeps its Value between its Minimum and Maximum and raises an error when
        /// code sets a value outside that range.
        /// </summary>
        private NumericUpDown numColor1;
        public UISymbolButton btnColor5;
        private NumericUpDown numColor2;
        private NumericUpDown numColor3;
        public UISymbolButton btnColor4;
        public UISymbolButton btnColor3;
        public UISymbolButton btnColor1;
        public UISymbolButton btnColor2;
        public UILabel lbColorHex;
        public UILabel labelCurrentColor;
        private NumericUpDown numEffectSpeed;
        /// <summary>
        /// Plain WinForms radio buttons for effect on and off and for four colour modes.
        /// </summary>
        private RadioButton rbEffectOn;
        private NumericUpDown numEffectBrightness;
        private RadioButton rbEffectOff;
        private NumericUpDown numEffectDelay;
        private RadioButton rbColorMode1;
        private RadioButton rbColorMode2;
        private RadioButton rbColorMode3;
        private RadioButton rbColorMode4;
        /// <summary>
        /// Two-dimensional colour box and vertical slider from the MechanikaDesign colour picker.
        /// </summary>
        private ColorBox2D colorBox2D;
        public ColorSliderVertical colorSlider;
        public UILabel lbReceiverFWVer;
        public UIButton btnResetProfile;
        public UIButton uiButton5;
        public UIButton uiButton4;
        public UIButton uiButton3;
        public UIButton uiButton2;
        public UIButton uiButton1;
        public UIButton btnDefaultColor_1;
        public UILabel lbXY;
        public UILabel lbDelay;
        public UILabel navDetails;
        private System.Windows.Forms.PictureBox picLightMode;
        /// <summary>
        /// Controls for inserting a single event into the macro, with a combo box to choose the
        /// event type.
        /// </summary>
        private UISymbolButton btnInsertEventAdd;
        public UIComboBox comboxInsertSingleEvent;
        public UIGroupBox gboxInsertEvent;
        public UIGroupBox gboxRecordType;
        public UIGroupBox gboxRecordDelay;
        /// <summary>
        /// List of existing macro IDs, with a context menu for editing the selected macro's data.
        /// </summary>
        public UIListBox listBoxExistMacroID;
        public UIContextMenuStrip contextMenuStripEditMacroID;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditMacroData;
        private System.Windows.Forms.ToolStripMenuItem menuEditMacroData;
        public UIContextMenuStrip contextMenuStripInsertSingleEvent;
        public System.Windows.Forms.ToolStripMenuItem keyPressToolStripMenuItem;
        /// <summary>
        /// Seven menu items, numbered 01 to 07, for the single-event insert menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuSingleEvent01;
        private System.Windows.Forms.ToolStripMenuItem menuSingleEvent02;
        private System.Windows.Forms.ToolStripMenuItem menuSingleEvent03;
        private System.Windows.Forms.ToolStripMenuItem menuSingleEvent04;
        private System.Windows.Forms.ToolStripMenuItem menuSingleEvent05;
        private System.Windows.Forms.ToolStripMenuItem menuSingleEvent06;
        private System.Windows.Forms.ToolStripMenuItem menuSingleEvent07;
        public UIButton btnMacroIDEdit;
        private UISymbolButton btnDeleteSelectedMacro;
        /// <summary>
        /// Arrow symbol buttons for down, left and right.
        /// </summary>
        private UISymbolButton btnKeyDown;
        private UISymbolButton btnKeyLeft;
        private UISymbolButton btnKeyRight;
        public UILabel lbHyperMode;
        /// <summary>
        /// Switches for hyper mode and button combine, each with a label and a tips label.
        /// </summary>
        public UISwitch chkHyperMode;
        public UILabel lbHyperModeTips;
        public UILabel navLighting;
        public UILabel lbButtonCombine;
        public UISwitch chkButtonCombine;
        /// <summary>
        /// Each DPI panel from 1 to 6 holds separate X and Y text boxes with their labels and a
        /// divider line.
        /// </summary>
        private UIPanel pnlDpi1;
        public UITextBox tbY_1;
        public UITextBox tbX_1;
        private UILine lineDpi1;
        public UILabel lbY_1;
        public UILabel lbX_1;
        /// <summary>
        /// Switch to enable separate X and Y DPI; trackBarDPIX and trackBarDPIY set those values,
        /// and lbXDPIMax and lbYDPIMax show each axis's maximum.
        /// </summary>
        public UISwitch chkDPIXY;
        public UILabel lbEnableXY;
        public UILabel lbY;
        public UILabel lbYDPIMax;
        public CustomControlLibrary.CustomTrackBar trackBarDPIY;
        public UILabel lbX;
        public UILabel lbXDPIMax;
        public CustomControlLibrary.CustomTrackBar trackBarDPIX;
        private UIPanel pnlDpi6;
        public UITextBox tbY_6;
        public UITextBox tbX_6;
        private UILine lineDpi6;
        public UILabel lbY_6;
        public UILabel lbX_6;
        private UIPanel pnlDpi3;
        public UITextBox tbY_3;
        public UITextBox tbX_3;
        private UILine lineDpi3;
        public UILabel lbY_3;
        public UILabel lbX_3;
        private UIPanel pnlDpi5;
		/// <summary>
		/// Fields of the fifth DPI panel; its first line is indented with a tab instead of spaces,
		/// which has no effect.
		/// </summary>
		public UITextBox tbY_5;
        public UITextBox tbX_5;
        private UILine lineDpi5;
        public UILabel lbY_5;
        public UILabel lbX_5;
        private UIPanel pnlDpi4;
        public UITextBox tbY_4;
        public UITextBox tbX_4;
        private UILine lineDpi4;
        public UILabel lbY_4;
        public UILabel lbX_4;
        private UIPanel pnlDpi2;
        public UITextBox tbY_2;
        public UITextBox tbX_2;
        private UILine lineDpi2;
        public UILabel lbY_2;
        public UILabel lbX_2;
        /// <summary>
        /// Symbol buttons that move a DPI stage up or down, add or remove one, reset the stages and
        /// save them.
        /// </summary>
        private UISymbolButton btnDpiStageUp;
        private UISymbolButton btnDpiStageDown;
        private UISymbolButton btnDpiStageAdd;
        private UISymbolButton btnDpiStageRemove;
        private UISymbolButton btnDpiStageReset;
        private UISymbolButton btnDpiStageSave;
        public UIRadioButton radioBtn_0Dot7mm;
        public UILabel lbButtonCombineTips;
        public UILabel navKeyBindingReceiver;
        private System.Windows.Forms.PictureBox picReceiverLight;
        /// <summary>
        /// Receiver buttons for polling rate, lift-off distance and DPI, each paired with a picture
        /// box.
        /// </summary>
        public UIButton btnReceiverPollingRate;
        public System.Windows.Forms.PictureBox picReceiverKey;
        /// <summary>
        /// Receiver key-binding menu with twenty-two items, numbered 01 to 22, plus separate DPI
        /// loop and disable items.
        /// </summary>
        public UIContextMenuStrip contextMenuStripKeyBindingReceiver;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem01;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem02;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem03;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem04;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem05;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem06;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem07;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem08;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem09;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem10;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem11;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem12;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem13;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem14;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem15;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem16;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem17;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem18;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem19;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem20;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem21;
        private System.Windows.Forms.ToolStripMenuItem recKeyBindItem22;
        public System.Windows.Forms.ToolStripMenuItem dPILoopToolStripMenuItemRec;
        public System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItemRec;
        private System.Windows.Forms.PictureBox picReceiverLod;
        public UIButton btnReceiverLOD;
        private System.Windows.Forms.PictureBox picReceiverDpi;
        public UIButton btnReceiverDPI;
        /// <summary>
        /// Receiver menu items for lift-off distance, DPI, rate and light.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuReceiverLod;
        private System.Windows.Forms.ToolStripMenuItem menuReceiverDpi;
        private System.Windows.Forms.ToolStripMenuItem menuReceiverRate;
        private System.Windows.Forms.ToolStripMenuItem menuReceiverLight;
        /// <summary>
        /// Radio button for recording mouse and keyboard together, declared apart from chkKB and
        /// chkMouse.
        /// </summary>
        public UIRadioButton chkMSAndKB;
        /// <summary>
        /// Tracking-mode label, tips label and switch; the switch is the last field on the page.
        /// </summary>
        public UILabel lbTrackingModeTips;
        public UILabel lbTrackingMode;
        public UISwitch chkTrackingMode;
    }
}
