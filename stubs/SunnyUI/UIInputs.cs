// Stand-in for Sunny.UI's input controls, each the matching Windows Forms control plus the
// style properties the driver sets: UITextBox (TextBox with IntValue/DoubleValue and a
// selection event), UIComboBox, UIListBox, UIRichTextBox, UIRadioButton, UICheckBox, UITrackBar.
// FillColor is the control's background (BackColor) where the base control has one; a transparent one
// shows the parent's back colour.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITextBoxSelectionArgs : EventArgs { }

    public class UITextBox : TextBox
    {
        // A transparent back colour, which this control cannot draw, shows its parent's back colour.
        private bool parentBackColor;
        public override Color BackColor { get => parentBackColor && Parent != null ? Parent.BackColor : base.BackColor; set { parentBackColor = value.A < 255; if (!parentBackColor) base.BackColor = value; else OnBackColorChanged(EventArgs.Empty); } }
        private int lastStart = -1, lastLength = -1;

        /// <summary>Raised after a mouse or key release that changed SelectionStart or SelectionLength.</summary>
        public event EventHandler<UITextBoxSelectionArgs> SelectionChanged;

        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillDisableColor { get; set; }
        public Color ForeDisableColor { get; set; }
        public Color RectColor { get; set; }
        public int Radius { get; set; }
        public bool ShowText { get; set; }
        public string Watermark { get; set; }
        public ContentAlignment TextAlignment { get => textAlignment; set { textAlignment = value; TextAlign = Align.Horizontal(value); } }
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        /// <summary>Text read as an integer (0 when it is not one); setting it writes the text.</summary>
        public int IntValue
        {
            get => int.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;
            set => Text = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Text read as a number (0 when it is not one); setting it writes the text.</summary>
        public double DoubleValue
        {
            get => double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;
            set => Text = value.ToString(CultureInfo.InvariantCulture);
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); CheckSelection(); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); CheckSelection(); }

        private void CheckSelection()
        {
            if (SelectionStart == lastStart && SelectionLength == lastLength) return;
            lastStart = SelectionStart;
            lastLength = SelectionLength;
            SelectionChanged?.Invoke(this, new UITextBoxSelectionArgs());
        }
    }

    public class UIComboBox : ComboBox
    {
        // A transparent back colour, which this control cannot draw, shows its parent's back colour.
        private bool parentBackColor;
        public override Color BackColor { get => parentBackColor && Parent != null ? Parent.BackColor : base.BackColor; set { parentBackColor = value.A < 255; if (!parentBackColor) base.BackColor = value; else OnBackColorChanged(EventArgs.Empty); } }
        private UIDropDownStyle dropDownStyle;

        public new UIDropDownStyle DropDownStyle
        {
            get => dropDownStyle;
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color FillDisableColor { get; set; }
        public Color ForeDisableColor { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemRectColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public int Radius { get; set; }
        public int SymbolSize { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        /// <summary>Removes all items and the text.</summary>
        public void Clear()
        {
            Items.Clear();
            Text = "";
        }
    }

    public class UIListBox : ListBox
    {
        // A transparent back colour, which this control cannot draw, shows its parent's back colour.
        private bool parentBackColor;
        public override Color BackColor { get => parentBackColor && Parent != null ? Parent.BackColor : base.BackColor; set { parentBackColor = value.A < 255; if (!parentBackColor) base.BackColor = value; else OnBackColorChanged(EventArgs.Empty); } }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color ItemSelectBackColor { get; set; }
    }

    public class UIRichTextBox : RichTextBox
    {
        // A transparent back colour, which this control cannot draw, shows its parent's back colour.
        private bool parentBackColor;
        public override Color BackColor { get => parentBackColor && Parent != null ? Parent.BackColor : base.BackColor; set { parentBackColor = value.A < 255; if (!parentBackColor) base.BackColor = value; else OnBackColorChanged(EventArgs.Empty); } }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public bool ScrollBarStyleInherited { get; set; }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public UIStyle Style { get; set; }
    }

    /// <summary>Checking one unchecks the other radio buttons of the same parent (RadioButton's own rule).</summary>
    public class UIRadioButton : RadioButton
    {
        public Color RadioButtonColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public Color CheckBoxColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    public class UITrackBar : TrackBar
    {
        // A transparent back colour, which this control cannot draw, shows its parent's back colour.
        private bool parentBackColor;
        public override Color BackColor { get => parentBackColor && Parent != null ? Parent.BackColor : base.BackColor; set { parentBackColor = value.A < 255; if (!parentBackColor) base.BackColor = value; else OnBackColorChanged(EventArgs.Empty); } }
    }
}
