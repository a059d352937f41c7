/*
 * Downloads raw image bytes from an absolute URL.
 */
namespace Belvarel.DataAccess
{
    using Galnolio.DataAccess;
    using System;
    using Galnolio.MvvmCross.Core;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class ImageWebRepository : WebRepository
    {
        public ImageWebRepository(Uri url, Uri newUrl) : base(url, newUrl)
        {
        }

        public async Task<byte[]> GetImageFromUrl(string url)
        {
            // A new HttpClient is created per call. GetByteArrayAsync throws HttpRequestException
            // on a non-success status.
            var client = new HttpClient();
            return await client.GetByteArrayAsync(url);
        }
    }
}
