/*
 * Calls the remote API's variety-free unit parcela routes over HTTP, offering list, fetch, create,
 * update and delete, each of which builds one request, sends it and reads the JSON reply into
 * DTOs. The constructor points the injected HttpClient at a base address from app settings, so
 * every method passes only a relative path. Each send reads the shared cancellation source at that
 * moment, which is what lets CancelHttpRequest abort calls already in flight. Create and update
 * serialize the DTO into a memory stream first and upload that stream as the body.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.BananaManagement.UnitParcela.Services
{
    /// <summary>
    /// Wraps the unit parcela endpoints of the web API. Every method sends a bearer token and turns 401,
    /// 404 and 400 responses into exceptions with readable messages.
    /// </summary>
    public class UnitParcelaApiService : IUnitParcelaService
    {
        /// <summary>
        /// One source serves every request from this instance until CancelHttpRequest cancels it
        /// and puts a fresh one in its place for later calls.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        /// <summary>
        /// The client passed in is changed in place: its base address and default headers are
        /// overwritten, so any other holder of the same instance sees those settings too.
        /// </summary>
        public UnitParcelaApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            // Must run before the client's first request, because HttpClient refuses a BaseAddress
            // change once it has sent anything; handing in a client that already made calls makes
            // this constructor throw.
            SetDefaults();
        }

        private void SetDefaults()
        {
            // A missing OperationCloudBaseAddress setting gives null and the Uri constructor
            // throws, as it does for a relative value. If the configured path lacks a trailing
            // slash, its last segment is dropped when the relative paths below are joined to it.
            var address = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(address);
            // Clearing first removes any default headers the caller had put on the client, leaving
            // only the JSON Accept header added next.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Fetches the whole collection with GET api/unit-parcelas; the token goes only into this
        /// request's Authorization header and is never stored on the client.
        /// </summary>
        public async Task<List<UnitParcelaDto>> GetUnitParcelasAsync(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/unit-parcelas"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Asking for gzip lets the server compress the reply, while the JSON reader below
                // expects plain text, so decompression has to be done by the client's handler.
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // ResponseContentRead makes SendAsync finish only after the whole body is
                // buffered, so the token covers the download as well. The token comes from the
                // field at this moment, and a later CancelHttpRequest still reaches the call
                // because it cancels that same source.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // Only 401, 404 and 400 get these messages, and all three are plain
                        // Exception, so callers can tell them apart only by the message text.
                        if (response.StatusCode == HttpStatusCode.Unauthorized) { throw new Exception("You are not authorized to access this resource!"); }
                        if (response.StatusCode == HttpStatusCode.NotFound) { throw new Exception("The requested resource was not found!"); }
                        if (response.StatusCode == HttpStatusCode.BadRequest) { throw new Exception("Request content is invalid!"); }
                        // Any other failing status, such as 403 or 500, ends here and throws
                        // HttpRequestException instead.
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    // The body must be a JSON array of unit parcela objects; an empty array yields
                    // an empty list.
                    return stream.ReadAndDeserializeFromJson<List<UnitParcelaDto>>();
                }
            }
        }

        /// <summary>
        /// Same steps as the list call with the id in the path, so an unknown id that the server
        /// answers with 404 surfaces as the exception below, not as null.
        /// </summary>
        public async Task<UnitParcelaDto> GetUnitParcelaAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/unit-parcelas/{id}"))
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
                    return stream.ReadAndDeserializeFromJson<UnitParcelaDto>();
                }
            }
        }

        /// <summary>
        /// Posts the DTO as JSON and returns the object deserialized from the server's reply, not
        /// the instance passed in.
        /// </summary>
        public async Task<UnitParcelaDto> CreateUnitParcelaAsync(UnitParcelaDto unitParcela, string authToken)
        {
            var memoryContentStream = new System.IO.MemoryStream();
            // UTF-8 with a 1024-byte buffer; the final true leaves the memory stream open after
            // writing, which the Seek and the upload below rely on.
            memoryContentStream.SerializeToJsonAndWrite(unitParcela, new UTF8Encoding(), 1024, true);
            // Writing leaves the position at the end; without rewinding, StreamContent would start
            // reading there and send an empty body.
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/unit-parcelas"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // Disposing the StreamContent also disposes the memory stream it wraps, which is
                // how that stream, created outside any using, gets released.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    // Stream content carries no media type of its own, so it is set here to mark
                    // the body as JSON.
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
                        return stream.ReadAndDeserializeFromJson<UnitParcelaDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as create but sends PUT to the id in the path; that id and any id inside the
        /// DTO travel separately and are not compared here.
        /// </summary>
        public async Task<UnitParcelaDto> UpdateUnitParcelaAsync(UnitParcelaDto unitParcela, int id, string authToken)
        {
            var memoryContentStream = new System.IO.MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(unitParcela, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/unit-parcelas/{id}"))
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
                        return stream.ReadAndDeserializeFromJson<UnitParcelaDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Sends DELETE for the id; the reply body must be a bare JSON number, which becomes the
        /// int result.
        /// </summary>
        public async Task<int> DeleteUnitParcelaAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/unit-parcelas/{id}"))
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
        /// Aborts every request of this instance that is still pending, since they all hold the
        /// same token; their awaiting callers get a cancellation exception.
        /// </summary>
        public void CancelHttpRequest()
        {
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            // Replaced after cancelling so calls started later get a live token; without it every
            // future request would be cancelled at once.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
