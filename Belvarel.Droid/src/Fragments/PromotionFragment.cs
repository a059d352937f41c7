/*
 * Shows the promotion screen and, once loaded, uses the stored image saved under the key
 * "promotion" as the background of its main layout.
 */
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Widget;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class PromotionFragment : BaseFragment<PromotionSubViewModel>
    {
        private LinearLayout mainLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.PromotionFragment, null);

            mainLayout = view.FindViewById<LinearLayout>(Resource.Id.mainPromotionLayout);
            // Not awaited: the view is returned at once and the background is set later. With no
            // stored image, the layout keeps its own background.
            InitializeImages();
            return view;
        }

        private async void InitializeImages()
        {
            // get image from repo
            var imageDbRepository = new DataAccess.ImageDbRepository(BelvarelContext.Instance.DbConnection);
            var image = await imageDbRepository.GetImage("promotion");
            if (image != null)
            {
                // Builds a drawable straight from the image's file path.
                var d = Drawable.CreateFromPath(image.Path);
                mainLayout.SetBackgroundDrawable(d);
            }
        }
    }
}
