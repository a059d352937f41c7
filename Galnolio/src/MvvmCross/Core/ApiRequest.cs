/*
 * An HttpClient that owns a single HttpRequestMessage, built from a method and URL, plus header
 * and parameter dictionaries filled before sending. GetResponse is the common send path: POST
 * sends the message with a JSON body, or with content set earlier through CreateContent or
 * CreateStreamContent, while any other method goes out as a GET with Parameters form-encoded into
 * the query string. Send failures there are turned into a made-up error response, reported to App
 * Center Crashes and shown through INotificator. The Get...Response helpers read the body of that
 * response; DeleteResponse sends the message itself with a JSON body and lets exceptions through.
 */
namespace Galnolio.MvvmCross.Core
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading.Tasks;
    using Microsoft.AppCenter.Crashes;
    using global::MvvmCross;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Net.Http.Headers;
    using System.IO;
    using System.Net.Security;
    using System.Threading;

    public class ApiRequest : HttpClient
    {
        /// <summary>
        /// The one request this client sends, built in the constructor and filled by CreateContent,
        /// CreateStreamContent and the send methods.
        /// </summary>
        private HttpRequestMessage message;

        /// <summary>
        /// timeSpan is in milliseconds: 30000 sets a 30 second timeout, while the default -1 or any
        /// value up to 0 keeps HttpClient's own timeout.
        /// </summary>
        public ApiRequest(HttpMethod method, string url, int timeSpan = -1)
        {
            this.message = new HttpRequestMessage(method, url);
            this.HeaderParameters = new Dictionary<string, string>();
            this.Parameters = new Dictionary<string, object>();

            if (timeSpan > 0)
            {
                this.Timeout = TimeSpan.FromMilliseconds(timeSpan);
            }
        }

        /// <summary>
        /// Same setup over a caller-supplied handler; CreateSecuredApiRequest uses it to attach
        /// certificate validation.
        /// </summary>
        public ApiRequest(HttpMethod method, string url, HttpClientHandler handler, int timeSpan = -1)
            : base(handler)
        {
            this.message = new HttpRequestMessage(method, url);
            this.HeaderParameters = new Dictionary<string, string>();
            this.Parameters = new Dictionary<string, object>();

            if (timeSpan > 0)
            {
                this.Timeout = TimeSpan.FromMilliseconds(timeSpan);
            }
        }

        /// <summary>
        /// Copied into DefaultRequestHeaders when the request is sent, so they apply to everything
        /// this client sends.
        /// </summary>
        public Dictionary<string, string> HeaderParameters { get; set; }

        /// <summary>
        /// Sent as a JSON body for POST and by DeleteResponse, and as a form-encoded query string
        /// by GetResponse for other methods.
        /// </summary>
        public Dictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// A body set here takes the place of the encoded Parameters in the POST path, and a
        /// Content-Type already on it is kept.
        /// </summary>
        public void CreateContent(HttpContent content)
        {
            this.message.Content = content;
        }

        /// <summary>
        /// Wraps the text as UTF-8 bytes with the given type: ("{}", "application/json") sends two
        /// bytes typed as JSON.
        /// </summary>
        public void CreateStreamContent(string content, string contentType)
        {
            Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(content));
            this.message.Content = new StreamContent(stream);
            var mediaHeaderValue = new MediaTypeHeaderValue(contentType);
            this.message.Content.Headers.ContentType = mediaHeaderValue;
        }

        /// <summary>
        /// Returns the body text whatever the status code, including for the error responses
        /// GetResponse makes up on failure.
        /// </summary>
        public async Task<string> GetStringResponse()
        {
            var response = await this.GetResponse();
            return await response.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// A failed request gives an empty stream: its error body is not the resource asked for.
        /// </summary>
        public async Task<Stream> GetStreamResponse()
        {
            var response = await this.GetResponse();
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync() : Stream.Null;
        }

        /// <summary>
        /// Returns the raw body bytes with no status check.
        /// </summary>
        public async Task<byte[]> GetByteArrayResponse()
        {
            var response = await this.GetResponse();
            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Sends this.message with whichever method it was built with and no exception handling, so
        /// send failures reach the caller. Headers go through Add, which validates them and throws
        /// on a value it cannot parse.
        /// </summary>
        public async Task<HttpResponseMessage> DeleteResponse()
        {
            string requestParameters;

            if (this.HeaderParameters != null)
            {
                this.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                foreach (KeyValuePair<string, string> headerParameter in this.HeaderParameters)
                {
                    this.DefaultRequestHeaders.Add(headerParameter.Key, headerParameter.Value);
                }
            }

            var encoder = new ApiJSONDataEncoder();
            // Null or empty Parameters give an empty body, which is still typed as JSON below.
            requestParameters = encoder.Encode(this.Parameters);

            if (this.message.Content == null)
            {
                Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(requestParameters));
                this.message.Content = new StreamContent(stream);
            }

            var mediaHeaderValue = new MediaTypeHeaderValue(encoder.ContentType);
            this.message.Content.Headers.ContentType = this.message.Content.Headers.ContentType ?? mediaHeaderValue;

            return await this.SendAsync(this.message);
        }

        /// <summary>
        /// Builds a client whose handler accepts a server certificate only when validation reports
        /// no SSL policy errors.
        /// </summary>
        public static ApiRequest CreateSecuredApiRequest(HttpMethod method, string url, int timeSpan = -1)
        {
            HttpClientHandler handler = new HttpClientHandler();
            handler.ServerCertificateCustomValidationCallback = ServerCertificateCustomValidation;

            return new ApiRequest(method, url, handler, timeSpan);
        }


        /// <summary>
        /// Errors from the send itself do not propagate: they become a 400 or 408 response built
        /// here, so callers should check StatusCode. A returned response is never null.
        /// </summary>
        public async Task<HttpResponseMessage> GetResponse(bool dontLog = false, CancellationToken cancellationToken = default(CancellationToken))
        {
            HttpResponseMessage response = null;
            // Text trace of URL, method, headers, body and outcome, built up as the request
            // proceeds.
            StringBuilder requestMessage = new StringBuilder("Request:\n");

            requestMessage.AppendFormat("Url: {0}\n", this.message.RequestUri);
            requestMessage.AppendFormat("Method: {0}\n", this.message.Method);

            if (this.HeaderParameters != null)
            {
                requestMessage.Append("Header parameters:\n");
                this.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                foreach (KeyValuePair<string, string> item in this.HeaderParameters)
                {
                    // TryAddWithoutValidation doesn't throw on values that the typed header
                    // parsers would reject.
                    this.DefaultRequestHeaders.TryAddWithoutValidation(item.Key, item.Value);
                    requestMessage.AppendFormat("\t{0}: {1}\n", item.Key, item.Value);
                }
            }

            // POST sends the prepared message; every other method takes the GET branch below.
            if (this.message.Method == HttpMethod.Post)
            {
                var encoder = new ApiJSONDataEncoder();
                // Example: Parameters {"name":"x"} encode to {"name":"x"}, which becomes the body
                // only if no content was set earlier.
                string requestParameters = encoder.Encode(this.Parameters);

                if (this.message.Content == null)
                {
                    Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(requestParameters));
                    this.message.Content = new StreamContent(stream);
                }

                // Content without a type (the encoded Parameters) is tagged as JSON; a type set
                // through CreateContent or CreateStreamContent is kept.
                var mediaHeaderValue = new MediaTypeHeaderValue(encoder.ContentType);
                this.message.Content.Headers.ContentType = this.message.Content.Headers.ContentType ?? mediaHeaderValue;

                if (this.message.Content != null)
                {
                    // The body is read back here only to pretty-print it into the trace.
                    string content = await this.message.Content?.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(content))
                    {
                        // Content that is not JSON is traced as it is.
                        try
                        {
                            requestMessage.AppendFormat("Content: {0}\n", JToken.Parse(content).ToString(Formatting.Indented));
                        }
                        catch (JsonReaderException)
                        {
                            requestMessage.AppendFormat("Content: {0}\n", content);
                        }
                    }
                }

                // Every exception here, timeouts and cancellation included, becomes a 400
                // response, is reported to Crashes and is shown as an alert.
                try
                {
                    response = await this.SendAsync(this.message, cancellationToken);
                    requestMessage.Append("\n\nResponse:\n");
                }
                catch (TaskCanceledException tex)
                {
                    requestMessage.AppendFormat("TaskCanceledException: {0}\n", tex.ToString());
                    response = new HttpResponseMessage(HttpStatusCode.BadRequest);
                    Crashes.TrackError(tex);
                    this.ShowAlert(tex, this.message?.RequestUri?.AbsoluteUri);
                }
                catch (Exception ex)
                {
                    requestMessage.AppendFormat("Exception: {0}\n", ex.ToString());
                    response = new HttpResponseMessage(HttpStatusCode.BadRequest);
                    Crashes.TrackError(ex);
                    this.ShowAlert(ex, this.message?.RequestUri?.AbsoluteUri);
                }
            }
            else
            {
                // These headers go on DefaultRequestHeaders because GetAsync below builds its own
                // request instead of sending this.message.
                this.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/octet-stream"));
                this.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                this.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json");
                var encoder = new ApiFormDataEncoder();

                // Example: {"page":2,"q":"a b"} gives "?page=2&q=a%20b", appended to the URL; no
                // parameters give "".
                string requestParameters = this.Parameters != null && this.Parameters.Count > 0 ? "?" + encoder.Encode(this.Parameters) : string.Empty;
                requestMessage.AppendFormat("Parameters: {0}\n", requestParameters);

                try
                {
                    // Only the message's URI is used, so its method and any content are not sent
                    // and the request goes out as a GET.
                    response = await this.GetAsync(this.message.RequestUri.AbsoluteUri + requestParameters, cancellationToken);
                    requestMessage.Append("\n\nResponse:\n");
                }
                catch (TaskCanceledException tex) when (!cancellationToken.IsCancellationRequested)
                {
                    // HttpClient reports a timeout as TaskCanceledException while the token is not
                    // cancelled, which maps to 408; a cancelled token fails the filter and falls
                    // to the last catch, giving 400.
                    requestMessage.AppendFormat("TimeoutException: {0}\n", tex.ToString());
                    response = new HttpResponseMessage(HttpStatusCode.RequestTimeout);
                    Crashes.TrackError(tex);
                    this.ShowAlert(tex, this.message?.RequestUri?.AbsoluteUri);
                }
                catch (HttpClientException ex)
                {
                    requestMessage.AppendFormat("HttpClientException: {0}\n", ex.ToString());
                    response = new HttpResponseMessage(HttpStatusCode.BadRequest);
                    Crashes.TrackError(ex);
                    this.ShowAlert(ex, this.message?.RequestUri?.AbsoluteUri);
                }
                catch (HttpRequestException ex)
                {
                    // An inner WebException only changes the trace label; both cases give 400.
                    if (ex.InnerException is WebException)
                    {
                        requestMessage.AppendFormat("WebException: {0}\n", ex.ToString());
                    }
                    else
                    {
                        requestMessage.AppendFormat("HttpRequestException: {0}\n", ex.ToString());
                    }

                    response = new HttpResponseMessage(HttpStatusCode.BadRequest);
                    Crashes.TrackError(ex);
                    this.ShowAlert(ex, this.message?.RequestUri?.AbsoluteUri);
                }
                catch (Exception ex)
                {
                    requestMessage.AppendFormat("Exception: {0}\n", ex.ToString());
                    response = new HttpResponseMessage(HttpStatusCode.BadRequest);
                    Crashes.TrackError(ex);
                    this.ShowAlert(ex, this.message?.RequestUri?.AbsoluteUri);
                }
            }

            // response is set either by the send or by each catch above, so it is not null here.
            requestMessage.AppendFormat("Code: {0}\n", response.StatusCode);
            requestMessage.AppendFormat("Reason: {0}\n", response.ReasonPhrase);

            return response;
        }

        /// <summary>
        /// Accepts the certificate only when the platform's check found no name mismatch, chain
        /// error or missing certificate.
        /// </summary>
        private static bool ServerCertificateCustomValidation(HttpRequestMessage requestMessage, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors sslErrors)
        {
            return sslErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Resolves INotificator from the MvvmCross container on each call; for example, message
        /// "Timeout" and URL u give "Error message: Timeout. URL: u".
        /// </summary>
        private void ShowAlert(Exception ex, string url)
        {
            INotificator notificator = Mvx.Resolve<INotificator>();
            if (notificator != null)
            {
                notificator.ShowAlert(string.Format("Error message: {0}. URL: {1}", ex.Message, url));
            }
        }
    }
}
