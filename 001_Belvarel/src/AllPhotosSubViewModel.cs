using Belvarel.DataAccess;
using Belvarel.Utils;
using MvvmCross.ViewModels;

namespace Belvarel
{
	/// <summary>
	/// Same behavior as the gallery. With no album selected, Album is null and the repository is
	/// asked for images with a null album id.
	/// </summary>
	public class AllPhotosSubViewModel : PhotoGalleryViewModel
    {
		public AllPhotosSubViewModel()
		{
		}
    }
}
