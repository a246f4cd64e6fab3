/*
 * Calls the remote API's variety routes over HTTP, offering list, fetch, create, update and
 * delete, each sending one request and reading the JSON reply into DTOs. Construction fixes the
 * injected HttpClient's base address from app settings, and all methods then use paths relative to
 * it. Every send picks up the current cancellation source, so CancelHttpRequest can stop calls
 * that are running and leave later ones untouched. For writes the DTO is serialized into a memory
 * stream which is rewound and uploaded as the body.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.BananaManagement.Variety.Services
{
    /// <summary>
    /// Wraps the variety endpoints of the web API. Every method sends a bearer token and turns 401,
    /// 404 and 400 responses into exceptions with readable messages.
    /// </summary>
    public class VarietyApiService : IVarietyService
    {
        /// <summary>
        /// One source serves every request from this instance until CancelHttpRequest cancels it
        /// and puts a fresh one in its place for later calls.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        /// <summary>
        /// The given client is reconfigured rather than copied, so its base address and default
        /// headers change for every other holder of the same instance.
        /// </summary>
        public VarietyApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            // Has to happen before the client sends anything; once it has started a request,
            // HttpClient throws on any BaseAddress change, so this constructor would fail.
            SetDefaults();
        }

        private void SetDefaults()
        {
            // If the setting is absent the value is null and new Uri throws; a relative value
            // throws too. A base path without a trailing slash loses its last segment when joined
            // with the relative routes.
            var address = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(address);
            // Wipes any default headers set elsewhere on this client before adding the JSON Accept
            // header.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Reads the full variety collection from GET api/varieties; the bearer token is attached
        /// to this request only.
        /// </summary>
        public async Task<List<VarietyDto>> GetVarietiesAsync(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/varieties"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // With gzip allowed the reply may arrive compressed, and the JSON reader expects
                // plain text, so the client's handler must decompress it.
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // ResponseContentRead buffers the entire body before SendAsync returns, so
                // cancelling also stops a slow download. The field is read here, and
                // CancelHttpRequest cancels this same source even after the field is replaced.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // These three statuses, 401, 404 and 400, become plain Exception with
                        // fixed text; nothing but the message separates them for a caller.
                        if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                        if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                        if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                        // Remaining failures, for example 403 or 500, throw HttpRequestException
                        // from here.
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    // Expects a JSON array of variety objects; an empty array gives an empty list.
                    return stream.ReadAndDeserializeFromJson<List<VarietyDto>>();
                }
            }
        }

        /// <summary>
        /// Puts the id into the path; an unknown id answered with 404 raises the not-found
        /// exception instead of returning null.
        /// </summary>
        public async Task<VarietyDto> GetVarietyAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/varieties/{id}"))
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
                    return stream.ReadAndDeserializeFromJson<VarietyDto>();
                }
            }
        }

        /// <summary>
        /// POSTs the DTO as JSON and returns what the server sends back, deserialized afresh rather
        /// than the passed-in object.
        /// </summary>
        public async Task<VarietyDto> CreateVarietyAsync(VarietyDto variety, string authToken)
        {
            var memoryContentStream = new System.IO.MemoryStream();
            // Writes UTF-8 through a 1024-byte buffer and, with the final true, keeps the memory
            // stream open so it can be rewound and uploaded.
            memoryContentStream.SerializeToJsonAndWrite(variety, new UTF8Encoding(), 1024, true);
            // The write leaves the position at the end of the data; StreamContent reads from the
            // current position, so skipping this would send nothing.
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/varieties"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // When this content is disposed it disposes the wrapped memory stream as well,
                // releasing a stream that has no using of its own.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    // StreamContent has no media type by default; this marks the uploaded body as
                    // JSON.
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
                        return stream.ReadAndDeserializeFromJson<VarietyDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Like create, but sends PUT to the id in the URL; the URL id and any id in the DTO are
        /// not checked against each other here.
        /// </summary>
        public async Task<VarietyDto> UpdateVarietyAsync(VarietyDto variety, int id, string authToken)
        {
            var memoryContentStream = new System.IO.MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(variety, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/varieties/{id}"))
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
                        return stream.ReadAndDeserializeFromJson<VarietyDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Sends DELETE for the id and expects the body to be a single JSON number, returned as the
        /// int.
        /// </summary>
        public async Task<int> DeleteVarietyAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/varieties/{id}"))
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
        /// Cancels all pending requests from this instance at once, because they share one token;
        /// callers awaiting them receive a cancellation exception.
        /// </summary>
        public void CancelHttpRequest()
        {
            // The guard skips cancelling a source that is already cancelled.
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            // Swapped in after the cancel so only requests begun earlier are hit; keeping the old
            // source would cancel every later call immediately.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
