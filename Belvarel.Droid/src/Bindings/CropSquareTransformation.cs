using Android.Graphics;
using Square.Picasso;

namespace Belvarel.Droid.Bindings
{
    /// <summary>
    /// Crops the centred square of the bitmap and shrinks its side by the given factor.
    /// </summary>
    public class CropSquareTransformation : Java.Lang.Object, ITransformation
    {
        readonly int factor;

        public CropSquareTransformation(int factor)
        {
            this.factor = factor;
        }

        public Bitmap Transform(Bitmap source)
        {
            int size = System.Math.Min(source.Width, source.Height);
            if (size <= 0)
                return source;

            var square = Bitmap.CreateBitmap(source, (source.Width - size) / 2, (source.Height - size) / 2, size, size, new Matrix(), true);
            int side = System.Math.Max(1, size / System.Math.Max(1, factor));
            return Bitmap.CreateScaledBitmap(square, side, side, true);
        }
    }
}
