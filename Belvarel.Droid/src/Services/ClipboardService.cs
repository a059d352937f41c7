/*
 * Reads and writes the system clipboard text, fetching the manager from the application context on
 * each access.
 */
using Android.App;
using Android.Content;
using Belvarel.Interfaces;

namespace Belvarel.Droid.Services
{
    public class ClipboardService : IClipboardService
    {
        ClipboardManager Clipboard => (ClipboardManager)Application.Context.GetSystemService(Context.ClipboardService);

        public void CopyToClipboard(string text)
        {
            Clipboard.Text = text;
        }

        public string ReadFromClipboard()
        {
            return Clipboard.Text;
        }
    }
}
