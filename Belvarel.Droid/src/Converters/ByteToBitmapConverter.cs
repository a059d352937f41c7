/*
 * Decodes a bound byte array into a Bitmap with BitmapFactory. Null or empty arrays give null. If
 * decoding throws, the exception goes to StaticExceptionHandler and the result is also null, so
 * the target sees no image instead of an error.
 */
using System;
using Android.Graphics;
using MvvmCross.Converters;
using System.Globalization;

namespace Belvarel.Droid.Converters
{
    public class ByteToBitmapConverter : MvxValueConverter<byte[], Bitmap>
    {
        protected override Bitmap Convert(byte[] value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || value.Length == 0)
                return null;

            Bitmap image = null;
            try
            {
                image = BitmapFactory.DecodeByteArray(value, 0, value.Length);
            }
            catch (Exception ex)
            {
                BelvarelBaseViewModel.StaticExceptionHandler(ex);
            }

            return image;
        }
    }
}
