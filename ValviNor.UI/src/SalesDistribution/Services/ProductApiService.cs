/*
 * Sends product requests over HTTP and turns the JSON replies into ProductDto values: GET for the
 * list or one item, POST to create, PUT to update and DELETE to remove, all under "api/products"
 * relative to a base address read from app settings. Every call builds its own request with a
 * bearer token, a JSON Accept header and a gzip Accept-Encoding header, then runs the same status
 * check. Status 401, 404 and 400 become plain exceptions with fixed messages, and any other
 * failure goes through EnsureSuccessStatusCode. The injected HttpClient and one cancellation
 * source are shared by all calls, so CancelServiceRequest stops whatever is in flight across this
 * instance.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.SalesDistribution.Dtos;
using ValviNor.Infrastructure.SalesDistribution.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.SalesDistribution.Services
{
    public class ProductApiService : IProductService
    {
        /// <summary>
        /// One source serves every request from this instance until CancelServiceRequest cancels it
        /// and puts a fresh one in its place for later calls.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// The client comes from the caller, and SetDefaults overwrites its base address and
        /// default headers, so any other code sharing this client sees those changes too.
        /// </summary>
        private HttpClient HttpClient { get; }

        public ProductApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            // The source must exist before any request method runs, because each one reads its
            // token when it sends.
            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        private void SetDefaults()
        {
            // A missing key gives null here and new Uri then throws ArgumentNullException; a
            // relative value throws UriFormatException, so the service cannot be built without
            // this setting.
            var address = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            // The relative paths below are combined with this base by standard URI rules, so a
            // base whose path lacks a trailing slash loses its last segment when combined.
            HttpClient.BaseAddress = new Uri(address);
            // Clearing removes every default header the caller set on the client, so only the
            // Accept header added next stays on it.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }


        public async Task<List<ProductDto>> GetProductsAsync(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/products"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // A null token is concatenated as empty, which sends just the scheme word with no
                // credential.
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // With ResponseContentRead the whole body is buffered before this await returns,
                // so the token can cancel both the send and the download.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // The checks run in a fixed order, and each of the three named codes throws a
                    // plain Exception, so the status code survives only in the message text.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                        if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                        if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                        // Any other failure, such as 403 or 500, makes this throw
                        // HttpRequestException instead, so callers must catch both exception
                        // types.
                        response.EnsureSuccessStatusCode();
                    }
                    // The body is already buffered here, so this stream reads from memory rather
                    // than from the network.
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<ProductDto>>();
                }
            }
        }

        public async Task<ProductDto> GetProductAsync(int id, string authToken)
        {
            // Same pipeline as the list call, with the id placed in the path, and the reply is
            // read as a single object.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/products/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                        if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                        if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<ProductDto>();
                }
            }
        }

        public async Task<ProductDto> CreateProductAsync(ProductDto product, string authToken)
        {
            // The body is built in memory first so it can be sent as a finished stream with a
            // known content.
            var memoryContentStream = new System.IO.MemoryStream();
            // The last argument keeps the stream open after writing so the next line can still
            // rewind it.
            memoryContentStream.SerializeToJsonAndWrite(product, new UTF8Encoding(), 1024, true);
            // Without rewinding, StreamContent would start reading at the end of the stream and
            // send an empty body.
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/products"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // Disposing the content also disposes the memory stream it wraps, so that stream
                // needs no separate using block.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    // Content type is set on the content rather than on the request, since it
                    // describes the body being sent.
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;
                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                            if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                            if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                            response.EnsureSuccessStatusCode();
                        }
                        var stream = await response.Content.ReadAsStreamAsync();
                        // The created product is read back from the reply, so any values the
                        // server fills in reach the caller.
                        return stream.ReadAndDeserializeFromJson<ProductDto>();
                    }
                }
            }
        }

        public async Task<ProductDto> UpdateProductAsync(ProductDto product, int id, string authToken)
        {
            var memoryContentStream = new System.IO.MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(product, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            // The id in the path and the serialized product are passed separately, and nothing
            // here checks that they match.
            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/products/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;
                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                            if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                            if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                            response.EnsureSuccessStatusCode();
                        }
                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<ProductDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline with no request body, and the reply is expected to hold a single JSON
        /// integer.
        /// </summary>
        public async Task<int> DeleteProductAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/products/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                        if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                        if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }

        /// <summary>
        /// A call that began before the swap keeps the old token and is cancelled, while any call
        /// started afterwards reads the new one and runs normally.
        /// </summary>
        public void CancelServiceRequest()
        {
            // This cancels the requests in flight; the fresh source lets this instance send again.
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
