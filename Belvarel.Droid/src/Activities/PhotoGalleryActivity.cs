using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using Belvarel.Droid.Listeners;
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
			// As on the all-photos tab, reaching the end of the list loads the next batch.
			FindViewById<RecyclerView>(Resource.Id.gallery).AddOnScrollListener(new RecyclerViewScrollListener(null, async () => await CurrentViewModel.LoadImages(), null));
		}
	}
}
