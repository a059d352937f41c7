/*
 * MIME type strings; the form and JSON encoders report UrlEncode and Json as their content types.
 */
namespace Galnolio.MvvmCross.Core
{
    public static class ContentTypeConstants
    {
        public const string UrlEncode = "application/x-www-form-urlencoded";
        public const string Json = "application/json";
        public const string Xml = "application/xml";
    }
}
