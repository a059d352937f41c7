/*
 * Language binder contract that also reports the active language, switches it, and takes
 * configuration saying where translations load from.
 */
using MvvmCross.Localization;

namespace Galnolio.MvvmCross.TranslatePlugin
{
    public interface ITranslatePlugin : IMvxLanguageBinder
    {
        Language CurrentLanguage { get; }
        void ChangeLanguage(Language language);
        void Configure(TranslatePluginConfiguration configuration);
    }
}
