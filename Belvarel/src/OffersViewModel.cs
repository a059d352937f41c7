/*
 * Gives the offers screen PromotionSubViewModel's behaviour unchanged, forwarding the navigation
 * service.
 */
using MvvmCross.Navigation;

namespace Belvarel
{
    public class OffersViewModel : PromotionSubViewModel
    {
        public OffersViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
    }
}
