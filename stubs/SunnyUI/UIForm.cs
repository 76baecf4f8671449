// Stand-in for Sunny.UI's forms: UIForm (a window with a painted title strip) and UIPage
// (a borderless child form hosted in a tab page or panel, raising Initialize when shown and
// PageDeselecting when hidden).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        // Designers set a transparent back colour, which a top-level form cannot show: it is ignored.
        public override Color BackColor { get => base.BackColor; set { if (value.A == 255) base.BackColor = value; } }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public bool ShowTitle { get; set; } = true;
        public bool AllowShowTitle { get; set; } = true;
        public bool ShowRadius { get; set; }
        public bool ShowShadow { get; set; }
        public Color RectColor { get; set; } = Color.FromArgb(80, 160, 255);
        public Color TitleColor { get; set; } = Color.FromArgb(80, 160, 255);
        public Color TitleForeColor { get; set; } = Color.White;
        public Color ControlBoxFillHoverColor { get; set; }
        public Color ControlBoxForeColor { get; set; } = Color.White;
        public Font TitleFont { get; set; }
        public int TitleHeight { get; set; } = 35;
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowTitle) return;
            Rectangle title = new Rectangle(0, 0, ClientSize.Width, TitleHeight);
            using (SolidBrush fill = new SolidBrush(TitleColor))
                e.Graphics.FillRectangle(fill, title);
            TextRenderer.DrawText(e.Graphics, Text, TitleFont ?? Font, new Rectangle(6, 0, title.Width - 6, title.Height),
                TitleForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    public delegate void PageDeselectingEventHandler(object sender, PageDeselectingEventArgs e);

    public class PageDeselectingEventArgs : EventArgs { }

    public class UIPage : Form
    {
        public UIPage()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
        }

        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Color RectColor { get; set; }
        public Font TitleFont { get; set; }

        private bool shown;
        private Control parent;

        /// <summary>Raised each time the page becomes visible.</summary>
        public event EventHandler Initialize;

        /// <summary>Raised each time the page stops being visible (hidden, or its tab page left).</summary>
        public event PageDeselectingEventHandler PageDeselecting;

        // Mono does not tell children when their parent is hidden, so the parent (the tab page
        // or panel holding the page) is watched directly as well.
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (parent != null)
                parent.VisibleChanged -= OnParentVisibleChangedEvent;
            parent = Parent;
            if (parent != null)
                parent.VisibleChanged += OnParentVisibleChangedEvent;
        }

        private void OnParentVisibleChangedEvent(object sender, EventArgs e) => UpdateShown();

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateShown();
        }

        private void UpdateShown()
        {
            if (Disposing || IsDisposed || Visible == shown)
                return;
            shown = Visible;
            if (shown)
                Initialize?.Invoke(this, EventArgs.Empty);
            else
                PageDeselecting?.Invoke(this, new PageDeselectingEventArgs());
        }
    }
}
