/*
 * Inflates the promotion layout and sets the background of its "main" LinearLayout to the image
 * stored under the key "promotion". The image is read through an ImageDbRepository over
 * BelvarelContext's DbConnection. The read runs without blocking view creation. If no such image
 * is stored, the layout keeps the background from its XML.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Views;
using Android.OS;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

using Belvarel.DataAccess;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class PromotionSubFragment : BaseFragment<PromotionSubViewModel>
    {
        private LinearLayout mainLayout;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_promotion, null);

            // mainLayout has to be assigned before InitializeImages runs, because the async method
            // uses it once the image lookup completes.
            mainLayout = view.FindViewById<LinearLayout>(Resource.Id.main);

            InitializeImages();
            return view;
        }

        /// <summary>
        /// async void, so OnCreateView returns the view before GetImage finishes, and the
        /// background is applied later when the read completes.
        /// </summary>
        private async void InitializeImages()
        {
            var repo = new ImageDbRepository(BelvarelContext.Instance.DbConnection);

            var image = await repo.GetImage("promotion");

            if (image != null)
            {
                // Drawable.CreateFromPath returns null for a file it cannot read or decode, and
                // the background is then set to null.
                var d = Drawable.CreateFromPath(image.Path);
                mainLayout.SetBackgroundDrawable(d);
            }
        }
    }
}
