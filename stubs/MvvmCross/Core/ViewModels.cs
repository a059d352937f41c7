// Stands in for MvvmCross.ViewModels: property change, view models (with the v5 navigation members), the app, its start and the loader.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This raises the event at once on the calling thread; MvvmCross by default marshals it to
        /// the main thread through the dispatcher.
        /// </summary>
        public void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public void RaisePropertyChanged<T>(Expression<Func<T>> property) =>
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);

        public void RaiseAllPropertiesChanged() => RaisePropertyChanged(string.Empty);

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void InvokeOnMainThread(Action action, bool maskExceptions = true)
        {
            if (Mvx.IoCProvider != null && Mvx.IoCProvider.CanResolve(typeof(IMvxMainThreadDispatcher)))
                Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(action, maskExceptions);
            else
                action();
        }
    }

    public interface IMvxViewModel : INotifyPropertyChanged
    {
        void Start();
        Task Initialize();
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void Start()
        {
        }

        public virtual Task Initialize() => Task.CompletedTask;

        internal virtual void PrepareWith(object parameter)
        {
        }

        protected void ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel =>
            ShowViewModel(typeof(TViewModel), parameterValuesObject);

        protected void ShowViewModel(Type viewModelType, object parameterValuesObject = null)
        {
            var request = new MvxViewModelRequest(viewModelType);
            if (parameterValuesObject != null)
                foreach (var property in parameterValuesObject.GetType().GetProperties())
                    request.ParameterValues[property.Name] = Convert.ToString(property.GetValue(parameterValuesObject), CultureInfo.InvariantCulture);
            Mvx.Resolve<IMvxNavigationService>().Navigate(request);
        }

        protected void Close(IMvxViewModel viewModel) => Mvx.Resolve<IMvxNavigationService>().Close(viewModel);
    }

    public abstract class MvxViewModel<TParameter> : MvxViewModel
    {
        public abstract void Prepare(TParameter parameter);

        internal override void PrepareWith(object parameter) => Prepare((TParameter)parameter);
    }

    public class MvxPresentationHint
    {
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; set; }

        public IDictionary<string, string> ParameterValues { get; } = new Dictionary<string, string>();

        public object Parameter { get; set; }
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(request.ViewModelType);
            var init = viewModel.GetType().GetMethods().FirstOrDefault(m => m.Name == "Init" && !m.IsStatic);
            init?.Invoke(viewModel, init.GetParameters().Select(p => request.ParameterValues.TryGetValue(p.Name, out var value)
                ? Convert.ChangeType(value, Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType, CultureInfo.InvariantCulture)
                : p.HasDefaultValue ? p.DefaultValue : null).ToArray());
            if (request.Parameter != null)
                (viewModel as MvxViewModel)?.PrepareWith(request.Parameter);
            viewModel.Initialize();
            viewModel.Start();
            return viewModel;
        }
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start(object hint = null) => Mvx.Resolve<IMvxNavigationService>().Navigate<TViewModel>();
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected IEnumerable<Type> CreatableTypes() => GetType().Assembly.CreatableTypes();

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel =>
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
    }
}
