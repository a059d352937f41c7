/*
 * Exposes the settings sub view model as a standalone view model, only passing the navigation
 * service through.
 */
using Belvarel.DataAccess;
using MvvmCross.Commands;
using MvvmCross;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross.Navigation;
using MvvmCross.Binding;
using MvvmCross.ViewModels;

namespace Belvarel
{
    public class SettingsViewModel : SettingsSubViewModel
    {
        public SettingsViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
    }
}
