/*
 * Drives the photo browser, where each picture can be added to or removed from the order. GetData
 * builds one LocalImageFacade per image and pairs each with the default product and this class's
 * AddAction and RemoveAction callbacks. Images come either from State.ImageGroups or from all
 * locally stored images, newest first, and afterwards the image whose id State holds is
 * reselected. Selection runs through SelectedImageIndex into SelectedImage, which also writes
 * State.SelectedImage. OnMoreFormats and OnShow share State.IsBackFromMoreFormats, so returning
 * from the formats list keeps the current position without rebinding the photo list.
 */
using System.Collections.Generic;
using MvvmCross.Commands;
using Belvarel.DataAccess;
using System.Linq;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories.Order;

namespace Belvarel
{
	public class SelectedPictureViewModel : BelvarelBaseViewModel
	{
		List<LocalImageFacade> photos;

		public List<LocalImageFacade> Photos
		{
			get { return photos; }
			set
			{
				photos = value;
				RaisePropertyChanged(() => Photos);
			}
		}

		string selectedImageId;

		int selectedImageIndex;

		public int SelectedImageIndex
		{
			get { return selectedImageIndex; }
			set
			{
				selectedImageIndex = value;
				// Indexes Photos directly, so Photos must be loaded and the value must be in range
				// before this is set.
				SelectedImage = Photos[value];
				RaisePropertyChanged(() => SelectedImageIndex);
			}
		}

		LocalImageFacade selectedImage;

		public LocalImageFacade SelectedImage
		{
			get { return selectedImage; }
			set
			{
				// Written to shared State first, so other screens see the current image.
				State.SelectedImage = value;
				selectedImage = value;
				RaisePropertyChanged(() => SelectedImage);
			}
		}

		public bool IsBackFromMoreFormats => State.IsBackFromMoreFormats;

		public MvxCommand OnMoreFormatsCommand { get; set; }

		public SelectedPictureViewModel()
		{
			OnMoreFormatsCommand = new MvxCommand(OnMoreFormats);
		}

		public void Init(string imageId)
		{
			// The id is read from State rather than from the parameter.
			selectedImageId = State.SelectedImageId;
			GetData();
		}

		public override void OnCreate(object parameter = null)
		{
			base.OnCreate(parameter);
		}

		public override void OnResume(object parameter = null)
		{
			base.OnResume(parameter);
			// Reloads only when State.SelectedImageId no longer matches the id loaded here.
			if (selectedImageId != State.SelectedImageId)
			{
				selectedImageId = State.SelectedImageId;
				GetData();
			}
			// Skipped while no image is selected yet, for example when GetData has not finished.
			SelectedImage?.RefreshData();
		}

		public override void OnShow()
		{
			base.OnShow();
			RaisePropertyChanged(() => SelectedImage);
			// Coming back from the formats list skips rebinding the list and index, so the view
			// keeps its position; the flag is consumed here, so the next show rebinds normally.
			if (!State.IsBackFromMoreFormats)
			{
				RaisePropertyChanged(() => Photos);
				RaisePropertyChanged(() => SelectedImageIndex);
			}
			else
			{
				State.IsBackFromMoreFormats = false;
			}
		}

		void OnMoreFormats()
		{
			// Stores the id of the image under the current index; setting selectedImageId to match
			// stops OnResume from reloading for this change.
			State.SelectedImageId = Photos[SelectedImageIndex].LocalImage.Id;
			selectedImageId = State.SelectedImageId;
			State.IsBackFromMoreFormats = true;
            ShowViewModel<MoreFormatsListViewModel>();
		}

		/// <summary>
		/// Declared async void, so callers continue before Photos is set.
		/// </summary>
		async void GetData()
		{
			var images = new List<LocalImage>();

			if (State.ImageGroups != null) // User came back from formats
			{
				foreach (var group in State.ImageGroups)
				{
					images.AddRange(group.ClearItems);
				}
			}
			else
			{ // User transfered pictures
				var allImages = await new LocalImageRepository(BelvarelContext.Instance.DbConnection).GetAllImage(false);
				images = allImages.OrderByDescending(x => x.CreateDate).ToList();
			}

			Product defaultProduct = State.DefaultProduct;

			// Falls back to the database's default product when State has none; it may still be
			// null, and AddAction reports that case.
			if (defaultProduct == null)
			{
				var productRepo = new ProductDbRepository(BelvarelContext.Instance.DbConnection);
				defaultProduct = await productRepo.GetDefaultProduct();
			}

			var list = new List<LocalImageFacade>();
			foreach (var item in images)
			{
				var vm = new LocalImageFacade(item,
											  defaultProduct,
											  AddAction,
											  RemoveAction);
				list.Add(vm);
			}
			Photos = list;
			LocalImageFacade imageFacade = null;

			// When no id is stored, or the id is not in the list, the index stays as it was.
			if (!string.IsNullOrEmpty(selectedImageId))
				imageFacade = Photos.FirstOrDefault(x => x.LocalImage.Id == selectedImageId);

			if (imageFacade != null)
				SelectedImageIndex = Photos.IndexOf(imageFacade);
		}

		void AddAction(LocalImageFacade imageFacade)
		{

			// An image with no product passes this check so that the alert below can report it;
			// otherwise adding stops once the count reaches 999.
			if (imageFacade.Product == null || imageFacade.Count < 999)
			{
				var repo = new OrderDbRepository(BelvarelContext.Instance.DbConnection);

				if (imageFacade.Product == null)
				{
					Notificator.ShowAlert(Translator.GetText("NoProducts"));
					return;
				}
				var order = imageFacade.Order;

				if (order == null)
				{
					var name = imageFacade.LocalImage.FileName;
					if (string.IsNullOrEmpty(name))
					{
						// Images without a file name get one built from their creation time.
						name = $"IMG_{imageFacade.LocalImage.CreateDate:MM_dd_yyyy-HH_mm_ss_f}.jpg";
					}
					order = new OrderItem
					{
						FileName = name,
						LocalImageId = imageFacade.LocalImage.Id,
						ImagePath = imageFacade.LocalImage.ImagePath,
						ProductId = imageFacade.Product.Id,
						Count = 1
					};
				}
				else
				{
					order.Count++;
				}
				// The same call stores both new items and existing items whose count was
				// incremented.
				repo.AddOrderItem(order);
				// Re-reads the image's orders so that the facade's Order and Count reflect what
				// was saved.
				imageFacade.LocalImage.Orders = repo.GetOrdersForImage(imageFacade.LocalImage.Id);
				imageFacade.RefreshData();
			}
		}

		void RemoveAction(LocalImageFacade imageFacade)
		{
			// Only acts while the facade reports a positive count.
			if (imageFacade.Count > 0)
			{
				var repo = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
				var order = imageFacade.Order;
				order.Count--;
				// A count of zero is still written back rather than deleted.
				repo.AddOrderItem(order);
				imageFacade.RefreshData();
				// When the last copy is removed and groups are cached, this keeps the cached
				// groups, which GetData reloads from, from still carrying this product's order.
				if (order.Count == 0 && State.ImageGroups != null)
				{
					for (int i = 0; i < State.ImageGroups.Count; i++)
					{
						var single = State.ImageGroups[i].Items.Where(x => x.Item.Id == imageFacade.LocalImage.Id).FirstOrDefault();
						if (single != null)
						{
							// Drops this product's cached order on the matching group item.
							single.Item.Orders.RemoveAll(x => x.ProductId == imageFacade.Product.Id);
							// Stops at the first group that holds the image.
							break;
						}
					}
				}
			}
		}
	}
}
