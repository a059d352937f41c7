// Stands in for Firebase messaging and instance id: the host sets the token and hands messages to the service.
using System.Collections.Generic;

namespace Firebase.Iid
{
	public class FirebaseInstanceId : Java.Lang.Object
	{
		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
		public string Token { get; set; } = "device-token";
	}

	public class FirebaseInstanceIdService : Android.App.Service { public virtual void OnTokenRefresh() { } }
}

namespace Firebase.Messaging
{
	public class FirebaseMessagingService : Android.App.Service { public virtual void OnMessageReceived(RemoteMessage message) { } }

	public class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage(IDictionary<string, string> data) { Data = data; }
		public IDictionary<string, string> Data { get; }
	}
}
