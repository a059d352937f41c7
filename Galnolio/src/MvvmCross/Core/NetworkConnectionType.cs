/*
 * Connection kinds; Non, listed first, is the default value.
 */
namespace Galnolio.MvvmCross.Core
{
    public enum NetworkConnectionType
    {
        Non,
        Wifi,
        Mobile
    }
}
