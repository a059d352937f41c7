/*
 * Static properties return fixed values: the privacy policy and payment page file names, and the
 * connection string and path used to reach the Azure notification hub.
 */
namespace Belvarel.Utils
{
    public class Constants
    {
        public static string PrivacyPolicyFileName
        {
            get { return "privacy_policy-el.html"; }
        }
        public static string AzureConnectionString
        {
			get { return "Endpoint=sb://photohub.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY"; }
        }
        public static string NotificationHubPath
        {
            get { return "photohub"; }
        }
        public static string PayPalFileName
        {
            get { return "paypal.html"; }
        }
    }
}
