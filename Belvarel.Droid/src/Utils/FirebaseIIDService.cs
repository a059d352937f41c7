/*
 * Android service that Firebase calls when the instance-ID token is refreshed; it logs an App
 * Center analytics event and then re-registers with the notification hub. Re-registration goes
 * through the INotificationHub resolved from MvvmCross and passes the photographer's token from
 * ViewState, so nothing is registered while no photographer is set.
 */
using Android.App;
using Firebase.Iid;
using Belvarel.Droid.Utils;
using Belvarel.Interfaces;
using WindowsAzure.Messaging;
using Microsoft.AppCenter.Analytics;

namespace Belvarel.Droid.Utils
{
    [Service, IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseIIDService : FirebaseInstanceIdService
    {
        public static string RegistrationID { get; private set; }
        NotificationHub Hub { get; set; }

        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Analytics.TrackEvent("FCM token refreshed");
            SendRegistrationToServer(refreshedToken);
        }

        void SendRegistrationToServer(string token)
        {
            // The refreshed token is not passed on; the hub service reads the current Firebase
            // token itself.
            INotificationHub notificationHub = MvvmCross.Mvx.Resolve<INotificationHub>();
            var vs = MvvmCross.Mvx.Resolve<ViewState>();
            if (vs.Photographer != null)
                notificationHub.RegisterAzureNotificationHub(vs.Photographer.Token);
        }
    }
}
