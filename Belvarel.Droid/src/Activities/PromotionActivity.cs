/*
 * Hosts the promotion screen and lets the starting intent set the view model's InvokedOnStart flag
 * before the layout inflates.
 */
using Android.App;
using Android.OS;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity]
	public class PromotionActivity : BaseActivity<PromotionViewModel>
	{
		public const string InvokedOnStartExtraKey = "InvokedOnStart";

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// The current value is the default, so an intent without the extra leaves the flag as
			// it was.
			if (CurrentViewModel != null)
				CurrentViewModel.InvokedOnStart = Intent.GetBooleanExtra(InvokedOnStartExtraKey, CurrentViewModel.InvokedOnStart);

			SetContentView(Resource.Layout.activity_promotion);
		}
	}
}
