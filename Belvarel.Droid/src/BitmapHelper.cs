/*
 * Decodes an image file at a reduced size and turns it upright by its EXIF orientation.
 * DecodeSampledBitmapFromFile reads only the bounds, picks a power-of-two sample size with
 * CalculateInSampleSize, decodes with it, then passes the bitmap to RotateIfNeeded.
 */
using Android.Graphics;
using Android.Media;
using System.IO;

namespace Belvarel.Droid
{
    public class BitmapHelper
    {
        /// <summary>
        /// Reads OutWidth and OutHeight, so the options must already hold bounds from a decode; the
        /// result stays 1 when the image fits. Example: 4000x3000 toward 500x500 gives halves of
        /// 2000x1500, and the sample doubles from 1 to 2 to 4 until 1500/4 is no longer above 500,
        /// so the result is 4.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            int height = options.OutHeight;
            int width = options.OutWidth;
            int inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {
                int halfHeight = height / 2;
                int halfWidth = width / 2;

                while ((halfHeight / inSampleSize) > reqHeight
                        && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }

        public static Bitmap DecodeSampledBitmapFromFile(string pathName, int reqWidth, int reqHeight)
        {
            // A missing path returns null before BitmapFactory or ExifInterface touch the file.
            if (string.IsNullOrEmpty(pathName) || !File.Exists(pathName))
                return null;

            var options = new BitmapFactory.Options();

            // The first decode fills only OutWidth and OutHeight and allocates no pixels.
            options.InJustDecodeBounds = true;

            BitmapFactory.DecodeFile(pathName, options);

            options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
            // Must be reset, or the second decode would again return only bounds.
            options.InJustDecodeBounds = false;

            var bitmap = BitmapFactory.DecodeFile(pathName, options);
            return RotateIfNeeded(pathName, bitmap);
        }

        public static Bitmap RotateIfNeeded(string pathName, Bitmap bitmap)
        {
            var exif = new ExifInterface(pathName);

            var orientation = exif.GetAttributeInt(ExifInterface.TagOrientation, (int)Android.Media.Orientation.Normal);

            int rotate = 0;

            // Any other orientation value, including the mirrored ones, leaves rotate at 0 and
            // returns the bitmap unchanged.
            switch (orientation)
            {
                case (int)Android.Media.Orientation.Rotate90:
                    rotate = 90;
                    break;
                case (int)Android.Media.Orientation.Rotate180:
                    rotate = 180;
                    break;
                case (int)Android.Media.Orientation.Rotate270:
                    rotate = 270;
                    break;
            }

            if (rotate != 0)
            {
                Matrix matrix = new Matrix();
                matrix.PreRotate(rotate);
                var rotated = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, false);
                bitmap.Recycle();
                bitmap = rotated.Copy(Bitmap.Config.Argb8888, true);
                rotated.Recycle();
            }

            return bitmap;
        }
    }
}
