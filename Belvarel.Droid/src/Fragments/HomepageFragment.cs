/*
 * Hosts the home screen's two-tab pager (pictures, then folders) and keeps the selected tab and
 * both page view models in its own view model so they outlive recreation. On creation after a
 * saved state, it first reattaches view models to the restored child fragments, then builds the
 * pager at the saved tab. Each page change records the new index, tells the adapter which page
 * shows, copies the page view models back and swaps the tab highlight frames. OnSaveInstanceState
 * copies the same data before the base call.
 */
using System.Linq;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Belvarel.Droid.Adapters;
using Belvarel.Droid.Controls;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross;
using com.refractored;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
	public class HomepageFragment : BaseFragment<HomepageSubViewModel>
	{
		private DisableScrollViewPager viewPager;
		private HomepagePagerAdapter fragmentAdapter;
		private PagerSlidingTabStrip pageIndicator;
        private FrameLayout tabPictures;
        private FrameLayout tabFolders;
		/// <summary>
		/// Selected page index, 0 by default; persisted through CurrentViewModel.CurrentItem.
		/// </summary>
		private int currentItem;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			var view = this.BindingInflate(Resource.Layout.MainActivityHomepageFragment, null);

			// Child fragments come back from the fragment manager after recreation, but their view
			// models may be null, so they are refilled before the pager is built.
			if (savedInstanceState != null)
			{
				RestoreViewModels();
				currentItem = CurrentViewModel.CurrentItem;
			}

			InitializeViewPager(view);

			return view;
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			SaveViewModelStates();
			CurrentViewModel.CurrentItem = currentItem;
			base.OnSaveInstanceState(outState);
		}

		public void SaveViewModelStates()
		{
		    // Fragments are looked up by type, so each page's view model is found whatever its
		    // position; a missing fragment leaves the stored view model unchanged.
		    var allPhotosFragment = ChildFragmentManager.Fragments.FirstOrDefault(x => x is AllPhotosSubFragment) as AllPhotosSubFragment;
		    if (allPhotosFragment != null)
            {
                CurrentViewModel.AllPhotosViewModel = allPhotosFragment.ViewModel as AllPhotosSubViewModel;
            }

            var foldersFragment = ChildFragmentManager.Fragments.FirstOrDefault(x => x is FoldersSubFragment) as FoldersSubFragment;
		    if (foldersFragment != null)
		    {
		        CurrentViewModel.FoldersViewModel = foldersFragment.ViewModel as FoldersSubViewModel;
		    }
		}

	    private void RestoreViewModels()
		{
			var loader = Mvx.Resolve<IMvxViewModelLoader>();

			var allPhotosFragment = ChildFragmentManager.Fragments.FirstOrDefault(x => x is AllPhotosSubFragment) as AllPhotosSubFragment;
			// Only fragments without a view model are filled. The one saved earlier is preferred;
			// otherwise a fresh one is loaded through the MvvmCross loader.
			if (allPhotosFragment != null && allPhotosFragment.ViewModel == null)
			{
			    allPhotosFragment.ViewModel = (CurrentViewModel.AllPhotosViewModel ?? loader.LoadViewModel(
			                                       new MvxViewModelRequest(typeof(AllPhotosSubViewModel)))) as AllPhotosSubViewModel;
			}

			var foldersFragment = ChildFragmentManager.Fragments.FirstOrDefault(x => x is FoldersSubFragment) as FoldersSubFragment;
			if (foldersFragment != null && foldersFragment.ViewModel == null)
			{
				foldersFragment.ViewModel = (CurrentViewModel.FoldersViewModel ?? loader.LoadViewModel(
					new MvxViewModelRequest(typeof(FoldersSubViewModel)))) as FoldersSubViewModel;
			}
		}
        
		private void InitializeViewPager(View view)
		{
			// Title order must match the adapter's positions: 0 is pictures and 1 is folders.
			var titles = new[] { CurrentViewModel.Translator.GetText("PicturesLabel"), CurrentViewModel.Translator.GetText("FoldersLabel") };
            fragmentAdapter = new HomepagePagerAdapter(ChildFragmentManager, titles);

            tabPictures = view.FindViewById<FrameLayout>(Resource.Id.layoutTabPictures);
            tabFolders = view.FindViewById<FrameLayout>(Resource.Id.layoutTabFolders);

			viewPager = view.FindViewById<DisableScrollViewPager>(Resource.Id.pagerMainActivity);
			viewPager.Adapter = fragmentAdapter;
			// Passing false jumps to the saved page without animation.
			viewPager.SetCurrentItem(currentItem, false);
			viewPager.PageScrollStateChanged += ViewPager_PageScrollStateChanged;

			pageIndicator = view.FindViewById<PagerSlidingTabStrip>(Resource.Id.pageIndicatorMainActivity);
			pageIndicator.SetViewPager(viewPager);

            UpdateSlideBar(currentItem);
		}

        /// <summary>
        /// Index 0 hides the pictures frame and shows the folders frame, and index 1 does the
        /// reverse; any other index leaves both as they are.
        /// </summary>
        private void UpdateSlideBar(int index)
        {
            switch (index)
            {
                case 0:
                    tabPictures.Visibility = ViewStates.Invisible;
                    tabFolders.Visibility = ViewStates.Visible;
                    break;
                case 1:
                    tabPictures.Visibility = ViewStates.Visible;
                    tabFolders.Visibility = ViewStates.Invisible;
                    break;
            }
        }

		private void ViewPager_PageScrollStateChanged(object sender, ViewPager.PageScrollStateChangedEventArgs e)
		{
			// The event fires on every scroll state change, so work is done only when the page
			// index has actually changed.
			if (currentItem != viewPager.CurrentItem)
			{
				currentItem = viewPager.CurrentItem;
				fragmentAdapter.CallFragmentIsShowing(currentItem);
				SaveViewModelStates();
                UpdateSlideBar(currentItem);
			}
		}
	}
}
