/*
 * Pairs a menu kind and a display title with a view model Type. All three are set through the
 * constructor and simply stored.
 */
using MvvmCross.ViewModels;
using System;

namespace Belvarel.Models
{
    /// <summary>
    /// Model for the main menu button controls
    /// </summary>
    public class MenuItem : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Numbering starts at 1, so SETTINGS is 1, OFFERS is 2 and so on up to SETTINGS_MAIN at 9.
        /// The default value 0 matches no member.
        /// </summary>
        public enum MenuType { SETTINGS = 1, OFFERS, GDPR, OURADDRESS, ORDERHISTORY, ORDER, ALL_PHOTOS, PROMOTION, SETTINGS_MAIN };
        public MenuType Menu { get; set; }
        public string Title { get; set; }
        public Type ViewModelType { get; set; }
        public MenuItem(MenuType menu, string title, Type viewModelType)
        {
            Menu = menu;
            Title = title;
            ViewModelType = viewModelType;
        }
    }
}
