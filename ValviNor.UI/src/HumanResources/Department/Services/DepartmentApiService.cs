/*
 * Wraps the department endpoints of a remote JSON API behind IDepartmentService, with one async
 * method each for listing, fetching one, creating, updating and deleting. The constructor
 * configures the injected HttpClient once. After that, each call builds its own request with a
 * Bearer token, sends it under the token of the shared cancellation source, maps selected failure
 * statuses to exceptions and deserializes the streamed body with Marvin.StreamExtensions. Create
 * and update first serialize the DTO into a memory stream and send that as the body. CancelRequest
 * aborts whatever is in flight and swaps in a new source for later calls.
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
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Infrastructure.HumanResources.Department.Interfaces;

namespace ValviNor.UI.HumanResources.Department.Services
{
    public class DepartmentApiService : IDepartmentService
    {
        /// <summary>
        /// Every request of this instance shares this source, and each send reads the current
        /// token; a request started before CancelRequest swaps the source still holds the old
        /// token, which that call cancels.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        /// <summary>
        /// Initialize runs here and changes the injected client itself, so these settings also
        /// affect any other holder of the same HttpClient instance.
        /// </summary>
        public DepartmentApiService(HttpClient httpClient)
        {
            _cancellationTokenSource = new CancellationTokenSource();
            HttpClient = httpClient;
            Initialize();
        }

        private void Initialize()
        {
            // Requests use relative paths that are resolved against this address; a base path
            // without a trailing slash loses its last segment during that resolution.
            string baseAddress = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];

            HttpClient.BaseAddress = new Uri(baseAddress);
            // Clearing drops any default headers the client arrived with, including a default
            // Authorization header; each request adds its own instead.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // With no client timeout, a slow request runs until it completes, fails or
            // CancelRequest cancels its token.
            HttpClient.Timeout = Timeout.InfiniteTimeSpan;

            // Pooled connections to this host are closed once their lease of 60000 ms (one minute)
            // runs out, so new connections are opened periodically and pick up address changes.
            ServicePointManager.FindServicePoint(HttpClient.BaseAddress).ConnectionLeaseTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
            ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromMinutes(1).TotalSeconds;
        }

        public async Task<List<DepartmentDto>> GetDepartmentsAsync(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, "api/departments"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // The token is set per request rather than as a default header, so calls with
                // different tokens can share the client.
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // ResponseHeadersRead returns as soon as the headers arrive and streams the body
                // afterward, so the response must stay undisposed until deserialization finishes
                // inside this using block.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    // Only 401 and 404 are mapped. A 401 raises a plain Exception and a 404 raises
                    // an HttpRequestException; any other failure status throws from
                    // EnsureSuccessStatusCode.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }
                        else if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            throw new HttpRequestException("The requested resource was not found!");
                        }
                    }
                    response.EnsureSuccessStatusCode();

                    // The raw body stream is handed to ReadAndDeserializeFromJson, which parses it
                    // as JSON into the requested type.
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<DepartmentDto>>();
                }
            }
        }

        /// <summary>
        /// Fetches one department by id, with the integer interpolated into the path, so id 7 gives
        /// v1/departments/7; failures are handled as in the list call.
        /// </summary>
        public async Task<DepartmentDto> GetDepartmentAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"v1/departments/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }
                        else if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            throw new HttpRequestException("The requested resource was not found!");
                        }
                    }
                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<DepartmentDto>();
                }
            }
        }

        /// <summary>
        /// Posts a new department and returns the department the server sends back, deserialized
        /// from the response body.
        /// </summary>
        public async Task<DepartmentDto> CreateDepartmentAsync(DepartmentDto department, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            // The JSON is written as UTF-8 without a byte-order mark through a 1024-byte buffer,
            // and leaveOpen true stops the writer's disposal from closing the stream before it is
            // sent.
            memoryContentStream.SerializeToJsonAndWrite(department, new UTF8Encoding(false), 1024, true);
            // Writing leaves the position at the end; rewinding lets StreamContent read the JSON
            // from the start, otherwise the request body would be empty.
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Post, $"v1/departments/"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // Disposing StreamContent also disposes the memory stream it wraps, which is how
                // that stream gets released.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    // Content-Type is set on the content headers because HttpRequestHeaders does
                    // not accept it.
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                        .ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            // A 400 body is deserialized as a plain object and concatenated to the
                            // message, so the server's validation text appears in the exception; a
                            // 401 is not mapped here and throws HttpRequestException from
                            // EnsureSuccessStatusCode.
                            if (response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                var streamError = await response.Content.ReadAsStreamAsync();
                                var readError = streamError.ReadAndDeserializeFromJson<object>();
                                throw new Exception("Request content is invalid! " + readError);
                            }
                            else if (response.StatusCode == HttpStatusCode.NotFound)
                            {
                                throw new HttpRequestException("The requested resource was not found!");
                            }
                        }
                        response.EnsureSuccessStatusCode();

                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<DepartmentDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Sends a PUT with the full DTO to the route for id; the id in the path and any id inside
        /// the DTO are passed separately and not compared here.
        /// </summary>
        public async Task<DepartmentDto> UpdateDepartmentAsync(DepartmentDto department, int id, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(department, new UTF8Encoding(false), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Put, $"v1/departments/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                        .ConfigureAwait(false))
                    {
                        // Failures are handled as in create: a 400 carries the server body in a
                        // plain Exception, a 404 becomes HttpRequestException, and the rest,
                        // including 401, reach EnsureSuccessStatusCode.
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                var streamError = await response.Content.ReadAsStreamAsync();
                                var readError = streamError.ReadAndDeserializeFromJson<object>();
                                throw new Exception("Request content is invalid! " + readError);
                            }
                            else if (response.StatusCode == HttpStatusCode.NotFound)
                            {
                                throw new HttpRequestException("The requested resource was not found!");
                            }
                        }
                        response.EnsureSuccessStatusCode();

                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<DepartmentDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Sends a DELETE and returns the integer that the server writes in the body; this method
        /// does not interpret that number.
        /// </summary>
        public async Task<int> DeleteDepartmentAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"v1/departments/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }
                        else if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            throw new HttpRequestException("The requested resource was not found!");
                        }
                    }
                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }

        /// <summary>
        /// Cancels the requests in flight, then replaces the source so later requests on this
        /// instance are sent as usual. The check skips a second Cancel.
        /// </summary>
        public void CancelRequest()
        {
            if (!_cancellationTokenSource.IsCancellationRequested)
            {
                _cancellationTokenSource.Cancel();
            }
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
