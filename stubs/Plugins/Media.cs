// Stands in for Plugin.Media: the camera and the gallery hand back the file the host names (none: the user cancelled).
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions
    {
        public string Name { get; set; }

        public int CompressionQuality { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}

namespace Plugin.Media
{
    public class CrossMedia
    {
        public static CrossMedia Current { get; } = new CrossMedia();

        public string CameraPhoto { get; set; }

        public string GalleryPhoto { get; set; }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(CameraPhoto == null ? null : new MediaFile(CameraPhoto));

        public Task<MediaFile> PickPhotoAsync() => Task.FromResult(GalleryPhoto == null ? null : new MediaFile(GalleryPhoto));
    }
}
