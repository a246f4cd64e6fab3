/*
 * Calls the banana entity endpoints under the OperationCloudBaseAddress setting in the same
 * pattern as the activity service. Reads and delete send requests with no body, create and update
 * serialize a BananaEntityDto into a rewound memory stream, and every call carries Accept, gzip
 * Accept-Encoding and a bearer token. All five calls read the cancellation source field at the
 * moment they send. CancelHttpRequest cancels that source and installs a fresh one, so one cancel
 * stops every request then in flight while later calls run normally. Failed statuses become
 * exceptions before any body is read.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.BananaManagement.BananaEntity.Services
{
    /// <summary>
    /// Wraps the banana entity endpoints of the web API. Every method sends a bearer token and turns 401,
    /// 404 and 400 responses into exceptions with readable messages.
    /// </summary>
    public class BananaEntityApiService : IBananaEntityService
    {
        /// <summary>
        /// One source serves every request from this instance until CancelHttpRequest cancels it
        /// and puts a fresh one in its place for later calls.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        /// <summary>
        /// Rewrites the handed client's base address and default headers, so that client must not
        /// have sent a request yet; the token source starts out uncancelled, so calls work before
        /// any CancelHttpRequest.
        /// </summary>
        public BananaEntityApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        private void SetDefaults()
        {
            // Uses the same setting name as the activity service, so both talk to the same base
            // address; a missing value makes the Uri constructor throw here.
            var address = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(address);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<BananaEntityDto>> GetBananaEntities(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/banana-entities"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // gzip is only advertised here; decoding a compressed answer is up to the handler
                // behind the client.
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // The token is captured at this call; a CancelHttpRequest while this send is
                // awaited cancels it, and SendAsync throws an OperationCanceledException
                // (TaskCanceledException) instead of returning a response.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // Only 401, 404 and 400 get custom messages, as plain Exception; for example,
                    // a 500 falls through to EnsureSuccessStatusCode and surfaces as
                    // HttpRequestException.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                        if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                        if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<BananaEntityDto>>();
                }
            }
        }

        /// <summary>
        /// Every 404 gives the same not-found message, whatever the server's body says, because the
        /// body is never read on failure.
        /// </summary>
        public async Task<BananaEntityDto> GetBananaEntity(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/banana-entities/{id}"))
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
                    return stream.ReadAndDeserializeFromJson<BananaEntityDto>();
                }
            }
        }

        public async Task<BananaEntityDto> CreateBananaEntity(BananaEntityDto bananaEntity, string authToken)
        {
            // Owned by the StreamContent below, which disposes it together with itself.
            var memoryContentStream = new System.IO.MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(bananaEntity, new UTF8Encoding(), 1024, true);
            // Rewinding matters: serialization leaves the position at the end, and StreamContent
            // sends from the current position.
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/banana-entities"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;
                    // The payload is fully in memory before this send, so a cancel during
                    // serialization has no effect on this call; only the send itself observes the
                    // token.
                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                            if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                            if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                            response.EnsureSuccessStatusCode();
                        }
                        // The created entity is read back from the response as a new object; the
                        // bananaEntity passed in is left as it was.
                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<BananaEntityDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Sends a PUT to the id in the path with the whole entity as body; the id is not compared
        /// with any key inside bananaEntity.
        /// </summary>
        public async Task<BananaEntityDto> UpdateBananaEntity(BananaEntityDto bananaEntity, int id, string authToken)
        {
            var memoryContentStream = new System.IO.MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(bananaEntity, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/banana-entities/{id}"))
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
                        return stream.ReadAndDeserializeFromJson<BananaEntityDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Reads a bare JSON number from the success body and returns it unchanged.
        /// </summary>
        public async Task<int> DeleteBananaEntity(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/banana-entities/{id}"))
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
                        // This line always throws, since it is reached only for failure codes
                        // outside the three mapped ones.
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }

        /// <summary>
        /// Cancels every request that shares the current token, then swaps in a fresh source so
        /// that calls made afterwards do not start out cancelled; a request already being awaited
        /// keeps the old, cancelled token.
        /// </summary>
        public void CancelHttpRequest()
        {
            // The check skips a second Cancel on a source that is already cancelled; the swap
            // below happens either way.
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            // Without this swap every later call would fail at once, because a cancelled source
            // stays cancelled for good.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
