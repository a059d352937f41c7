/*
 * Sends the photographer HTTP requests through ApiRequest, with the token as the Authorization
 * header value on each. GetPhotographer and the media downloads go to the service base address.
 * The reachability and subscription checks go straight to a device address on a fixed port.
 * Failures come back as null, false or a Response carrying the status. Except in the subscription
 * check, exceptions are logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Galnolio.DataAccess;
using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.Logger;
using Newtonsoft.Json;

namespace Belvarel.DataAccess
{
    public class PhotographerWebRepository : WebRepository
    {
        public PhotographerWebRepository(Uri url)
            : base(url)
        {
        }

        /// <summary>
        /// Returns null when sending throws, and a parsed Response on a 2xx status. Any other
        /// status gives a Response whose DebugInfo holds the reason phrase, which makes Success
        /// false, and whose Code holds the status, for example 402.
        /// </summary>
        public async Task<Response> GetPhotographer(string token)
        {
            ApiRequest request = new ApiRequest(HttpMethod.Get, Url + DAConstants.GetPhotographerAction);
            request.HeaderParameters.Add(DAConstants.HeaderKey, token);

            HttpResponseMessage response = null;

            try
            {
                response = await request.GetResponse();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.ToString());
                return null;
            }

            if (response.IsSuccessStatusCode)
            {
                string json = await response.Content.ReadAsStringAsync();

                Response photographerResponse = JsonConvert.DeserializeObject<Response>(json);

                if (photographerResponse.Success)
                {
                    // The same JSON is read twice: first as the response envelope, then, when
                    // DebugInfo is absent, as the Photographer itself. This means the photographer
                    // fields sit at the top level of the body.
                    photographerResponse.Data = JsonConvert.DeserializeObject<Photographer>(json);
                }

                return photographerResponse;
            }

            return new Response { DebugInfo = response.ReasonPhrase, Code = (int)response.StatusCode };


        }

        public async Task<byte[]> GetBackgroundImage(string token)
        {
            return await GetImage(DAConstants.BackgroundType, token);
        }

        public async Task<byte[]> GetLogoImage(string token)
        {
            return await GetImage(DAConstants.LogoType, token);

        }

        public async Task<byte[]> GetPromotionImage(string token)
        {
            return await GetImage(DAConstants.PromotionType, token);
        }

        /// <summary>
        /// Shared by the three media getters. The type value selects background, logo or promotion
        /// on the same media route.
        /// </summary>
        async Task<byte[]> GetImage(string type, string token)
        {
            var request = new ApiRequest(HttpMethod.Get, Url + DAConstants.GetMediaAction);
            request.HeaderParameters.Add(DAConstants.HeaderKey, token);
            request.Parameters.Add("type", type);

            try
            {
				// A zero-length body gives null rather than an empty array, and
				// PhotographerRepository passes that on as no image.
				Stream responseStream = await request.GetStreamResponse().ConfigureAwait(false);
				byte[] image = null;
				if (responseStream.Length > 0)
				{
					using (var memoryStream = new MemoryStream())
					{
                        responseStream.CopyTo(memoryStream);    
                        image = memoryStream.ToArray();             
					}
				}
				return image;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.ToString());
                return null;
            }
        }

        internal async Task<bool> GetPhotographerIpReachability(string token, string ipAddress, int lastOctet)
        {
            // Needs a dotted address with at least four parts and keeps the first three; for
            // example, w.x.y.z with lastOctet 7 becomes w.x.y.7. The split runs before the try, so
            // a malformed address throws to the caller.
            string[] ipArr = ipAddress.Split('.');
            ipArr[3] = lastOctet.ToString();
            string address = string.Join(".", ipArr);

            string url = "http://" + address + ":" + DAConstants.PortNumer + "/api" + DAConstants.Avability;

            ApiRequest request = ApiRequest.CreateSecuredApiRequest(HttpMethod.Get, url, 300);
            request.HeaderParameters.Add(DAConstants.HeaderKey, token);

            HttpResponseMessage response = null;

            try
            {
                response = await request.GetResponse();
            }
            catch (HttpRequestException ex)
            {
                Logger.Instance.Error(string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
                return false;
            }
            catch (HttpClientException ex)
            {
                Logger.Instance.Error(string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
                return false;               
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.ToString());
                return false;
            }

            // Any exception while sending counts as unreachable; otherwise only a 2xx status
            // counts as reachable.
            return response.IsSuccessStatusCode;
        }

        internal async Task<bool> IsPhotographerSubscriptionActive(string token, string ipAddress)
        {
            // Uses the address as given, without replacing its last part. It returns true only for
            // status 200 exactly, and exceptions from sending are not caught here.
            string url = "http://" + ipAddress + ":" + DAConstants.PortNumer + "/api" + DAConstants.SubscriptionAvability;

            ApiRequest request = new ApiRequest(HttpMethod.Get, url);
            request.HeaderParameters.Add(DAConstants.HeaderKey, token);

            HttpResponseMessage response = await request.GetResponse();

            return response != null && response.StatusCode == System.Net.HttpStatusCode.OK;
        }

    }
}
