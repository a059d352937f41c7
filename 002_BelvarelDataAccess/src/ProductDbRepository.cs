using System.Threading.Tasks;
using Galnolio.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace Belvarel.DataAccess
{
	public class ProductDbRepository : DatabaseRepository<Product>
	{
		ImageDbRepository imageDbRepository;

		public ProductDbRepository(DatabaseConnection connection)
			: base(connection)
		{
			this.imageDbRepository = new ImageDbRepository(connection);
		}

		public void PersistProduct(Product newProduct)
		{
			lock (DatabaseConnection.DatabaseLock)
			{
				Persist(newProduct);
			}
		}

		public void PersistProductList(List<Product> newProductList)
		{
			lock (DatabaseConnection.DatabaseLock)
			{
				Persist(newProductList);
			}
		}

		public List<Product> GetProductsList()
		{
			List<Product> products = new List<Product>();
			lock (DatabaseConnection.DatabaseLock)
			{
				products = DatabaseConnection.Connection.Table<Product>().ToList();
			}

			foreach (Product p in products)
			{
				p.ImageEntity = imageDbRepository.GetImage("productImage"+p.Id).Result;
			}
			return products;
		}

		public Task<Product> GetProduct(int productId)
		{
			Product product;
            lock (DatabaseConnection.DatabaseLock)
            {
                product = DatabaseConnection.Connection.Table<Product>().FirstOrDefault(x => x.Id == productId);
            }

			if (product.ImageEntity == null)
			{
				lock (DatabaseConnection.DatabaseLock)
				{
				  Image image = imageDbRepository.GetImage("productImage" + product.Id).Result;
				}
			}


            return Task.FromResult<Product>(product);
		}
    }
}
