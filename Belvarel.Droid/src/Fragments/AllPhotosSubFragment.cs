/*
 * Shows the photo gallery for AllPhotosSubViewModel in an MvxRecyclerView, using a LayoutManager
 * from the superslim library and a HeaderGridViewAdapter. A RecyclerViewScrollListener is given
 * OnScrolledToBottom, which asks the view model to load more images. If the layout has no gallery
 * view, the fragment returns the inflated view without any of this setup.
 */
using Android.OS;
using Android.Views;
using Android.Graphics;

using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

using Com.Zenrirel.Superslim;

using Belvarel.DataAccess;
using Belvarel.Droid.Listeners;
using Belvarel.Droid.Adapters;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class AllPhotosSubFragment : BaseFragment<AllPhotosSubViewModel>
    {
        MvxRecyclerView recyclerView;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_photo_gallery, null);

            //-------------------------------------------------------------------------------
            recyclerView = view.FindViewById<MvxRecyclerView>(Resource.Id.gallery);

            if (recyclerView != null)
            {
                // Tells the RecyclerView that its own size does not depend on adapter contents, so
                // item changes need not relayout the whole list.
                recyclerView.HasFixedSize = true;

                // layoutmanager
                LayoutManager layoutManager = new LayoutManager(this.Context);
                // This same LayoutManager instance is also handed to the scroll listener below, so
                // both work from one layout state.
                recyclerView.SetLayoutManager(layoutManager);

                // adapter
                recyclerView.Adapter = new HeaderGridViewAdapter();

                // scroll listener
                var scrollListener = new RecyclerViewScrollListener(layoutManager, OnScrolledToBottom, null);
                recyclerView.AddOnScrollListener(scrollListener);                
            }
            return view;
        }        

        /// <summary>
        /// Being async void, this returns to the scroll listener at its first await, before
        /// LoadImages completes. Exceptions from the load are not seen by the listener.
        /// </summary>
        private async void OnScrolledToBottom()
        {            
            await CurrentViewModel.LoadImages();
        }
    }
}
