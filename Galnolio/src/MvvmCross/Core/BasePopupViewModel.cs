/*
 * Bindable visibility flag for popups; setting IsShown raises a change notification every time,
 * even when the value is the same.
 */
namespace Galnolio.MvvmCross.Core
{
    using global::MvvmCross.ViewModels;

    public class BasePopupViewModel : MvxNotifyPropertyChanged
    {
        private bool isShown;

        public bool IsShown
        {
            get => this.isShown;
            set
            {
                this.isShown = value;
                this.RaisePropertyChanged(() => this.IsShown);
            }
        }
    }
}
