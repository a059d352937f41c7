using Android.OS;
using MvvmCross.Droid.Support.V4;

namespace Galnolio.MvvmCross.Core.Droid
{
	/// <summary>
	/// Fragment base that exposes the view model typed as T and forwards its lifecycle, as BaseActivity does.
	/// </summary>
	public class BaseFragment<T> : MvxFragment
		where T : class, global::MvvmCross.ViewModels.IMvxViewModel
	{
		protected T CurrentViewModel => ViewModel as T;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			(CurrentViewModel as BaseViewModel)?.OnCreate(null);
		}

		public override void OnResume()
		{
			base.OnResume();
			(CurrentViewModel as BaseViewModel)?.OnResume(null);
		}

		public override void OnPause()
		{
			base.OnPause();
			(CurrentViewModel as BaseViewModel)?.OnSuspend();
		}
	}
}
