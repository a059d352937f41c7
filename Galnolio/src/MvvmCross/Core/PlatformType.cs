/*
 * Target platforms; IOS, listed first, is the default value.
 */
namespace Galnolio.MvvmCross.Core
{
    public enum PlatformType
    {
        IOS,
        Droid,
        Windows,
        WindowsPhone
    }
}
