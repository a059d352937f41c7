using MvvmCross.Commands;

namespace Belvarel
{
    /// <summary>
    /// Greets the user whose session SplashViewModel restored, then goes on into the app.
    /// </summary>
    public class WelcomeViewModel : BelvarelBaseViewModel
    {
        MvxCommand onContinue;
        public MvxCommand OnContinue
        {
            get
            {
                return onContinue ?? (onContinue = new MvxCommand(GoOn));
            }
        }

        public string UserName
        {
            get
            {
                return State.UserName;
            }
        }

        public string LogoImage
        {
            get
            {
                return State.LogoImage;
            }
        }

        /// <summary>
        /// As at the end of login: a new promotion first, else format selection, which sets the
        /// default product the gallery adds; once that is known the main screen follows directly.
        /// </summary>
        public void GoOn()
        {
            if (!string.IsNullOrEmpty(State.PromotionImage))
            {
                ShowViewModel<PromotionViewModel>();
            }
            else if (State.DefaultProduct != null)
            {
                ShowViewModel<MainViewModel>();
            }
            else
            {
                ShowViewModel<SelectDefaultFormatViewModel>();
            }
        }
    }
}
