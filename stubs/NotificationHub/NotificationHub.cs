// Stands in for the Azure notification hub (WindowsAzure.Messaging): records registrations and unregister calls.
using System.Collections.Generic;
using Android.Content;

namespace WindowsAzure.Messaging
{
	public class NotificationHub : Java.Lang.Object
	{
		public static readonly List<(string Handle, string[] Tags)> Registrations = new List<(string, string[])>();
		public static readonly List<string> Unregistered = new List<string>();
		string handle;
		public NotificationHub(string notificationHubPath, string connectionString, Context context) { }

		/// <summary>
		/// This only records the registration locally. The Azure hub sends it over the network.
		/// </summary>
		public void Register(string pnsHandle, params string[] tags)
		{
			lock (Registrations)
				Registrations.Add((handle = pnsHandle, tags));
		}

		public void Unregister() => UnregisterAll(handle);

		public void UnregisterAll(string pnsHandle)
		{
			lock (Registrations)
			{
				Unregistered.Add(pnsHandle);
				Registrations.RemoveAll(r => r.Handle == pnsHandle);
			}
		}
	}
}
