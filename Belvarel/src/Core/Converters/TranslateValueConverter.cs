/*
 * Turns a translation plugin into text for a binding: the binding parameter, as a string, is the
 * key whose translation is returned.
 */
using System;
using System.Globalization;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross.Converters;

namespace Belvarel.Core.Converters
{
    public class TranslateValueConverter : MvxValueConverter<TranslatePlugin, string>
    {
        protected override string Convert(TranslatePlugin value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.GetText(parameter.ToString());
        }
    }
}
