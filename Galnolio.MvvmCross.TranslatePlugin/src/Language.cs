/*
 * Supported languages; each member's name becomes the suffix of a translation file name.
 */
namespace Galnolio.MvvmCross.TranslatePlugin
{
    public enum Language
    {
        en = 0,
        pl = 1,
        de = 2,
        se = 3,
        fre = 4,
        dut = 5,
        el = 6,
        UNKNOWN = 7
    }
}
