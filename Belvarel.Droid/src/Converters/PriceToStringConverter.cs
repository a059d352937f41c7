/*
 * Formats a price with exactly two decimals and a point separator whatever the device culture,
 * then adds a space and "€". For example, 3.5f gives "3.50 €".
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Belvarel.Droid.Converters
{
    public class PriceToStringConverter : MvxValueConverter<float, string>
    {
        protected override string Convert(float value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Format("{0} {1}",
                value.ToString("F2", CultureInfo.InvariantCulture),
                "€");
        }
    }
}
