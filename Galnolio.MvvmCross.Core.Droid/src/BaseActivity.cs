/*
 * Android activity base that exposes its MvvmCross view model typed as T and forwards create,
 * resume and pause to view models deriving from BaseViewModel or BaseViewModel<T>.
 */
using Android.OS;
using MvvmCross.Droid.Support.V4;

namespace Galnolio.MvvmCross.Core.Droid
{
	public class BaseActivity<T> : MvxFragmentActivity
		where T : class, global::MvvmCross.ViewModels.IMvxViewModel
	{
		protected T CurrentViewModel => ViewModel as T;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Forwarding runs after base.OnCreate, so MvvmCross has attached ViewModel by then. A
			// view model of neither type is left alone, and a null one fails both checks.
			if (CurrentViewModel is BaseViewModel)
			{
				(CurrentViewModel as BaseViewModel).OnCreate(null);
			}

			if (CurrentViewModel is BaseViewModel<T>)
			{
				(CurrentViewModel as BaseViewModel<T>).OnCreate(null);
			}
		}

		protected override void OnResume()
		{
			base.OnResume();

			if (CurrentViewModel is BaseViewModel)
			{
				(CurrentViewModel as BaseViewModel).OnResume(null);
			}

			if (CurrentViewModel is BaseViewModel<T>)
			{
				(CurrentViewModel as BaseViewModel<T>).OnResume(null);
			}
		}

		protected override void OnPause()
		{
			base.OnPause();

			if (CurrentViewModel is BaseViewModel)
			{
				(CurrentViewModel as BaseViewModel).OnSuspend();
			}

			if (CurrentViewModel is BaseViewModel<T>)
			{
				(CurrentViewModel as BaseViewModel<T>).OnSuspend();
			}
		}
	}
}
