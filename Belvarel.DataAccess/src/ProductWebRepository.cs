/*
 * Fetches product data from the service's product route and product images from the media route,
 * sending the token as the Authorization header. A non-success status gives null for both the list
 * and the single product. Exceptions from sending are not caught here or in ProductRepository.
 */
using System;
using System.Net.Http;
using Galnolio.DataAccess;
using Galnolio.MvvmCross.Core;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using Galnolio.MvvmCross.Logger;
using System.IO;

namespace Belvarel.DataAccess
{
	public class ProductWebRepository: WebRepository
	{
        public ProductWebRepository(Uri url)
            : base(url)
        {
        }

		public async Task<List<Product>> GetProductsList(string token)
		{
			ApiRequest request = new ApiRequest(HttpMethod.Get, Url + DAConstants.GetProductAction);

			request.HeaderParameters.Add(DAConstants.HeaderKey, token);

			HttpResponseMessage response = await request.GetResponse();

			if (response.IsSuccessStatusCode)
			{
				string json = await response.Content.ReadAsStringAsync();
				return JsonConvert.DeserializeObject<List<Product>>(json);
			}

			return null;
		}

		public async Task<Product> GetProduct(int productID, string token)
		{
			// Appends the product id as a path segment; for example, id 12 requests the product
			// route followed by /12.
			ApiRequest request = new ApiRequest(HttpMethod.Get, Url + DAConstants.GetProductAction + "/" + productID.ToString());

			request.HeaderParameters.Add(DAConstants.HeaderKey, token);

			HttpResponseMessage response = await request.GetResponse();

			if (response.IsSuccessStatusCode)
			{
				string json = await response.Content.ReadAsStringAsync();
				return JsonConvert.DeserializeObject<Product>(json);
			}


			return null;
		}

       public async Task<byte[]> GetProductImage(int productId, string token)
        {
            ApiRequest request = new ApiRequest(HttpMethod.Get, this.Url + DAConstants.GetMediaAction);

            request.HeaderParameters.Add(DAConstants.HeaderKey, token);
            // Uses the same media route as the photographer images, with type product and the id
            // as parameters. Unlike the photographer download, an empty body gives an empty array
            // here, not null.
            request.Parameters.Add("type", "product");
            request.Parameters.Add("id", productId);

            Stream stream = await request.GetStreamResponse().ConfigureAwait(false);
            byte[] image = null;

            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                image = ms.ToArray();
            }

            return image;
        }
    }
}
