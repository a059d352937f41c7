/*
 * Keeps the local product table in step with the web API. GetProductsList returns the stored list,
 * or on request fetches the server list, deletes stored products missing from it, saves the
 * fetched ones and rereads the table. GetProduct prefers the server copy when it is newer, and
 * GetProductImage downloads the image. The server calls need the shared photographer in memory and
 * return null without it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Belvarel.DataAccess
{
	public class ProductRepository : BaseRepository
	{
        private ProductWebRepository productWebRepository;
		private ProductDbRepository productDbRepository;

		public ProductRepository(DatabaseConnection connection, Uri url)
            : base(connection)
        {
            this.productWebRepository = new ProductWebRepository(url);
			this.productDbRepository = new ProductDbRepository(connection);

        }

		public async Task<List<Product>> GetProductsList(bool getNewProductsList)
		{
			// Read first so the stored list can be returned at once, or used to find products the
			// server no longer lists.
			var oldProductsList = productDbRepository.GetProductsList();

			if (!getNewProductsList)
			{
				return oldProductsList;
			}

			// Checks the field rather than Token, so nothing is loaded from the database. Without
			// a photographer in memory, a refresh returns null instead of the stored list.
			if (photographer != null)
			{
                var newProductsList = await productWebRepository.GetProductsList(Token).ConfigureAwait(false);

                // When either list is null, nothing is deleted or saved and the method returns
                // null.
                if (newProductsList != null && oldProductsList != null)
                {
                    foreach (var product in oldProductsList)
                    {
                        // Deletes by id: a stored product is removed only when no fetched product
                        // has the same Id. For example, stored 1, 2, 3 and fetched 2, 3, 4 deletes
                        // 1, and then 2, 3 and 4 are saved.
                        if (newProductsList.Find(x => x.Id == product.Id) == null) {
                            productDbRepository.Delete(product);
                        }
                        
                    }
                    SaveProduct(newProductsList);
                    return productDbRepository.GetProductsList();
                }
			}

			return null;
		}

		public void SaveProduct(Product newProduct)
		{
			productDbRepository.PersistProduct(newProduct);
		}

		public void SaveProduct(List<Product> newProductsList)
		{
			productDbRepository.PersistProductList(newProductsList);
		}

		public async Task<Product> GetProduct(int productId)
		{
			if (photographer != null)
			{
				var newProduct = await productWebRepository.GetProduct(productId, Token).ConfigureAwait(false);
				var oldProduct = await productDbRepository.GetProduct(productId);
				// The server copy wins when there is no stored copy or when its ModificationDate
				// is later. On equal dates or a null fetch, the stored copy is returned, which may
				// be null. The fetched product is not saved here.
				if (newProduct != null && (oldProduct == null || DateTime.Parse(newProduct.ModificationDate) > DateTime.Parse(oldProduct.ModificationDate)))
				{
					return newProduct;
				}
				return oldProduct;
			}
			return null;
		}

        public async Task<ProductImage> GetProductImage(int productId)
        {
            if (photographer != null)
            {
                var data = await productWebRepository.GetProductImage(productId, Token);
                return new ProductImage { productId = productId, productImageData = data };
            }
            return null;
        }
  }
}
