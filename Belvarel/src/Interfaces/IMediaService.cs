using Belvarel.DataAccess;
using System.Threading.Tasks;

namespace Belvarel.Interfaces
{
    /// <summary>
    /// interface for the media service to take, pick a photo and check if the image name exists in storage
    /// </summary>
    public interface IMediaService
    {
        Task<LocalImage> TakePicture();
        Task<LocalImage> GalleryPicture();
        bool IsFileExists(string name);
        /// <summary>
        /// Resetting and closing the app sit here with media access, so any platform implementation
        /// has to provide them too.
        /// </summary>
        void ResetApp();
        void TerminateApp();
    }
}
