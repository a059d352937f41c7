/*
 * Pages through the device photo library using an IPictureService resolved from MvvmCross, but
 * only after storage and photos permissions are granted. To each returned image it attaches the
 * orders recorded for that image in the local database. The paging counters are static, so all
 * instances share one position for the whole library and one for the current album. Initialize
 * sets the page size and resets the matching counter, so it must run before GetNextImages. Every
 * public fetch returns null when permissions end up refused.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Repositories.Order;

namespace Belvarel.DataAccess
{
	public class LocalImageRepository
	{
		/// <summary>
		/// These fields are static, so the last permission results are shared by all instances;
		/// CheckPermissions overwrites them on each call.
		/// </summary>
		static PermissionStatus storagePermissionStatus;
		static PermissionStatus photosPermissionStatus;

		/// <summary>
		/// The AllImages counters page over the whole library and are set up only while
		/// AllImagesInitialized is false. The Images counters page over the current album and are
		/// reset on each album initialization.
		/// </summary>
		public static int AllImagesLoaded { get; set; }
		public static int AllImagesToLoad { get; set; }
		public static int ImagesLoaded { get; set; }
		public static int ImagesToLoad { get; set; }

		public static bool AllImagesInitialized { get; set; }

		DatabaseConnection connection;
		IPictureService service;

        public LocalImageRepository(DatabaseConnection connection)
        {
			this.connection = connection;
			this.service = Mvx.Resolve<IPictureService>();
			// Only the storage status is reset here; the photos status keeps its last value until
			// the next check.
			storagePermissionStatus = PermissionStatus.Unknown;
        }

		/// <summary>
		/// Checks storage first, then photos. A permission that is not granted is requested from
		/// the user, and the answer is recorded if the result contains that permission. Returns
		/// true only when both permissions end up granted.
		/// </summary>
		public async Task<bool> CheckPermissions()
		{
			storagePermissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
			if (storagePermissionStatus != PermissionStatus.Granted)
			{
				var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Storage });
				//Best practice to always check that the key exists
				if (results.ContainsKey(Permission.Storage))
					storagePermissionStatus = results[Permission.Storage];
			}

			photosPermissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Photos);
			if (photosPermissionStatus != PermissionStatus.Granted)
			{
				var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Photos });
				//Best practice to always check that the key exists
				if (results.ContainsKey(Permission.Photos))
					photosPermissionStatus = results[Permission.Photos];
			}

			return storagePermissionStatus == PermissionStatus.Granted && photosPermissionStatus == PermissionStatus.Granted;
		}

		/// <summary>
		/// Exceptions are logged as warnings and not rethrown. Paging setup runs only when
		/// permissions are granted.
		/// </summary>
		public async Task Initialize(string albumId = null) 
		{
            try
            {
				if (await CheckPermissions())
				{
					service.Initialize(albumId);
					// A non-empty album id selects the album counters; a null or empty id selects
					// the whole library.
					InitializePaging(!string.IsNullOrEmpty(albumId));
				}
            }
            catch (System.Exception ex)
            {
				Galnolio.MvvmCross.Logger.Logger.Instance.Warning(ex.ToString());
            }
		}

        void InitializePaging(bool forAlbum)
        {
            if (forAlbum)
            {
				ImagesLoaded = 0;
				ImagesToLoad = service.GetImagesToLoad();
            }
            else
            {
                // The whole-library position survives later initializations, so returning to the
                // full library continues from the same point instead of starting again at zero.
                if (!AllImagesInitialized)
                {
					AllImagesLoaded = 0;
					AllImagesToLoad = service.GetImagesToLoad();
					AllImagesInitialized = true;
                }
            }
        }

        public async Task<List<LocalImage>> GetAllImage(bool refreshList = false)
		{
			if (await CheckPermissions() == false) { return null; }

			var allImages = service.GetAllImage(refreshList);
            // A new order repository on the same connection looks up, for each image id, the
            // orders that include that image.
            var orderDbRepo = new OrderDbRepository(connection);

            foreach (var image in allImages)
            {
				image.Orders = orderDbRepo.GetOrdersForImage(image.Id);
            }

			return allImages;
		}

		public async Task<List<LocalImage>> GetNextImages(string albumId = null)
		{
			if (await CheckPermissions() == false) { return null;  }

			List<LocalImage> images;
			if (string.IsNullOrEmpty(albumId))
			{
				// Asks the service for the range from the current position to one page further,
				// then advances the counter. For example, with a page size of 50 and 100 images
				// already loaded, it asks for 100 to 150 and the counter becomes 150.
				images = service.GetNextImages(AllImagesLoaded, AllImagesLoaded + AllImagesToLoad, albumId);
				AllImagesLoaded += AllImagesToLoad;
			}
			else
			{
				images = service.GetNextImages(ImagesLoaded, ImagesLoaded + ImagesToLoad, albumId);
				ImagesLoaded += ImagesToLoad;
			}

            var orderDbRepo = new OrderDbRepository(connection);

            foreach (var image in images)
			{
				image.Orders = orderDbRepo.GetOrdersForImage(image.Id);
            }

			return images;
		}

        public async Task<List<LocalAlbum>> GetAlbums()
        {
			if (await CheckPermissions() == false) { return null; }

            return service.GetAlbums();
        }

        public async Task<List<LocalImage>> ReloadImages(string albumId=null)
        {
			if (await CheckPermissions() == false) { return null; }

			// Returns everything loaded so far in one call, from the start up to the current
			// count, without moving the paging position.
			int toLoad = string.IsNullOrEmpty(albumId) ? AllImagesLoaded : ImagesLoaded;
			var allLoadedImages = service.GetAllLoadedImages(toLoad, albumId);
            var orderDbRepo = new OrderDbRepository(connection);

            foreach (var image in allLoadedImages)
            {
				image.Orders = orderDbRepo.GetOrdersForImage(image.Id);
            }

			return allLoadedImages;
        }

    }
}
