using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Belvarel.DataAccess.Entities;
using Galnolio.DataAccess;
using Galnolio.MvvmCross.TranslatePlugin;
using Galnolio.MvvmCross.Logger;
using System.Threading;
using System.Linq;
using SQLite.Net;

namespace Belvarel.DataAccess.Repositories.Order
{
	/// <summary>
	/// Routes order calls either to the local database repositories or to the web repository.
	/// </summary>
	public class OrderRepository : BaseRepository
	{
		// Repositories to manage data access.
		OrderDbRepository orderDbRepository;             // Handles the local db saving of order and order items.
		MyOrderDbRepository myOrderDbRepository;
		OrderWebRepository orderWebRepository; 			 // Handles the exchange of web services with the webserver and the application.
		SettingsDbRepository settingsDbRepository;
		OrderArchiveDbRepository orderArchiveDbRepository;

		public OrderRepository(DatabaseConnection connection, Uri url=null) : base(connection)
		{
			orderDbRepository = new OrderDbRepository(connection);
			myOrderDbRepository = new MyOrderDbRepository(connection);
			orderArchiveDbRepository = new OrderArchiveDbRepository(connection);
			// Web calls need this url. Without it orderWebRepository stays null.
			if (url!=null)
				orderWebRepository = new OrderWebRepository(url);
			settingsDbRepository = new SettingsDbRepository(connection);
		}

		public async Task<MyOrder> GetMyOrder()
		{
			return await myOrderDbRepository.GetMyOrder();
		}

		public async Task SaveMyOrder(MyOrder order)
		{
			await myOrderDbRepository.SaveMyOrder(order);
		}

		/// <summary>
		/// True when no order is saved or the server reports no missing photos. False when the
		/// missing-photos request fails.
		/// </summary>
		public async Task<bool> IsFinished()
		{
			var myorder = await GetMyOrder();
			List<OrderInfo.ProductInfo> missingImages = new List<OrderInfo.ProductInfo>();
			if (myorder != null)
			{
				// When no photographer address is set, the request goes to the default server url.
				var settings = await settingsDbRepository.GetSettings("PhotographerAddress");
			    var result = await GetMissingPhotos(myorder, settings?.Value);
			    // A null response means the request itself failed, so the order is not treated as
			    // finished.
			    if (result == null)
			        return false;
                else
			        missingImages = result.Data as List<OrderInfo.ProductInfo>;
			}
		    
			// A null list gives a null Count, which does not equal 0, so that case also yields
			// false.
			return myorder == null || missingImages?.Count == 0;
		}

		public Task<List<OrderItem>> GetOrdersList()
		{
			return orderDbRepository.GetOrderList();
		}

		public async Task AddOrderItem(OrderItem orderItem)
		{
			await orderDbRepository.AddOrderItem(orderItem);
		}

		public async Task RemoveOrderItem(OrderItem orderItem)
		{
			await orderDbRepository.RemoveOrderItem(orderItem);	
		}

        public void UpdateAllOrders(List<OrderItem> orders=null, List<Product> newProducts=null)
        {
            // Null arguments are passed on unchanged.
            orderDbRepository.UpdateAllOrdersProduct(orders, newProducts);
        }

		public async Task RemoveAllOrder()
		{
			await orderDbRepository.RemoveAllOrder();
		}

		// Calls the API of our web server to transfer our entered product information
		// After sending data: the API will return the order Id and order items Ids (which are needed for the http://order/orderId and http://items/orderItemId entrypoints on the webserver)
		// We are also appending a Token att the start of the request, which identifies our app
		public async Task<Response> SendOrderInfo(OrderInfo orderInfo, string token, string photographerAddress=null)
		{
			return await orderWebRepository.SendOrderInfo(orderInfo, token, photographerAddress);
		}

		public async Task DeleteOrder(MyOrder order, string photographerAddress=null, bool clearAll=false)
		{
			if (photographer != null)
			{
				// The server copy is deleted only when clearAll is set.
				if (clearAll)
					await orderWebRepository.DeleteOrder(order, Token, photographerAddress);
				myOrderDbRepository.DeleteOrder();
			}
		}

		public async Task<Response> GetMissingPhotos(MyOrder order, string photographerAddress=null)
		{
			if (photographer != null)
				return await orderWebRepository.GetMissingPhotos(order, Token, photographerAddress);
			return null;
		}

		public async Task<bool> SendPhoto(MyOrder order, OrderInfo.ProductInfo prodcuctInfo, byte[] image, CancellationToken cancellationToken=default(CancellationToken), string photographerAddress=null)
		{
			return await orderWebRepository.SendPhoto(order, prodcuctInfo, image, Token, cancellationToken, photographerAddress);
		}

		public async Task<bool> ArchivedOrderExist()
		{
			// Any archived row at all counts as an archived order.
			return (await orderArchiveDbRepository.GetArchivedOrderListCount()) > 0;
		}

		public async Task ArchiveOrder(List<OrderItem> orderItems)
		{
			await orderArchiveDbRepository.ArchiveOrderItemList(orderItems);		
		}

		public async Task<List <OrderItem>> GetArchivedOrderList()
		{
			// Archived rows come back as OrderItems with their Product already looked up.
			return (await orderArchiveDbRepository.GetArchivedOrderList()).Select(x => x.ToOrderItem()).ToList();
		} 	
	}
}
