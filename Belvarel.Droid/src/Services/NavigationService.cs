using Belvarel.Interfaces;
using MvvmCross;

namespace Belvarel.Droid.Services
{
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// MainViewModel opens the pending tab the next time it resumes.
        /// </summary>
        public void OpenOrdersTab()
        {
            Mvx.Resolve<ViewState>().SubViewModelType = typeof(OrderSubViewModel);
        }
    }
}
