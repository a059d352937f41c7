/*
 * Configures the MvvmCross application: creatable types whose names end in "Service" are
 * registered by their interfaces as lazy singletons, the splash view model is the start screen,
 * and one ViewState instance is shared.
 */
using MvvmCross.IoC;
using MvvmCross.ViewModels;
using Galnolio.MvvmCross.Logger;
using MvvmCross;
using Belvarel.DataAccess;
using Galnolio.MvvmCross.Core;

namespace Belvarel
{
    public class App : MvxApplication 
    {
        public override void Initialize()
        {
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

        

            RegisterAppStart<SplashViewModel>();
            var viewState = new ViewState();
            // Every view model resolves this same instance, so ViewState is how screens pass data
            // to each other.
            Mvx.RegisterSingleton(typeof(ViewState), viewState);
            
        }
    }
}
