namespace Belvarel
{
    /// <summary>
    /// Shows the promotion image that LoginViewModel stored in State.
    /// </summary>
    public class PromotionViewModel : BelvarelBaseViewModel
    {
        private MvvmCross.Core.ViewModels.MvxCommand onShowStartScreen;

        public string Image
        {
            get
            {
                return State.PromotionImage;
            }
        }

        public MvvmCross.Core.ViewModels.MvxCommand OnShowStartScreen
        {
            get
            {
                if (onShowStartScreen == null)
                {
                    onShowStartScreen = new MvvmCross.Core.ViewModels.MvxCommand(() =>
                    {
                        NavigateToHomePage();
                    });
                }

                return onShowStartScreen;
            }
        }

        /// <summary>
        /// Defaults to true, so unless a caller clears it, leaving this screen opens format
        /// selection instead of closing.
        /// </summary>
        public bool InvokedOnStart { get; set; } = true;

        public void NavigateToHomePage()
        {
            if (InvokedOnStart)
            {
                ShowViewModel<SelectDefaultFormatViewModel>();
            }
            else
            {
                Close(this);
            }
        }

        /// <summary>
        /// Back does nothing on this screen, so the user can only leave it through
        /// OnShowStartScreen.
        /// </summary>
        public override MvvmCross.Core.ViewModels.MvxCommand OnBackCommand
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand(() =>
                {
                    return;
                });
            }
        }
    }
}
