// Stands in for the core half of MvvmCross's setup: one path, shared by the Android setup and the tests, that builds the container and the core services.
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.ViewModels;

namespace MvvmCross
{
    public static class MvxCoreSetup
    {
        public static IMvxIoCProvider Initialize(string fileStoreBasePath)
        {
            var container = new MvxIoCContainer();
            Mvx.IoCProvider = container;
            Mvx.RegisterSingleton<IMvxIoCProvider>(container);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(new MvxMainThreadDispatcher());
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            Mvx.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
            Mvx.RegisterSingleton<IMvxFileStore>(new MvxFileStore(fileStoreBasePath));
            return container;
        }
    }
}
