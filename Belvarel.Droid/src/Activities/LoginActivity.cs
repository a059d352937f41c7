/*
 * Hosts the login screen: BaseActivity binds LoginViewModel, activity_login is inflated, and
 * NoHistory keeps it off the back stack.
 */
using Android.App;
using Android.OS;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity(NoHistory = true)]
	public class LoginActivity : BaseActivity<LoginViewModel>
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView(Resource.Layout.activity_login);
		}
	}
}
