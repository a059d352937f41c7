/*
 * Static entry point that stores user and photographer settings, fetches the photographer record,
 * downloads branding and product images to PNG files and keeps order items in line with the
 * product list. All members share repositories and services created once in the static constructor
 * from BelvarelContext's connection and web service URL. Each downloaded image is written under
 * the image manager's path and registered by name in the image repository; branding images also
 * save a modification-date setting. Settings are plain string key/value pairs, so booleans go
 * through ToString and Convert.ToBoolean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Plugin.File;
using Belvarel.DataAccess.Repositories.Order;
using Belvarel.DataAccess.Entities;

namespace Belvarel.DataAccess
{
    /// <summary>
    /// Static facade over settings, branding images and products; repositories are built once from
    /// BelvarelContext in the static constructor.
    /// </summary>
    public class PhotographerManager
    {
        private static PhotographerRepository photographerRepository;

        private static SettingsDbRepository settingsRepository;

        private static ProductRepository productRepository;

        private static ImageDbRepository imageRepository;

        private static OrderDbRepository orderDbRepository;
        
       	private static IImageManager imageManager;

        private static IMvxFileStore fileStore;

        /// <summary>
        /// File extension for every image written here, so files are named like background.png or
        /// product7.png.
        /// </summary>
        private static string Extensions = "png";

        /// <summary>
        /// Runs once before the first use of any static member; IImageManager and IMvxFileStore
        /// must already be registered with the Mvx container by then, since they are resolved here.
        /// </summary>
        static PhotographerManager()
        {
			photographerRepository = new PhotographerRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl);

			settingsRepository = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);

			productRepository = new ProductRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl);

			imageRepository = new ImageDbRepository(BelvarelContext.Instance.DbConnection);
			
			orderDbRepository = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
			
            imageManager = Mvx.Resolve<IImageManager>();

            fileStore = Mvx.Resolve<IMvxFileStore>();

        }

        /// <summary>
        /// Stored under the PhotographerToken key; GetPhotographerData takes the token as an
        /// argument rather than reading this setting.
        /// </summary>
        public static void SavePhotographerToken(string photographerToken)
        {
            settingsRepository.SaveSettings("PhotographerToken", photographerToken);
        }

        public static void SaveUserData(string userName, string userPhone)
        {
            settingsRepository.SaveSettings("UserName", userName);
            settingsRepository.SaveSettings("UserPhone", userPhone);
        }

		/// <summary>
		/// Returns null when no UserName setting was ever saved, through the null-conditional
		/// access.
		/// </summary>
		public static async Task<string> GetUserName()
		{
			return (await settingsRepository.GetSettings("UserName"))?.Value;
		}

        public static async Task<string> GetUserPhone()
		{
			return (await settingsRepository.GetSettings("UserPhone"))?.Value;
		}

        public static void SaveGsmTransfer(bool gsmTransfer)
        {
            settingsRepository.SaveSettings("GsmTransfer", gsmTransfer.ToString());
        }

        /// <summary>
        /// With no stored setting, GSM transfer counts as allowed; otherwise the stored text is
        /// parsed, so values such as "True" or "False" written by SaveGsmTransfer are expected.
        /// </summary>
        public static async Task<bool> GetGsmTransfer()
        {
            Settings gsmTransferSetting = await settingsRepository.GetSettings("GsmTransfer");
            if (gsmTransferSetting == null) {
                return true;
            }
            return Convert.ToBoolean(gsmTransferSetting.Value);
        }

        /// <summary>
        /// Returns null for a missing token, a null response, a failed response or empty data; the
        /// as cast also yields null if Data is not a Photographer.
        /// </summary>
        public static async Task<Photographer> GetPhotographerData(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }

            var response = await photographerRepository.GetPhotographer(token);
            if (response == null || response.Data == null || !response.Success)
            {
                return null;
            }
			return response.Data as Photographer;
        }

        /// <summary>
        /// Downloads the background, saves it as background.png, records its name in the image
        /// repository and stores the photographer's background modification date. When nothing is
        /// downloaded the previously saved file is reused if present. Returns the path only if the
        /// file exists, else an empty string, never null.
        /// </summary>
        public static async Task<string> GetBackgroundImage(Photographer photographer)
        {
            var backgroundImageData = await photographerRepository.GetBackgroundImage();
            string backgroundPath = null;
            if (backgroundImageData != null)
            {
                backgroundPath = Path.Combine(imageManager.Path, string.Format("{0}.{1}", "background", Extensions));
                fileStore.WriteFile(backgroundPath, backgroundImageData);
                
                imageRepository.SaveImage("background", backgroundPath);
                settingsRepository.SaveSettings("BackgroundModificationDate", photographer.BackgroundModificationDate);
            }
            else
            {
				// Falls back to the same fixed path so an earlier download still serves when no
				// new data arrives.
				backgroundPath = Path.Combine(imageManager.Path, string.Format("{0}.{1}", "background", Extensions));
            }
            return !string.IsNullOrEmpty(backgroundPath) && fileStore.Exists(backgroundPath) ? backgroundPath : string.Empty;
        }

        /// <summary>
        /// Same flow as GetBackgroundImage, with the file logo.png and the LogoModificationDate
        /// setting.
        /// </summary>
        public static async Task<string> GetLogoImage(Photographer photographer)
        {
            var logoImageData = await photographerRepository.GetLogoImage();
			string logoPath = null;
            if (logoImageData != null)
            {
                logoPath = Path.Combine(imageManager.Path, string.Format("{0}.{1}", "logo", Extensions));
                fileStore.WriteFile(logoPath, logoImageData);
                
                imageRepository.SaveImage("logo", logoPath);
                settingsRepository.SaveSettings("LogoModificationDate", photographer.LogoModificationDate);
            }
            else
            {
				logoPath = Path.Combine(imageManager.Path, string.Format("{0}.{1}", "logo", Extensions));
            }
            return !string.IsNullOrEmpty(logoPath) && fileStore.Exists(logoPath) ? logoPath : string.Empty;            
        }

        /// <summary>
        /// Same flow as the other branding images, except when no new data arrives: with
        /// forSplashPromotionView false the cached promotion.png is used if it exists, with true
        /// the result is an empty string, so only a fresh download yields a path.
        /// </summary>
        public static async Task<string> GetPromotionImage(Photographer photographer, bool forSplashPromotionView)
        {
            var promotionImageData = await photographerRepository.GetPromotionImage();
			string promotionPath = null;
            if (promotionImageData != null)
            {
                promotionPath = Path.Combine(imageManager.Path, string.Format("{0}.{1}", "promotion", Extensions));
                fileStore.WriteFile(promotionPath, promotionImageData);
                
                imageRepository.SaveImage("promotion", promotionPath);
                settingsRepository.SaveSettings("PromotionModificationDate", photographer.PromotionModificationDate);
            }
            else 
            {   
                if (!forSplashPromotionView)
                {
					promotionPath = Path.Combine(imageManager.Path, string.Format("{0}.{1}", "promotion", Extensions));
                }
                else 
                {
					promotionPath = null;
                }
            }
            return !string.IsNullOrEmpty(promotionPath) && fileStore.Exists(promotionPath) ? promotionPath : string.Empty;
        }

        /// <summary>
        /// Saves the photographer's overall ModificationDate, separate from the per-image dates
        /// stored by the image methods.
        /// </summary>
        public static void SaveModificationDate(Photographer photographer)
        {
        	settingsRepository.SaveSettings("ModificationDate", photographer.ModificationDate);
        }

        /// <summary>
        /// Reads the product list with the flag false and with true; if the true list is available,
        /// every order item whose product appears in the false list but not in the true one is
        /// removed, and the true list is returned. Example: the false list has products 1, 2 and 3,
        /// the true list has 1 and 3, so order items for product 2 are deleted. If the true list is
        /// null, the false list is returned and no orders are touched.
        /// </summary>
        public static async Task<List<Product>> GetProducts()
        {
            var oldProductsList = await productRepository.GetProductsList(false);
            var products = await productRepository.GetProductsList(true);
            if (products != null)
            {
                foreach (Product product in oldProductsList)
                {
                    if (products.Find(x => x.Id == product.Id) == null)
                    {
                        List<OrderItem> ordersToRemove = orderDbRepository.GetOrdersForProduct(product.Id);
                        foreach (var orderItem in ordersToRemove)
                        {
                            await orderDbRepository.RemoveOrderItem(orderItem);
                        }
                    }
                }
                return products;
            }
            else
            {
                return oldProductsList;
            }
        }

		/// <summary>
		/// Syncs product image files with the product list obtained with flag true and reports
		/// whether any file was deleted or written; returns false at once when that list is null.
		/// </summary>
		public static async Task<bool> GetProductsImages()
        {
        	var somethingChanged = false;
            var oldProducts = await productRepository.GetProductsList(false); 
            var products = await productRepository.GetProductsList(true); 
            if (products == null) {
            	return false;
            }
            
			// Deletes product{Id}.png for every product that is in the list read with false but
			// missing from the true list.
			foreach (Product product in oldProducts) {
            	if(!products.Exists(x => x.Id == product.Id)) {
					var productName = string.Format("{0}{1}", "product", product.Id);
					
					var productImagePath = Path.Combine(imageManager.Path, string.Format("{0}.{1}", productName, Extensions));
					fileStore.DeleteFile(productImagePath);
					somethingChanged = true;
	            }
            }    
			        	
            // Example: product 4 present in both lists with an unchanged modification date and an
            // ImageEntity set keeps its file; if its date in the new list is later, its image is
            // fetched again.
            foreach (Product product in products)
            {
				Product oldProduct = oldProducts == null? null : oldProducts.Find(x => x.Id == product.Id);
                // Downloads an image only for new products, ones without a stored image or ones whose
                // modification date is later than the stored one; the dates must be parseable by DateTime.Parse.
                if (oldProduct == null || product.ImageEntity == null || DateTime.Parse(product.ModificationDate) > DateTime.Parse(oldProduct.ModificationDate)) {
                	ProductImage productImage = await productRepository.GetProductImage(product.Id);
					// A missing or empty image payload leaves the existing file as it is and does
					// not count as a change.
					if (productImage?.productImageData == null || productImage.productImageData.Length == 0) continue;
					
					// The name uses the id carried by the payload, so productId 7 gives product7,
					// the same name ProductDbRepository looks up to attach images to products.
					var productName = string.Format("{0}{1}", "product", productImage.productId);
					
					var productImagePath = Path.Combine(imageManager.Path, string.Format("{0}.{1}", productName, Extensions));
					fileStore.WriteFile(productImagePath, productImage.productImageData);
					imageRepository.SaveImage(productName, productImagePath);
					somethingChanged = true;
				}
            }
            
            return somethingChanged;
        }
    }
}
