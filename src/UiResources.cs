/*
 * Draws two 16 by 16 icons once, when the class is first used, and returns the same Bitmap objects
 * on every call, so disposing one would break every later caller.
 */
using System.Drawing;

namespace ArcClientUi
{
    internal static class UiResources
    {
        private static readonly Bitmap StatusBitmap = CreateBitmap(Color.SeaGreen);
        private static readonly Bitmap UpdateBitmap = CreateBitmap(Color.Orange);

        public static Bitmap GetStatusBitmap()
        {
            return StatusBitmap;
        }

        public static Bitmap GetUpdateBitmap()
        {
            return UpdateBitmap;
        }

        private static Bitmap CreateBitmap(Color color)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            {
                // Outside the 11 by 11 circle drawn from pixel 2, the image stays magenta.
                graphics.Clear(Color.Magenta);
                graphics.FillEllipse(brush, 2, 2, 11, 11);
            }
            return bitmap;
        }
    }
}
