/*
 * Calls the activity endpoints under the OperationCloudBaseAddress setting. The two reads and the
 * delete send requests with no body, while create and update first write the ActivityDto as JSON
 * into a memory stream and post or put it. Each method adds Accept, gzip Accept-Encoding and a
 * bearer header, and sends with the single token source set up in the constructor. A failed status
 * becomes an exception; on success the buffered body is read as JSON into the return type. Nothing
 * in this class cancels that source, so a request ends only by completion, failure or the client's
 * own timeout.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.Activity.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.BananaManagement.Activity.Services
{
    /// <summary>
    /// Wraps the activity endpoints of the web API. Every method sends a bearer token and turns 401,
    /// 404 and 400 responses into exceptions with readable messages.
    /// </summary>
    public class ActivityApiService : IActivityService
    {
        /// <summary>
        /// One source serves every request from this instance and is never reset.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        /// <summary>
        /// Takes over the handed client and rewrites its base address and default headers, so it
        /// must be a client that has not sent a request yet, because HttpClient throws on a base
        /// address change after its first send.
        /// </summary>
        public ActivityApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        private void SetDefaults()
        {
            // A missing setting gives null here and the Uri constructor throws, so the service
            // cannot be built without it; paths such as api/activities are relative and are joined
            // to this base.
            var address = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(address);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<ActivityDto>> GetActivitiesAsync(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/activities"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // gzip is only advertised here; whether a compressed answer is decoded before
                // deserialization depends on the handler behind the client.
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // ResponseContentRead makes SendAsync finish only after the whole body is
                // buffered, so the stream read below comes from memory.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // A 401, 404 or 400 becomes a plain Exception with fixed text, while any other
                    // failure, such as 500, reaches EnsureSuccessStatusCode and throws
                    // HttpRequestException; a handler that catches only HttpRequestException
                    // therefore misses the first three.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                        if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                        if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                        // This line is reached only for failure codes other than the three above,
                        // so here it always throws.
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<ActivityDto>>();
                }
            }
        }

        /// <summary>
        /// The id goes into the path unchecked; a zero or negative id is sent as it is, and the
        /// server's status decides the outcome, with 404 turning into the not-found message.
        /// </summary>
        public async Task<ActivityDto> GetActivityAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/activities/{id}"))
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
                    return stream.ReadAndDeserializeFromJson<ActivityDto>();
                }
            }
        }

        public async Task<ActivityDto> CreateActivityAsync(ActivityDto activity, string authToken)
        {
            // The stream is not wrapped in a using; the StreamContent below owns it and disposes
            // it when that content is disposed.
            var memoryContentStream = new System.IO.MemoryStream();
            // The final true leaves the memory stream open after writing; a UTF8Encoding built
            // this way writes no byte order mark, and 1024 is the writer's buffer size.
            memoryContentStream.SerializeToJsonAndWrite(activity, new UTF8Encoding(), 1024, true);
            // Rewinds to the start; without this the content would be read from the end, and the
            // request would go out with an empty body.
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/activities"))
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
                        // The returned object is a new instance read from the response body; the
                        // activity passed in is not changed by this call.
                        return stream.ReadAndDeserializeFromJson<ActivityDto>();
                    }
                }
            }
        }

        /// <summary>
        /// The id goes in the path and the activity in the body; this method does not check that
        /// both refer to the same record.
        /// </summary>
        public async Task<ActivityDto> UpdateActivityAsync(ActivityDto activity, int id, string authToken)
        {
            var memoryContentStream = new System.IO.MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(activity, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/activities/{id}"))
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
                        return stream.ReadAndDeserializeFromJson<ActivityDto>();
                    }
                }
            }
        }

        /// <summary>
        /// On success the body is read as a bare JSON number, and that number is returned as the
        /// result.
        /// </summary>
        public async Task<int> DeleteActivityAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/activities/{id}"))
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
    }
}
