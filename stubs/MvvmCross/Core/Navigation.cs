// Stands in for MvvmCross's navigation service and view presenter: every request is handed to the registered presenter.
using System;
using System.Threading.Tasks;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Presenters
{
    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void Close(IMvxViewModel viewModel);
        void ChangePresentation(MvxPresentationHint hint);
    }
}

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task Navigate(MvxViewModelRequest request);
        Task Navigate(Type viewModelType, object parameter = null);
        Task Navigate<TViewModel>(object parameter = null) where TViewModel : IMvxViewModel;
        Task<bool> Close(IMvxViewModel viewModel);
        Task<bool> ChangePresentation(MvxPresentationHint hint);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        static IMvxViewPresenter Presenter => Mvx.Resolve<IMvxViewPresenter>();

        /// <summary>
        /// This only hands the request to the presenter and completes at once; the MvvmCross
        /// service also loads the view model and awaits its Initialize before the view is shown.
        /// </summary>
        public Task Navigate(MvxViewModelRequest request)
        {
            Presenter.Show(request);
            return Task.CompletedTask;
        }

        public Task Navigate(Type viewModelType, object parameter = null) =>
            Navigate(new MvxViewModelRequest(viewModelType) { Parameter = parameter });

        public Task Navigate<TViewModel>(object parameter = null) where TViewModel : IMvxViewModel => Navigate(typeof(TViewModel), parameter);

        public Task<bool> Close(IMvxViewModel viewModel)
        {
            Presenter.Close(viewModel);
            return Task.FromResult(true);
        }

        public Task<bool> ChangePresentation(MvxPresentationHint hint)
        {
            Presenter.ChangePresentation(hint);
            return Task.FromResult(true);
        }
    }
}
