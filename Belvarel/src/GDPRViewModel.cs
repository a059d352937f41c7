/*
 * Serves the GDPR screen by reusing PrivatePolicyViewModel unchanged, forwarding both services to
 * its constructor.
 */
using Belvarel.Interfaces;
using MvvmCross.Navigation;

namespace Belvarel
{
    public class GDPRViewModel : PrivatePolicyViewModel
    {
        public GDPRViewModel(IMvxNavigationService navigationService, IPrivacyPolicyService privacyPolicyService)
            : base(navigationService, privacyPolicyService)
        {

        }
    }
}
