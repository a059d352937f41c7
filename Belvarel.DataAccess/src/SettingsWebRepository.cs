/*
 * Asks the server for an app bundle's minimum app versions and per-platform disabled flags. Each
 * call is a GET built by CreateSecuredApiRequest, with the bundle Id as a parameter.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Galnolio.MvvmCross.Core;
using Galnolio.DataAccess;

namespace Belvarel.DataAccess
{
    public class SettingsWebRepository : WebRepository
    {
        public SettingsWebRepository(Uri url, Uri newUrl) : base(url, newUrl)
        {
        }

        public async Task<AppVersion> GetMinimumAppVersion(string bundleID)
        {
            // With a null Url the address is only the path, such as "/Version/Get", because
            // null?.ToString() concatenates as empty.
            var apiRequest = ApiRequest.CreateSecuredApiRequest(HttpMethod.Get, Url?.ToString() + "/Version/Get");
            apiRequest.Parameters.Add("bundle", bundleID);
            var response = await apiRequest.GetResponse();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<AppVersion>(await response.Content.ReadAsStringAsync());
            }

            // Any non-success status gives null rather than an exception.
            return default;
        }

        public async Task<AppStatus> GetAppStatus(string bundleID)
        {
            // The path is lower case here, unlike the version call.
            var apiRequest = ApiRequest.CreateSecuredApiRequest(HttpMethod.Get, Url?.ToString() + "/version/availability");
            apiRequest.Parameters.Add("bundle", bundleID);
            var response = await apiRequest.GetResponse();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<AppStatus>(await response.Content.ReadAsStringAsync());
            }

            return default;
        }
    }
}
