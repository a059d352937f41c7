/*
 * Inflates the bound homepage layout and gives the view model a reselect-product callback that
 * makes the hosting MainActivity switch to the photos fragment.
 */
using Android.OS;
using Android.Views;
using Belvarel.Droid.Activities;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
	public class HomepageSubFragment : BaseFragment<HomepageSubViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			var view = this.BindingInflate(Resource.Layout.FragmentHomepageSub, null);

			// Without a view model, no callback is attached.
			if(CurrentViewModel != null)
			{
				CurrentViewModel.OnReselectProduct = new Action(OnReselectProduct);
			}

			return view;
		}

		private void OnReselectProduct()
		{
			(Activity as MainActivity).SwitchToPhotosFragment();
		}
	}
}
