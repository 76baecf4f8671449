// Part of the stand-in for MechanikaDesign.WinForms.UI.ColorPicker: the colour axes each
// ColorMode puts on the slider and on the box's x and y, shared by ColorBox2D and ColorSliderVertical.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace MechanikaDesign.WinForms.UI.ColorPicker
{
    internal static class ColorSpace
    {
        private static bool IsHsl(ColorModes mode) => mode >= ColorModes.Hue;

        /// <summary>Component indexes (into H,S,L or R,G,B) of the slider axis and the box's x and y axes.</summary>
        public static void Axes(ColorModes mode, out int slider, out int x, out int y)
        {
            slider = (int)mode % 3;
            x = slider == 0 ? (IsHsl(mode) ? 1 : 2) : slider == 1 ? (IsHsl(mode) ? 0 : 2) : 0;
            y = 3 - slider - x;
        }

        /// <summary>The colour as three 0..1 components of the mode's space (H,S,L or R,G,B).</summary>
        public static double[] Get(ColorModes mode, HslColor c)
        {
            if (IsHsl(mode)) return new[] { c.H, c.S, c.L };
            Color rgb = c.RgbValue;
            return new[] { rgb.R / 255.0, rgb.G / 255.0, rgb.B / 255.0 };
        }

        public static HslColor Make(ColorModes mode, int a, double[] v)
        {
            if (IsHsl(mode)) return new HslColor(a, v[0], v[1], v[2]);
            return HslColor.FromColor(Color.FromArgb(a, Byte(v[0]), Byte(v[1]), Byte(v[2])));
        }

        private static int Byte(double v) => (int)Math.Round(Math.Min(1.0, Math.Max(0.0, v)) * 255);

        /// <summary>An opaque w x h bitmap whose pixel (x, y) is f(x / (w-1), 1 - y / (h-1)).</summary>
        public static Bitmap Render(int w, int h, Func<double, double, Color> f)
        {
            var px = new int[w * h];
            for (int j = 0; j < h; j++)
                for (int i = 0; i < w; i++)
                    px[j * w + i] = Color.FromArgb(255, f(i / Math.Max(1.0, w - 1), 1 - j / Math.Max(1.0, h - 1))).ToArgb();
            var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(px, 0, data.Scan0, px.Length);
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
