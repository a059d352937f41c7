/*
 * Feeds a two-page pager, folders then all photos, and supplies its custom tabs, each with a title
 * and an indicator. GetItem builds each page's fragment with its own view model on first request
 * and caches it by position, so later requests return the same instance. GetCustomTabView keeps
 * every inflated tab, which CallFragmentIsShowing and GetItem later use to toggle indicators, so
 * both tabs must be inflated before those calls.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Belvarel.Droid.Fragments;
using MvvmCross;
using MvvmCross.Navigation;

namespace Belvarel.Droid.Adapters
{
	class PhotosPagerAdapter : FragmentPagerAdapter, com.refractored.ICustomTabProvider
	{
		/// <summary>
		/// Fragments already created, paired with their page; only these receive hidden or shown
		/// notifications.
		/// </summary>
		private List<FragmentPosition> fragments = new List<FragmentPosition>();
		private const int count = 2;
		private string[] titles;
		/// <summary>
		/// Filled by GetCustomTabView at the tab's position; an entry stays null until that tab is
		/// inflated.
		/// </summary>
		private RelativeLayout[] tabBarViews = new RelativeLayout[count];

		public PhotosPagerAdapter(FragmentManager fragmentManager, string[] titles) : base(fragmentManager)
		{
			this.titles = titles;
		}

		public override int Count { get; } = count;

		/// <summary>
		/// For position 1, the folders fragment gets OnHiddenChanged(true), the all-photos fragment
		/// gets false, and only the second tab's indicator is shown.
		/// </summary>
		public void CallFragmentIsShowing (int position)
		{
			foreach (FragmentPosition fragmentPosition in fragments)
			{
				fragmentPosition.Fragment.OnHiddenChanged(fragmentPosition.Position != position);
			}

			SetTabBarIndicatorVisibility(tabBarViews[0], position == 0);
			SetTabBarIndicatorVisibility(tabBarViews[1], position == 1);
		}

		public View GetCustomTabView(ViewGroup parent, int position)
		{
			// Inflated without attaching to parent, which only supplies layout parameters.
			var v = (RelativeLayout)LayoutInflater.From(Android.App.Application.Context).Inflate(Resource.Layout.customtab_photos, parent, false);
			var text = v.FindViewById<TextView>(Resource.Id.text);
			text.Text = titles[position];
			tabBarViews[position] = v;
			return v;
		}

		public override Fragment GetItem (int position)
		{
			var navigationService = Mvx.Resolve<IMvxNavigationService> ();
			// Any position other than 0 or 1 falls to default and returns null.
			switch (position) {
                case 0:
	                // Reuse the cached folders fragment if one was built earlier; only on a miss
	                // is a new one built and recorded.
	                var fragmentPos = fragments.FirstOrDefault(x => x.Position == position);
	                var foldersSubFragment = fragmentPos?.Fragment as FoldersSubFragment;
	                if (foldersSubFragment == null)
	                {
		                foldersSubFragment = new FoldersSubFragment
		                {
			                ViewModel = new FoldersSubViewModel (navigationService)
		                };
		                fragments.Add(new FragmentPosition
		                {
			                Fragment = foldersSubFragment,
			                Position = position
		                });
	                }
	                return foldersSubFragment;
                case 1:
					var fragmentPos1 = fragments.FirstOrDefault(x => x.Position == position);
					var allPhotosSubFragment = fragmentPos1?.Fragment as AllPhotosSubFragment;
					if (allPhotosSubFragment == null)
					{
						allPhotosSubFragment = new AllPhotosSubFragment
						{
							ViewModel = new AllPhotosSubViewModel (navigationService)
						};
						fragments.Add(new FragmentPosition
						{
							Fragment = allPhotosSubFragment,
							Position = position
						});
					}
					SetTabBarIndicatorVisibility(tabBarViews[0], true);
					SetTabBarIndicatorVisibility(tabBarViews[1], false);
					return allPhotosSubFragment;
				default:
                    break;
            }
            return null;
        }

		private void SetTabBarIndicatorVisibility(RelativeLayout tabBarItem, bool visible)
		{
			// Invisible rather than Gone keeps the indicator's space, so the tab layout does not
			// shift.
			tabBarItem.FindViewById<View>(Resource.Id.indicator).Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
		}

		/// <summary>
		/// Pairs a created fragment with the pager position it serves.
		/// </summary>
		class FragmentPosition
		{
			public Fragment Fragment { get; set; }
			public int Position { get; set; }
		}
	}
}
