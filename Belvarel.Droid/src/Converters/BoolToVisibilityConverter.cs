/*
 * Maps a bound bool to an Android visibility. By default true gives Visible and false gives Gone.
 * The parameter "IsReversed" swaps the two, and "UseInvisible" uses Invisible in place of Gone so
 * the hidden view keeps its space.
 */
using System;
using Android.Views;
using MvvmCross.Converters;
using System.Globalization;

namespace Belvarel.Droid.Converters
{
    public class BoolToVisibilityConverter : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starting from an empty string means a null or non-string parameter can still be
            // compared below, and it falls through to the default mapping.
            string param = string.Empty;
            if (parameter is string)
                param = parameter.ToString();

            var visibility = value ? ViewStates.Visible : ViewStates.Gone;

            if (param.Equals("IsReversed"))
            {
                if (visibility != ViewStates.Visible)
                    return ViewStates.Visible;
                else
                    return ViewStates.Gone;
            }
            else if (param.Equals("UseInvisible"))
            {
                // For example, false with "UseInvisible" gives Invisible, while true still gives
                // Visible.
                if (visibility != ViewStates.Visible)
                    return ViewStates.Invisible;
                else
                    return ViewStates.Visible;
            }
            else
            {
                return visibility;
            }
        }
    }
}
