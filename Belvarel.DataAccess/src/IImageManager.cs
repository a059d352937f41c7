/*
 * Declares only a read-only Path string for image-handling implementations.
 */
namespace Belvarel.DataAccess
{
    public interface IImageManager
    {
        string Path { get; }
    }
}
