/*
 * Android service that receives Firebase messages and shows a system notification titled "Photo
 * Order" for each message whose data holds a non-empty "message" entry. Tapping it opens the app's
 * launch activity when the process is not in the foreground, or PromotionActivity otherwise. The
 * notification uses the legacy constructor before Honeycomb, a plain builder before Android O, and
 * from O on a builder with the notification hub path as channel id.
 */
using System;
using Android.App;
using Android.Content;
using Firebase.Messaging;
using Belvarel.Droid.Utils;
using Belvarel.Utils;
using Android.OS;
using Belvarel.Droid.Activities;

namespace Belvarel.Droid.Utils
{
    [Service, IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FirebaseMessageHandlerService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            try
            {
                // A missing entry leaves mess null, so such messages are silently ignored.
                message.Data.TryGetValue("message", out string mess);

                if (!String.IsNullOrEmpty(mess))
                {
                    this.CreateNotification("Photo Order", mess);
                }
            }
            catch (Exception ex)
            {
                BelvarelBaseViewModel.StaticExceptionHandler(ex);
            }
        }

        void CreateNotification(string title, string desc)
        {
            var manager = GetSystemService(Context.NotificationService) as NotificationManager;

            Intent intent;
            if (IsApplicationInTheBackground())
            {
                intent = this.BaseContext.PackageManager.GetLaunchIntentForPackage(this.BaseContext.PackageName);
                // ClearTop reuses an existing instance of the launch activity instead of stacking
                // a new one.
                intent.AddFlags(ActivityFlags.ClearTop);
            }
            else
            {
                intent = new Intent(this, typeof(PromotionActivity));
                // Tells PromotionActivity it was opened from a notification rather than at
                // startup.
                intent.PutExtra(PromotionActivity.InvokedOnStartExtraKey, false);
            }

            if (Build.VERSION.SdkInt < BuildVersionCodes.Honeycomb)
            {
                Notification notification = new Notification(Resource.Drawable.notification_icon_logo_light, title);
                notification.Flags |= NotificationFlags.AutoCancel;
                notification.SetLatestEventInfo(this, title, desc, PendingIntent.GetActivity(this, 0, intent, 0));
                // Notification id 0 is used on every path, so each new message replaces the
                // previous notification.
                manager.Notify(0, notification);
                return;
            }

            // notification builder
            Notification.Builder builder;
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                builder = new Notification.Builder(this);
            }
            else
            {
                builder = new Notification.Builder(this, Constants.NotificationHubPath);
            }

            builder.SetContentIntent(PendingIntent.GetActivity(this, 0, intent, 0));
            builder.SetSmallIcon(Resource.Drawable.notification_icon_logo_light);
            builder.SetContentTitle(title);
            builder.SetContentText(desc);

            manager.Notify(0, builder.Build());
        }

        private void OnCancel()
        {
        }

        private void OnAccept()
        {
        }
        private bool IsApplicationInTheBackground()
        {
            var myProcess = new ActivityManager.RunningAppProcessInfo();
            ActivityManager.GetMyMemoryState(myProcess);
            // Any importance other than Foreground, including Visible, counts as background here.
            return myProcess.Importance != Importance.Foreground;
        }
    }
}
