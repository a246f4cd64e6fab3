/*
 * Calls a remote final-bagging HTTP API. Each public method builds a relative URL and adds a JSON
 * Accept header, a gzip Accept-Encoding header and the caller's bearer token. It then sends the
 * request through one shared HttpClient and deserializes the JSON response body with
 * Marvin.StreamExtensions. The constructor sets that client's base address from an app setting, so
 * the relative paths resolve against it. Every request carries the token of the current
 * cancellation source, which CancelHttpRequest cancels and replaces.
 */
using ValviNor.Core.BananaManagement.FinalBagging.Dtos;
using ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Marvin.StreamExtensions;

namespace ValviNor.UI.BananaManagement.FinalBagging.Services
{
    public class FinalBaggingApiService : IFinalBaggingService
    {
        /// <summary>
        /// Shared by every request of this instance. SendAsync reads the field when it is called,
        /// so a running request keeps the token it started with even after CancelHttpRequest swaps
        /// the source.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        /// <summary>
        /// The client passed in must not have sent any request yet, because HttpClient throws
        /// InvalidOperationException when BaseAddress or Timeout is changed after its first
        /// request.
        /// </summary>
        public FinalBaggingApiService(HttpClient httpClient)
        {
            _cancellationTokenSource = new CancellationTokenSource();
            HttpClient = httpClient;

            SetDefaults();
        }

        private void SetDefaults()
        {
            // If the OperationCloudBaseAddress key is absent, the value is null and new Uri
            // throws, so construction fails. Relative paths such as api/final-baggings are
            // combined with this address.
            var baseAddress = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            this.HttpClient.BaseAddress = new Uri(baseAddress);

            // Clear drops any default headers already set on the injected client before the JSON
            // Accept header is added.
            this.HttpClient.DefaultRequestHeaders.Clear();
            this.HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // With an infinite timeout a request never ends on its own; only the server, the
            // connection or CancelHttpRequest stops it.
            this.HttpClient.Timeout = Timeout.InfiniteTimeSpan;
        }

        /// <summary>
        /// Builds a query string only from the filters that are set. Id and plantationId are left
        /// out when zero, and the date range is sent only when both ends are given.
        /// </summary>
        public async Task<List<FinalBaggingCondenseDto>> GetFinalBaggingsCondenseAsync(int id, int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null)
        {
            string url = "api/final-baggings/query";

            // Example: with id 5, plantationId 3 and no dates, UrlAppend first yields
            // api/final-baggings/query?id=5& and then
            // api/final-baggings/query?id=5&plantationId=3&. The trim below removes the final
            // ampersand.
            if (id != 0) url = UrlAppend(url, "id=" + id);
            if (plantationId != 0) url = UrlAppend(url, "plantationId=" + plantationId);

            // A single given date is ignored. Dates go out as year-month-day, with the time of day
            // left out.
            if (fromDate != null && toDate != null)
            {
                url = UrlAppend(url, "fromDate=" + fromDate?.ToString("yyyy-MM-dd"));
                url = UrlAppend(url, "toDate=" + toDate?.ToString("yyyy-MM-dd"));
            }

            // Each UrlAppend leaves a trailing ampersand. With no filters the URL still ends in
            // the path and stays unchanged.
            if (url.Last() == '&') url = url.Remove(url.Length - 1, 1);

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // ResponseHeadersRead lets SendAsync return once the headers arrive, so the body
                // is read from the network during deserialization while the response is still
                // undisposed.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // Only 401, 404 and 400 get custom messages. Any other failure reaches
                    // EnsureSuccessStatusCode, which throws HttpRequestException before
                    // deserialization.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                            throw new Exception("You are not authorized to access this resource!");
                        else if (response.StatusCode == HttpStatusCode.NotFound)
                            throw new Exception("The requested resource was not found!");
                        else if (response.StatusCode == HttpStatusCode.BadRequest)
                            throw new Exception("Request content is invalid!");
                    }
                    response.EnsureSuccessStatusCode();
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<FinalBaggingCondenseDto>>();
                }
            }

        }

        /// <summary>
        /// Appends one name=value pair and ends the returned URL with an ampersand. A URL that
        /// already ends in an ampersand gets the pair directly; otherwise a question mark goes
        /// first. Callers must strip the final ampersand, as GetFinalBaggingsCondenseAsync does.
        /// </summary>
        private string UrlAppend(string url, string stringParam)
        {
            if (url.Last() == '&')
                return url + stringParam + "&";
            else if (url.Last() != '&' || url.Last() != '?')
                return url + "?" + stringParam + "&";
            else
                return string.Empty;
        }

        /// <summary>
        /// Fetches one record by id. PlantationId is always sent as a query parameter, even when
        /// zero.
        /// </summary>
        public async Task<FinalBaggingDto> GetFinalBaggingAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, "api/final-baggings/" + id + "?plantationId=" + plantationId))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // A 400, 401 or 404 throws with a fixed message. Any other failure status
                        // throws from EnsureSuccessStatusCode, so deserialization runs only on
                        // success.
                        if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.NotFound || response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized)
                                throw new Exception("You are not authorized to access this resource!");
                            else if (response.StatusCode == HttpStatusCode.NotFound)
                                throw new Exception("The requested resource was not found!");
                            else if (response.StatusCode == HttpStatusCode.BadRequest)
                                throw new Exception("Request content is invalid!");
                        }
                        else
                        {
                            response.EnsureSuccessStatusCode();
                        }
                    }

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<FinalBaggingDto>();
                }
            }
        }

        /// <summary>
        /// Serializes the DTO into an in-memory stream, sends it as the POST body, and returns the
        /// record the server sends back.
        /// </summary>
        public async Task<FinalBaggingDto> CreateFinalBaggingAsync(FinalBaggingDto finalBagging, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            // The last argument leaves the stream open after writing so the seek below can rewind
            // it. Without the rewind, the content would start at the end of the stream and send an
            // empty body.
            memoryContentStream.SerializeToJsonAndWrite(finalBagging, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post, "api/final-baggings"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // Disposing the StreamContent also disposes the memory stream it wraps, so the
                // stream is not reused after this block.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;
                    // Unlike the other calls, this one uses ResponseContentRead, so the whole body
                    // is buffered before SendAsync completes.
                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            // For 400 the error body is deserialized and its string form is
                            // appended to the message, so the caller sees what the server
                            // rejected. Every other failure status, including 401, throws from
                            // EnsureSuccessStatusCode.
                            if (response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                var errorStream = await response.Content.ReadAsStreamAsync();
                                var readError = errorStream.ReadAndDeserializeFromJson<object>();
                                throw new Exception("Request content is invalid! " + readError);
                            }
                            else
                            {
                                response.EnsureSuccessStatusCode();
                            }
                        }
                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<FinalBaggingDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same body handling as CreateFinalBaggingAsync, but sends it with PUT to the
        /// record's URL and reads the response header-first.
        /// </summary>
        public async Task<FinalBaggingDto> UpdateFinalBaggingAsync(FinalBaggingDto finalBagging, int id, int plantationId, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(finalBagging, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);

            using(var request = new HttpRequestMessage(HttpMethod.Put, "api/final-baggings/" + id + "?plantationId=" + plantationId))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;
                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            // A 400 again carries the server's error body in the exception text.
                            // Other failures throw HttpRequestException.
                            if (response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                var errorStream = await response.Content.ReadAsStreamAsync();
                                var readError = errorStream.ReadAndDeserializeFromJson<object>();
                                throw new Exception("Request content is invalid! " + readError);
                            }
                            else
                            {
                                response.EnsureSuccessStatusCode();
                            }

                        }
                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<FinalBaggingDto>();
                    }
                }

            }
        }

        /// <summary>
        /// Returns the integer the server writes in the JSON response body. Only 401 gets a custom
        /// message; any other failure throws from EnsureSuccessStatusCode.
        /// </summary>
        public async Task<int> DeleteFinalBaggingAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, "api/final-baggings/" + id + "?plantationId=" + plantationId))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new System.Exception("You are not authorized to access this resource!");
                        }
                        else
                        {
                            response.EnsureSuccessStatusCode();
                        }
                    } 
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }

        /// <summary>
        /// Unlike GetFinalBaggingsCondenseAsync, this always sends every parameter: plantationId
        /// even when zero, and both dates with the time of day removed by .Date before
        /// year-month-day formatting.
        /// </summary>
        public async Task<List<FinalBaggingReportDto>> GetFinalBaggingsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, "api/final-baggings/report-query?plantationId=" + plantationId.ToString() + "&fromDate=" + fromDate.Date.ToString("yyyy-MM-dd") + "&toDate=" + toDate.Date.ToString("yyyy-MM-dd")))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new System.Exception("You are not authorized to access this resource!");
                        }
                        else
                        {
                            // A 404 or 400 here gives the generic HttpRequestException rather than
                            // a custom message, so callers cannot tell them apart by message text.
                            response.EnsureSuccessStatusCode();
                        }
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<FinalBaggingReportDto>>();
                }
            }
        }

        public void CancelHttpRequest()
        {
            // Cancel is called only once per source. It stops every request of this instance that
            // is still waiting on the shared token; later requests use a fresh source.
            if (!_cancellationTokenSource.IsCancellationRequested)
                 _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
