/*
 * First screen started: runs the MvvmCross setup before resolving and starting the app start, and
 * NoHistory drops it once left.
 */
using Android.App;
using Android.OS;
using MvvmCross;
using MvvmCross.ViewModels;

namespace Belvarel.Droid.Activities
{
	[Activity(MainLauncher = true, NoHistory = true)]
	public class LauncherActivity : Activity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			new Setup(ApplicationContext).EnsureInitialized();
			Mvx.Resolve<IMvxAppStart>().Start();
		}
	}
}
