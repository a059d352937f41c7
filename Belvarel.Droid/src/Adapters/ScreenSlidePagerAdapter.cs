/*
 * Feeds a four-page pager, homepage, photos, order and settings, and gives each tab an icon-only
 * custom view. GetItem builds each page's fragment with a fresh view model on first request,
 * records it with its position, and returns that same instance afterwards. CallFragmentIsShowing
 * then uses those records to tell every created page whether it is the one on screen; pages never
 * requested are not told.
 */
using System.Collections.Generic;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;
using MvvmCross;
using Belvarel.Droid.Fragments;
using MvvmCross.Navigation;
using System.Linq;

namespace Belvarel.Droid.Adapters
{
    class ScreenSlidePagerAdapter : FragmentPagerAdapter, com.refractored.ICustomTabProvider
    {
        /// <summary>
        /// One record per created page, added by GetItem; each case looks up its position before
        /// building, so no position gets a second entry.
        /// </summary>
        private List<FragmentPosition> fragments = new List<FragmentPosition>();

        public ScreenSlidePagerAdapter (FragmentManager fragmentManager) : base(fragmentManager)
        {

        }
        /// <summary>
        /// Indexed by tab position; its four entries match Count, so position 2 shows the shopping
        /// cart icon.
        /// </summary>
        private readonly int[] icons = new int[] { Resource.Drawable.star, Resource.Drawable.camera_button, Resource.Drawable.shopping_cart, Resource.Drawable.settings };

        public override int Count { get; } = 4;

        /// <summary>
        /// With position 2, the order fragment gets OnHiddenChanged(false) and the homepage, photos
        /// and settings fragments, if created, get true.
        /// </summary>
        public void CallFragmentIsShowing (int positon)
        {
            foreach (FragmentPosition fragmentPosition in fragments)
            {
                fragmentPosition.Fragment.OnHiddenChanged(fragmentPosition.Position != positon);
            }
        }
        public View GetCustomTabView(ViewGroup parent, int position)
        {
            // Inflated without attaching to parent, which only supplies layout parameters; the tab
            // holds just an icon, no title.
            View v = LayoutInflater.From(Android.App.Application.Context).Inflate(Resource.Layout.customtab, parent, false);
            v.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(icons[position]);
            return v;
        }

        public override Fragment GetItem (int position)
        {
            // The navigation service is resolved from the MvvmCross container on every call and
            // handed to each new view model.
            var navigationService = Mvx.Resolve<IMvxNavigationService> ();
            // Positions outside 0 to 3 fall to default and return null.
            switch (position) {
				case 0:
					// A cached fragment of the expected type is returned as is; only on a miss is
					// a new one built and recorded.
					var fragmentPos = fragments.FirstOrDefault(x => x.Position == position);
					var homepageSubFragment = fragmentPos?.Fragment as HomepageSubFragment;
					if (homepageSubFragment == null)
					{
                        homepageSubFragment = new HomepageSubFragment
                        {
                            ViewModel = new HomepageSubViewModel(navigationService)
                        };
                        fragments.Add(new FragmentPosition
                        {
                            Fragment = homepageSubFragment,
                            Position = position
                        });
					}
					return homepageSubFragment;
                case 1:
					var fragmentPos1 = fragments.FirstOrDefault(x => x.Position == position);
					var photosSubFragment = fragmentPos1?.Fragment as PhotosSubFragment;
					if (photosSubFragment == null)
					{
						photosSubFragment = new PhotosSubFragment 
						{
							ViewModel = new PhotosSubViewModel (navigationService)
						};
						fragments.Add(new FragmentPosition
						{
							Fragment = photosSubFragment,
							Position = position
						});
					}
					return photosSubFragment;
                case 2:
					var fragmentPos2 = fragments.FirstOrDefault(x => x.Position == position);
					var orderSubFragment = fragmentPos2?.Fragment as OrderSubFragment;
					if (orderSubFragment == null)
					{
						orderSubFragment = new OrderSubFragment
						{
							ViewModel = new OrderSubViewModel(navigationService)
						};
						fragments.Add(new FragmentPosition
						{
							Fragment = orderSubFragment,
							Position = position
						});
					}
					return orderSubFragment;
				case 3:
					var fragmentPos3 = fragments.FirstOrDefault(x => x.Position == position);
					var settingsSubFragment = fragmentPos3?.Fragment as SettingsSubFragment;
					if (settingsSubFragment == null)
					{
						settingsSubFragment = new SettingsSubFragment
						{
							ViewModel = new SettingsSubViewModel(navigationService)
						};
						fragments.Add(new FragmentPosition
						{
							Fragment = settingsSubFragment,
							Position = position
						});
					}
					return settingsSubFragment;

                default:
                    break;
            }
            return null;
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
