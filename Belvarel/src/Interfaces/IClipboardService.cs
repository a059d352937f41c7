/*
 * Declares a two-method contract for writing text to the clipboard and reading text back from it.
 */
namespace Belvarel.Interfaces
{
    public interface IClipboardService
    {
        void CopyToClipboard(string text);
        string ReadFromClipboard();
    }
}
