/*
 * Shows one album's pictures grouped by month, newest first, and lets the user open a picture or
 * toggle it in the order. OnShow prepares a repository for the album, runs the first paged load
 * once, then asks for a full reload. The image list and grouping are kept in the shared State so
 * other view models can reuse them. Each load cancels the previous one through a shared
 * CancellationTokenSource, and grouping stops early when its token is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using System.Threading;
using Belvarel.DataAccess.Repositories.Order;
using System.Threading.Tasks;
using Galnolio.MvvmCross.Logger;

namespace Belvarel
{
	public class PhotoGalleryViewModel : BelvarelBaseViewModel
	{
		CancellationTokenSource taskToken;
		/// <summary>
		/// Null when no album is set, as in the all-photos view.
		/// </summary>
		public string Title{ get { return Album?.AlbumName; } }
		public LocalAlbum Album { get; set; }
        public LocalImageRepository LocalImageRepository { get; set; }
		bool loadNext;
		bool goBack;
		bool initialized;
		private List<GroupFacade<LocalImage>> imageGroups;
		public List<GroupFacade<LocalImage>> ImageGroups {
			get { return imageGroups; }
			set {
				imageGroups = value;
				// Mirroring into State lets a later gallery reuse this grouping without rebuilding
				// it.
				State.ImageGroups = value;
				RaisePropertyChanged (() => ImageGroups);
			}
		}

		private bool showLoading;
        public bool ShowLoading
        {
			get { return showLoading; }
            set
            {
				showLoading = value;
				RaisePropertyChanged (() => ShowLoading);
            }
        }

        public PhotoGalleryViewModel ()
		{
			// This is the album chosen on the folders screen; a subclass constructor can overwrite
			// it afterwards.
			Album = State.SelectedAlbum;
		}
		
		public override void OnResume(object parameter = null)
        {
			base.OnResume(parameter);
            RaisePropertyChanged(() => Title);
            RaisePropertyChanged(() => ImageGroups);
		}

		/// <summary>
		/// LoadImages runs only before the first load completes, then ReloadImages runs. Both
		/// return early while ShowLoading is true, ReloadImages also before the first load.
		/// </summary>
		public override async void OnShow ()
		{
			base.OnShow ();
			if (LocalImageRepository == null)
			{
				LocalImageRepository = new LocalImageRepository(BelvarelContext.Instance.DbConnection);
				await LocalImageRepository.Initialize(Album?.Id);
			}
			if(!initialized)
			{
				RunInAsync(LoadImages);
			}
			RunInAsync(ReloadImages);
		}

		private List<GroupFacade<LocalImage>> SetImagesGroups(List<LocalImage> images, CancellationTokenSource ownTaskToken)
		{
			var imageGroups = new List<GroupFacade<LocalImage>>();
			foreach (var group in 
				images.OrderByDescending(x => x.CreateDate).GroupBy(x => new { Year = x.CreateDate.Date.Year, Month = x.CreateDate.Date.Month }).ToList())
			{
				// Returns null on cancellation, and the caller assigns that, which clears both
				// ImageGroups and State.ImageGroups.
				if (ownTaskToken != null && ownTaskToken.IsCancellationRequested)
					return null;
				var month = (Months)group.Key.Month;
				var year = group.Key.Year;
				string groupTitle;
				// The current month gets an empty title. Any other month gets the translated month
				// name and the year, so a March group from an earlier year reads as the
				// translation of March followed by that year.
				if(year.Equals(DateTime.Now.Year) && month.Equals((Months)DateTime.Now.Month))
				{
					groupTitle = string.Empty;
				}
				else
				{
					groupTitle = string.Format("{0} {1}", 
                        Translator.GetText(month.ToString()), year);
				}
				
				var groupImages = group.ToList();
				var newGroupFacade = new GroupFacade<LocalImage>(groupTitle, groupImages, OnPictureSelected, OnAddOrRemoveSelected);
				// A group whose title is already present replaces the earlier one at the same
				// position instead of being added twice.
				var existingGroup = imageGroups.Find(x => x.Title == groupTitle);
				if (existingGroup == null)
					imageGroups.Add(newGroupFacade);
				else
				{
					var index = imageGroups.IndexOf(existingGroup);
					imageGroups[index] = newGroupFacade;
				}
			}
			return imageGroups;
		}

		public void OnPictureSelected(LocalImage image)
		{
			State.SelectedImageId = image.Id;
            State.SelectedImage = new LocalImageFacade(image, null, null, null);
			goBack = true;
			ShowViewModel<SelectedPictureViewModel>(new { imageId = image.Id });
		}

		public async void OnAddOrRemoveSelected(LocalImage image)
		{
            var orderRepository = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
			// Adding creates one order of the default product with count 1, so
			// State.DefaultProduct must be set. Removing deletes every order of the image.
			if(!image.IsInOrder)
			{
				var fileName = image.FileName;
				if(string.IsNullOrEmpty(fileName))
				{
					// An image without a file name gets one built from its creation time: IMG_,
					// then month, day and year, then hour, minute, second and tenths of a second.
					fileName = string.Format("IMG_{0:MM_dd_yyyy-HH_mm_ss_f}.jpg", image.CreateDate);
				}
				var newOrder = new OrderItem
				{
					FileName = fileName,
					LocalImageId = image.Id,
					ImagePath = image.ImagePath,
					ProductId = State.DefaultProduct.Id,
					Count = 1
				};
				
				await orderRepository.AddOrderItem(newOrder);
			}
			else
			{
                foreach (var order in image.Orders)
                {
				    await orderRepository.RemoveOrderItem(order);
                }
			}
            // Both branches end by reading the image's order list back from the repository.
            image.Orders = orderRepository.GetOrdersForImage(image.Id);
		}

        public async Task LoadImages()
		{
            if (LocalImageRepository == null || ShowLoading)
                return;

            ShowLoading = true;
			try
			{
				if (taskToken != null)
				{
					taskToken.Cancel();
				}
				taskToken = new CancellationTokenSource();
				// StartNew with an async lambda completes its outer task at the lambda's first
				// await. That is why ShowLoading and initialized are set inside the lambda, once
				// loading ends, and not after this await.
				await Task.Factory.StartNew(async () =>
					{
						try
						{
							Logger.Instance.Info("Loading images");
							// loadNext turns true only after a first page loads without error;
							// later calls then fetch the next page.
							if (!loadNext)
							{
								await LoadImageSync(taskToken);
								loadNext = true;
							}
							else
							{
								await LoadNextImagesSync(taskToken);
							}
							Logger.Instance.Info("Images loaded");
						}
						catch(Exception e)
						{
							ExceptionHandler(e);
						}

						// This is reached even after a failure, so ReloadImages can run from then
						// on.
						initialized = true;
                        ShowLoading = false;
					}, taskToken.Token);
			}
			catch(Exception)
			{
				// Only failures in starting the task land here; errors during loading go to
				// ExceptionHandler inside the lambda.
				ShowLoading = false;
			}
		}

        /// <summary>
        /// Builds the groups only when no cached grouping exists, else shows the cached one. Images
        /// cached in State are reused instead of being fetched again.
        /// </summary>
        private async Task LoadImageSync(CancellationTokenSource ownTaskToken)
        {
            if (State.ImageGroups == null)
            {
				var images = State.Images ?? await LocalImageRepository.GetNextImages(Album?.Id);
				State.Images = images;
				ImageGroups = SetImagesGroups(images, ownTaskToken);
            }
            else
            {
                ImageGroups = State.ImageGroups;
            }
        }

        private async Task LoadNextImagesSync(CancellationTokenSource ownTaskToken)
        {
            if (State == null)
                return;
            if (State.Images == null || LocalImageRepository == null)
                return;

            var images = State.Images;
            var newImages = await LocalImageRepository.GetNextImages(Album?.Id);
            // The cached list is extended in place, then every image is regrouped.
            images.AddRange(newImages);
            State.Images = images;

			ImageGroups = SetImagesGroups(images, ownTaskToken);
        }
		
        public async Task ReloadImages()
        {
            // Skipped until the first load has finished and while a load is in progress. This
            // method never changes ShowLoading itself.
            if (LocalImageRepository == null || ShowLoading || !initialized)
                return;

			if (taskToken != null)
			{
				taskToken.Cancel();
			}
			taskToken = new CancellationTokenSource();
			await Task.Factory.StartNew(async() =>
				{
					try
					{
						Logger.Instance.Info("Reloading images for "+Album?.Id+" named "+Album?.AlbumName);
						var newImages = await LocalImageRepository.ReloadImages(Album?.Id);
						State.Images = newImages;
						ImageGroups = SetImagesGroups(newImages, taskToken);
						Logger.Instance.Info("Images reloaded");

                    }
					catch(Exception e)
					{
						ExceptionHandler(e);
					}
				}, taskToken.Token);
        }
    }
}
