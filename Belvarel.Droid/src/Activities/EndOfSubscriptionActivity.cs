/*
 * Shows the end-of-subscription layout; NoHistory removes the activity from the back stack once
 * the user leaves it.
 */
using Android.App;
using Android.OS;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity(NoHistory = true)]
	public class EndOfSubscriptionActivity : BaseActivity<EndOfSubscriptionViewModel>
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView(Resource.Layout.activity_end_of_subscription);
		}
	}
}
