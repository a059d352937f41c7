/*
 * WebException carrying an HTTP status code; ApiRequest's non-POST path catches it and turns it
 * into a 400 response.
 */
namespace Galnolio.MvvmCross.Core
{
    using System.Net;
    using System.Net.Http;

    public class HttpClientException : WebException
    {
        public HttpStatusCode StatusCode { get; private set; }

        public HttpClientException(HttpStatusCode code)
        {
            this.StatusCode = code;
        }
    }
}
