/*
 * Reads, creates, updates and deletes plantings through the operation cloud web API using JSON.
 * The constructor points the injected HttpClient at the configured base address and removes its
 * timeout. Each call then builds a request for a relative path with query values, attaches the
 * bearer token, and sends it with the token of the shared cancellation source. Reads and the
 * delete give 401 a fixed message. Create and update serialize the DTO into a memory stream for
 * the request body and give 400 a message that carries the server's error body. Successful bodies
 * are streamed into the JSON deserializer for the method's return type.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.Planting.Dtos;
using ValviNor.Infrastructure.BananaManagement.Planting.Interfaces;
using Polly;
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

namespace ValviNor.UI.BananaManagement.Planting.Services
{
    /// <summary>
    /// Each method sends exactly one HTTP request and keeps no cached results, so every call
    /// reflects what the server holds at that moment.
    /// </summary>
    public class PlantingApiService : IPlantingService
    {
        /// <summary>
        /// Supplied by the caller and changed in SetDefaults, which HttpClient allows only before
        /// its first request has been sent.
        /// </summary>
        private HttpClient HttpClient { get; }

        /// <summary>
        /// CancelHttpRequest cancels this source and replaces it, so calls in flight fail with an
        /// OperationCanceledException and later calls are sent as usual.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// If the OperationCloudBaseAddress setting is missing, SetDefaults throws from new Uri, so
        /// construction fails instead of leaving a client with no base address.
        /// </summary>
        public PlantingApiService(HttpClient httpClient)
        {
            _cancellationTokenSource = new CancellationTokenSource();
            HttpClient = httpClient;
            SetDefaults();
        }

        /// <summary>
        /// Unlike the banana-period client, this leaves ServicePointManager untouched. Those
        /// settings are per host and process-wide, so with the same configured address, the values
        /// set there also apply here once that client has been built.
        /// </summary>
        private void SetDefaults()
        {
            var address = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(address);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders
                .Accept
                    .Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // With no client-side timeout, a hung request ends only through CancelHttpRequest or a
            // network error.
            HttpClient.Timeout = Timeout.InfiniteTimeSpan;
        }

        /// <summary>
        /// Fetches every planting. ResponseHeadersRead returns after the headers, so the list is
        /// deserialized from the network stream instead of a buffered copy.
        /// </summary>
        public async Task<List<PlantingDto>> GetPlantingsAsync(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                        $"api/plantings"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // This only advertises gzip; whether a compressed body is unpacked depends on the
                // handler inside the injected HttpClient.
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
                {
                    // A non-success status never reaches the deserializer. A 401 throws a plain
                    // Exception with a fixed message, and anything else throws
                    // HttpRequestException through EnsureSuccessStatusCode.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream
                                .ReadAndDeserializeFromJson<List<PlantingDto>>();
                }
            }
        }

        /// <summary>
        /// Same flow as above with the year in the path: year 2024 gives api/plantings/year/2024.
        /// </summary>
        public async Task<List<PlantingDto>> GetPlantingsAsync(int year, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                        $"api/plantings/year/{year}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    return stream.ReadAndDeserializeFromJson<List<PlantingDto>>();
                }
            }
        }

        /// <summary>
        /// Uses the same year route as the overload above, but filtered by plantation and returning
        /// condensed DTOs. Year 2024 and plantation 7 build api/plantings/year/2024?plantationId=7;
        /// integers need no URL escaping, so plain concatenation is enough.
        /// </summary>
        public async Task<List<PlantingCondenseDto>> GetPlantingsAsync(int year, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                        $"api/plantings/year/{year}" + "?plantationId=" + $"{plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource");
                        }

                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<PlantingCondenseDto>>();
                }
            }
        }


        /// <summary>
        /// Both dates are written with the yyyy-MM-dd pattern, so any time of day is dropped: a
        /// value at 14:30 is sent as its calendar day alone. The plantation comes first in the
        /// query string.
        /// </summary>
        public async Task<List<PlantingReportDto>> GetPlantingsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                        $"api/plantings/report-query?plantationId={plantationId}&fromDate={fromDate.Date.ToString("yyyy-MM-dd")}&toDate={toDate.ToString("yyyy-MM-dd")}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    return stream.ReadAndDeserializeFromJson<List<PlantingReportDto>>();
                }
            }
        }

        /// <summary>
        /// Fetches one planting by id within a plantation; id 12 and plantation 7 give
        /// api/plantings/12?plantationId=7. A 404 surfaces as HttpRequestException, not as a null
        /// result.
        /// </summary>
        public async Task<PlantingDto> GetPlantingAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                        $"api/plantings/{id}" +
                        "?plantationId=" + $"{plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    return stream
                                .ReadAndDeserializeFromJson<PlantingDto>();

                }
            }
        }

        /// <summary>
        /// The DTO is serialized in memory before the request is built, so the body is complete and
        /// its length is known when the request is sent.
        /// </summary>
        public async Task<PlantingDto> CreatePlantingAsync(PlantingDto planting, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            // The arguments are the encoding, a 1024-byte write buffer, and leaveOpen set to true.
            // Keeping the stream open after writing is what allows it to be rewound and handed to
            // StreamContent.
            memoryContentStream
                    .SerializeToJsonAndWrite(planting,
                        new UTF8Encoding(), 1024, true);
            // Writing leaves the position at the end of the stream; without this rewind,
            // StreamContent would send an empty body.
            memoryContentStream.Seek(0, SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post,
                    $"api/plantings"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // Disposing the StreamContent also disposes the memory stream it wraps, so the
                // stream needs no using block of its own.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType
                            = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;
                    using (var response = await HttpClient
                            .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                            .ConfigureAwait(continueOnCapturedContext: false))
                    {
                        // Only 400 is mapped here. Its body is deserialized as a generic object
                        // and appended to the message, so the server's validation details reach
                        // the caller. A 401 and every other failure throw HttpRequestException
                        // from EnsureSuccessStatusCode.
                        if (!response.IsSuccessStatusCode)
                        {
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

                        // The result is the planting as deserialized from the server's response,
                        // not the DTO instance that was passed in.
                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<PlantingDto>();

                    }
                }
            }
        }

        /// <summary>
        /// Builds the body the same way as CreatePlantingAsync but sends it as a PUT, with the id
        /// in the path and the plantation as a query value. This code does not compare the DTO's
        /// contents with the id argument.
        /// </summary>
        public async Task<PlantingDto> UpdatePlantingAsync(PlantingDto planting, int id, int plantationId, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            memoryContentStream
                    .SerializeToJsonAndWrite(planting,
                        new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Put,
                    $"api/plantings/{id}" +
                    "?plantationId=" + $"{plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType
                            = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;
                    using (var response = await HttpClient
                            .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                            .ConfigureAwait(continueOnCapturedContext: false))
                    {
                        // Error handling matches CreatePlantingAsync: 400 carries the server's
                        // error body in the message, and anything else throws through
                        // EnsureSuccessStatusCode.
                        if (!response.IsSuccessStatusCode)
                        {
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
                        return stream.ReadAndDeserializeFromJson<PlantingDto>();

                    }
                }
            }
        }

        /// <summary>
        /// Sends a DELETE for one planting and returns the response body, read as a single JSON
        /// integer.
        /// </summary>
        public async Task<int> DeletePlantingAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete,
                        $"api/plantings/{id}" +
                        "?plantationId=" + $"{plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("applicaton/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
                {
                    // As in the read calls, 401 has its own message and other failures throw
                    // HttpRequestException, so the body is parsed only after success.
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
        /// Narrows the year route to one period: year 2024, period 3 and plantation 7 give
        /// api/plantings/year/2024/period/3?plantationId=7.
        /// </summary>
        public async Task<List<PlantingCondenseDto>> GetPlantingsAsync(int year, int period, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                        $"api/plantings/year/{year}/period/{period}" +
                        "?plantationId=" + $"{plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    return stream.ReadAndDeserializeFromJson<List<PlantingCondenseDto>>();

                }
            }
        }

        /// <summary>
        /// Sends id and plantationId as query values on the query route instead of in the path, and
        /// returns the matching plantings as condensed DTOs.
        /// </summary>
        public async Task<List<PlantingCondenseDto>> GetPlantingsCondenseAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                        $"api/plantings/query/?id={id}&plantationId={plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    return stream.ReadAndDeserializeFromJson<List<PlantingCondenseDto>>();

                }
            }
        }

        /// <summary>
        /// Date-range form of the query route. Both dates are cut to yyyy-MM-dd, so the server
        /// receives whole days only and any time part has no effect on the result.
        /// </summary>
        public async Task<List<PlantingCondenseDto>> GetPlantingsCondenseAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                        $"api/plantings/query" +
                        $"?fromDate={fromDate.Date.ToString("yyyy-MM-dd")}&" +
                        $"toDate={toDate.Date.ToString("yyyy-MM-dd")}&" +
                        $"plantationId={plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    return stream.ReadAndDeserializeFromJson<List<PlantingCondenseDto>>();
                }
            }
        }

        /// <summary>
        /// Cancels the requests in flight, then recreates the source so later requests on this
        /// instance are sent as usual. The check avoids a second Cancel on a source that is
        /// already cancelled.
        /// </summary>
        public void CancelHttpRequest()
        {
            // Swapping the field means any call that reads _cancellationTokenSource.Token after
            // this point gets the new token, while requests already being sent keep the cancelled
            // one.
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
