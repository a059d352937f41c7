/*
 * Checks the Android setup's dependency container: after initialization the app must start on the
 * splash view model, and each listed service interface must resolve to its concrete Droid or
 * plugin class. The test is in the "App" collection, so xUnit runs it in sequence with the other
 * tests that use the same global Mvx container.
 */
using System;
using System.IO;
using Belvarel.DataAccess;
using Belvarel.Droid;
using Belvarel.Droid.Services;
using Belvarel.Interfaces;
using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.Core.Droid;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Xunit;

namespace Belvarel.Tests
{
    [Collection("App")]
    public class SetupTests
    {
        [Fact]
        public void SetupRegistersTheStartAndTheProjectsOwnServices()
        {
            // EnsureInitialized fills the global container that Mvx.Resolve and Mvx.IoCProvider
            // read below; the lookups depend on it running first.
            new Setup(Android.App.Application.Context).EnsureInitialized();

            Assert.IsType<MvxAppStart<SplashViewModel>>(Mvx.Resolve<IMvxAppStart>());
            foreach (var (service, implementation) in new[]
            {
                (typeof(INotificator), typeof(DroidNotificator)), (typeof(IImageManager), typeof(ImageManager)),
                (typeof(IReachability), typeof(ReachabilityServices)), (typeof(IPictureService), typeof(PictureService)),
                (typeof(ITranslatePlugin), typeof(TranslatePlugin)), (typeof(INotificationHub), typeof(NotificationHubService)),
                (typeof(IPrivacyPolicyService), typeof(PrivacyPolicyService)), (typeof(IMediaService), typeof(MediaService)),
                (typeof(IDeviceInformation), typeof(DroidDeviceInformation)), (typeof(IPathHelper), typeof(DroidPathHelper)),
                (typeof(ICultureService), typeof(DroidCultureService)), (typeof(ViewState), typeof(ViewState)),
                (typeof(IMvxNavigationService), typeof(MvxNavigationService))
            })
                Assert.IsType(implementation, Mvx.IoCProvider.Resolve(service));
        }
    }
}
