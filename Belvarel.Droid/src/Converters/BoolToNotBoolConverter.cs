/*
 * Inverts a bound bool, so a view property can follow the opposite of a view-model flag.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Belvarel.Droid.Converters
{
    public class BoolToNotBoolConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}
