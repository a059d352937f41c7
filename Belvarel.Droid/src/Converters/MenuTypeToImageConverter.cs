/*
 * Picks the drawable resource id shown for a MenuItem.MenuType. Each of the five listed types has
 * its own drawable. Any other value falls back to tb_order, the same icon as ORDER.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;
using Belvarel.Models;

namespace Belvarel.Droid.Converters
{
    public class MenuTypeToImageConverter : MvxValueConverter<MenuItem.MenuType, int>
    {
        protected override int Convert(MenuItem.MenuType value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case MenuItem.MenuType.ORDER:
                    return Resource.Drawable.tb_order;

                case MenuItem.MenuType.ALL_PHOTOS:
                    return Resource.Drawable.tb_photo;

                case MenuItem.MenuType.SETTINGS:
                    return Resource.Drawable.tb_settings;

                case MenuItem.MenuType.PROMOTION:
                    return Resource.Drawable.cake_icon;

                case MenuItem.MenuType.SETTINGS_MAIN:
                    return Resource.Drawable.settings_icon;

                default:
                    return Resource.Drawable.tb_order;
            }
        }
    }
}
