/*
 * Shown when a subscription has ended. Its one command marks the shared photographer's
 * subscription as inactive and then navigates to the login view model.
 */
using MvvmCross.Commands;

namespace Belvarel
{
    public class EndOfSubscriptionViewModel : BelvarelBaseViewModel
    {
        #region Properties

        MvxCommand onShowLoginScreen;
        public MvxCommand OnShowLoginScreen
        {
            get
            {
                return onShowLoginScreen ?? (onShowLoginScreen = new MvxCommand(() => NavigateToLoginPage()));
            }
        }

        public void NavigateToLoginPage()
        {
            // State.Photographer must already be set, or this line throws.
            State.Photographer.SubscriptionIsInactive = true;
            ShowViewModel<LoginViewModel>();
        }

        #endregion
    }
}
