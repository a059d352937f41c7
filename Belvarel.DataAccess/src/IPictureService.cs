/*
 * Contract for reading device images and albums. It covers setup with an optional album, listing
 * or paging images, fetching an image's bytes at a size, and checking that a path exists.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Belvarel.DataAccess
{
    public interface IPictureService
    {
        void Initialize(string albumId = null);
        int GetImagesToLoad();

        List<LocalImage> GetAllImage(bool refreshList);

        List<LocalImage> GetAllLoadedImages(int count, string albumId = null);

        List<LocalImage> GetNextImages(int begin, int end, string albumId = null);

        Task<byte[]> GetImage(string path, int size);

        bool ImageExist(string path);

        List<LocalAlbum> GetAlbums();
    }
}
