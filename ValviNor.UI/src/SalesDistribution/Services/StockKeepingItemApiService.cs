/*
 * Exposes the stock-keeping-item endpoints of a JSON web API through IStockKeepingItemService,
 * sending one HTTP request per call against a base address read from app settings. The constructor
 * configures the injected HttpClient once. Every method then builds its own request with JSON and
 * gzip Accept headers and a Bearer token, and sends it with the token of the instance's shared
 * CancellationTokenSource. Each method turns 401, 404 and 400 into plain exceptions with fixed
 * messages, lets EnsureSuccessStatusCode throw for other failures, and deserializes the streamed
 * body with Marvin.StreamExtensions. Create and update first serialize the DTO into a MemoryStream
 * and send it as the request body.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Marvin.StreamExtensions;
using ValviNor.Core.SalesDistribution.Dtos;
using ValviNor.Infrastructure.SalesDistribution.Interfaces;

namespace ValviNor.UI.SalesDistribution.Services
{
    /// <summary>
    /// Keeps no authentication state: the bearer token is an argument of every call, so one
    /// instance can send requests under different tokens.
    /// </summary>
    public class StockKeepingItemApiService: IStockKeepingItemService
    {
        /// <summary>
        /// The injected client is changed by SetDefaults, so any other holder of the same
        /// HttpClient instance sees the new base address and default headers too.
        /// </summary>
        private HttpClient HttpClient { get; }
        /// <summary>
        /// CancelServiceRequest cancels it and puts a fresh one in its place, so later calls on
        /// this instance are sent as usual.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// SetDefaults assigns BaseAddress, and HttpClient throws InvalidOperationException if that
        /// property is set after the client has sent its first request, so the injected client must
        /// still be unused when this constructor runs.
        /// </summary>
        public StockKeepingItemApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        private void SetDefaults()
        {
            var baseAddress = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseAddress);
            // Clearing drops any default headers the caller had set on the injected client, which
            // is why Authorization is added to each request instead.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Gets Stock Keeping Items
        /// </summary>
        /// <param name="authToken"></param>
        /// <returns></returns>
        public async Task<List<StockKeepingItemDto>> GetStockKeepingItemsAsync(string authToken)
        {
            // The relative path resolves against the BaseAddress from SetDefaults; the request is
            // disposed only after the response body has been read.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/stock-keeping-items"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // The header goes on this request only, leaving the shared client's defaults free
                // of any one caller's token.
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                // ResponseHeadersRead returns as soon as the headers arrive and leaves the body
                // unread, so the list is parsed straight from the network stream without being
                // buffered first. The cancellation token covers only this send, because the body
                // reads below take no token.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // Checks run in order: 401, 404 and 400 each throw a plain Exception carrying
                    // only a fixed message. Any other failure, such as 403 or 500, reaches
                    // EnsureSuccessStatusCode and becomes an HttpRequestException. The status code
                    // is not attached to the plain exceptions, so callers can tell them apart only
                    // by message.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) throw new Exception($"You are not authorized to access this resource!");
                        if (response.StatusCode == HttpStatusCode.NotFound) throw new Exception($"The requested resource was not found!");
                        if (response.StatusCode == HttpStatusCode.BadRequest) throw new Exception($"Request content is invalid!");
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    // Parsing finishes before the using blocks dispose the response and its
                    // stream, so the returned list holds nothing tied to the connection.
                    return stream.ReadAndDeserializeFromJson<List<StockKeepingItemDto>>();
                }
            }
        }
        /// <summary>
        /// Gets Stock Keeping Item by Id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="authToken"></param>
        /// <returns></returns>
        public async Task<StockKeepingItemDto> GetStockKeepingItemAsync(int id, string authToken)
        {
            // The id is formatted into the path: id 42 gives api/stock-keeping-items/42 under the
            // base address.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/stock-keeping-items/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) throw new Exception($"You are not authorized to access this resource!");
                        if (response.StatusCode == HttpStatusCode.NotFound) throw new Exception($"The requested resource was not found!");
                        if (response.StatusCode == HttpStatusCode.BadRequest) throw new Exception($"Request content is invalid!");
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<StockKeepingItemDto>();
                }
            }
        }
        /// <summary>
        /// Creates New Stock Keeping Item
        /// </summary>
        /// <param name="stockKeepingItem"></param>
        /// <param name="authToken"></param>
        /// <returns></returns>
        public async Task<StockKeepingItemDto> CreateStockKeepingItemAsync(StockKeepingItemDto stockKeepingItem, string authToken)
        {
            // The body is built in memory before the request. SerializeToJsonAndWrite writes the
            // DTO as UTF-8 JSON through a 1024-size buffer, and passing true keeps the
            // MemoryStream open so it can be rewound.
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(stockKeepingItem, new UTF8Encoding(), 1024, true);
            // After writing, the position sits at the end, and StreamContent reads from the
            // position the stream has when it is wrapped. Without this seek the request would go
            // out with an empty body.
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/stock-keeping-items"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");
                // Disposing the StreamContent also disposes the MemoryStream, which is the only
                // place that stream is released.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    // Content-Type belongs to the content headers; HttpClient rejects it when it
                    // is added to the request's own header collection.
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized) throw new Exception($"You are not authorized to access this resource!");
                            if (response.StatusCode == HttpStatusCode.NotFound) throw new Exception($"The requested resource was not found!");
                            if (response.StatusCode == HttpStatusCode.BadRequest) throw new Exception($"Request content is invalid!");
                            response.EnsureSuccessStatusCode();
                        }
                        var stream = await response.Content.ReadAsStreamAsync();
                        // The returned DTO is the one parsed from the response body, not the
                        // argument that was sent.
                        return stream.ReadAndDeserializeFromJson<StockKeepingItemDto>();
                    }
                }
            }
        }
        /// <summary>
        /// Updates Stock Keeping Item
        /// </summary>
        /// <param name="stockKeepingItem"></param>
        /// <param name="id"></param>
        /// <param name="authToken"></param>
        /// <returns></returns>
        public async Task<StockKeepingItemDto> UpdateStockKeepingItemAsync(StockKeepingItemDto stockKeepingItem, int id, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(stockKeepingItem, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            // The id travels in the path while the DTO travels in the body, and nothing here
            // compares the id with any value inside the DTO.
            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/stock-keeping-items/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized) throw new Exception($"You are not authorized to access this resource!");
                            if (response.StatusCode == HttpStatusCode.NotFound) throw new Exception($"The requested resource was not found!");
                            if (response.StatusCode == HttpStatusCode.BadRequest) throw new Exception($"Request content is invalid!");
                            response.EnsureSuccessStatusCode();
                        }
                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<StockKeepingItemDto>();
                    }
                }
            }
        }
        /// <summary>
        /// Deletes Stock Keeping Item
        /// </summary>
        /// <param name="id"></param>
        /// <param name="authToken"></param>
        /// <returns></returns>
        public async Task<int> DeleteStockKeepingItemAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/stock-keeping-items/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) throw new Exception($"You are not authorized to access this resource!");
                        if (response.StatusCode == HttpStatusCode.NotFound) throw new Exception($"The requested resource was not found!");
                        if (response.StatusCode == HttpStatusCode.BadRequest) throw new Exception($"Request content is invalid!");
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    // The body is read as a JSON number and returned as the int result.
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }
        /// <summary>
        /// Cancels Service Requests
        /// </summary>
        public void CancelServiceRequest()
        {
            // This cancels requests in flight; later calls on this instance use a fresh source.
            if (!_cancellationTokenSource.IsCancellationRequested) _cancellationTokenSource.Cancel();
            // Once cancelled, a source stays cancelled, so a new one is needed. Requests that
            // already captured the old token remain cancelled, while later calls get a live token.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
