// Stands in for MvvmCross's localization binder, plugin loading (with the v5 bootstrap and loader names the app's files keep), File plugin (a real file store on disk) and trace.
using System;
using System.IO;

namespace MvvmCross.Localization
{
    public interface IMvxLanguageBinder
    {
        string GetText(string key);
        string GetText(string key, params object[] args);
    }
}

namespace MvvmCross.Plugin
{
    public interface IMvxPluginConfiguration
    {
    }

    public interface IMvxConfigurablePluginLoader
    {
        void Configure(IMvxPluginConfiguration configuration);
        void EnsureLoaded();
    }

    /// <summary>
    /// This stub is empty, so there is nothing to run; an MvvmCross bootstrap action loads the
    /// plugin named by TLoader when the bootstrap runs it.
    /// </summary>
    public class MvxPluginBootstrapAction<TLoader>
    {
    }
}

namespace MvvmCross.Plugins.File
{
    public class PluginLoader
    {
    }
}

namespace MvvmCross.Plugins.Json
{
    public class PluginLoader
    {
    }
}

namespace MvvmCross.Plugins.WebBrowser
{
    public class PluginLoader
    {
    }
}

namespace MvvmCross.Plugin.File
{
    public interface IMvxFileStore
    {
        bool Exists(string path);
        bool TryReadTextFile(string path, out string contents);
        void WriteFile(string path, byte[] contents);
        void DeleteFile(string path);
    }

    /// <summary>
    /// Paths resolve against the base path given to the constructor, not against the app's files
    /// directory that MvvmCross's Android file store uses.
    /// </summary>
    public class MvxFileStore : IMvxFileStore
    {
        readonly string basePath;

        public MvxFileStore(string basePath)
        {
            this.basePath = basePath;
        }

        string FullPath(string path) => Path.Combine(basePath, path);

        public bool Exists(string path) => System.IO.File.Exists(FullPath(path));

        public bool TryReadTextFile(string path, out string contents)
        {
            contents = Exists(path) ? System.IO.File.ReadAllText(FullPath(path)) : null;
            return contents != null;
        }

        public void WriteFile(string path, byte[] contents)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FullPath(path)));
            System.IO.File.WriteAllBytes(FullPath(path), contents);
        }

        public void DeleteFile(string path) => System.IO.File.Delete(FullPath(path));
    }
}

namespace MvvmCross.Logging
{
    public enum MvxTraceLevel
    {
        Error
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }

    public static class MvxTrace
    {
        public static void TaggedTrace(string tag, string message, params object[] args) =>
            Console.WriteLine(tag + ": " + (args.Length == 0 ? message : string.Format(message, args)));
    }
}
