/*
 * Base view model that keeps the injected navigation service and offers helpers. Navigation
 * requests are sent as presentation hints through ChangePresentation, background work runs through
 * Task.Run, and actions can be sent to the main thread. OnCreate, OnResume and OnSuspend are empty
 * hooks for subclasses to override.
 */
namespace Galnolio.MvvmCross.Core
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using global::MvvmCross;
    using global::MvvmCross.Base;
    using global::MvvmCross.Navigation;
    using global::MvvmCross.ViewModels;

    public class BaseViewModel : MvxViewModel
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
        /// Runs the function on the thread pool; the task ends with its result or its exception.
        /// </summary>
        protected Task<T> RunInAsync<T>(Func<T> action)
        {
            return Task.Run(action);
        }

        protected Task RunInAsync(Action action)
        {
            return Task.Run(action);
        }

        /// <summary>
        /// The token stops the action only if it is cancelled before the action starts; a running
        /// action must check it itself. A one-argument call binds to the overload above, since C#
        /// prefers the candidate with no omitted optional parameters.
        /// </summary>
        protected Task RunInAsync(Action action, CancellationToken ct = default(CancellationToken))
        {
            try
            {
                return Task.Run(action, ct);
            }
            catch (TaskCanceledException)
            {
                return Task.FromCanceled(ct);
            }
        }

        /// <summary>
        /// Asks the presenter to go back to view model T, carrying parameter in the hint.
        /// </summary>
        protected void BackToViewModel<T>(object parameter = null)
        {
            NavigationService.ChangePresentation(new BackToViewModelHint()
            {
                ViewModelType = typeof(T),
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
        /// Shows view model T through a ShowViewModelHint rather than Navigate, so the presenter
        /// decides how it appears.
        /// </summary>
        protected void NavigateToViewModel<T>(object parameter = null)
        {
            NavigationService.ChangePresentation(new ShowViewModelHint()
            {
                ViewModelType = typeof(T),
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
        /// Same as NavigateToViewModel, with IsModal set to true on the hint.
        /// </summary>
        protected void NavigateToModalViewModel<T>(object parameter = null)
        {
            NavigationService.ChangePresentation(new ShowViewModelHint()
            {
                ViewModelType = typeof(T),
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
        /// Resolves the MvvmCross main-thread dispatcher on each call and hands it the action, so
        /// work started with RunInAsync can update the UI.
        /// </summary>
        protected void RunOnMainThread(Action stuff)
        {
            var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
            dispatcher.RequestMainThreadAction(stuff, true);
        }
    }
}
