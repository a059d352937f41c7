/*
 * Same as SharePhotosPopup, only with a distinct type of its own.
 */
namespace Belvarel.Droid.Services
{
    public class ShareMiuiPopup : SharePhotosPopup
    {
    }
}
