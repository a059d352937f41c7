/*
 * Registers a token with an Azure notification hub and undoes that registration.
 */
namespace Belvarel.Interfaces
{
    public interface INotificationHub
    {
        void RegisterAzureNotificationHub(string token);
        void UnregisterAzureNotificationHub();
    }
}
