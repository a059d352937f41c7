/*
 * Scales a bitmap by one ratio for both sides, so the result fits the box and its shape is kept.
 */
using Android.Graphics;
using Square.Picasso;

namespace Belvarel.Droid.Bindings
{
    /// <summary>
    /// Fits the bitmap inside maxWidth by maxHeight and keeps its shape.
    /// </summary>
    public class ScaleTransformation : Java.Lang.Object, ITransformation
    {
        readonly int maxWidth;
        readonly int maxHeight;

        public ScaleTransformation(int maxWidth, int maxHeight)
        {
            this.maxWidth = maxWidth;
            this.maxHeight = maxHeight;
        }

        public Bitmap Transform(Bitmap source)
        {
            if (source.Width <= 0 || source.Height <= 0)
                return source;

            // The smaller ratio wins. For example, 2000 by 1000 into 500 by 500 gives 0.25 and 500
            // by 250. A 200 by 100 image gives 2.5, so it grows.
            float ratio = System.Math.Min((float)maxWidth / source.Width, (float)maxHeight / source.Height);
            return Bitmap.CreateScaledBitmap(source, (int)(source.Width * ratio), (int)(source.Height * ratio), true);
        }
    }
}
