/*
 * Maps a bound bool to a view alpha: true gives 0.5, half transparent, and false gives 1, fully
 * opaque.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Belvarel.Droid.Converters
{
    public class BoolToAlphaConverter : MvxValueConverter<bool, float>
    {
        protected override float Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == true)
                return 0.5f;
            else
                return 1;

        }
    }
}
