/*
 * Table access for Product rows, each read or write done inside the shared
 * DatabaseConnection.DatabaseLock. Reads attach a product's image by looking up an image named
 * "product" followed by the product id, matching the file names PhotographerManager writes.
 */
using System.Collections.Generic;
using System.Linq;
using Galnolio.DataAccess;
using System.Threading.Tasks;

namespace Belvarel.DataAccess
{
    public class ProductDbRepository : DatabaseRepository<Product>
    {
        public ProductDbRepository(DatabaseConnection connection) : base(connection)
        {
        }

        public void PersistProduct(Product product)
        {
            lock (DatabaseConnection.DatabaseLock)
            {
                Persist(product);
            }
        }
		
		public void PersistProductList(List<Product> products)
		{
			lock (DatabaseConnection.DatabaseLock)
			{
				Persist(products);
			}
		}
		
        public List<Product> GetProductsList()
        {
            List<Product> products;
            lock (DatabaseConnection.DatabaseLock)
            {
                products = DatabaseConnection.Connection.Table<Product>().ToList();
            }
			// The image lookup happens after the lock is released; FillProduct opens its own image
			// repository for it.
			return FillProduct(products);
        }
		
		public async Task<Product> GetProduct(int productId)
        {
			Product product = null;
            lock (DatabaseConnection.DatabaseLock)
            {
                product = DatabaseConnection.Connection.Table<Product>().FirstOrDefault(x => x.Id == productId);
            }
			if (product != null)
			{
				ImageDbRepository imageRepository = new ImageDbRepository(BelvarelContext.Instance.DbConnection);
				product.ImageEntity = await imageRepository.GetImage(GetFileName(product));
			}
			return product;
        }
		
		/// <summary>
		/// Uses the product whose id is stored in the DefaultProduct setting, or the first row when
		/// no setting exists; returns null when the table is empty or the stored id matches no row.
		/// The setting is read before taking the lock because await is not allowed inside a lock
		/// block.
		/// </summary>
		public async Task<Product> GetDefaultProduct()
        {
			Product product = null;
			SettingsDbRepository settingsRepository = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
			Settings defaultProductSetting = await settingsRepository.GetSettings("DefaultProduct");
			
			lock (DatabaseConnection.DatabaseLock)
			{
				if (DatabaseConnection.Connection.Table<Product>().Count() > 0) {
					if (defaultProductSetting == null) {
						product = DatabaseConnection.Connection.Table<Product>().First();
					} else {
						// The stored value must be an integer string; anything else makes
						// int.Parse throw.
						int defaultProductId = int.Parse(defaultProductSetting.Value);
						product = DatabaseConnection.Connection.Table<Product>().FirstOrDefault(x => x.Id == defaultProductId);
					}
				}
			}
			if (product != null)
			{
				ImageDbRepository imageRepository = new ImageDbRepository(BelvarelContext.Instance.DbConnection);
				product.ImageEntity = await imageRepository.GetImage(GetFileName(product));
			}
			return product;
        }
		
		private string GetFileName(Product product)
        {
        	return string.Format("{0}{1}", "product", product.Id);
        }
		
		/// <summary>
		/// Loads all images once and gives each product the first image whose Name equals
		/// product{Id}, or null when none matches.
		/// </summary>
		private List<Product> FillProduct(List<Product> products)
        {
        	ImageDbRepository imageDbRepository = new ImageDbRepository(BelvarelContext.Instance.DbConnection);
			List<Image> images = imageDbRepository.GetAllImages();
			
			foreach (var product in products) {
				product.ImageEntity = images.FirstOrDefault(image => image.Name.Equals(GetFileName(product)));

			}
			return products;
        }
    }
}
