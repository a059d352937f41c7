/*
 * Reports connectivity through the system services of whichever activity MvvmCross reports as on
 * top. Both checks read the active network, and a null at any step counts as not connected.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using Android.Text.Format;
using Belvarel.Interfaces;
using Mvx = MvvmCross.Mvx;

namespace Belvarel.Droid
{
    public class ReachabilityServices : IReachability
    {
        public bool CheckNetworkConnection()
        {
            NetworkInfo activeConnection = this.GetNetworkInfo();

            return activeConnection != null && activeConnection.IsConnected;
        }

        public bool CheckWifiConnection()
        {
            NetworkInfo activeConnection = this.GetNetworkInfo();

            // True only when the active network is connected and is WiFi, so mobile data alone
            // gives false.
            return activeConnection != null &&
                   activeConnection.IsConnected &&
                   activeConnection.Type == ConnectivityType.Wifi;
        }

        public string GetWifiIpAddress()
        {
            // Turns the integer address from WifiInfo into dotted text.
            return Formatter.FormatIpAddress(this.GetWifiInfo().IpAddress);
        }

        private NetworkInfo GetNetworkInfo()
        {
            // Resolved on every call, so the service follows whichever activity is currently on
            // top.
            var topActivityBinding = Mvx.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>();
            if (topActivityBinding is null)
                return null;

            // The null-conditional makes a binding without an activity yield null rather than
            // throw.
            var connectivityManager = (ConnectivityManager)topActivityBinding.Activity?.GetSystemService(Context.ConnectivityService);
            if (connectivityManager is null)
                return null;

            return connectivityManager.ActiveNetworkInfo;
        }

        private WifiInfo GetWifiInfo()
        {
            var topActivityBinding = Mvx.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>();
            if (topActivityBinding is null)
                return null;

            var wifiManager = (WifiManager)topActivityBinding.Activity.GetSystemService(Context.WifiService);
            if (wifiManager is null)
                return null;

            return wifiManager.ConnectionInfo;
        }
    }
}
