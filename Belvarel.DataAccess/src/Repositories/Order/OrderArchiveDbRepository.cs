/*
 * Keeps an archived copy of order items in SQLite. Archiving calls Cleanup and then persists each
 * item, and reading loads every row and links each one to its product by ProductId. Each database
 * access holds the shared database lock, and results come back as already-completed tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Galnolio.DataAccess;
using Galnolio.MvvmCross.Logger;
using Belvarel.DataAccess.Entities;

namespace Belvarel.DataAccess.Repositories.Order
{
	public class OrderArchiveDbRepository : DatabaseRepository<ArchivedOrderItem>
	{
		public OrderArchiveDbRepository (DatabaseConnection connection) : base(connection) {}

		public Task<int> GetArchivedOrderListCount ()
		{
			int count = 0;
			lock (DatabaseConnection.DatabaseLock)
			{
				count = DatabaseConnection.Connection.Table<ArchivedOrderItem>().Count();
			}
			return Task.FromResult (count);
		}

		public Task<List<ArchivedOrderItem>> GetArchivedOrderList ()
		{
			var orderItemList = new List<ArchivedOrderItem>();

			lock (DatabaseConnection.DatabaseLock)
			{
				orderItemList = DatabaseConnection.Connection.Table<ArchivedOrderItem>().ToList();
			}

			return Task.FromResult (fillProducts(orderItemList));
		}

		/// <summary>
		/// Cleanup runs under its own lock outside the try, so its exceptions reach the caller.
		/// Each item is persisted under a separate lock, and a failure stops the remaining items
		/// and is only logged.
		/// </summary>
		public async Task ArchiveOrderItemList (List<OrderItem> orderItems)
		{
			lock (DatabaseConnection.DatabaseLock)
			{
				Cleanup();
			}

			try
			{
				foreach (var orderItem in orderItems){
					ArchivedOrderItem archivedItem = new ArchivedOrderItem(orderItem);
					lock (DatabaseConnection.DatabaseLock)
					{
						Persist(archivedItem);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error (ex.ToString ());
			}
		}

		/// <summary>
		/// Loads the product list once and matches items on Id. An item whose product is not found
		/// keeps a null Product.
		/// </summary>
		private List <ArchivedOrderItem> fillProducts(List<ArchivedOrderItem> orders)
		{
			var productRepository = new ProductDbRepository (BelvarelContext.Instance.DbConnection);
			var products = productRepository.GetProductsList ();

			foreach (var order in orders) {
				order.Product = products.FirstOrDefault (p => p.Id == order.ProductId);
			}

			return orders;
		}

	}
}
