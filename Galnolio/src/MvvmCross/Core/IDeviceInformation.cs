/*
 * Platform-supplied device and app details: id, name, system and version, language, platform,
 * idiom, release and build versions and bundle id, plus OpenAppInStore.
 */
namespace Galnolio.MvvmCross.Core
{
    public interface IDeviceInformation
    {
        string ID { get; }

        string Name { get; }

        string System { get; }

        string SystemVersion { get; }

        string CurrentLanguage { get; }

        PlatformType Platform { get; }

        IdiomType Idiom { get; }

        string ReleaseVersion { get; }

        string BuildVersion { get; }

        string BundleId { get; }

        void OpenAppInStore();
    }
}
