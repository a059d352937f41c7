/*
 * Reports the device's current culture and language as strings.
 */
namespace Galnolio.MvvmCross.Core
{
    public interface ICultureService
    {
        string GetCurrentCulture();

        string GetCurrentLanguage();
    }
}
