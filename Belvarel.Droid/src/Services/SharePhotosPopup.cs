/*
 * Holds a bindable do-not-show-again flag; every assignment raises PropertyChanged, equal value or
 * not, so bound views refresh.
 */
using MvvmCross.ViewModels;

namespace Belvarel.Droid.Services
{
    public class SharePhotosPopup : MvxNotifyPropertyChanged
    {
        private bool isDoNotShowAgainChecked;
        public bool IsDoNotShowAgainChecked
        {
            get
            {
                return isDoNotShowAgainChecked;
            }
            set
            {
                isDoNotShowAgainChecked = value;
                RaisePropertyChanged(() => IsDoNotShowAgainChecked);
            }
        }
    }
}
