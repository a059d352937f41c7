// Stands in for MvvmCross's Android setup: the hooks an app's Setup overrides, run once per application in MvvmCross's order by EnsureInitialized.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Plugin;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity => Application.Activities.LastOrDefault();
    }
}

namespace MvvmCross.Platforms.Android.Core
{
    public abstract class MvxAndroidSetup
    {
        static readonly object initializing = new object();
        static Context initializedFor;

        public Context ApplicationContext { get; private set; }

        public void PlatformInitialize(Context applicationContext) => ApplicationContext = applicationContext;

        // The launcher's path: new Setup(ApplicationContext), EnsureInitialized(), then Mvx.Resolve<IMvxAppStart>().Start().
        // A second call for the same application context does nothing.
        public void EnsureInitialized()
        {
            lock (initializing)
            {
                ApplicationContext ??= Application.Context;
                if (initializedFor == ApplicationContext)
                    return;
                // Xamarin's Personal folder is the app's files folder.
                MvxCoreSetup.Initialize(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                InitializePlatformServices();
                InitializeFirstChance();
                var app = CreateApp();
                Mvx.RegisterSingleton(app);
                app.Initialize();
                var presenter = CreateViewPresenter();
                Mvx.RegisterSingleton<IMvxViewPresenter>(presenter);
                Mvx.RegisterSingleton(presenter);
                var registry = new MvxTargetBindingFactoryRegistry();
                FillTargetFactories(registry);
                Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
                var converters = new MvxValueConverterRegistry();
                converters.AddOrOverwriteFrom(new[] { GetType().Assembly, app.GetType().Assembly });
                Mvx.RegisterSingleton(converters);
                foreach (var ns in new[] { typeof(MvxRecyclerView).Namespace, typeof(Binding.Views.MvxGridView).Namespace })
                    if (!LayoutInflater.Namespaces.Contains(ns))
                        LayoutInflater.Namespaces.Add(ns);
                initializedFor = ApplicationContext;
            }
        }

        protected virtual void InitializePlatformServices() => Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());

        protected virtual void InitializeFirstChance()
        {
        }

        protected abstract IMvxApplication CreateApp();

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter() => new MvxAndroidViewPresenter(AndroidViewAssemblies);

        /// <summary>
        /// No step of EnsureInitialized asks for this hook, so a configuration returned here never
        /// reaches a plugin in this stub; in MvvmCross the plugin manager asks for it while loading
        /// plugins.
        /// </summary>
        protected virtual IMvxPluginConfiguration GetPluginConfiguration(Type plugin) => null;

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        protected virtual IEnumerable<Assembly> AndroidViewAssemblies => new[] { typeof(View).Assembly, typeof(MvxRecyclerView).Assembly, GetType().Assembly };
    }
}
