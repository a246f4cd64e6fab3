/*
 * Sends GET, POST, PUT and DELETE requests for preliminary-bagging records to a remote JSON API
 * under api/preliminary-baggings, and turns the JSON responses into DTOs. The constructor sets up
 * the injected HttpClient with a base address from app settings, an Accept header and no timeout.
 * Each call then builds its own request with Accept, gzip and bearer Authorization headers. It
 * sends the request with the token of the one shared CancellationTokenSource, turns some failure
 * codes into Exception messages, lets the rest throw through EnsureSuccessStatusCode, and
 * deserializes the body. Because the timeout is infinite, CancelHttpRequest is the only way the
 * code here stops a pending call.
 */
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
using ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos;
using ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Interfaces;

namespace ValviNor.UI.BananaManagement.PreliminaryBagging.Services
{
    public class PreliminaryBaggingApiService : IPreliminaryBaggingService
    {
        /// <summary>
        /// Every request reads the token that is current at the moment it is sent, so one cancel
        /// stops all requests still in flight with that token.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }
        /// <summary>
        /// SetDefaults changes the given client in place, so any other code that holds the same
        /// HttpClient instance also sees the new base address, headers and timeout.
        /// </summary>
        public PreliminaryBaggingApiService(HttpClient httpClient) 
        {
            // CancelHttpRequest cancels this source and puts a fresh one in its place, so later
            // requests on this instance are sent as usual.
            _cancellationTokenSource = new CancellationTokenSource();
            HttpClient = httpClient;
            SetDefaults();
        }

        private void SetDefaults() 
        {
            // If the key is missing, the value is null and new Uri throws, so the service cannot
            // be built without this setting. All request paths below are relative and resolve
            // against this address.
            string baseAddress = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseAddress);
            // Clearing first drops any default headers the client came with; each request adds its
            // own bearer token instead.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // With no timeout, a request that never gets an answer waits until CancelHttpRequest
            // cancels the shared token.
            HttpClient.Timeout = Timeout.InfiniteTimeSpan;
        }

        /// <summary>
        /// Filtered list query: an id or plantationId of 0 means no filter on that field. The date
        /// range is added only when both dates are given, so a single date on its own is ignored.
        /// </summary>
        public async Task<List<PreliminaryBaggingCondenseDto>> GetPreliminaryBaggingsAsync(int id, int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null)
        {
            string url = "api/preliminary-baggings/query";
            // Each UrlAppend leaves a trailing '&'. With id 5 and plantationId 3 the url becomes
            // query?id=5& and then query?id=5&plantationId=3&.
            if (id != 0) url = UrlAppend(url, $"id={id}");
            if (plantationId != 0) url = UrlAppend(url, $"plantationId={plantationId}");
            if (fromDate != null && toDate != null)
            {
                url = UrlAppend(url, $"fromDate={fromDate?.ToString("yyyy-MM-dd")}");
                url = UrlAppend(url, $"toDate={toDate?.ToString("yyyy-MM-dd")}");
            }

            // Removes the '&' left by the last UrlAppend, so the example above ends as
            // query?id=5&plantationId=3. With no filters there is no '&' and the bare path is
            // sent.
            if (url.Last() == '&')
                url = url.Remove(url.Length - 1, 1);

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Asks for gzip; whether the body is decompressed depends on how the injected
                // client's handler is set up.
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // Callers pass the raw token and the Bearer prefix is added here; a null token
                // sends just "Bearer ".
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // ResponseContentRead makes SendAsync buffer the whole body before it returns. The
                // other calls use ResponseHeadersRead, return once headers arrive and read the
                // body as a stream.
                using (var response = await HttpClient.SendAsync(request,
                    HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // Only 401, 404 and 400 get their own messages. Any other failure code falls
                    // through to EnsureSuccessStatusCode, which throws HttpRequestException.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }
                        else if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            throw new Exception("The requested resource was not found!");
                        }
                        else if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            throw new Exception("Request content is invalid!");
                        }
                    }
                    response.EnsureSuccessStatusCode();
                    var stream = await response.Content.ReadAsStreamAsync();

                    // The Marvin.StreamExtensions helper reads the JSON array from the stream
                    // straight into the list.
                    return stream.ReadAndDeserializeFromJson<List<PreliminaryBaggingCondenseDto>>();
                }
            }
        }

        /// <summary>
        /// Adds one name=value pair and always ends the result with '&amp;'. A url that already
        /// ends in '&amp;' just gets the pair; any other url, including the bare path, gets '?'
        /// first. So the chain has to start from a path with no query string and continue only
        /// through this method, as the query method does.
        /// </summary>
        private string UrlAppend(string url, string stringParam)
        {
            if (url.Last() == '&')
                return url + stringParam + "&";
            else if (url.Last() != '&' || url.Last() == '?')
                return url + "?" + stringParam + "&";

            return string.Empty;
        }

        /// <summary>
        /// Fetches one record by id within a plantation. Only 401 gets its own message; other
        /// failure codes throw HttpRequestException from EnsureSuccessStatusCode.
        /// </summary>
        public async Task<PreliminaryBaggingDto> GetPreliminaryBaggingAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/preliminary-baggings/{id}?plantationId={plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request,
                    HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();

                    return stream.ReadAndDeserializeFromJson<PreliminaryBaggingDto>();
                }
            }
        }

        /// <summary>
        /// Posts a new record and returns the record that the server sends back in the response
        /// body.
        /// </summary>
        public async Task<PreliminaryBaggingDto> CreatePreliminaryBaggingAsync(PreliminaryBaggingDto preliminaryBagging, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            // Writes the DTO as UTF-8 JSON into the memory stream with a 1024-byte buffer. The
            // final true leaves the stream open so it can still be rewound and sent.
            memoryContentStream.SerializeToJsonAndWrite(preliminaryBagging, new UTF8Encoding(), 1024, true);
            // Writing leaves the position at the end. Without this rewind, StreamContent would
            // send from there and the request body would be empty.
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/Preliminary-baggings"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // Disposing the StreamContent also disposes the memory stream it wraps.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using (var response = await HttpClient.SendAsync(request,
                           HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            // A 400 body is read and thrown as an Exception carrying the server's
                            // error.
                            if (response.StatusCode == HttpStatusCode.BadRequest) //400 Error
                            {
                                var errorStream = await response.Content.ReadAsStreamAsync();
                                // The error body is read as an untyped object, and its string form
                                // is added to the message.
                                var readError = errorStream.ReadAndDeserializeFromJson<object>();
                                throw new Exception("Request content is invalid! " + readError);
                            }
                            else //Some other general Error
                            {
                                // Every failure other than 400, including 401, throws
                                // HttpRequestException here.
                                response.EnsureSuccessStatusCode();
                            }
                            
                            
                        }
                       
                        //Success code returned
                        var stream = await response.Content.ReadAsStreamAsync();
                        // Success path: the body holds the created record as JSON.
                        return stream.ReadAndDeserializeFromJson<PreliminaryBaggingDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as CreatePreliminaryBaggingAsync, but sent as PUT to the record's id and
        /// plantation. It returns the updated record from the body.
        /// </summary>
        public async Task<PreliminaryBaggingDto> UpdatePreliminaryBaggingAsync(PreliminaryBaggingDto preliminaryBagging, int id, int plantationId, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(preliminaryBagging, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/Preliminary-baggings/{id}?plantationId={plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using (var response = await HttpClient.SendAsync(request,
                        HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            // As in create, a 400 result is thrown with the server's error.
                            if (response.StatusCode == HttpStatusCode.BadRequest) //400 Error
                            {
                                var errorStream = await response.Content.ReadAsStreamAsync();
                                var readError = errorStream.ReadAndDeserializeFromJson<object>();
                                throw new Exception("Request content is invalid! " + readError);
                            }
                            else //Some other general Error
                            {
                                response.EnsureSuccessStatusCode();
                            }


                        }

                        //Success code returned
                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<PreliminaryBaggingDto>();
                    }
                }
            }
        }


        /// <summary>
        /// Deletes one record. The success body must be a bare JSON number, which is returned as
        /// the int result.
        /// </summary>
        public async Task<int> DeletePreliminaryBaggingAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/Preliminary-baggings/{id}?plantationId={plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request,
                    HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();

                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }

        /// <summary>
        /// Report overload: unlike the filtered query, the plantation and both dates are always
        /// sent. Each date is cut to its day through Date, so a time of day never reaches the URL.
        /// </summary>
        public async Task<List<PreliminaryBaggingReportDto>> GetPreliminaryBaggingsAsync(DateTime fromDate, 
            DateTime toDate, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/preliminary-baggings/report-query?plantationId={plantationId}&fromDate={fromDate.Date.ToString("yyyy-MM-dd")}&toDate={toDate.Date.ToString("yyyy-MM-dd")}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request,
                    HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();

                    return stream.ReadAndDeserializeFromJson<List<PreliminaryBaggingReportDto>>();
                }
            }
        }

        /// <summary>
        /// Cancels every request that is waiting on the current shared token; HttpClient ends those
        /// awaits with a TaskCanceledException, which is an OperationCanceledException.
        /// </summary>
        public void CancelHttpRequest()
        {
            // The check skips calling Cancel on a source that is already cancelled.
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            // Requests sent after this point use the new, uncancelled token, so one cancel never
            // blocks later calls.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
