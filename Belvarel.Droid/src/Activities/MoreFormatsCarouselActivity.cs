/*
 * Hosts the more-formats carousel: BaseActivity binds MoreFormatsCarouselViewModel and OnCreate
 * inflates activity_more_formats_carousel.
 */
using Android.App;
using Android.OS;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity]
	public class MoreFormatsCarouselActivity : BaseActivity<MoreFormatsCarouselViewModel>
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView(Resource.Layout.activity_more_formats_carousel);
		}
	}
}
