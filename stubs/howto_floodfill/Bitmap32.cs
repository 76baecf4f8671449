// Stand-in for the howto_floodfill library's Bitmap32: a 32-bit ARGB view of a Bitmap that is
// locked, flood-filled in memory and written back on unlock.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace howto_floodfill
{
    public class Bitmap32
    {
        private readonly Bitmap bitmap;
        private BitmapData data;
        private int[] pixels;

        public Bitmap32(Bitmap bm)
        {
            bitmap = bm;
        }

        public void LockBitmap()
        {
            data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            pixels = new int[data.Stride / 4 * data.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
        }

        /// <summary>Fills the 4-connected area of the colour found at (x, y) with c.</summary>
        public void FloodFill(int x, int y, Color c)
        {
            int w = data.Width, h = data.Height, row = data.Stride / 4;
            if (x < 0 || y < 0 || x >= w || y >= h) return;
            int target = pixels[y * row + x], fill = c.ToArgb();
            if (target == fill) return;
            var stack = new Stack<Point>();
            stack.Push(new Point(x, y));
            while (stack.Count > 0)
            {
                Point p = stack.Pop();
                if (p.X < 0 || p.Y < 0 || p.X >= w || p.Y >= h || pixels[p.Y * row + p.X] != target) continue;
                pixels[p.Y * row + p.X] = fill;
                stack.Push(new Point(p.X + 1, p.Y));
                stack.Push(new Point(p.X - 1, p.Y));
                stack.Push(new Point(p.X, p.Y + 1));
                stack.Push(new Point(p.X, p.Y - 1));
            }
        }

        public void UnlockBitmap()
        {
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bitmap.UnlockBits(data);
            data = null;
            pixels = null;
        }
    }
}
