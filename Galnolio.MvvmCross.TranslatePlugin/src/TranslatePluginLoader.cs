/*
 * Builds the translation plugin from the configuration MvvmCross hands over and registers it as
 * the ITranslatePlugin singleton.
 */
using MvvmCross;
using MvvmCross.Plugin;

namespace Galnolio.MvvmCross.TranslatePlugin
{
    public class TranslatePluginLoader
        : IMvxConfigurablePluginLoader
    {
        public static readonly TranslatePluginLoader Instance = new TranslatePluginLoader();

        private TranslatePluginConfiguration configuration;

        public void Configure(IMvxPluginConfiguration configuration)
        {
            // Configure must run before EnsureLoaded, which reads this field; a configuration of
            // any other type is stored as null.
            this.configuration = configuration as TranslatePluginConfiguration;
        }

        public void EnsureLoaded()
        {
            TranslatePlugin translatePlugin;
            // An assembly name takes precedence over Path, and a missing DefaultLanguage leaves
            // the plugin on en; Path set with DefaultLanguage de picks the path-and-language
            // constructor.
            if (this.configuration.DefaultNamespace != null && this.configuration.DefaultLanguage != null)
            {
                translatePlugin = new TranslatePlugin(this.configuration.DefaultNamespace, (Language)this.configuration.DefaultLanguage);
            }
            else if (this.configuration.DefaultNamespace != null)
            {
                translatePlugin = new TranslatePlugin(this.configuration.DefaultNamespace);
            }
            else if (this.configuration.DefaultLanguage != null)
            {
                translatePlugin = new TranslatePlugin(this.configuration.Path, (Language)this.configuration.DefaultLanguage);
            }
            else
            {
                translatePlugin = new TranslatePlugin(this.configuration.Path);
            }

            // Every later resolve of ITranslatePlugin returns this same instance.
            Mvx.RegisterSingleton<ITranslatePlugin>(translatePlugin);

        }
    }
}
