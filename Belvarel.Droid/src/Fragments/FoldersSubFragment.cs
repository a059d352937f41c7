/*
 * Inflates the albums layout bound to FoldersSubViewModel. When a permission request with code 1
 * returns with its first result granted, it asks the view model to load the albums. Any other
 * outcome just goes on to the base handling.
 */
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Content.PM;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class FoldersSubFragment : BaseFragment<FoldersSubViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_albums, null);
        
            return view;
        }


        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Only the first result is checked. An empty array, which Android delivers when the
            // request is interrupted, loads nothing.
            if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
            {
                if (requestCode == 1)
                {
                    // The pattern match also covers a null ViewModel, in which case nothing is
                    // loaded.
                    if (ViewModel is FoldersSubViewModel viewModel)
                        viewModel.LoadAlbums();
                }
            }

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);



        }

    }
}
