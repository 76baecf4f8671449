// The project's own horizontal track bar (CustomControlLibrary): a track filled in SliderColor up
// to a round thumb, dragged with the mouse. Dragging raises ValueChanged; setting Value from code
// does not. Callers save on the inherited MouseUp event.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomControlLibrary
{
    public class CustomEventArgs : EventArgs
    {
    }

    public class CustomTrackBar : Control
    {
        public event EventHandler<CustomEventArgs> ValueChanged;

        private int value, minimum, maximum = 100;
        private Color sliderColor = Color.DodgerBlue;

        public CustomTrackBar()
        {
            // User painting with double buffering draws the control flicker-free; ResizeRedraw
            // repaints after each resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Kept within Minimum..Maximum.</summary>
        public int Value
        {
            get { return value; }
            // Clamps before storing: with the range 0..100, setting 150 stores 100 and -5 stores
            // 0.
            set { this.value = Math.Max(minimum, Math.Min(maximum, value)); Invalidate(); }
        }

        public int Minimum
        {
            get { return minimum; }
            // Reassigning Value clamps the current value into the new range without raising
            // ValueChanged.
            set { minimum = value; Value = this.value; }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Value = this.value; }
        }

        public Color SliderColor
        {
            get { return sliderColor; }
            set { sliderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Half the height less one, held to 2..8: a height of 10 gives 4, a height of 30 gives 8.
        /// </summary>
        private int ThumbRadius => Math.Max(2, Math.Min(8, Height / 2 - 1));

        /// <summary>
        /// Maps value across the track between the two radii; the long product keeps wide ranges
        /// from overflowing. Width 200, radius 8, range 0..100, value 50: 8 + 50*184/100 = 100.
        /// </summary>
        private int ThumbX => ThumbRadius + (maximum > minimum ? (int)((long)(value - minimum) * (Width - 2 * ThumbRadius) / (maximum - minimum)) : 0);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int r = ThumbRadius, cy = Height / 2, x = ThumbX;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Gray track first, then the filled part up to the thumb, then the thumb on top.
            using (var track = new Pen(Color.Gray, 4))
                e.Graphics.DrawLine(track, r, cy, Width - r, cy);
            using (var filled = new Pen(sliderColor, 4))
                e.Graphics.DrawLine(filled, r, cy, x, cy);
            using (var thumb = new SolidBrush(sliderColor))
                e.Graphics.FillEllipse(thumb, x - r, cy - r, 2 * r, 2 * r);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) SetFromX(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) SetFromX(e.X);
        }

        private void SetFromX(int x)
        {
            // At least 1 so a control narrower than the thumb does not divide by zero.
            int span = Math.Max(1, Width - 2 * ThumbRadius);
            int old = value;
            // Inverse of ThumbX: x = 100 on the control above gives round(92*100/184) = 50; points
            // past either end are clamped by Value.
            Value = minimum + (int)Math.Round((double)(x - ThumbRadius) * (maximum - minimum) / span);
            if (value != old) ValueChanged?.Invoke(this, new CustomEventArgs());
        }
    }
}
