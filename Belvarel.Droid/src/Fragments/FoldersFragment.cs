/*
 * Inflates the folders layout with MvvmCross binding, so the FoldersSubViewModel drives its views
 * with no code-side setup.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Support.V7.Widget;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    /// <summary>
    /// Folders tab; all its content comes from layout bindings.
    /// </summary>
    public class FoldersFragment : BaseFragment<FoldersSubViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // No parent is passed, so the view is not attached here; the fragment host places the
            // returned view.
            var view = this.BindingInflate(Resource.Layout.HomeActivityFragment2, null);

            return view;
        }
    }
}
