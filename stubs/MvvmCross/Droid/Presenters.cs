// Stands in for MvvmCross's Android view presenter: finds the activity or fragment of a view model type, starts activities by intent and finishes them on close.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Presenters
{
    public interface IMvxAndroidViewPresenter : IMvxViewPresenter
    {
    }

    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        const string RequestExtra = "MvxLaunchData";
        static readonly Dictionary<string, MvxViewModelRequest> requests = new Dictionary<string, MvxViewModelRequest>();
        readonly ILookup<Type, Type> viewTypes;

        public MvxAndroidViewPresenter(IEnumerable<Assembly> androidViewAssemblies)
        {
            viewTypes = androidViewAssemblies.Distinct().SelectMany(a => a.GetTypes())
                .Where(t => !t.IsAbstract && !t.ContainsGenericParameters && (typeof(MvxFragmentActivity).IsAssignableFrom(t) || typeof(MvxFragment).IsAssignableFrom(t)) && ViewModelTypeOf(t) != null)
                .ToLookup(ViewModelTypeOf);
        }

        // The view model type of a view is the view model type argument of its generic base (BaseActivity<T>, BaseFragment<T>).
        static Type ViewModelTypeOf(Type viewType)
        {
            for (var type = viewType; type != null; type = type.BaseType)
                if (type.IsGenericType && type.GetGenericArguments().FirstOrDefault(typeof(IMvxViewModel).IsAssignableFrom) is Type viewModelType)
                    return viewModelType;
            return null;
        }

        internal static IMvxViewModel LoadViewModel(MvxFragmentActivity activity)
        {
            var key = activity.Intent?.GetStringExtra(RequestExtra);
            MvxViewModelRequest request = null;
            if (key != null)
                lock (requests)
                    requests.Remove(key, out request);
            var viewModelType = ViewModelTypeOf(activity.GetType());
            request ??= viewModelType == null ? null : new MvxViewModelRequest(viewModelType);
            return request == null ? null : Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
        }

        // An activity is preferred to a fragment of the same view model; the app's presenter may choose otherwise.
        protected virtual Type GetViewType(Type viewModelType) =>
            viewTypes[viewModelType].OrderBy(t => typeof(MvxFragment).IsAssignableFrom(t)).ThenBy(t => t.FullName).FirstOrDefault();

        public virtual void Show(MvxViewModelRequest request)
        {
            var viewType = GetViewType(request.ViewModelType) ?? throw new InvalidOperationException("No view shows " + request.ViewModelType.Name);
            if (typeof(MvxFragment).IsAssignableFrom(viewType))
                ShowFragment(viewType, request);
            else
                ShowActivity(viewType, request);
        }

        protected virtual void ShowActivity(Type activityType, MvxViewModelRequest request)
        {
            var key = Guid.NewGuid().ToString();
            lock (requests)
                requests[key] = request;
            (Application.Activities.LastOrDefault() ?? Application.Context).StartActivity(new Intent(Application.Context, activityType).PutExtra(RequestExtra, key));
        }

        /// <summary>
        /// This always throws. MvvmCross's presenter places a fragment in its host activity
        /// according to the fragment's presentation attribute.
        /// </summary>
        protected virtual void ShowFragment(Type fragmentType, MvxViewModelRequest request) =>
            throw new InvalidOperationException(fragmentType.Name + " needs a host activity: the app's presenter shows fragments");

        public virtual void Close(IMvxViewModel viewModel)
        {
            foreach (var activity in Application.Activities.OfType<MvxFragmentActivity>().Reverse().ToList())
            {
                if (activity.ViewModel == viewModel)
                {
                    activity.Finish();
                    return;
                }
                var fragment = activity.SupportFragmentManager.Fragments.OfType<MvxFragment>().FirstOrDefault(f => f.ViewModel == viewModel);
                if (fragment != null)
                {
                    activity.SupportFragmentManager.BeginTransaction().Remove(fragment).Commit();
                    return;
                }
            }
        }

        /// <summary>
        /// Every hint is ignored here. MvvmCross's presenter acts on close hints.
        /// </summary>
        public virtual void ChangePresentation(MvxPresentationHint hint)
        {
        }
    }
}
