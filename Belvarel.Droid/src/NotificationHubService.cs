/*
 * Registers the device with an Azure Notification Hub using the current Firebase token, tagging
 * the registration with the token passed in by the caller. RegisterAzureNotificationHub first
 * checks Google Play services and, when they are unavailable, reports a message through
 * StaticEventHandler instead of registering. Registration runs on a background task that lazily
 * creates the shared hub, clears earlier registrations, registers, and saves the Firebase token in
 * default shared preferences so the next run can unregister it. UnregisterAzureNotificationHub
 * uses the same hub field, so it needs a prior registration to have created it.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Firebase.Iid;
using Belvarel.Interfaces;
using Belvarel.Utils;
using WindowsAzure.Messaging;
using Android.Gms.Common;
using System.Threading.Tasks;

namespace Belvarel.Droid
{
    public class NotificationHubService : INotificationHub
    {
        private Context context;
        /// <summary>
        /// Set to the Firebase token on each registration attempt; static, so one value is shared
        /// by all instances.
        /// </summary>
        public static string RegistrationID { get; private set; }

        public NotificationHubService(Context context)
        {
            this.context = context;
        }

        private NotificationHub hub;

        public void RegisterAzureNotificationHub(string token)
        {
            // make sure the device has the proper dependencies.
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(context);
            if (resultCode != ConnectionResult.Success)
            {
                string message;
                // A user-resolvable error gets the library's own description; any other failure
                // gets a fixed message.
                if (GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                {
                    message = GoogleApiAvailability.Instance.GetErrorString(resultCode);
                }
                else
                {
                    message = "Not supported device.";
                }

                BelvarelBaseViewModel.StaticEventHandler("DroidNotificationHub.Register: " + message);
                return;
            }

            // register device
            RegisterDevice(token);
        }

        public void UnregisterAzureNotificationHub()
        {
            try
            {
                hub.Unregister();
            }
            catch (System.Exception ex)
            {
                BelvarelBaseViewModel.StaticExceptionHandler(ex);
            }
        }

        void RegisterDevice(string token)
        {
            // Runs on the thread pool, so the caller returns before registration finishes and
            // failures surface only through the exception handler.
            Task.Run(() =>
            {
                try
                {
                    string fcmToken = FirebaseInstanceId.Instance.Token;

                    ISharedPreferences pref = PreferenceManager.GetDefaultSharedPreferences(context);
                    string oldRegistrationId = pref.GetString("old_registration_id", null);

                    RegistrationID = fcmToken;

                    // The hub is created once and reused by later registrations and by
                    // UnregisterAzureNotificationHub.
                    if (hub == null)
                        hub = new NotificationHub(Constants.NotificationHubPath, Constants.AzureConnectionString, context);

                    hub.UnregisterAll(token);

                    // Clears registrations made under the Firebase token saved by the previous
                    // run; skipped on the first run, when nothing is stored yet.
                    if (!string.IsNullOrEmpty(oldRegistrationId))
                        hub.UnregisterAll(oldRegistrationId);

                    var vs = MvvmCross.Mvx.Resolve<ViewState>();

                    List<string> tagsList = new List<string> { token };

                    hub.Register(fcmToken, tagsList.ToArray());

                    // update existing registration id
                    ISharedPreferencesEditor editor = pref.Edit();
                    editor.PutString("old_registration_id", fcmToken);
                    // Apply writes the preference asynchronously, so the stored id may lag briefly
                    // behind the registration.
                    editor.Apply();
                }
                catch (System.Exception ex)
                {
                    BelvarelBaseViewModel.StaticExceptionHandler(ex);
                }
            });
        }
    }
}
