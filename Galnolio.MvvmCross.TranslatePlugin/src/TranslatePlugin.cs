/*
 * Keeps one key-to-text dictionary for the current language. It loads that dictionary from an
 * embedded JSON resource in a named assembly, or from a JSON file read through the MvvmCross file
 * store. Constructors or Configure set the source and trigger a load. ChangeLanguage reloads from
 * whichever source is set, and every load replaces the dictionary wholesale.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Reflection;
using System.IO;

namespace Galnolio.MvvmCross.TranslatePlugin
{
    public class TranslatePlugin : ITranslatePlugin
    {
        public TranslatePlugin()
        {
            this.dictionary = new Dictionary<string, string>();
        }

        public void Configure(TranslatePluginConfiguration configuration)
        {
            this.assemblyName = configuration.DefaultNamespace;
            this.path = configuration.Path;
            // A configured language that is absent falls back to en, and ChangeLanguage then makes
            // it the current language as well.
            this.defaultLanguage = configuration.DefaultLanguage ?? Language.en;
            this.ChangeLanguage(this.defaultLanguage);
        }

        public TranslatePlugin(AssemblyName assemblyName)
        {
            this.assemblyName = assemblyName;
            // Both language fields keep the enum default en here, so this loads the en resource.
            this.Initialize();
        }

        public TranslatePlugin(string path)
        {
            this.path = path;
            this.Initialize(path);
        }

        public TranslatePlugin(AssemblyName assemblyName, Language defaultLanguage)
        {
            this.defaultLanguage = defaultLanguage;
            this.currentLanguage = defaultLanguage;
            this.assemblyName = assemblyName;
            this.Initialize();
        }

        public TranslatePlugin(string path, Language defaultLanguage)
        {
            this.defaultLanguage = defaultLanguage;
            this.currentLanguage = defaultLanguage;
            this.path = path;
            this.Initialize(path);
        }

        public string GetText(string key)
        {
            if (this.dictionary.ContainsKey(key))
                return this.dictionary[key];
            // A missing key yields an empty string here, whereas the formatting overload returns
            // the key itself.
            return string.Empty;
        }

        public string GetText(string key, params object[] args)
        {
            if (this.dictionary.ContainsKey(key))
                return string.Format(this.dictionary[key], args);
            return key;
        }

        public void ChangeLanguage(Language language)
        {
            this.currentLanguage = language;
            // The assembly source wins whenever assemblyName is set, even if a path is also
            // stored.
            if (this.assemblyName != null)
            {
                this.Initialize();
            }
            else
            {
                this.Initialize(this.path);
            }
        }

        public Language CurrentLanguage
        {
            get
            {
                return this.currentLanguage;
            }
        }

        private void Initialize()
        {
            var mainAssembly = Assembly.Load(this.assemblyName);

            // Example: assembly App, current pl, default en gives App.Translate.string-pl.json,
            // then App.Translate.string-en.json as the fallback.
            var fileName = $"{this.assemblyName.Name}.Translate.string-{this.currentLanguage.ToString()}.json";
            var fileDefaultName = $"{this.assemblyName.Name}.Translate.string-{this.defaultLanguage.ToString()}.json";

            if (this.ReadFromAssemblyStream(fileName, mainAssembly))
                return;

            // Skips a second lookup when the current language equals the default, since that name
            // already failed.
            if (fileName != fileDefaultName && this.ReadFromAssemblyStream(fileDefaultName, mainAssembly))
                return;

            // With neither resource present, lookups miss instead of returning the previous
            // language's texts.
            this.dictionary = new Dictionary<string, string>();
        }

        private bool ReadFromAssemblyStream(string name, Assembly assembly)
        {
            using (var stream = assembly.GetManifestResourceStream(name))
            {
                if (stream != null)
                {
                    using (var reader = new StreamReader(stream))
                    {
                        string data = reader.ReadToEnd();
                        // The dictionary is replaced only once a stream exists; invalid JSON
                        // throws from the deserializer.
                        this.dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(data);
                        return true;
                    }
                }
            }

            return false;
        }

        private void Initialize(string path)
        {
            var relativePath = GetRelativePath(this.currentLanguage);

            // Resolved from the MvvmCross container on each load, so the file plugin must be
            // registered first.
            var fileService = global::MvvmCross.Mvx.Resolve<global::MvvmCross.Plugin.File.IMvxFileStore>();

            // Reassigns only the parameter, so the field keeps the base folder for later reloads;
            // base Data with language de gives Data/Translate/string-de.json.
            path = Path.Combine(path, relativePath);
            if (fileService.Exists(path) && fileService.TryReadTextFile(path, out var text))
            {
                this.dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(text);
            }
            else
            {
                // File loads try no default language; a missing or unreadable file leaves an empty
                // dictionary.
                this.dictionary = new Dictionary<string, string>();
            }
        }

        private string GetRelativePath(Language language)
        {
            return Path.Combine("Translate", $"string-{language.ToString()}.json");
        }

        private string path;
        private AssemblyName assemblyName;
        private Dictionary<string, string> dictionary;
        private Language defaultLanguage;
        private Language currentLanguage;
    }
}
