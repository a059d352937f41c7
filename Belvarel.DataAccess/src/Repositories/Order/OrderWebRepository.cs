/*
 * Talks to the order web server over HTTP. Each call goes to the base Url, or, when a photographer
 * address is given, to that host on DAConstants.PortNumer under /api, with the token in the
 * Authorization header. Sending an order returns the MyOrder ids that the missing-photo query, the
 * photo uploads and the delete then use. Request exceptions are logged and become null or false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Belvarel.DataAccess.Entities;
using Galnolio.DataAccess;
using Galnolio.MvvmCross.Logger;
using Galnolio.MvvmCross.Core;
using System.Threading;

namespace Belvarel.DataAccess.Repositories.Order
{
	public class OrderWebRepository : WebRepository
	{
		public OrderWebRepository(Uri url) : base(url) {}

		// Handles the exchange of data for a new order with our webserver
		public async Task<Response> SendOrderInfo(OrderInfo orderInfo, string token, string photographerAddress = null)
		{
			string content = JsonConvert.SerializeObject(orderInfo);

			ApiRequest apiRequest;
			if (photographerAddress == null)
				apiRequest = new ApiRequest(HttpMethod.Post, Url + "/Orders");
			else
			{
				string url = "http://" + photographerAddress + ":" + DAConstants.PortNumer + "/api";
				apiRequest = new ApiRequest(HttpMethod.Post, url + "/Orders");
			}
			
			apiRequest.HeaderParameters.Add("Authorization", token);
			apiRequest.CreateContent(new StringContent(content, Encoding.UTF8, "application/json"));
			HttpResponseMessage response = null;
			try {
				response = await apiRequest.GetResponse();
			}
			catch (Exception ex) {
				Logger.Instance.Error(ex.ToString());
				return null;
			}

			// A success status is parsed twice from the same JSON: first as a Response, and then,
			// if Success is true, as a MyOrder placed into Data. The reply therefore has to carry
			// Id and OrderGuid at its top level.
			if (response.IsSuccessStatusCode)
			{
				string json = await response.Content.ReadAsStringAsync();

				var result = JsonConvert.DeserializeObject<Response>(json);
				if (result.Success)
				{
					result.Data = JsonConvert.DeserializeObject<MyOrder>(json);

				}
				return result;
			}
			// A refused request gives a Response with the reason phrase and status code, while a
			// network exception gives null, so callers can tell the two apart.
			return new Response { DebugInfo = response.ReasonPhrase, Code = (int)response.StatusCode };
		}

		public async Task DeleteOrder(MyOrder order, string token, string photographerAddress = null)
		{
			string url;
			if (photographerAddress == null)
				url = Url.ToString();
			else
				url = "http://" + photographerAddress + ":" + DAConstants.PortNumer + "/api";

			// The order is named by its integer OrderId in the path and by OrderGuid in a header.
			// No response is read or checked.
			ApiRequest apiRequest = new ApiRequest(HttpMethod.Delete, url + "/Orders/" + order.OrderId);
			apiRequest.HeaderParameters.Add("Authorization", token);
			apiRequest.HeaderParameters.Add("OrderGuid", order.OrderGuid);
			await apiRequest.DeleteResponse();
		}

		// Gets the list of order items from the web-server whose photos have not been received yet.

		public async Task<Response> GetMissingPhotos(MyOrder order, string token, string photographerAddress = null)
		{
			ApiRequest apiRequest;
			// An empty address also picks the base Url. That path keys the order by its integer
			// Id, while the photographer path keys it by OrderGuid.
			if (string.IsNullOrEmpty(photographerAddress))
			{
				apiRequest = new ApiRequest(HttpMethod.Get, Url + string.Format("/Orders/{0}/items", order.Id));
			}
			else 
			{ 
				string url = "http://" + photographerAddress + ":" + DAConstants.PortNumer + "/api";
				apiRequest = new ApiRequest(HttpMethod.Get,
					url + string.Format("/Orders/{0}/items", order.OrderGuid));
			}
			apiRequest.HeaderParameters.Add("Authorization", token);

			apiRequest.Parameters.Add("received", "false");

			HttpResponseMessage response = null;
			try {
				response = await apiRequest.GetResponse();
			}
			catch (Exception ex) {
				Logger.Instance.Error(ex.ToString());
				return null;
			}
			if (response.IsSuccessStatusCode)
			{
				string json = await response.Content.ReadAsStringAsync();
				Response apiResponse = new Response();
				// Only Data is filled, with the parsed ProductInfo list.
				// OrderRepository.IsFinished reads Data as that list and counts an empty list as
				// finished.
				if (json != null)
					apiResponse.Data = JsonConvert.DeserializeObject<List<OrderInfo.ProductInfo>>(json);
				return apiResponse;
			}
			return new Response { DebugInfo = response.ReasonPhrase, Code = (int)response.StatusCode };
		}

		// Sends the actual image as an encoded byte array (Base64).
		public async Task<bool> SendPhoto(MyOrder order, OrderInfo.ProductInfo prodcuctInfo, byte[] image, string token, CancellationToken cancellationToken = default(CancellationToken), string photographerAddress = null)
		{
			// A null image returns false without sending any request.
			if (image != null)
			{
				ApiRequest apiRequest;
				// The base Url path keys the item by its integer Id and the photographer path by
				// its Guid. Both ids also go into the JSON body.
				if (photographerAddress == null)
				{
					apiRequest = new ApiRequest(HttpMethod.Post, Url +
						string.Format("/images/{0}", prodcuctInfo.Id));
				}
				else
				{
					string url = "http://" + photographerAddress + ":" + DAConstants.PortNumer + "/api";
					apiRequest = new ApiRequest(HttpMethod.Post,
					url + string.Format("/images/{0}", prodcuctInfo.Guid));
				}
				apiRequest.HeaderParameters.Add("Authorization", token);
				apiRequest.HeaderParameters.Add("OrderId", order.OrderId);
				apiRequest.HeaderParameters.Add("OrderGuid", order.OrderGuid);
				string content = JsonConvert.SerializeObject(new PhotoInfo
				{
					FileAsBase64 = Convert.ToBase64String(image, 0, image.Length),
					OrderItemId = prodcuctInfo.Id,
					CustomerOrderItemGuid = prodcuctInfo.Guid,
				});
				apiRequest.CreateContent(new StringContent(content, Encoding.UTF8, "application/json"));
				HttpResponseMessage response = null;
				try {
					// Any exception from the request, including one raised by cancellation, is
					// logged and gives false. Otherwise the result is whether the status code
					// signals success.
					response = await apiRequest.GetResponse(false, cancellationToken);
				}
				catch (Exception ex) {
					Logger.Instance.Error(ex.ToString());
					return false;
				}
				return response.IsSuccessStatusCode;
			}
			else{
				return false;
			}


		}
	}
}
