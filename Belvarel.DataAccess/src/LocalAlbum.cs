/*
 * Plain data holder for an album's id, name, cover image and image count.
 */
namespace Belvarel.DataAccess
{
	public class LocalAlbum
	{
		public string Id { get; set; }
		public string AlbumName { get; set; }
		public string AlbumImage { get; set; }
		public int ImagesCount { get; set; }
	}
}
