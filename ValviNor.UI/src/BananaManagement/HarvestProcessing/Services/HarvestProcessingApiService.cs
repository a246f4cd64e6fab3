/*
 * Sends the harvest-processing HTTP calls for the UI: a filtered dataset query, plus get, create,
 * update and delete of a single record. The constructor points the supplied HttpClient at the base
 * address in the OperationCloudBaseAddress app setting. Each call adds a bearer token, a JSON
 * Accept header and a gzip Accept-Encoding header. It maps 401, 404 and 400 to exceptions with
 * fixed messages and lets EnsureSuccessStatusCode throw for any other failure. Request and
 * response bodies are streamed as JSON, and every request carries the token of the current
 * cancellation source.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.BananaManagement.HarvestProcessing.Services
{
    /// <summary>
    /// Wraps the injected HttpClient for the harvest-processing endpoints. One
    /// CancellationTokenSource serves every request until CancelHttpRequest cancels it and puts a
    /// fresh one in its place for later calls.
    /// </summary>
    public class HarvestProcessingApiService : IHarvestProcessingService
    {
        /// <summary>
        /// Supplied by the caller and reconfigured here: SetDefaults replaces its base address and
        /// its default headers.
        /// </summary>
        private HttpClient HttpClient { get; }
        private CancellationTokenSource _cancellationTokenSource;

        public HarvestProcessingApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();

            SetDefaults();
        }
        private void SetDefaults()
        {
            // new Uri throws if this setting is missing or not an absolute URI, so the failure
            // happens at construction rather than on a later request.
            var baseAddress = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            // Relative paths such as "api/harvest-processings" are resolved against this address
            // on every request.
            HttpClient.BaseAddress = new Uri(baseAddress);
            // Clearing drops any default headers the client already carried before Accept is set.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }
        public async Task<List<HarvestProcessingCondenseDto>> GetHarvestProcessingsAsync(int id,int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null)
        {
            // Example with id 0, plantationId 7 and no dates: UrlAppend gives
            // "api/harvest-processings/dataset-query?plantationId=7&", and the trim below drops
            // the final '&'. With id 3 as well, the result is
            // "...dataset-query?id=3&plantationId=7".
            string url = "api/harvest-processings/dataset-query";
            if (id != 0)
                url = UrlAppend(url, $"id={id}");
            if (plantationId != 0)
                url = UrlAppend(url, $"plantationId={plantationId}");
            // Dates are sent only as a pair, in yyyy-MM-dd form; a single bound is dropped, and
            // the time of day is never sent.
            if (fromDate.HasValue && toDate.HasValue)
            {
                url = UrlAppend(url, $"fromDate={fromDate?.ToString("yyyy-MM-dd")}");
                url = UrlAppend(url, $"toDate={toDate?.ToString("yyyy-MM-dd")}");
            }

            // With id and plantationId both 0 and no dates, nothing is appended. The URL then ends
            // in 'y' and stays as the bare path.
            if (url.Last() == '&')
                url = url.Remove(url.Length - 1, 1);

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                // ResponseHeadersRead completes once the headers arrive, so the body is read as a
                // stream below while the response is still open. ConfigureAwait(false) lets the
                // rest of this method run off the UI thread.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // Three statuses get readable messages. Any other non-success status falls
                    // through to EnsureSuccessStatusCode, which throws HttpRequestException.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                            throw new Exception("You are not authorized to access this resource!");

                        if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                            throw new Exception("The requested resource was not found!");

                        if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                            throw new Exception("Request content is invalid!");
                    }

                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();

                    // Deserialization happens inside the using block, before the response and its
                    // content stream are disposed.
                    return stream.ReadAndDeserializeFromJson<List<HarvestProcessingCondenseDto>>();
                }
            }
        }
        /// <summary>
        /// Each parameter is followed by '&amp;'. The first one, added to a URL that does not end
        /// in '&amp;', is prefixed with '?' to start the query string; later ones are appended
        /// after the trailing '&amp;'. The caller must therefore trim the last '&amp;'.
        /// </summary>
        private string UrlAppend(string url, string stringParam)
        {
            if (url.Last() == '&') return url + stringParam + "&";
            else if ((url.Last() != '&' || url.Last() != '?')) return url + "?" + stringParam + "&";

            return string.Empty;
        }
        public async Task<HarvestProcessingDto> GetHarvestProcessingAsync(int id,int plantationId, string authToken)
        {
            // Single-record addressing puts the id in the path and plantationId in the query
            // string; update and delete use the same form.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/harvest-processings/{id}?plantationId={plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                            throw new Exception("You are not authorized to access this resource!");

                        if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                            throw new Exception("The requested resource was not found!");

                        if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                            throw new Exception("Request content is invalid!");
                    }

                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();

                    return stream.ReadAndDeserializeFromJson<HarvestProcessingDto>();
                }
            }
        }
        public async Task<HarvestProcessingDto> CreateHarvestProcessingAsync(HarvestProcessingDto harvestProcessing, string authToken) 
        {
            // Not wrapped in a using block: the StreamContent below wraps it, and disposing that
            // content disposes this stream too.
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(harvestProcessing, new UTF8Encoding(), 1024, true);
            // Rewinds after serialization. Without this, StreamContent would start reading at the
            // end of the stream and send an empty body.
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/harvest-processings"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    // Content-Type belongs on the content headers; the request's Accept header
                    // only states the response format.
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                        .ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                                throw new Exception("You are not authorized to access this resource!");

                            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                                throw new Exception("The requested resource was not found!");

                            if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                                throw new Exception("Request content is invalid!");
                        }

                        response.EnsureSuccessStatusCode();

                        var stream = await response.Content.ReadAsStreamAsync();

                        // On success the server's JSON body is returned as the created record.
                        return stream.ReadAndDeserializeFromJson<HarvestProcessingDto>();
                    }
                }
            }
        }
        public async Task<HarvestProcessingDto> UpdateHarvestProcessingAsync(HarvestProcessingDto harvestProcessing,
            int id,
            int plantationId,
            string authToken)
        {
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(harvestProcessing, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/harvest-processings/{id}?plantationId={plantationId}"))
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
                            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                                throw new Exception("You are not authorized to access this resource!");

                            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                                throw new Exception("The requested resource was not found!");

                            if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                                throw new Exception("Request content is invalid!");
                        }

                        response.EnsureSuccessStatusCode();

                        var stream = await response.Content.ReadAsStreamAsync();

                        return stream.ReadAndDeserializeFromJson<HarvestProcessingDto>();
                    }
                }
            }
        }
        public async Task<int> DeleteHarvestProcessingAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/harvest-processings/{id}?plantationId={plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                            throw new Exception("You are not authorized to access this resource!");

                        if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                            throw new Exception("The requested resource was not found!");

                        if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                            throw new Exception("Request content is invalid!");
                    }

                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();

                    // The response body is read as a bare JSON number and returned as the int
                    // result.
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }
        /// <summary>
        /// Cancelling makes each request still awaiting the current token end with an
        /// OperationCanceledException (HttpClient raises TaskCanceledException), which callers see
        /// like any other failure.
        /// </summary>
        public void CancelHttpRequest()
        {
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
