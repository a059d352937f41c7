/*
 * Plugin settings: the assembly holding embedded translations, a folder for file-based ones, and
 * an optional default language.
 */
using System.Reflection;
using MvvmCross.Plugin;

namespace Galnolio.MvvmCross.TranslatePlugin
{
    public class TranslatePluginConfiguration : IMvxPluginConfiguration
    {
        public AssemblyName DefaultNamespace { get; set; }
        public string Path { get; set; }
        public Language? DefaultLanguage { get; set; }

    }
}
