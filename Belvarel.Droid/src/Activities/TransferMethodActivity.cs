/*
 * Hosts transfer method choice: BaseActivity binds TransferMethodViewModel and OnCreate inflates
 * activity_transfer_method.
 */
using Android.App;
using Android.OS;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity]
	public class TransferMethodActivity : BaseActivity<TransferMethodViewModel>
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView(Resource.Layout.activity_transfer_method);
		}
	}
}
