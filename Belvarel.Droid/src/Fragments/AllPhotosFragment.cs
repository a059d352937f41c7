/*
 * Shows the all-photos page as a bound recycler view and asks its view model for more images
 * whenever the list is scrolled to the bottom.
 */
using Android.OS;
using Android.Views;
using Android.Support.V7.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Belvarel.Droid.Adapters;
using Belvarel.Droid.Listeners;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Com.Zenrirel.Superslim;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class AllPhotosFragment : BaseFragment<AllPhotosSubViewModel>
    {
        private MvxRecyclerView recyclerView;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.HomeActivityFragment1, null);
            recyclerView = view.FindViewById<MvxRecyclerView>(Resource.Id.recyclerview);

            // The layout may lack the recycler view; in that case the view is returned without any
            // list setup.
            if (recyclerView != null)
            {
                recyclerView.HasFixedSize = true;
                // The same layout manager instance is shared with the scroll listener below.
                LayoutManager layoutManager = new LayoutManager(Context);
                recyclerView.SetLayoutManager(layoutManager);
                recyclerView.Adapter = new HeaderGridViewAdapter();

                var recyclerViewScrollListener = new RecyclerViewScrollListener(layoutManager, OnScrolledToBottom, null);
                recyclerView.AddOnScrollListener(recyclerViewScrollListener);
            }

            return view;
        }

        /// <summary>
        /// Declared async void so it can be passed as the listener's parameterless callback.
        /// </summary>
        private async void OnScrolledToBottom()
        {
            await CurrentViewModel.LoadImages();
        }
    }
}
