namespace Belvarel.Interfaces
{
    /// <summary>
    /// Provides methods to navigate to the pages of the app.
    /// Main use is from the platform to the shared.
    /// </summary>
    public interface INavigationService
    {
        /// <summary>
        /// Change the tab to the orders tab
        /// </summary>
        void OpenOrdersTab();
    }
}
