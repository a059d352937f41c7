/*
 * Shows and hides a platform progress indicator.
 */
namespace Galnolio.MvvmCross.Core
{
    public interface IProgressIndicator
    {
        void Show();

        void Hide();
    }
}
