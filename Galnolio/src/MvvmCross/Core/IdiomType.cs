/*
 * Device form factor; Phone, listed first, is the default value.
 */
namespace Galnolio.MvvmCross.Core
{
    public enum IdiomType
    {
        Phone,
        Pad
    }
}
