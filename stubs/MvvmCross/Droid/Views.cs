// Stands in for MvvmCross.Droid.Support.V4's activity and fragment that carry a view model and inflate their layouts with binding.
using Android.OS;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Droid.Support.V4
{
    public class MvxFragmentActivity : AndroidX.Fragment.App.FragmentActivity, IMvxBindingContextOwner
    {
        public MvxFragmentActivity()
        {
            BindingContext = new MvxAndroidBindingContext(() => this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public IMvxViewModel ViewModel
        {
            get => (IMvxViewModel)BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        // Started by the presenter, the intent carries the request; started otherwise, the view model of the activity's type is loaded.
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (ViewModel == null)
                ViewModel = MvxAndroidViewPresenter.LoadViewModel(this);
        }

        public override void SetContentView(int layoutResID) => SetContentView(this.BindingInflate(layoutResID, null));
    }

    public class MvxFragment : AndroidX.Fragment.App.Fragment, IMvxBindingContextOwner
    {
        public MvxFragment()
        {
            BindingContext = new MvxAndroidBindingContext(() => Activity);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public IMvxViewModel ViewModel
        {
            get => (IMvxViewModel)BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }
}
