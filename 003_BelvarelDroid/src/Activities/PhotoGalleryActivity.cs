using Android.App;
using Android.OS;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity]
	public class PhotoGalleryActivity : BaseActivity<PhotoGalleryViewModel>
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView(Resource.Layout.activity_photo_gallery);
		}
	}
}
