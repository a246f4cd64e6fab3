/*
 * Sends the UI's harvesting and utilization requests to a web API whose base address comes from
 * the app settings, and turns the JSON replies into DTOs. Each public method builds an
 * HttpRequestMessage with JSON Accept, gzip and bearer headers. It sends the request on the shared
 * HttpClient with the current cancellation token, turns 401, 404 and 400 replies into exceptions
 * with fixed messages, and deserializes the body from the response stream. The filtered list query
 * builds its URL through UrlAppend, while the other calls put ids and dates straight into the path
 * and query. Create and update first serialize the DTO into a memory stream that becomes the
 * request body.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.Core.BananaManagement.Utilization.Dtos;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces;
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

namespace ValviNor.UI.BananaManagement.Harvesting.Services
{
    /// <summary>
    /// Wraps the injected HttpClient for the harvesting endpoints. One CancellationTokenSource
    /// serves every request until CancelHttpRequest cancels it and puts a fresh one in its place
    /// for later calls.
    /// </summary>
    public class HarvestingApiService : IHarvestingService
    {
        /// <summary>
        /// Set once in the constructor and shared by every call. This class changes the client's
        /// defaults but never disposes it, so its lifetime stays with whoever supplied it.
        /// </summary>
        private HttpClient HttpClient { get; }
        /// <summary>
        /// Read at each SendAsync, so a request carries whichever source is current when it starts.
        /// CancelHttpRequest swaps it for a new one.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// The order matters: the client and token source must exist before any request.
        /// SetDefaults runs before the constructor returns, so the relative URLs of every method
        /// resolve against the configured base address.
        /// </summary>
        public HarvestingApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();

            SetDefaults();
        }

        /// <summary>
        /// Writes into the injected client's shared settings, and clearing DefaultRequestHeaders
        /// drops any headers set on it elsewhere. HttpClient throws InvalidOperationException if
        /// BaseAddress is set after the client has already sent a request. A missing
        /// OperationCloudBaseAddress key gives a null string, which the Uri constructor rejects
        /// with ArgumentNullException, so the service cannot be built.
        /// </summary>
        private void SetDefaults()
        {
            var baseAddress = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseAddress);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// A zero id, trip id or plantation id is left out of the query. The dates are sent only
        /// when both are given, as dates without the time of day.
        /// </summary>
        public async Task<List<HarvestingCondenseDto>> GetHarvestingsAsync(int id, int tripId, int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null)
        {
            // Each filter goes through UrlAppend in turn. For example, id 5, trip id 0, plantation
            // id 7 and no dates give "api/harvestings/query?id=5&plantationId=7&" before trimming.
            // With all three ids zero and no dates, nothing is appended and the bare path is sent.
            string url = "api/harvestings/query";
            if (id != 0)
                url = UrlAppend(url, $"id={id}");
            if (tripId != 0)
                url = UrlAppend(url, $"tripId={tripId}");
            if (plantationId != 0)
                url = UrlAppend(url, $"plantationId={plantationId}");
            // If only one bound is given, neither is sent, so the query is not limited by date at
            // all.
            if (fromDate.HasValue && toDate.HasValue)
            {
                url = UrlAppend(url, $"fromDate={fromDate?.ToString("yyyy-MM-dd")}");
                url = UrlAppend(url, $"toDate={toDate?.ToString("yyyy-MM-dd")}");
            }

            // UrlAppend leaves a trailing '&' after each parameter, which is trimmed here.
            if (url.Last() == '&')
                url = url.Remove(url.Length - 1, 1);

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                // ResponseHeadersRead returns the response as soon as the headers arrive, so the
                // body is read as a stream afterwards instead of being buffered first.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // Only these three status codes get a fixed message. Any other failure falls
                    // through to EnsureSuccessStatusCode, which throws HttpRequestException with
                    // the status code in its message.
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

                    // Deserialization happens inside the using block because disposing the
                    // response closes the stream the body is read from.
                    return stream.ReadAndDeserializeFromJson<List<HarvestingCondenseDto>>();
                }
            }
        }

        /// <summary>
        /// Adds one name=value pair, and each branch that adds a pair ends the result with '&amp;'
        /// so the next call can append to it. A URL ending in '&amp;' gets the pair directly; any
        /// other gets '?' first, so the starting URL must not already hold a query string and must
        /// not be empty, since Last throws on an empty string. For example, "api/harvestings/query"
        /// plus "id=5" becomes "api/harvestings/query?id=5&amp;", and then "tripId=3" gives
        /// "api/harvestings/query?id=5&amp;tripId=3&amp;".
        /// </summary>
        private string UrlAppend(string url, string stringParam)
        {
            if (url.Last() == '&') return url + stringParam + "&";
            else if ((url.Last() != '&' || url.Last() != '?')) return url + "?" + stringParam + "&";

            return string.Empty;
        }

        /// <summary>
        /// Id 0 returns a blank record of the plantation, ready for a new entry.
        /// </summary>
        public async Task<HarvestingDto> GetHarvestingAsync(int id, int plantationId, string authToken)
        {
            // Unlike the list query, zero ids are not dropped here: id 0 goes into the path as
            // api/harvestings/0.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/harvestings/{id}?plantationId={plantationId}"))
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

                    return stream.ReadAndDeserializeFromJson<HarvestingDto>();
                }
            }
        }

        /// <summary>
        /// Both bounds go out as whole days.
        /// </summary>
        public async Task<List<HarvestingReportDto>> GetHarvestingsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken)
        {
            // The plantation id and both dates are sent whatever their values. For example,
            // plantation 7 gives
            // "api/harvestings/report-query?plantationId=7&fromDate=…&toDate=…".
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/harvestings/report-query?plantationId={plantationId}&fromDate={fromDate.Date.ToString("yyyy-MM-dd")}&toDate={toDate.Date.ToString("yyyy-MM-dd")}"))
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

                    return stream.ReadAndDeserializeFromJson<List<HarvestingReportDto>>();
                }
            }
        }

        public async Task<List<UtilizationReportDto>> GetUtilizationsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken)
        {
            // Same shape as the harvesting report query, but on the utilizations route, returning
            // utilization rows for the plantation and date span.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/utilizations/report-query?plantationId={plantationId}&fromDate={fromDate.Date.ToString("yyyy-MM-dd")}&toDate={toDate.Date.ToString("yyyy-MM-dd")}"))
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

                    return stream.ReadAndDeserializeFromJson<List<UtilizationReportDto>>();
                }
            }
        }

        /// <summary>
        /// The DTO is serialized into memory and rewound before it is sent.
        /// </summary>
        public async Task<HarvestingDto> CreateHarvestingAsync(HarvestingDto harvesting, string authToken)
        {
            // The write leaves the stream's position at its end, and StreamContent sends from the
            // current position, so without the Seek the body would go out empty.
            var memoryContentStream = new MemoryStream();
            // The parameterless UTF8Encoding emits no byte order mark, so the body starts with the
            // JSON itself.
            memoryContentStream.SerializeToJsonAndWrite(harvesting, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/harvestings"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                // Disposing the StreamContent at the end of this block also disposes the memory
                // stream it wraps.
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

                        return stream.ReadAndDeserializeFromJson<HarvestingDto>();
                    }
                }
            }
        }

        public async Task<HarvestingDto> UpdateHarvestingAsync(HarvestingDto harvesting, int id, int plantationId, string authToken)
        {
            // Serialized and rewound the same way as in CreateHarvestingAsync. The id and
            // plantation id travel in the URL, apart from the body.
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(harvesting, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/harvestings/{id}?plantationId={plantationId}"))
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

                        return stream.ReadAndDeserializeFromJson<HarvestingDto>();
                    }
                }
            }
        }

        /// <summary>
        /// The reply body is read as a single JSON integer, and that number is what the caller
        /// receives.
        /// </summary>
        public async Task<int> DeleteHarvestingAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/harvestings/{id}?plantationId={plantationId}"))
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

                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }

        /// <summary>
        /// This cancels every request in flight on this instance.
        /// </summary>
        public void CancelHttpRequest()
        {
            // Cancelling makes every SendAsync still waiting on this token end in its caller with
            // an OperationCanceledException, a TaskCanceledException.
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            // Without the new source, every later request would start with a cancelled token and
            // end at once.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
