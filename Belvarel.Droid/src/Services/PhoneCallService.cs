using Android.App;
using Android.Content;
using Belvarel.Interfaces;

namespace Belvarel.Droid.Services
{
    public class PhoneCallService : IPhoneCallService
    {
        /// <summary>
        /// Opens the dialer with the number filled in; the user starts the call.
        /// </summary>
        public void CallToNumber(string phoneNumber)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("tel:" + phoneNumber));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
    }
}
