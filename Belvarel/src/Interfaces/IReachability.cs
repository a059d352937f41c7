/*
 * Checks network and Wi-Fi connectivity and reports the Wi-Fi IP address as text.
 */
namespace Belvarel.Interfaces
{
    public interface IReachability
    {
        bool CheckNetworkConnection();
        bool CheckWifiConnection();
        string GetWifiIpAddress();
    }
}
