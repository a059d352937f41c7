/*
 * Configures the MvvmCross Android host: it creates App, registers platform services in the IoC
 * container, and sets up translation, custom view bindings, extra view assemblies and the image
 * loader. The translate plugin is registered as a singleton before SetupTranslatePlugin resolves
 * it. Both SetupTranslatePlugin and GetPluginConfiguration pick a language by probing embedded
 * JSON resources and fall back to en. CreateViewPresenter also routes unhandled Android exceptions
 * to the shared view-model handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Runtime;
using Android.Widget;

using Com.Nostra13.Universalimageloader.Cache.Disc.Naming;
using Com.Nostra13.Universalimageloader.Core;
using Com.Nostra13.Universalimageloader.Core.Assist;

using Belvarel.Interfaces;
using Belvarel.Droid.Utils;

using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.Core.Droid;
using Galnolio.MvvmCross.TranslatePlugin;

using MvvmCross;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Droid.Support.V4;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Plugin;
using MvvmCross.ViewModels;
using System.Reflection;
using Belvarel.DataAccess;
using Belvarel.Droid.Bindings;
using Belvarel.Droid.Controls;
using Belvarel.Droid.Services;
using XamarinAndroidPhotoViewer;

namespace Belvarel.Droid
{
    public class Setup : MvxAndroidSetup
    {
        public Setup()
        {
        }

        /// <summary>
        /// Runs platform initialization at once with the given context; the parameterless
        /// constructor does not.
        /// </summary>
        public Setup(Context applicationContext)
        {
            PlatformInitialize(applicationContext);
        }

        protected override IMvxApplication CreateApp() => new App();

        protected override void InitializePlatformServices()
        {
            base.InitializePlatformServices();
            // Registers the shared Droid types with the notificator enabled; InitializeFirstChance
            // makes the same call.
            DroidInitializer.RegisterTypes(true);
        }

        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();

            DroidInitializer.RegisterTypes(withNotificator: true);

            // RegisterType builds a new instance on each resolve, while the singleton
            // registrations below share one instance.
            Mvx.RegisterType<IImageManager, ImageManager>();

            // Constructed right away, so PictureService's constructor dependencies must already be
            // resolvable here.
            Mvx.ConstructAndRegisterSingleton<IPictureService, PictureService>();
            Mvx.RegisterType<IReachability, ReachabilityServices>();
            Mvx.RegisterType<IPrivacyPolicyService, PrivacyPolicyService>();
            Mvx.RegisterType<IPayPalService, PayPalService>();
            Mvx.RegisterType<IPhoneCallService, PhoneCallService>();
            Mvx.RegisterType<IClipboardService, ClipboardService>();
            Mvx.RegisterType<IMediaService, MediaService>();
            Mvx.RegisterType<INavigationService, NavigationService>();
            Mvx.RegisterType<ICheckPermissionService, CheckPermissionService>();
            // Built here with ApplicationContext as it stands at this point in setup.
            Mvx.RegisterSingleton<INotificationHub>(new NotificationHubService(ApplicationContext));

            // Registered before SetupTranslatePlugin runs, because that method resolves
            // ITranslatePlugin from the container.
            Mvx.RegisterSingleton<ITranslatePlugin>(new Galnolio.MvvmCross.TranslatePlugin.TranslatePlugin());
            SetupTranslatePlugin();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // Sends every unhandled Android exception to the shared view-model handler.
            AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                BelvarelBaseViewModel.StaticExceptionHandler(e.Exception);
            };

            // The global ImageLoader is initialised before the presenter is created.
            InitImageLoader(ApplicationContext);

            // The presenter receives the extended list from AndroidViewAssemblies.
            return new DroidPresenter(AndroidViewAssemblies);
        }

        private void SetupTranslatePlugin()
        {
            // Any exception below is caught, leaving the plugin unconfigured while startup carries
            // on.
            try
            {
                TranslatePluginConfiguration configuration = null;

                var deviceInformation = Mvx.Resolve<IDeviceInformation>();
                var cultureService = Mvx.Resolve<ICultureService>();

                var translatePlugin = Mvx.Resolve<ITranslatePlugin>();

                var deviceLanguage = deviceInformation.CurrentLanguage;
                var applicationLanguage = cultureService.GetCurrentLanguage();

                var executingAssembly = Assembly.GetAssembly(typeof(App));
                // Resource names follow AssemblyName.Translate.string-lang.json. For an assembly
                // named Belvarel and the language de, that is Belvarel.Translate.string-de.json,
                // and without that resource the language becomes en.
                var translateResource = $"{executingAssembly.GetName().Name}.Translate.string-{applicationLanguage}.json";
                var hasResource = executingAssembly.GetManifestResourceNames().Contains(translateResource);

                if (!hasResource)
                    applicationLanguage = "en";

                // The language with a file must match a Language enum member name. If it does not,
                // the fallback is en.
                if (Enum.TryParse(applicationLanguage, out Language language))
                {
                    configuration = new TranslatePluginConfiguration
                    {
                        DefaultNamespace = executingAssembly.GetName(),
                        DefaultLanguage = language,
                    };
                }
                else
                {
                    configuration = new TranslatePluginConfiguration
                    {
                        DefaultNamespace = executingAssembly.GetName(),
                        DefaultLanguage = Language.en,
                    };
                }

                // Configure runs before ChangeLanguage, which switches the plugin to the parsed
                // language.
                translatePlugin.Configure(configuration);
                translatePlugin.ChangeLanguage(language);
            }
            catch (Exception e)
            {
                // Returns without rethrowing, so a failure here does not stop startup but leaves
                // translation unset.
                return;
            }
        }

        /// <summary>
        /// Gives the translate plugin loader the same device-language rule as SetupTranslatePlugin,
        /// with the namespace fixed to "Belvarel". Other plugins keep the base configuration.
        /// </summary>
        protected override IMvxPluginConfiguration GetPluginConfiguration(Type plugin)
        {
            // Read for every plugin type, though only the translate loader uses it.
            var deviceLanguage = Mvx.Resolve<IDeviceInformation>().CurrentLanguage;

            if (plugin == typeof(TranslatePluginLoader))
            {
                // Unlike SetupTranslatePlugin, this probes with the device language and a fixed
                // Belvarel prefix. A device on fr without Belvarel.Translate.string-fr.json gets
                // en.
                if (!Assembly.GetAssembly(typeof(App)).GetManifestResourceNames().Contains($"Belvarel.Translate.string-{deviceLanguage}.json"))
                    deviceLanguage = "en";

                if (Enum.TryParse(deviceLanguage, out Language language))
                {
                    return new TranslatePluginConfiguration
                    {
                        DefaultLanguage = language,
                        DefaultNamespace = new AssemblyName("Belvarel")
                    };
                }

                return new TranslatePluginConfiguration
                {
                    DefaultLanguage = Language.en,
                    DefaultNamespace = new AssemblyName("Belvarel")
                };
            }

            return base.GetPluginConfiguration(plugin);
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // Each factory maps a binding name on a view type to a custom target; ImagePath is
            // registered for ImageView and again for SquareImageView.
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("ImagePath", (imageView) => new ImagePath(imageView)));
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("SquareImagePath", (imageView) => new SquareImagePath(imageView)));
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("AlbumImagePath", (imageView) => new AlbumImagePath(imageView)));
            registry.RegisterFactory(new MvxCustomBindingFactory<Controls.SquareImageView>("ImagePath", (imageView) => new ImagePath(imageView)));
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("FullScreenImagePath", (imageView) => new FullScreenImagePath(imageView)));

            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("ImageSrc", (imageView) => new Belvarel.Droid.Binding.ImageSrc(imageView)));

            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Views.View>("Alpha", (view) => new Belvarel.Droid.Binding.Alpha(view)));

            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.FrameLayout>("AnimateCheckBoxes", (view) => new AnimateCheckBoxes(view)));

            registry.RegisterCustomBindingFactory<PhotoView>("Uri", x => new PhotoViewUriBinding(x));

            // Property bindings for the popup and indicator controls, each tying a named property
            // to its target binding class.
            registry.RegisterPropertyInfoBindingFactory(typeof(ProgressIndicatorTargetBinding), typeof(ProgressIndicator), "CustomMessage");
            registry.RegisterPropertyInfoBindingFactory(typeof(DeliveryAddressFirstNameTargetBinding), typeof(DeliveryAddressPopup), "FirstName");
            registry.RegisterPropertyInfoBindingFactory(typeof(DeliveryAddressLastNameTargetBinding), typeof(DeliveryAddressPopup), "LastName");
            registry.RegisterPropertyInfoBindingFactory(typeof(DeliveryAddressStreetTargetBinding), typeof(DeliveryAddressPopup), "StreetAddress");
            registry.RegisterPropertyInfoBindingFactory(typeof(DeliveryAddressZipCodeTargetBinding), typeof(DeliveryAddressPopup), "ZipCode");
            registry.RegisterPropertyInfoBindingFactory(typeof(DeliveryAddressCityTargetBinding), typeof(DeliveryAddressPopup), "City");
            registry.RegisterPropertyInfoBindingFactory(typeof(DeliveryAddressCountryTargetBinding), typeof(DeliveryAddressPopup), "Country");
            registry.RegisterPropertyInfoBindingFactory(typeof(EnterEmailTargetBinding), typeof(EnterEmailPopup), "Email");
            registry.RegisterPropertyInfoBindingFactory(typeof(SharePhotoBinding), typeof(SharePhotosPopup), "IsDoNotShowAgainChecked");
            registry.RegisterPropertyInfoBindingFactory(typeof(ShareMiuiBinding), typeof(ShareMiuiPopup), "IsDoNotShowAgainChecked");

            // Base registrations are added after the custom ones.
            base.FillTargetFactories(registry);
        }

        protected override IEnumerable<Assembly> AndroidViewAssemblies
        {
            get
            {
                var list = new List<Assembly>(base.AndroidViewAssemblies);
                // Added so that layouts can name ViewPager and PhotoView types for MvvmCross to
                // inflate.
                list.Add(typeof(AndroidX.ViewPager.Widget.ViewPager).Assembly);
                list.Add(typeof(PhotoView).Assembly);

                return list;
            }
        }

        public static void InitImageLoader(Context context)
        {
            // Static and callable with any context; it initialises the shared ImageLoader.Instance
            // from the settings built below.
            var config = new ImageLoaderConfiguration.Builder(context);
            config.ThreadPriority(3);
            // Keeps one decoded size per image in the memory cache instead of several.
            config.DenyCacheImageMultipleSizesInMemory();
            // Disk cache files are named by an MD5 hash of the image URI.
            config.DiskCacheFileNameGenerator(new Md5FileNameGenerator());
            // Disk cache is capped at 52428800 bytes, which is 50 MiB.
            config.DiskCacheSize(52428800);
            // LIFO makes the most recently requested images load first.
            config.TasksProcessingOrder(QueueProcessingType.Lifo);

            ImageLoader.Instance.Init(config.Build());
        }
    }
}
