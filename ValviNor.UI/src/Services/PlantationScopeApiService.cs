/*
 * Exposes the plantation-scope endpoints of a JSON web API through IPlantationScopeService, with
 * each method sending one HTTP request and deserializing the streamed reply. A single scope is
 * addressed by three ints: the plantation id in the path, and the parcela and unit-parcela ids in
 * the query string. Lists can be fetched for all scopes, for one plantation, or as one
 * plantation's unit parcelas or banana entities. The constructor sets the injected HttpClient's
 * base address from app settings, turns off its timeout and adjusts connection pooling. The reads
 * and the delete turn 401 into a plain Exception; create and update turn 400 into one that carries
 * the server's error body.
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
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;

namespace ValviNor.UI.Services
{
    /// <summary>
    /// Keeps no per-user state; the bearer token is an argument of every call.
    /// </summary>
    public class PlantationScopeApiService : IPlantationScopeService
    {
        /// <summary>
        /// One source for the requests of this instance. CancelHttpRequest cancels it and puts a
        /// fresh one in its place, so later calls are sent as usual.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Shared with whoever injected it, so SetDefaults changes the base address, default
        /// headers and timeout for every holder of this instance.
        /// </summary>
        private HttpClient HttpClient { get; }

        /// <summary>
        /// The client must not have sent a request yet, because SetDefaults assigns BaseAddress and
        /// Timeout, and HttpClient throws InvalidOperationException when either is set after its
        /// first request.
        /// </summary>
        public PlantationScopeApiService(HttpClient httpClient)
        {
            _cancellationTokenSource = new CancellationTokenSource();
            HttpClient = httpClient;
            SetDefaults();
        }
        private void SetDefaults()
        {
            // A missing key yields null and new Uri throws, so a misconfigured app fails here at
            // construction.
            var baseAddress = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];

            HttpClient.BaseAddress = new Uri(baseAddress);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // With no timeout, a request that never gets an answer waits until CancelHttpRequest
            // cancels its token; HttpClient's default limit of 100 seconds no longer applies.
            HttpClient.Timeout = Timeout.InfiniteTimeSpan;
            // The lease is (int)TimeSpan.FromMinutes(1).TotalMilliseconds, which is 60000 ms.
            // After it passes, a pooled connection to this base address is closed once its current
            // request ends, so later requests open new connections and resolve the host name
            // again.
            ServicePointManager.FindServicePoint(HttpClient.BaseAddress).ConnectionLeaseTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
            // This is a static ServicePointManager setting, so it applies to every host the
            // process resolves, not only this base address.
            ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromMinutes(1).TotalSeconds;
        }
        // Gets Lista de alcances de plantación
        public async Task<List<PlantationScopeDto>> GetPlantationScopesAsync(string authToken)
        {
            // This overload takes no filter: the list holds everything the api/plantation-scopes
            // endpoint returns.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/plantation-scopes"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                // ResponseHeadersRead leaves the body unread so it is parsed straight from the
                // network stream. The token stops only the wait for headers, and with no client
                // timeout it is the one way to end that wait.
                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // Only 401 gets its own message here. A 404, a 400 and every other failure go
                    // to EnsureSuccessStatusCode and surface as HttpRequestException.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception($"You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<PlantationScopeDto>>();
                }
            }
        }
        // Gets Plantation Scopes by Plantation Id
        public async Task<List<PlantationScopeDto>> GetPlantationScopesAsync(int plantationId, string authToken)
        {
            // Selected by its int argument: plantationId 7 gives
            // api/plantation-scopes/plantation/7.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/plantation-scopes/plantation/{plantationId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception($"You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<PlantationScopeDto>>();
                }
            }
        }
        // Gets Plantation Scope by plantationId, parcelaId and unitParcelaId
        public async Task<PlantationScopeDto> GetPlantationScopeAsync(int plantationId, int parcelaId, int unitParcelaId, string authToken)
        {
            // The three ids together form the key: plantationId 7, parcelaId 3 and unitParcelaId
            // 12 give api/plantation-scopes/7?parcelaId=3&unitParcelaId=12. Because they are ints,
            // they need no URL escaping.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/plantation-scopes/{plantationId}?parcelaId={parcelaId}&unitParcelaId={unitParcelaId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception($"You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<PlantationScopeDto>();
                }
            }
        }
        // Creates New Plantation Scope
        public async Task<PlantationScopeDto> CreatePlantationScopeAsync(PlantationScopeDto plantationScope, string authToken)
        {
            // The DTO is written as UTF-8 JSON into memory through a 1024-size buffer, and the
            // stream is left open so it can be rewound and sent.
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(plantationScope, new UTF8Encoding(), 1024, true);
            // Without rewinding, StreamContent would start reading at the end of the stream and
            // send an empty body.
            memoryContentStream.Seek(0, SeekOrigin.Begin);


            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/plantation-scopes/"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");
                // Disposing the content also disposes the MemoryStream that holds the serialized
                // DTO.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            // Only 400 is handled specially. The error body is read, parsed as
                            // untyped JSON and appended to the message, so the server's validation
                            // details reach the caller; a body that can't be parsed raises the
                            // parser's exception instead. Every other failure, 401 included,
                            // throws HttpRequestException through EnsureSuccessStatusCode.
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

                        // On success the reply is parsed as the scope the server returns, not the
                        // argument that was sent.
                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<PlantationScopeDto>();
                    }
                }
            }
        }
        // Updates Plantation Scope
        public async Task<PlantationScopeDto> UpdatePlantationScopeAsync(PlantationScopeDto plantationScope, int plantationId, int parcelaId, int unitParcelaId, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(plantationScope, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            // Uses the same three-id address as GetPlantationScopeAsync. The DTO is sent as given,
            // and nothing here compares its contents with the ids.
            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/plantation-scopes/{plantationId}?parcelaId={parcelaId}&unitParcelaId={unitParcelaId}"))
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
                            // Same 400 handling as creation: the server's parsed error body is
                            // appended to the message, and other failures become
                            // HttpRequestException.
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
                        return stream.ReadAndDeserializeFromJson<PlantationScopeDto>();
                    }
                }
            }
        }
        // Deletes Plantation Scope
        public async Task<int> DeletePlantationScopeAsync(int plantationId, int parcelaId, int unitParcelaId, string authToken)
        {
            // The same key shape as get and update, so all three reach the same address for a
            // given set of ids.
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/plantation-scopes/{plantationId}?parcelaId={parcelaId}&unitParcelaId={unitParcelaId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception($"You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }

                    var stream = await response.Content.ReadAsStreamAsync();
                    // The reply body is read as a JSON number and returned as the int result.
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }
        /// <summary>
        /// Gets Plantation Unit Parcelas
        /// </summary>
        /// <param name="plantationId"></param>
        /// <param name="authToken"></param>
        /// <returns></returns>
        public async Task<List<PlantationUnitParcelaDto>> GetPlantationUnitParcelasAsync(int plantationId, string authToken)
        {
            // Sub-resource of one plantation: plantationId 7 gives
            // api/plantation-scopes/plantation/7/unit-parcelas, and the reply is parsed as a list
            // of PlantationUnitParcelaDto.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/plantation-scopes/plantation/{plantationId}/unit-parcelas"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception($"You are not authorized to access this resource!");
                        }

                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<PlantationUnitParcelaDto>>();
                }
            }
        }
        /// <summary>
        /// Gets Banana Entity Plantation Scope Items
        /// </summary>
        /// <param name="plantationId"></param>
        /// <param name="authToken"></param>
        /// <returns></returns>
        public async Task<List<PlantationScopeItemDto>> GetPlantationBananaEntitiesAsync(int plantationId, string authToken)
        {
            // Sub-resource of one plantation: plantationId 7 gives
            // api/plantation-scopes/plantation/7/banana-entities, and the reply is parsed as a
            // list of PlantationScopeItemDto rather than full scopes.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/plantation-scopes/plantation/{plantationId}/banana-entities"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception($"You are not authorized to access this resource!");
                        }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<PlantationScopeItemDto>>();
                }
            }
        }
        // Cancels Http Requests
        public void CancelHttpRequest()
        {
            // This cancels requests in flight; later requests on this instance use a fresh source.
            if (!_cancellationTokenSource.IsCancellationRequested) _cancellationTokenSource.Cancel();
            // A cancelled source can't be reused, so a new one replaces it. Requests holding the
            // old token stay cancelled, while later calls get a live token.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
