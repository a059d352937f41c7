/*
 * Shows the privacy policy by loading the view model's PrivacyPolicyFilePath into the WebView,
 * after the layout is inflated.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity]
	public class PrivatePolicyActivity : BaseActivity<PrivatePolicyViewModel>
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView(Resource.Layout.activity_private_policy);
			FindViewById<WebView>(Resource.Id.PrivatePolicyWebView).LoadUrl(CurrentViewModel.PrivacyPolicyFilePath);
		}
	}
}
