/*
 * Generic version of BaseViewModel for view models that receive a navigation parameter of type T.
 * It has the same navigation, background and main-thread helpers and empty lifecycle hooks, but no
 * cancellable RunInAsync.
 */
namespace Galnolio.MvvmCross.Core
{
    using System;
    using System.Threading.Tasks;
    using global::MvvmCross;
    using global::MvvmCross.Base;
    using global::MvvmCross.Navigation;
    using global::MvvmCross.ViewModels;

    public class BaseViewModel<T> : MvxViewModel<T>
    {
        public BaseViewModel(IMvxNavigationService navigationService)
        {
            this.NavigationService = navigationService;
        }

        public IMvxNavigationService NavigationService { get; private set; }

        public virtual void OnResume(object parameter = null)
        {
        }

        public virtual void OnCreate(object parameter = null)
        {
        }

        public virtual void OnSuspend()
        {
        }

        /// <summary>
        /// Overrides MvxViewModel&lt;T&gt;'s abstract Prepare with an empty body, so the navigation
        /// parameter is dropped unless a subclass overrides this method.
        /// </summary>
        public override void Prepare(T parameter)
        {
        }

        /// <summary>
        /// T0 names the result type so it doesn't clash with the class's T.
        /// </summary>
        protected Task<T0> RunInAsync<T0>(Func<T0> action)
        {
            return Task.Run(action);
        }

        protected Task RunInAsync(Action action)
        {
            return Task.Run(action);
        }

        /// <summary>
        /// Asks the presenter to go back to view model T0, carrying parameter in the hint.
        /// </summary>
        protected void BackToViewModel<T0>(object parameter = null)
        {
            NavigationService.ChangePresentation(new BackToViewModelHint()
            {
                ViewModelType = typeof(T0),
                Parameter = parameter
            });
        }

        protected void BackToViewModel(Type typeViewModel, object parameter = null)
        {
            NavigationService.ChangePresentation(new BackToViewModelHint()
            {
                ViewModelType = typeViewModel,
                Parameter = parameter
            });
        }

        /// <summary>
        /// Shows view model T0 through a ShowViewModelHint, leaving the presentation style to the
        /// presenter.
        /// </summary>
        protected void NavigateToViewModel<T0>(object parameter = null)
        {
            NavigationService.ChangePresentation(new ShowViewModelHint()
            {
                ViewModelType = typeof(T0),
                Parameter = parameter
            });
        }

        protected void NavigateToViewModel(Type typeViewModel, object parameter = null)
        {
            NavigationService.ChangePresentation(new ShowViewModelHint()
            {
                ViewModelType = typeViewModel,
                Parameter = parameter
            });
        }

        /// <summary>
        /// Same as NavigateToViewModel, with IsModal set to true.
        /// </summary>
        protected void NavigateToModalViewModel<T0>(object parameter = null)
        {
            NavigationService.ChangePresentation(new ShowViewModelHint()
            {
                ViewModelType = typeof(T0),
                Parameter = parameter,
                IsModal = true
            });
        }

        protected void NavigateToModalViewModel(Type typeViewModel, object parameter = null)
        {
            NavigationService.ChangePresentation(new ShowViewModelHint()
            {
                ViewModelType = typeViewModel,
                Parameter = parameter,
                IsModal = true
            });
        }

        /// <summary>
        /// Resolves the main-thread dispatcher on each call and hands it the action.
        /// </summary>
        protected void RunOnMainThread(Action stuff)
        {
            var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
            dispatcher.RequestMainThreadAction(stuff, true);
        }
    }
}
