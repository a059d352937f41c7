/*
 * Shows the promotion image that login stored in the shared State and offers one command to leave
 * the screen: forward to format selection, or close this screen.
 */
namespace Belvarel
{
    public class PromotionViewModel : BelvarelBaseViewModel
    {
        private MvvmCross.Commands.MvxCommand onShowStartScreen;

        public string Image
        {
            get
            {
                return State.PromotionImage;
            }
        }

        public MvvmCross.Commands.MvxCommand OnShowStartScreen
        {
            get
            {
                if (onShowStartScreen == null)
                {
                    onShowStartScreen = new MvvmCross.Commands.MvxCommand(() =>
                    {
                        NavigateToHomePage();
                    });
                }

                return onShowStartScreen;
            }
        }

        /// <summary>
        /// True by default, so a new instance moves on to format selection. Setting it to false
        /// makes the command close this screen instead.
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
        /// Each read returns a new command whose action does nothing, replacing the base command.
        /// </summary>
        public override MvvmCross.Commands.MvxCommand OnBackCommand
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(() =>
                {
                    return;
                });
            }
        }
    }
}
