/*
 * Exposes the privacy policy file path from the injected service so the privacy policy screen can
 * show it.
 */
using System.Linq.Expressions;
using Belvarel.Interfaces;

namespace Belvarel
{
	public class PrivatePolicyViewModel : BelvarelBaseViewModel
	{
		IPrivacyPolicyService _privacyPolicyService;

		public string PrivacyPolicyFilePath => _privacyPolicyService.Path;

		public PrivatePolicyViewModel(IPrivacyPolicyService privacyPolicyService)
		{
			_privacyPolicyService = privacyPolicyService;
		}

	}
}
