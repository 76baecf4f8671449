// Stand-in for MechanikaDesign.WinForms.UI.ColorPicker's ColorBox2D: a 2D colour field over the
// two components the ColorMode does not put on the slider (Hue mode: x = saturation,
// y = luminance), picked with the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MechanikaDesign.WinForms.UI.ColorPicker
{
    public class ColorBox2D : UserControl
    {
        public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

        public event ColorChangedEventHandler ColorChanged;

        private ColorModes colorMode = ColorModes.Hue;
        private HslColor colorHsl = HslColor.FromAhsl(255);

        public ColorBox2D()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ColorModes ColorMode
        {
            get { return colorMode; }
            set { colorMode = value; Invalidate(); }
        }

        /// <summary>Setting does not raise ColorChanged: only a pick with the mouse does (the pages
        /// reset the box from code before they apply typed RGB values).</summary>
        public HslColor ColorHSL
        {
            get { return colorHsl; }
            set { colorHsl = value; Invalidate(); }
        }

        public Color ColorRGB
        {
            get { return colorHsl.RgbValue; }
            set { ColorHSL = HslColor.FromColor(value); }
        }

        /// <summary>Sets the colour without raising ColorChanged.</summary>
        public void SetRGBValue(Color color)
        {
            colorHsl = HslColor.FromColor(color);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ClientSize.Width < 2 || ClientSize.Height < 2) return;
            ColorSpace.Axes(colorMode, out _, out int xi, out int yi);
            double[] v = ColorSpace.Get(colorMode, colorHsl);
            using (Bitmap plane = ColorSpace.Render(ClientSize.Width, ClientSize.Height, (x, y) =>
            {
                double[] p = (double[])v.Clone();
                p[xi] = x;
                p[yi] = y;
                return ColorSpace.Make(colorMode, 255, p).RgbValue;
            }))
            {
                e.Graphics.DrawImageUnscaled(plane, 0, 0);
            }
            // Marker: a ring around the current colour, dark on light colours and light on dark.
            int mx = (int)Math.Round(v[xi] * (ClientSize.Width - 1));
            int my = (int)Math.Round((1 - v[yi]) * (ClientSize.Height - 1));
            using (var pen = new Pen(colorHsl.L > 0.5 ? Color.Black : Color.White, 1.5f))
                e.Graphics.DrawEllipse(pen, mx - 5, my - 5, 10, 10);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) Pick(e.X, e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) Pick(e.X, e.Y);
        }

        private void Pick(int x, int y)
        {
            ColorSpace.Axes(colorMode, out _, out int xi, out int yi);
            double[] v = ColorSpace.Get(colorMode, colorHsl);
            v[xi] = Math.Min(1.0, Math.Max(0.0, x / Math.Max(1.0, ClientSize.Width - 1)));
            v[yi] = Math.Min(1.0, Math.Max(0.0, 1 - y / Math.Max(1.0, ClientSize.Height - 1)));
            ColorHSL = ColorSpace.Make(colorMode, colorHsl.A, v);
            ColorChanged?.Invoke(this, new ColorChangedEventArgs());
        }
    }
}
