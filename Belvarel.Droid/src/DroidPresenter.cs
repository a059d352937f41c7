/*
 * Maps view models to Android views and decides how each one is shown. Tab view models resolve to
 * fragments through the fragments table. All photos and folders only turn the homepage pager,
 * while the other tabs replace the fragment in MainActivity's main_content unless one of that type
 * already fills it. ChangePresentation turns a show hint into a normal request. It turns a back
 * hint into a show when needed, then finishes the activities stacked above the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Support.V4.View;
using Belvarel.Droid.Activities;
using Belvarel.Droid.Fragments;
using Galnolio.MvvmCross.Core;
using MvvmCross;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.ViewModels;

namespace Belvarel.Droid
{
    public class DroidPresenter : MvxAndroidViewPresenter
    {
        // Of two generations of a fragment the fuller one shows: HomepageFragment hosts the photo pager.
        static readonly Dictionary<Type, Type> fragments = new Dictionary<Type, Type>
        {
            [typeof(HomepageSubViewModel)] = typeof(HomepageFragment),
            [typeof(AllPhotosSubViewModel)] = typeof(AllPhotosSubFragment),
            [typeof(FoldersSubViewModel)] = typeof(FoldersSubFragment),
            [typeof(OrderSubViewModel)] = typeof(OrderSubFragment),
            [typeof(SettingsSubViewModel)] = typeof(SettingsSubFragment),
            [typeof(PromotionSubViewModel)] = typeof(PromotionSubFragment)
        };

        public DroidPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }

        /// <summary>
        /// Tab view models come from the table, so FoldersSubViewModel gives FoldersSubFragment;
        /// any other type falls back to the MvvmCross lookup.
        /// </summary>
        protected override Type GetViewType(Type viewModelType) =>
            fragments.TryGetValue(viewModelType, out var fragmentType) ? fragmentType : base.GetViewType(viewModelType);

        // The tabs show in MainActivity; all photos and folders are the pages of the homepage's pager.
        protected override void ShowFragment(Type fragmentType, MvxViewModelRequest request)
        {
            // Needs at least one MainActivity in the list, since Last throws on none; the newest
            // one is used.
            var main = Application.Activities.OfType<MainActivity>().Last();
            if (request.ViewModelType == typeof(AllPhotosSubViewModel) || request.ViewModelType == typeof(FoldersSubViewModel))
            {
                // If any link is missing, such as no HomepageFragment or no view yet, pager stays
                // null and the request is dropped without showing anything.
                var pager = main.SupportFragmentManager.Fragments.OfType<HomepageFragment>().FirstOrDefault()?.View?.FindViewById<ViewPager>(Resource.Id.pagerMainActivity);
                // Folders is page 1 and all photos is page 0.
                if (pager != null)
                    pager.CurrentItem = request.ViewModelType == typeof(FoldersSubViewModel) ? 1 : 0;
                return;
            }
            // The tab shown stays as it is (asked to stay on Settings, its edits stay).
            if (main.SupportFragmentManager.Fragments.Any(f => f.GetType() == fragmentType && f.View?.Parent == main.FindViewById(Resource.Id.main_content)))
                return;
            // The fragment type needs a public parameterless constructor; its view model is loaded
            // from the request before the replace is committed.
            var fragment = (MvxFragment)Activator.CreateInstance(fragmentType);
            fragment.ViewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
            main.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.main_content, fragment).Commit();
        }

        public override void ChangePresentation(MvxPresentationHint hint)
        {
            // A show hint becomes an ordinary Show with the same parameter.
            if (hint is ShowViewModelHint show)
                Show(new MvxViewModelRequest(show.ViewModelType) { Parameter = show.Parameter });
            if (!(hint is BackToViewModelHint back))
                return;
            var viewType = GetViewType(back.ViewModelType);
            // Shows the target only when no activity of its view type is open.
            if (Application.Activities.All(a => a.GetType() != viewType))
                Show(new MvxViewModelRequest(back.ViewModelType) { Parameter = back.Parameter });
            // Finishes every activity after the first one of the target type, newest first; if
            // none of that type is in the list, nothing is finished.
            Application.Activities.SkipWhile(a => a.GetType() != viewType).Skip(1).Reverse().ToList().ForEach(a => a.Finish());
        }
    }
}
