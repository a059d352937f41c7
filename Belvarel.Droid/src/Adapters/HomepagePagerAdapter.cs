/*
 * Supplies the two pages of a view pager, creating each page fragment on first request and caching
 * it with its position, and builds the custom tab views for a tab strip. GetCustomTabView stores
 * each inflated tab so that CallFragmentIsShowing and GetItem can later switch the active-tab
 * indicator. Both of those read tabBarViews[0] and tabBarViews[1], so both tabs must be built
 * first; otherwise the indicator lookup hits a null entry. The host calls CallFragmentIsShowing on
 * each page change to tell the cached fragments which one is visible.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Support.V4.App;
using Android.Views;
using com.refractored;
using Belvarel.Droid.Fragments;
using MvvmCross.ViewModels;
using MvvmCross.Droid.Support.V4;
using Android.Widget;
using Android.Graphics;

namespace Belvarel.Droid.Adapters
{
    class HomepagePagerAdapter : FragmentPagerAdapter, ICustomTabProvider
    {
        /// <summary>
        /// Fixed page count; it sizes tabBarViews, and titles needs at least this many entries.
        /// </summary>
        const int count = 2;

        class FragmentPosition
        {
            public Fragment Fragment { get; set; }
            public int Position { get; set; }
        }

        private string[] titles;
        /// <summary>
        /// Cache of created page fragments keyed by pager position, so GetItem returns the same
        /// instance when asked again for a position.
        /// </summary>
        private List<FragmentPosition> fragments = new List<FragmentPosition>();
        private RelativeLayout[] tabBarViews = new RelativeLayout[count];

        public HomepagePagerAdapter(FragmentManager fragmentManager, string[] titles) : base(fragmentManager)
        {
            this.titles = titles;
        }

        public override int Count { get { return count; } }

        public void CallFragmentIsShowing(int position)
        {
            foreach (var x in fragments)
            {
                // Every cached fragment except the one at position is told it is hidden; for
                // position 1, the all-photos page gets true and the folders page gets false.
                x.Fragment.OnHiddenChanged(x.Position != position);
            }

            SetTabBarIndicatorVisibility(tabBarViews[0], position == 0);
            SetTabBarIndicatorVisibility(tabBarViews[1], position == 1);
        }

        public View GetCustomTabView(ViewGroup parent, int position)
        {
            // Passing parent with attachToRoot false gives the tab its layout parameters without
            // adding it to the parent, which is left to the caller.
            RelativeLayout tab = (RelativeLayout)LayoutInflater.From(Android.App.Application.Context).Inflate(Resource.Layout.CustomTab, parent, false);
            tab.FindViewById<TextView>(Resource.Id.title).Text = titles[position];
            tabBarViews[position] = tab;

            return tab;
        }

        private void SetTabBarIndicatorVisibility(RelativeLayout tabBarItem, bool visible)
        {
            tabBarItem.FindViewById<View>(Resource.Id.activeTabIndicator).Visibility =
                        visible ? ViewStates.Visible : ViewStates.Invisible;
        }
        
        public override Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    var allPhotosFragment = fragments.FirstOrDefault(x => x.Position == position)
                        ?.Fragment as AllPhotosSubFragment;
                    if (allPhotosFragment == null)
                    {
                        allPhotosFragment = new AllPhotosSubFragment
                        {
                            ViewModel = new AllPhotosSubViewModel()
                        };

                        fragments.Add(new FragmentPosition
                        {
                            Fragment = allPhotosFragment,
                            Position = position
                        });
                    }

                    // Only a request for page 0 moves the indicator here; page 1 leaves the
                    // indicator as it is.
                    SetTabBarIndicatorVisibility(tabBarViews[0], true);
                    SetTabBarIndicatorVisibility(tabBarViews[1], false);

                    return allPhotosFragment;
                case 1:
                    var foldersFragment = fragments.FirstOrDefault(x => x.Position == position)
                        ?.Fragment as FoldersSubFragment;
                    if (foldersFragment == null)
                    {
                        foldersFragment = new FoldersSubFragment
                        {
                            ViewModel = new FoldersSubViewModel()
                        };

                        fragments.Add(new FragmentPosition
                        {
                            Fragment = foldersFragment,
                            Position = position
                        });
                    }

                    return foldersFragment;
                // Positions other than 0 and 1 return null.
                default:
                    return null;
            }
        }
    }
}
