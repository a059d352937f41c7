/*
 * Stores order items, each tying a local image id to a product id with a count, and attaches the
 * matching Product, with its image, to every item it reads. Table access happens under
 * DatabaseConnection.DatabaseLock; product lookups go through a fresh ProductDbRepository after
 * the lock is released. AddOrderItem assigns ids itself and treats a count of zero as removal.
 */
using System;
using System.Collections.Generic;
using Galnolio.DataAccess;
using System.Linq;
using System.Threading.Tasks;
using Belvarel.DataAccess.Entities;

namespace Belvarel.DataAccess.Repositories.Order
{
    public class OrderDbRepository : DatabaseRepository<OrderItem>
    {
        public OrderDbRepository(DatabaseConnection connection) : base(connection)
        {
        }

		/// <summary>
		/// Completes synchronously; the Task wrapper only lets asynchronous callers await it.
		/// </summary>
		public Task<List<OrderItem>> GetOrderList()
        {
            List<OrderItem> orderItems = new List<OrderItem>();
            lock (DatabaseConnection.DatabaseLock)
            {
               	orderItems = DatabaseConnection.Connection.Table<OrderItem>().ToList();
            }
			return Task.FromResult(fillProducts(orderItems));
        }
		
		/// <summary>
		/// An item with Id 0 takes the id of an existing item for the same image and product, so it
		/// overwrites that item instead of adding a second one; otherwise it gets the highest id
		/// plus one, or 1 on an empty table. Example: ids 2 and 5 exist with no match, so the new
		/// id is 6. Errors are logged and not rethrown.
		/// </summary>
		public async Task AddOrderItem(OrderItem orderItem)
        {
			try
			{
				int newId = orderItem.Id;
				if (newId == 0) {
					List<OrderItem> orders = await GetOrderList();
					var foundOrderItem = orders == null? null : orders.FirstOrDefault(x => x.LocalImageId == orderItem.LocalImageId && x.ProductId == orderItem.ProductId);
					if (foundOrderItem != null) {
						newId = foundOrderItem.Id;
					}
					
					if (newId == 0) {
						newId = orders == null || orders.Count <= 0? newId + 1 : orders.Select(x => x.Id).Max() + 1;
					}
					orderItem.Id = newId;
				}
				
	            lock (DatabaseConnection.DatabaseLock)
	            {
	                // A count of zero deletes the item, so callers remove an entry by setting its
	                // count to zero.
	                if (orderItem.Count == 0) {
	                    Delete(orderItem);
	                }
	                else {
	                    Persist(orderItem);
	                }
	            }
			}
			catch (Exception e)
			{
				Galnolio.MvvmCross.Logger.Logger.Instance.Error(e.ToString());
			}
		}

		/// <summary>
		/// Points each order at the product with the same id in newProducts, or null if absent, and
		/// persists it; does nothing when either list is null or orders is empty.
		/// </summary>
		internal void UpdateAllOrdersProduct(List<OrderItem> orders, List<Product> newProducts)
		{
			if (orders != null && newProducts != null && orders.Count > 0)
			{
				foreach (OrderItem order in orders)
				{
					var foundProduct = newProducts.Find(x => x.Id == order.ProductId);
					order.Product = foundProduct;
					Persist(order);
				}
			}
		}
		
		public async Task<OrderItem> GetOrder(int id)
        {
			OrderItem order = null;
            lock (DatabaseConnection.DatabaseLock)
            {
				order = DatabaseConnection.Connection.Table<OrderItem>().Where(x => x.Id == id).FirstOrDefault();
            }
            if (order != null)
            {
            	ProductDbRepository productDbRepository = new ProductDbRepository(BelvarelContext.Instance.DbConnection);
            	order.Product = await productDbRepository.GetProduct(order.ProductId);
            }
			return order;
        }

        public List<OrderItem> GetOrdersForImage(string imageId)
        {
            return GetOrdersForImage(imageId, -1);
        }
        
        /// <summary>
        /// A productId of -1 means any product, which is what the single-argument overload passes.
        /// </summary>
        public List<OrderItem> GetOrdersForImage(string imageId, int productId)
        {
			List<OrderItem> orders = new List<OrderItem>();
            lock (DatabaseConnection.DatabaseLock)
            {
                if (productId != -1) {
					orders = DatabaseConnection.Connection.Table<OrderItem>().Where(x => x.LocalImageId == imageId && x.ProductId == productId).ToList();
                } 
                else {
					orders = DatabaseConnection.Connection.Table<OrderItem>().Where(x => x.LocalImageId == imageId).ToList();
                }
            }
			return fillProducts(orders);
        }
		
        public List<OrderItem> GetOrdersForProduct(int productId)
        {
			List<OrderItem> orders = new List<OrderItem>();
            lock (DatabaseConnection.DatabaseLock)
            {
				orders = DatabaseConnection.Connection.Table<OrderItem>().Where(x => x.ProductId == productId).ToList();
            }
			return fillProducts(orders);
        }
        
        /// <summary>
        /// Loads all products once, with their images, and gives each order the product whose Id
        /// equals its ProductId, or null.
        /// </summary>
        private List<OrderItem> fillProducts(List<OrderItem> orders)
        {
        	ProductDbRepository productDbRepository = new ProductDbRepository(BelvarelContext.Instance.DbConnection);
			List<Product> products = productDbRepository.GetProductsList();
			
			foreach (var order in orders) {
				order.Product = products.FirstOrDefault(p => p.Id == order.ProductId);
			}
			return orders;
        }
		
        public async Task RemoveOrderItem(OrderItem orderItem) 
        {
            lock (DatabaseConnection.DatabaseLock)
            {
                Delete(orderItem);
            }
        }
		
        public async Task RemoveAllOrder()
        {
            // The items are read first because GetOrderList is awaited, which cannot happen inside
            // the lock.
            List<OrderItem> orderItems = await GetOrderList();
            lock (DatabaseConnection.DatabaseLock)
            {
                Delete(orderItems);
            }
        }
    }
}
