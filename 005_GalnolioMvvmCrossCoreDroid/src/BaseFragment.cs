using MvvmCross.Droid.Support.V4;

namespace Galnolio.MvvmCross.Core.Droid
{
	/// <summary>
	/// Fragment base that only exposes the view model typed as T; no lifecycle is forwarded here.
	/// </summary>
	public class BaseFragment<T> : MvxFragment
		where T : class, global::MvvmCross.ViewModels.IMvxViewModel
	{
		protected T CurrentViewModel => ViewModel as T;
	}
}
