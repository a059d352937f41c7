using Belvarel.DataAccess;
using Belvarel.Utils;
using MvvmCross.ViewModels;

namespace Belvarel
{
	/// <summary>
	/// Same behavior as the gallery, with no album (not the one last opened on Folders): the
	/// repository is asked for images with a null album id.
	/// </summary>
	public class AllPhotosSubViewModel : PhotoGalleryViewModel
    {
		public AllPhotosSubViewModel()
		{
			Album = null;
		}
    }
}
