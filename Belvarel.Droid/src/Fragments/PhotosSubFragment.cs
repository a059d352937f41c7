/*
 * Hosts a two-page pager of folders and pictures child fragments, with a tab strip and two marker
 * views that show which page is active. On save and on each page change, the selected index and
 * the child fragments' view models are copied into this fragment's view model. On a rebuild, those
 * view models are handed back to the children before the pager is made, and the pager opens at the
 * stored page.
 */
using Android.OS;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Belvarel.Droid.Adapters;
using Belvarel.Droid.Controls;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System.Linq;

namespace Belvarel.Droid.Fragments
{
	public class PhotosSubFragment : BelvarelFragment<PhotosSubViewModel>
	{
		#region Variables

		DisableScrollViewPager viewPager;
		PhotosPagerAdapter fragmentAdapter;
		com.refractored.PagerSlidingTabStrip pageIndicator;
		private Android.Widget.FrameLayout tabPictures, tabFolders;

		/// <summary>
		/// Index of the shown page: 0 matches the first tab title (folders) and 1 the second
		/// (pictures).
		/// </summary>
		private int currentItem = 0;

		#endregion

		#region Lifecycle

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			var view = this.BindingInflate(Resource.Layout.FragmentPhotosSub, null);

			// On a rebuild the child fragments already exist in ChildFragmentManager but may have lost
			// their view models, so they are reattached before the pager is built.
			if(savedInstanceState != null)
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
			// Records the page index so that OnCreateView can reopen this page after a rebuild.
			CurrentViewModel.CurrentItem = currentItem;
			base.OnSaveInstanceState(outState);
		}

		#endregion

		#region ViewPager

		/// <summary>
		/// Finds each child fragment by type among ChildFragmentManager's fragments and copies its
		/// view model into the parent's; a missing child leaves the stored value as it was.
		/// </summary>
		public void SaveViewModelStates()
		{
			var allPhotosFragment = ChildFragmentManager.Fragments.FirstOrDefault(x => x is AllPhotosSubFragment) as AllPhotosSubFragment;
			if(allPhotosFragment != null)
			{
				CurrentViewModel.AllPhotosViewModel = allPhotosFragment.ViewModel as AllPhotosSubViewModel;
			}

			var foldersFragment = ChildFragmentManager.Fragments.FirstOrDefault(x => x is FoldersSubFragment) as FoldersSubFragment;
			if(foldersFragment != null)
			{
				CurrentViewModel.FoldersViewModel = foldersFragment.ViewModel as FoldersSubViewModel;
			}
		}

		/// <summary>
		/// Each child that came back without a view model gets the one saved in the parent or, if
		/// none was saved, a fresh one from the MvvmCross loader with no saved state.
		/// </summary>
		private void RestoreViewModels()
		{
			var loader = MvvmCross.Mvx.Resolve<MvvmCross.ViewModels.IMvxViewModelLoader>();
			var allPhotosFragment = ChildFragmentManager.Fragments.FirstOrDefault(x => x is AllPhotosSubFragment) as AllPhotosSubFragment;
			if(allPhotosFragment != null && allPhotosFragment.ViewModel == null)
			{
				allPhotosFragment.ViewModel = CurrentViewModel.AllPhotosViewModel ?? loader.LoadViewModel(new MvvmCross.ViewModels.MvxViewModelRequest(typeof(AllPhotosSubViewModel)), null, null) as AllPhotosSubViewModel;
			}

			var foldersFragment = ChildFragmentManager.Fragments.FirstOrDefault(x => x is FoldersSubFragment) as FoldersSubFragment;
			if(foldersFragment != null && foldersFragment.ViewModel == null)
			{
				foldersFragment.ViewModel = CurrentViewModel.FoldersViewModel ?? loader.LoadViewModel(new MvvmCross.ViewModels.MvxViewModelRequest(typeof(FoldersSubViewModel)), null, null) as FoldersSubViewModel;
			}
		}

		private void InitializeViewPager(View view)
		{
			// The adapter receives the titles in this order, folders first.
			var tabTitles = new[] { CurrentViewModel.Translator.GetText("FoldersLabel"), CurrentViewModel.Translator.GetText("PicturesLabel") };
			fragmentAdapter = new PhotosPagerAdapter(ChildFragmentManager, tabTitles);

			tabPictures = view.FindViewById<Android.Widget.FrameLayout>(Resource.Id.tabPictures);
			tabFolders = view.FindViewById<Android.Widget.FrameLayout>(Resource.Id.tabFolders);

			viewPager = view.FindViewById<DisableScrollViewPager>(Resource.Id.vpPager);
			viewPager.Adapter = fragmentAdapter;
			// Jumps without animation to the restored page, or to page 0 on a first build.
			viewPager.SetCurrentItem(currentItem, false);
			viewPager.PageScrollStateChanged += ViewPager_PageScrollStateChanged;

			pageIndicator = view.FindViewById<com.refractored.PagerSlidingTabStrip>(Resource.Id.pagerSlidingTabStrip);
			pageIndicator.SetViewPager(viewPager);
			// Sets the markers for the starting page, because the scroll handler only runs once
			// the user scrolls.
			UpdateSlideBar(currentItem);
		}

		private void UpdateSlideBar(int index)
		{

			// Only indexes 0 and 1 change anything; any other index leaves both markers as they
			// were.
			switch(index)
			{
				case 0:
					tabFolders.Visibility = ViewStates.Invisible;
					tabPictures.Visibility = ViewStates.Visible;
					break;
				case 1:
					tabFolders.Visibility = ViewStates.Visible;
					tabPictures.Visibility = ViewStates.Invisible;
					break;
			}
		}

		private void ViewPager_PageScrollStateChanged(object sender, ViewPager.PageScrollStateChangedEventArgs e)
		{
			// Scroll state changes fire several times per swipe, so this check makes the work run
			// once per real page change: a swipe from 0 to 1 notifies the adapter for page 1,
			// saves the child view models and swaps the markers.
			if(currentItem != viewPager.CurrentItem)
			{
				currentItem = viewPager.CurrentItem;
				fragmentAdapter.CallFragmentIsShowing(currentItem);
				SaveViewModelStates();

				UpdateSlideBar(currentItem);
			}
		}

		#endregion
	}
}
