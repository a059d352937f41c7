/*
 * Makes a view Visible when the bound string is not null and Gone when it is null. The parameter
 * "IsReversed" inverts this; any other parameter, or none, keeps the plain mapping.
 */
using System;
using MvvmCross.Converters;
using Android.Views;
using System.Globalization;

namespace Belvarel.Droid.Converters
{
    public class HasValueToVisibilityConverter : MvxValueConverter<string, ViewStates>
    {
        protected override ViewStates Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            string param = string.Empty;
            if (parameter is string)
                param = parameter.ToString();

            // Only null counts as having no value. An empty string is not null, so it still gives
            // Visible.
            var retVisibility = value != null ? ViewStates.Visible : ViewStates.Gone;

            if (param.Equals("IsReversed"))
            {
                if (retVisibility != ViewStates.Visible)
                    return ViewStates.Visible;
                else
                    return ViewStates.Gone;
            }
            else
            {
                return retVisibility;
            }
        }
    }
}
