/*
 * Converts key names between several string spellings, and between key names and byte codes. Raw
 * names such as "Oemplus" or "LShiftKey" go through ToDisplayKeyName, or through
 * ToConfiguredKeyName, which reads the public label fields. FromChineseKeyName turns the default
 * label-field spellings into the punctuation forms that GetUsageCode accepts, and ToWindowsKeyName
 * turns display names back into raw names. GetUsageCode and GetUsageKeyName convert names to bytes
 * and back, and GetModifierName names one modifier bit. For example, "Oemplus" becomes "DengHao"
 * through ToConfiguredKeyName, then "=" through FromChineseKeyName, then 46 through GetUsageCode.
 */
using System;

namespace KeyMapping
{
    /// <summary>
    /// Only ToConfiguredKeyName reads instance state. Every other method depends on its argument
    /// alone, so those methods give the same result for any instance and any field values.
    /// </summary>
    class KeyNameMapper
    {
        /// <summary>
        /// The constructor fills these public fields with default names, and callers may overwrite
        /// them at any time. ToConfiguredKeyName reads a field at the moment it is called, so a
        /// change made after construction shows up in later results.
        /// </summary>
        public string EscLabel;
        public string F1Label;
        public string F2Label;
        public string F3Label;
        public string F4Label;
        public string F5Label;
        public string F6Label;
        public string F7Label;
        public string F8Label;
        public string F9Label;
        public string F10Label;
        public string F11Label;
        public string F12Label;
        public string PrintLabel;
        public string ScrollLabel;
        public string PauseLabel;
        public string GraveLabel;
        public string Digit1Label;
        public string Digit2Label;
        public string Digit3Label;
        public string Digit4Label;
        public string Digit5Label;
        public string Digit6Label;
        public string Digit7Label;
        public string Digit8Label;
        public string Digit9Label;
        public string Digit0Label;
        public string MinusLabel;
        /// <summary>
        /// The default "DengHao" is one of the spellings FromChineseKeyName recognises, so it
        /// converts back to "=". If this field is given some other value, FromChineseKeyName passes
        /// that value through unchanged.
        /// </summary>
        public string EqualsKeyName;
        public string BackspaceLabel;
        public string InsertLabel;
        public string HomeLabel;
        public string PageUpKeyName;
        public string NumLockKeyName;
        public string NumPadSlashKeyName;
        public string NumPadStarKeyName;
        public string NumPadMinusKeyName;
        public string TabLabel;
        public string QLabel;
        public string WLabel;
        public string ELabel;
        public string RLabel;
        public string TLabel;
        public string YLabel;
        public string ULabel;
        public string ILabel;
        public string OLabel;
        public string PLabel;
        public string LeftBracketKeyName;
        public string RightBracketKeyName;
        public string BackslashKeyName;
        public string DeleteLabel;
        public string EndLabel;
        public string PageDownKeyName;
        public string NumPad7KeyName;
        public string NumPad8KeyName;
        public string NumPad9KeyName;
        public string NumPadPlusKeyName;
        public string CapsLockKeyName;
        public string ALabel;
        public string SLabel;
        public string DLabel;
        public string FLabel;
        public string GLabel;
        public string HLabel;
        public string JLabel;
        public string KLabel;
        public string LLabel;
        public string SemicolonKeyName;
        public string QuoteKeyName;
        public string EnterLabel;
        public string NumPad4KeyName;
        public string NumPad5KeyName;
        public string NumPad6KeyName;
        public string LeftShiftKeyName;
        public string ZLabel;
        public string XLabel;
        public string CLabel;
        public string VLabel;
        public string BLabel;
        public string NLabel;
        public string MLabel;
        public string CommaKeyName;
        public string PeriodKeyName;
        public string SlashKeyName;
        public string RightShiftKeyName;
        public string UpArrowKeyName;
        public string NumPad1KeyName;
        public string NumPad2KeyName;
        public string NumPad3KeyName;
        public string NumPadEnterKeyName;
        public string LeftCtrlKeyName;
        public string LeftWinKeyName;
        public string LeftAltKeyName;
        public string SpaceLabel;
        public string RightAltKeyName;
        public string FnKeyName;
        public string AppKeyName;
        public string RightCtrlKeyName;
        public string LeftArrowKeyName;
        public string DownArrowKeyName;
        public string RightArrowKeyName;
        public string NumPad0KeyName;
        public string NumPadDeleteKeyName;

        /// <summary>
        /// NoInlining only stops the JIT from inlining this member into its callers. It does not
        /// change what the member returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeyNameMapper()
        {
            // These are the values ToConfiguredKeyName returns until a caller reassigns the
            // fields. Each default that FromChineseKeyName lists, such as "LZhongKuoHao", converts
            // to the punctuation form that GetUsageCode accepts; here "LZhongKuoHao" becomes "["
            // and then 47.
            EscLabel = "Esc";
            F1Label = "F1";
            F2Label = "F2";
            F3Label = "F3";
            F4Label = "F4";
            F5Label = "F5";
            F6Label = "F6";
            F7Label = "F7";
            F8Label = "F8";
            F9Label = "F9";
            F10Label = "F10";
            F11Label = "F11";
            F12Label = "F12";
            PrintLabel = "Print";
            ScrollLabel = "Scroll";
            PauseLabel = "Pause";
            GraveLabel = "`";
            Digit1Label = "1";
            Digit2Label = "2";
            Digit3Label = "3";
            Digit4Label = "4";
            Digit5Label = "5";
            Digit6Label = "6";
            Digit7Label = "7";
            Digit8Label = "8";
            Digit9Label = "9";
            Digit0Label = "0";
            MinusLabel = "-";
            EqualsKeyName = "DengHao";
            BackspaceLabel = "Backspace";
            InsertLabel = "Insert";
            HomeLabel = "Home";
            PageUpKeyName = "Pageup";
            NumLockKeyName = "Num";
            NumPadSlashKeyName = "PadLXieGang";
            NumPadStarKeyName = "PadChengHao";
            NumPadMinusKeyName = "Pad-";
            TabLabel = "Tab";
            QLabel = "Q";
            WLabel = "W";
            ELabel = "E";
            RLabel = "R";
            TLabel = "T";
            YLabel = "Y";
            ULabel = "U";
            ILabel = "I";
            OLabel = "O";
            PLabel = "P";
            LeftBracketKeyName = "LZhongKuoHao";
            RightBracketKeyName = "RZhongKuoHao";
            BackslashKeyName = "RXieGang";
            DeleteLabel = "Delete";
            EndLabel = "End";
            PageDownKeyName = "Pagedown";
            NumPad7KeyName = "Pad7";
            NumPad8KeyName = "Pad8";
            NumPad9KeyName = "Pad9";
            NumPadPlusKeyName = "Pad+";
            CapsLockKeyName = "Caps";
            ALabel = "A";
            SLabel = "S";
            DLabel = "D";
            FLabel = "F";
            GLabel = "G";
            HLabel = "H";
            JLabel = "J";
            KLabel = "K";
            LLabel = "L";
            SemicolonKeyName = "FenHao";
            QuoteKeyName = "DanYinHao";
            EnterLabel = "Enter";
            NumPad4KeyName = "Pad4";
            NumPad5KeyName = "Pad5";
            NumPad6KeyName = "Pad6";
            LeftShiftKeyName = "LShift";
            ZLabel = "Z";
            XLabel = "X";
            CLabel = "C";
            VLabel = "V";
            BLabel = "B";
            NLabel = "N";
            MLabel = "M";
            CommaKeyName = "DouHao";
            PeriodKeyName = "DianHao";
            SlashKeyName = "LXieGang";
            RightShiftKeyName = "RShift";
            UpArrowKeyName = "Up";
            NumPad1KeyName = "Pad1";
            NumPad2KeyName = "Pad2";
            NumPad3KeyName = "Pad3";
            NumPadEnterKeyName = "PadEnter";
            LeftCtrlKeyName = "LCtrl";
            LeftWinKeyName = "LWin";
            LeftAltKeyName = "LAlt";
            SpaceLabel = "Space";
            RightAltKeyName = "RAlt";
            FnKeyName = "FN";
            AppKeyName = "APP";
            RightCtrlKeyName = "RCtrl";
            LeftArrowKeyName = "Left";
            DownArrowKeyName = "Down";
            RightArrowKeyName = "Right";
            NumPad0KeyName = "Pad0";
            // ToConfiguredKeyName returns this field for "Decimal". Its default "PadDelete"
            // becomes "Pad ." in FromChineseKeyName, and GetUsageCode maps that to 99, so the
            // chain ends on the keypad decimal code.
            NumPadDeleteKeyName = "PadDelete";
        }

        /// <summary>
        /// Rewrites a raw key name as a fixed display name that does not depend on the label
        /// fields. Names it does not list are returned unchanged. The outputs use the spaced forms
        /// that GetUsageCode looks up; for example, "Divide" becomes "Pad /", which maps to 84.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ToDisplayKeyName(string e)
        {
            string g;
            // A C# string switch sends a null input to the default case without throwing, so a
            // null argument comes back as null.
            switch (e)
            {
                case "Escape": g = "Esc"; break;
                case "PrintScreen": g = "Print"; break;
                case "Oemtilde": g = "`"; break;
                case "OemMinus": g = "-"; break;
                case "Oemplus": g = "="; break;
                case "OemOpenBrackets": g = "["; break;
                case "Oem6": g = "]"; break;
                case "Oem5": g = "\\"; break;
                case "Capital": g = "Caps"; break;
                case "Oem1": g = ";"; break;
                case "Oem7": g = "'"; break;
                case "LShiftKey": g = "LShift"; break;
                case "Oemcomma": g = ","; break;
                case "OemPeriod": g = "."; break;
                case "OemQuestion": g = "/"; break;
                case "RShiftKey": g = "RShift"; break;
                case "LControlKey": g = "LCtrl"; break;
                case "LMenu": g = "LAlt"; break;
                case "RMenu": g = "RAlt"; break;
                case "RControlKey": g = "RCtrl"; break;
                // The space in "Num Lock" matters, because GetUsageCode matches only that exact
                // spelling, to 83. The same string is what FromChineseKeyName produces from "Num",
                // so both routes reach the same code.
                case "NumLock": g = "Num Lock"; break;
                case "Divide": g = "Pad /"; break;
                case "Multiply": g = "Pad *"; break;
                case "Subtract": g = "Pad -"; break;
                // Each keypad digit gains a space after "Pad". For example, "NumPad7" becomes "Pad
                // 7", which GetUsageCode maps to 95 and ToWindowsKeyName turns back into
                // "NumPad7".
                case "NumPad0": g = "Pad 0"; break;
                case "NumPad1": g = "Pad 1"; break;
                case "NumPad2": g = "Pad 2"; break;
                case "NumPad3": g = "Pad 3"; break;
                case "NumPad4": g = "Pad 4"; break;
                case "NumPad5": g = "Pad 5"; break;
                case "NumPad6": g = "Pad 6"; break;
                case "NumPad7": g = "Pad 7"; break;
                case "NumPad8": g = "Pad 8"; break;
                case "NumPad9": g = "Pad 9"; break;
                case "Add": g = "Pad +"; break;
                case "Decimal": g = "Pad ."; break;
                // "Return" is the main Enter key, which GetUsageCode maps to 40.
                case "Return": g = "Enter"; break;
                // Raw names that already match a display name, such as "A", "F5", "Tab" or
                // "Space", need no case here and fall through unchanged.
                default: g = e; break;
            }
            return g;
        }

        /// <summary>
        /// Like ToDisplayKeyName, but it returns the current value of a label field, so callers can
        /// change the output by reassigning fields. It also lists "Apps", "PageDown" and "PageUp",
        /// which ToDisplayKeyName does not. Names it does not list, and null, come back unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ToConfiguredKeyName(string e)
        {
            string g;
            switch (e)
            {
                case "Escape": g = EscLabel; break;
                case "PrintScreen": g = PrintLabel; break;
                case "Oemtilde": g = GraveLabel; break;
                case "OemMinus": g = MinusLabel; break;
                case "Oemplus": g = EqualsKeyName; break;
                case "OemOpenBrackets": g = LeftBracketKeyName; break;
                case "Oem6": g = RightBracketKeyName; break;
                case "Oem5": g = BackslashKeyName; break;
                case "Capital": g = CapsLockKeyName; break;
                case "Oem1": g = SemicolonKeyName; break;
                case "Oem7": g = QuoteKeyName; break;
                case "LShiftKey": g = LeftShiftKeyName; break;
                case "Oemcomma": g = CommaKeyName; break;
                case "OemPeriod": g = PeriodKeyName; break;
                case "OemQuestion": g = SlashKeyName; break;
                case "RShiftKey": g = RightShiftKeyName; break;
                case "LControlKey": g = LeftCtrlKeyName; break;
                // "Apps" is handled only in this method. With the default field value it returns
                // "APP", and GetUsageCode does not list that name, so the value is 0 if "APP" is
                // passed on.
                case "Apps": g = AppKeyName; break;
                case "LMenu": g = LeftAltKeyName; break;
                case "RMenu": g = RightAltKeyName; break;
                case "RControlKey": g = RightCtrlKeyName; break;
                // The default values "Pagedown" and "Pageup" differ from the "Page Down" and "Page
                // Up" spellings that GetUsageCode lists, and FromChineseKeyName has no case for
                // them. The result is reached only through the field values here.
                case "PageDown": g = PageDownKeyName; break;
                case "PageUp": g = PageUpKeyName; break;
                case "NumLock": g = NumLockKeyName; break;
                case "Divide": g = NumPadSlashKeyName; break;
                case "Multiply": g = NumPadStarKeyName; break;
                case "Subtract": g = NumPadMinusKeyName; break;
                case "NumPad0": g = NumPad0KeyName; break;
                case "NumPad1": g = NumPad1KeyName; break;
                case "NumPad2": g = NumPad2KeyName; break;
                case "NumPad3": g = NumPad3KeyName; break;
                case "NumPad4": g = NumPad4KeyName; break;
                case "NumPad5": g = NumPad5KeyName; break;
                case "NumPad6": g = NumPad6KeyName; break;
                case "NumPad7": g = NumPad7KeyName; break;
                case "NumPad8": g = NumPad8KeyName; break;
                case "NumPad9": g = NumPad9KeyName; break;
                case "Add": g = NumPadPlusKeyName; break;
                // "Decimal" is mapped to the NumPadDelete field, not to a "Pad ." label.
                // FromChineseKeyName undoes this through its "PadDelete" case.
                case "Decimal": g = NumPadDeleteKeyName; break;
                case "Return": g = EnterLabel; break;
                // The fields cover only the keys switched on above. Every other raw name,
                // including letters and function keys, is returned as given.
                default: g = e; break;
            }
            return g;
        }

        /// <summary>
        /// Converts the default spellings of the label fields into display forms, so output from
        /// ToConfiguredKeyName can be passed to GetUsageCode. It matches only these fixed strings
        /// and never reads the fields. If a field was reassigned, its new value is passed through
        /// unchanged, and so is any name that is already in display form, such as "Tab".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string FromChineseKeyName(string e)
        {
            string g;
            switch (e)
            {
                case "DengHao": g = "="; break;
                // "Backspace" becomes "BackSpace", the spelling GetUsageCode maps to 42.
                case "Backspace": g = "BackSpace"; break;
                // Keypad names with letter suffixes gain a space and a symbol. For example,
                // "PadLXieGang" becomes "Pad /", the spelling GetUsageCode maps to 84.
                case "PadLXieGang": g = "Pad /"; break;
                case "PadChengHao": g = "Pad *"; break;
                case "LZhongKuoHao": g = "["; break;
                case "RZhongKuoHao": g = "]"; break;
                case "RXieGang": g = "\\"; break;
                case "FenHao": g = ";"; break;
                case "DanYinHao": g = "'"; break;
                case "DouHao": g = ","; break;
                case "DianHao": g = "."; break;
                // "LXieGang" and "RXieGang" differ only in their first letter. They map to "/"
                // (code 56) and "\\" (code 49), so the prefix decides which key is meant.
                case "LXieGang": g = "/"; break;
                case "PadDelete": g = "Pad ."; break;
                // Turns the default NumLock field value into "Num Lock", which ToDisplayKeyName
                // also produces, so both routes reach code 83.
                case "Num": g = "Num Lock"; break;
                default: g = e; break;
            }
            return g;
        }

        /// <summary>
        /// Reverses ToDisplayKeyName for every pair except "Return"/"Enter". Here "Enter" falls
        /// through unchanged and "Pad Enter" becomes "Return", so the main and keypad Enter keys
        /// share one raw name in this direction. Unlisted names and null are returned unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ToWindowsKeyName(string e)
        {
            string g;
            switch (e)
            {
                case "Esc": g = "Escape"; break;
                case "Print": g = "PrintScreen"; break;
                case "`": g = "Oemtilde"; break;
                case "-": g = "OemMinus"; break;
                case "=": g = "Oemplus"; break;
                case "[": g = "OemOpenBrackets"; break;
                case "]": g = "Oem6"; break;
                case "\\": g = "Oem5"; break;
                case "Caps": g = "Capital"; break;
                case ";": g = "Oem1"; break;
                case "'": g = "Oem7"; break;
                case "LShift": g = "LShiftKey"; break;
                case ",": g = "Oemcomma"; break;
                case ".": g = "OemPeriod"; break;
                case "/": g = "OemQuestion"; break;
                case "RShift": g = "RShiftKey"; break;
                case "LCtrl": g = "LControlKey"; break;
                case "LAlt": g = "LMenu"; break;
                case "RAlt": g = "RMenu"; break;
                case "RCtrl": g = "RControlKey"; break;
                case "Num Lock": g = "NumLock"; break;
                case "Pad /": g = "Divide"; break;
                case "Pad *": g = "Multiply"; break;
                case "Pad -": g = "Subtract"; break;
                case "Pad 0": g = "NumPad0"; break;
                case "Pad 1": g = "NumPad1"; break;
                case "Pad 2": g = "NumPad2"; break;
                case "Pad 3": g = "NumPad3"; break;
                case "Pad 4": g = "NumPad4"; break;
                case "Pad 5": g = "NumPad5"; break;
                case "Pad 6": g = "NumPad6"; break;
                case "Pad 7": g = "NumPad7"; break;
                case "Pad 8": g = "NumPad8"; break;
                case "Pad 9": g = "NumPad9"; break;
                case "Pad +": g = "Add"; break;
                case "Pad .": g = "Decimal"; break;
                // "Pad Enter" appears only in this method and in the usage-code tables, where it
                // maps to 88. ToDisplayKeyName never produces it.
                case "Pad Enter": g = "Return"; break;
                default: g = e; break;
            }
            return g;
        }

        /// <summary>
        /// Names one modifier bit. The bits run from 1 for "LCtrl" to 128 for "RWin", with the
        /// left-hand keys in the low four bits and the right-hand keys in the high four bits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetModifierName(byte e)
        {
            // Starting from "" means that 0, or any value that is not a single listed bit, returns
            // the empty string.
            string g = "";
            // The comparisons test for equality, not masking, so 17 (LCtrl plus RCtrl) matches no
            // branch and yields "". Callers with a combined byte must test each bit separately.
            // For bits 1 to 64, bit n maps to the same name that GetUsageCode maps to 224 + n; for
            // example, 4 is bit 2, "LAlt", code 226.
            if (e == 1) { g = "LCtrl"; } else if (e == 2) { g = "LShift"; } else if (e == 4) { g = "LAlt"; } else if (e == 8) { g = "LWin"; } else if (e == 16) { g = "RCtrl"; } else if (e == 32) { g = "RShift"; } else if (e == 64) { g = "RAlt"; } else if (e == 128) { g = "RWin"; }
            return g;
        }

        /// <summary>
        /// Looks up the byte code for a display-form name, using the exact, case-sensitive
        /// spellings of ToDisplayKeyName and FromChineseKeyName. Raw names must be converted first.
        /// For example, "Return" must become "Enter" before it maps to 40.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte GetUsageCode(string e)
        {
            byte g;
            switch (e)
            {
                case "Esc": g = 41; break;
                // The function keys are consecutive: F1 is 58 and Fn is 57 + n, so F12 is 69.
                case "F1": g = 58; break;
                case "F2": g = 59; break;
                case "F3": g = 60; break;
                case "F4": g = 61; break;
                case "F5": g = 62; break;
                case "F6": g = 63; break;
                case "F7": g = 64; break;
                case "F8": g = 65; break;
                case "F9": g = 66; break;
                case "F10": g = 67; break;
                case "F11": g = 68; break;
                case "F12": g = 69; break;
                case "Print": g = 70; break;
                case "Scroll": g = 71; break;
                case "Pause": g = 72; break;
                case "`": g = 53; break;
                // The digits run from 1 at 30 up to 9 at 38, and 0 follows 9 at 39 rather than
                // coming before 1.
                case "1": g = 30; break;
                case "2": g = 31; break;
                case "3": g = 32; break;
                case "4": g = 33; break;
                case "5": g = 34; break;
                case "6": g = 35; break;
                case "7": g = 36; break;
                case "8": g = 37; break;
                case "9": g = 38; break;
                case "0": g = 39; break;
                case "-": g = 45; break;
                case "=": g = 46; break;
                // This table uses the spellings "BackSpace", "Page Up" and "Page Down". Any other
                // capitalisation or spacing falls to the default and gives 0.
                case "BackSpace": g = 42; break;
                case "Insert": g = 73; break;
                case "Home": g = 74; break;
                case "Page Up": g = 75; break;
                case "Num Lock": g = 83; break;
                case "Pad /": g = 84; break;
                case "Pad *": g = 85; break;
                case "Pad -": g = 86; break;
                case "Tab": g = 43; break;
                // Letter codes follow alphabetical order from A at 4, so a letter's code is 4 plus
                // its position counting A as 0. Q is at position 16, which gives 20, and Z gives
                // 29.
                case "Q": g = 20; break;
                case "W": g = 26; break;
                case "E": g = 8; break;
                case "R": g = 21; break;
                case "T": g = 23; break;
                case "Y": g = 28; break;
                case "U": g = 24; break;
                case "I": g = 12; break;
                case "O": g = 18; break;
                case "P": g = 19; break;
                case "[": g = 47; break;
                case "]": g = 48; break;
                case "\\": g = 49; break;
                case "Delete": g = 76; break;
                case "End": g = 77; break;
                case "Page Down": g = 78; break;
                // The keypad digits run from Pad 1 at 89 up to Pad 9 at 97, and Pad 0 (98) and Pad
                // . (99) come after them. The codes therefore are not in the order of the keypad
                // rows shown.
                case "Pad 7": g = 95; break;
                case "Pad 8": g = 96; break;
                case "Pad 9": g = 97; break;
                case "Pad +": g = 87; break;
                case "Caps": g = 57; break;
                case "A": g = 4; break;
                case "S": g = 22; break;
                case "D": g = 7; break;
                case "F": g = 9; break;
                case "G": g = 10; break;
                case "H": g = 11; break;
                case "J": g = 13; break;
                case "K": g = 14; break;
                case "L": g = 15; break;
                case ";": g = 51; break;
                case "'": g = 52; break;
                case "Enter": g = 40; break;
                case "Pad 4": g = 92; break;
                case "Pad 5": g = 93; break;
                case "Pad 6": g = 94; break;
                // The modifier keys occupy 224 to 230 in the same order as the bits in
                // GetModifierName. LCtrl 224, LShift 225, LAlt 226 and LWin 227 are followed by
                // RCtrl 228, RShift 229 and RAlt 230.
                case "LShift": g = 225; break;
                case "Z": g = 29; break;
                case "X": g = 27; break;
                case "C": g = 6; break;
                case "V": g = 25; break;
                case "B": g = 5; break;
                case "N": g = 17; break;
                case "M": g = 16; break;
                case ",": g = 54; break;
                case ".": g = 55; break;
                case "/": g = 56; break;
                case "RShift": g = 229; break;
                case "Up": g = 82; break;
                case "Pad 1": g = 89; break;
                case "Pad 2": g = 90; break;
                case "Pad 3": g = 91; break;
                case "Pad Enter": g = 88; break;
                case "LCtrl": g = 224; break;
                case "LWin": g = 227; break;
                case "LAlt": g = 226; break;
                case "Space": g = 44; break;
                case "RAlt": g = 230; break;
                case "RCtrl": g = 228; break;
                case "Left": g = 80; break;
                case "Down": g = 81; break;
                case "Right": g = 79; break;
                case "Pad 0": g = 98; break;
                case "Pad .": g = 99; break;
                // Unknown names, raw names such as "Oemplus", and null all return 0. Callers can
                // treat 0 as meaning that no key was found.
                default: g = 0; break;
            }
            return g;
        }

        /// <summary>
        /// Inverse of GetUsageCode. Each code it lists returns the exact name that GetUsageCode
        /// maps back to that code; for example, 42 gives "BackSpace" and 88 gives "Pad Enter", so a
        /// round trip keeps the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetUsageKeyName(byte e)
        {
            string g;
            switch (e)
            {
                case 41: g = "Esc"; break; case 58: g = "F1"; break; case 59: g = "F2"; break; case 60: g = "F3"; break; case 61: g = "F4"; break; case 62: g = "F5"; break; case 63: g = "F6"; break; case 64: g = "F7"; break; case 65: g = "F8"; break; case 66: g = "F9"; break; case 67: g = "F10"; break; case 68: g = "F11"; break; case 69: g = "F12"; break; case 70: g = "Print"; break; case 71: g = "Scroll"; break; case 72: g = "Pause"; break; case 53: g = "`"; break; case 30: g = "1"; break; case 31: g = "2"; break; case 32: g = "3"; break; case 33: g = "4"; break; case 34: g = "5"; break; case 35: g = "6"; break; case 36: g = "7"; break; case 37: g = "8"; break; case 38: g = "9"; break; case 39: g = "0"; break; case 45: g = "-"; break; case 46: g = "="; break; case 42: g = "BackSpace"; break; case 73: g = "Insert"; break; case 74: g = "Home"; break; case 75: g = "Page Up"; break; case 83: g = "Num Lock"; break; case 84: g = "Pad /"; break; case 85: g = "Pad *"; break; case 86: g = "Pad -"; break; case 43: g = "Tab"; break; case 20: g = "Q"; break; case 26: g = "W"; break; case 8: g = "E"; break; case 21: g = "R"; break; case 23: g = "T"; break; case 28: g = "Y"; break; case 24: g = "U"; break; case 12: g = "I"; break; case 18: g = "O"; break; case 19: g = "P"; break; case 47: g = "["; break; case 48: g = "]"; break; case 49: g = "\\"; break; case 76: g = "Delete"; break; case 77: g = "End"; break; case 78: g = "Page Down"; break; case 95: g = "Pad 7"; break; case 96: g = "Pad 8"; break; case 97: g = "Pad 9"; break; case 87: g = "Pad +"; break; case 57: g = "Caps"; break; case 4: g = "A"; break; case 22: g = "S"; break; case 7: g = "D"; break; case 9: g = "F"; break; case 10: g = "G"; break; case 11: g = "H"; break; case 13: g = "J"; break; case 14: g = "K"; break; case 15: g = "L"; break; case 51: g = ";"; break; case 52: g = "'"; break; case 40: g = "Enter"; break; case 92: g = "Pad 4"; break; case 93: g = "Pad 5"; break; case 94: g = "Pad 6"; break; case 225: g = "LShift"; break; case 29: g = "Z"; break; case 27: g = "X"; break; case 6: g = "C"; break; case 25: g = "V"; break; case 5: g = "B"; break; case 17: g = "N"; break; case 16: g = "M"; break; case 54: g = ","; break; case 55: g = "."; break; case 56: g = "/"; break; case 229: g = "RShift"; break; case 82: g = "Up"; break; case 89: g = "Pad 1"; break; case 90: g = "Pad 2"; break; case 91: g = "Pad 3"; break; case 88: g = "Pad Enter"; break; case 224: g = "LCtrl"; break; case 227: g = "LWin"; break; case 226: g = "LAlt"; break; case 44: g = "Space"; break; case 230: g = "RAlt"; break; case 228: g = "RCtrl"; break; case 80: g = "Left"; break; case 81: g = "Down"; break; case 79: g = "Right"; break; case 98: g = "Pad 0"; break; case 99: g = "Pad ."; break;
                // Unlisted codes, including the 0 that GetUsageCode returns for unknown names,
                // give "". That matches the empty result GetModifierName gives for values it does
                // not recognise.
                default: g = ""; break;
            }
            return g;
        }
    }
}
