/*
 * Hosts the welcome screen: BaseActivity binds WelcomeViewModel, activity_welcome is inflated, and
 * NoHistory drops it once left.
 */
using Android.App;
using Android.OS;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity(NoHistory = true)]
	public class WelcomeActivity : BaseActivity<WelcomeViewModel>
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView(Resource.Layout.activity_welcome);
		}
	}
}
