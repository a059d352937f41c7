/*
 * Holds a bindable email string; each assignment raises PropertyChanged for Email, even when the
 * value is unchanged.
 */
using MvvmCross.ViewModels;

namespace Belvarel.Droid.Services
{
    public class EnterEmailPopup : MvxNotifyPropertyChanged
    {
        private string email;
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
                RaisePropertyChanged(() => Email);
            }
        }
    }
}
