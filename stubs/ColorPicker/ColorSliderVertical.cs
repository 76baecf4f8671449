// Stand-in for MechanikaDesign.WinForms.UI.ColorPicker's ColorSliderVertical: a vertical strip
// over the ColorMode's own component (Hue mode: the hue, shown fully saturated), bottom = 0,
// top = 1, with a nub dragged by the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MechanikaDesign.WinForms.UI.ColorPicker
{
    public class ColorSliderVertical : UserControl
    {
        public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

        public event ColorChangedEventHandler ColorChanged;

        private const int Inset = 4;   // strip margin at top and bottom, nub room at the sides is 8
        private ColorModes colorMode = ColorModes.Hue;
        private HslColor colorHsl = HslColor.FromAhsl(255);
        private int position;
        private Color nubColor = Color.White;

        public ColorSliderVertical()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ColorModes ColorMode
        {
            get { return colorMode; }
            set { colorMode = value; SyncPosition(); }
        }

        /// <summary>Setting raises ColorChanged.</summary>
        public HslColor ColorHSL
        {
            get { return colorHsl; }
            set { colorHsl = value; SyncPosition(); ColorChanged?.Invoke(this, new ColorChangedEventArgs()); }
        }

        /// <summary>Setting raises ColorChanged.</summary>
        public Color ColorRGB
        {
            get { return colorHsl.RgbValue; }
            set { ColorHSL = HslColor.FromColor(value); }
        }

        public Color NubColor
        {
            get { return nubColor; }
            set { nubColor = value; Invalidate(); }
        }

        /// <summary>The nub's y in pixels; colour changes move it to match the colour.</summary>
        public int Position
        {
            get { return position; }
            set { position = value; Invalidate(); }
        }

        private int StripHeight => Math.Max(2, ClientSize.Height - 2 * Inset);

        private void SyncPosition()
        {
            ColorSpace.Axes(colorMode, out int si, out _, out _);
            position = Inset + (int)Math.Round((1 - ColorSpace.Get(colorMode, colorHsl)[si]) * (StripHeight - 1));
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SyncPosition();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = ClientSize.Width - 16;
            if (w < 1 || ClientSize.Height <= 2 * Inset) return;
            ColorSpace.Axes(colorMode, out int si, out _, out _);
            double[] v = colorMode == ColorModes.Hue ? new[] { 0.0, 1.0, 0.5 } : ColorSpace.Get(colorMode, colorHsl);
            using (Bitmap strip = ColorSpace.Render(w, StripHeight, (x, y) =>
            {
                double[] p = (double[])v.Clone();
                p[si] = y;
                return ColorSpace.Make(colorMode, 255, p).RgbValue;
            }))
            {
                e.Graphics.DrawImageUnscaled(strip, 8, Inset);
            }
            // Nub: a triangle on each side of the strip pointing at Position.
            int right = ClientSize.Width - 1;
            using (var brush = new SolidBrush(nubColor))
            using (var pen = new Pen(ForeColor))
            {
                Point[] left = { new Point(0, position - 4), new Point(7, position), new Point(0, position + 4) };
                Point[] rightNub = { new Point(right, position - 4), new Point(right - 7, position), new Point(right, position + 4) };
                e.Graphics.FillPolygon(brush, left);
                e.Graphics.DrawPolygon(pen, left);
                e.Graphics.FillPolygon(brush, rightNub);
                e.Graphics.DrawPolygon(pen, rightNub);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) Pick(e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) Pick(e.Y);
        }

        private void Pick(int y)
        {
            ColorSpace.Axes(colorMode, out int si, out _, out _);
            double[] v = ColorSpace.Get(colorMode, colorHsl);
            v[si] = Math.Min(1.0, Math.Max(0.0, 1 - (y - Inset) / (double)(StripHeight - 1)));
            ColorHSL = ColorSpace.Make(colorMode, colorHsl.A, v);
        }
    }
}
