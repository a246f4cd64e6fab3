/*
 * Reads, creates, updates and deletes document requesters through the cloud API, each identified
 * by a documentId and requesterId pair in the query string. Each method builds a request with JSON
 * Accept, gzip Accept-Encoding and a bearer token, and sends it. It throws the exception from
 * ErrorResponse on a non-success status, then deserializes the streamed JSON body. Create and
 * update first serialize the DTO into an in-memory stream that becomes the request body. The GET
 * calls carry the shared source's token, so CancelServiceRequest stops them; the POST, PUT and
 * DELETE calls pass no token and run to completion regardless.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Marvin.StreamExtensions;
using ValviNor.Core.DocumentManagement.Dtos;
using ValviNor.Infrastructure.DocumentManagement.DocumentRequester.Interfaces;
using ValviNor.UI.Helpers;

namespace ValviNor.UI.DocumentManagement.DocumentRequester.Services
{
    public class DocumentRequesterApiService : IDocumentRequesterService
    {
        /// <summary>
        /// Every call on this instance shares this source. CancelServiceRequest cancels it and
        /// puts a fresh one in its place, so later calls are sent as usual.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }
        /// <summary>
        /// The client is configured in place before any request goes out. HttpClient rejects
        /// BaseAddress and default header changes once it has sent a request, so the injected
        /// client must be unused.
        /// </summary>
        public DocumentRequesterApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }
        /// <summary>
        /// The base address comes from the EvtefenCloudBaseAddress app setting, so a missing key makes
        /// new Uri throw during construction. Relative paths such as "api/document-requesters"
        /// resolve against it, so it must end in "/" or its last segment is replaced.
        /// </summary>
        private void SetDefaults()
        {
            var baseAddress = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseAddress);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }
        /// <summary>
        /// The defaults still reach the URL. Calling with no arguments sends
        /// "api/document-requesters?documentId=0&amp;requesterId=0" with an Authorization header of
        /// just "Bearer ", since a null token interpolates as empty text.
        /// </summary>
        public async Task<List<DocumentRequesterDto>> GetDocumentRequestersAsync(int documentId = 0, int requesterId = 0, string authToken = null)
        {  

            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/document-requesters" + $"?documentId={documentId}" + $"&requesterId={requesterId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                // The token is read from the field at this moment. If CancelServiceRequest runs
                // during the await, SendAsync throws an OperationCanceledException, while calls
                // started after the swap get the new, uncancelled token.
                using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    throw response.ErrorResponse();
                }
                response.EnsureSuccessStatusCode();
                // The content has not been buffered, so this stream reads the body straight from
                // the connection, already inflated by the gzip handler registered for this client.
                // The deserializer drains it before the response is disposed.
                var stream = await response.Content.ReadAsStreamAsync();
                return stream.ReadAndDeserializeFromJson<List<DocumentRequesterDto>>();
            }
        }
        /// <summary>
        /// Sends the same query as GetDocumentRequestersAsync but deserializes a single DTO, so the
        /// body must be one JSON object rather than the array the list call reads.
        /// </summary>
        public async Task<DocumentRequesterDto> GetDocumentRequesterAsync(int documentId, int requesterId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/document-requesters" + $"?documentId={documentId}" + $"&requesterId={requesterId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    throw response.ErrorResponse();
                }
                response.EnsureSuccessStatusCode();
                var stream = await response.Content.ReadAsStreamAsync();
                return stream.ReadAndDeserializeFromJson<DocumentRequesterDto>();
            }
        }
        public async Task<DocumentRequesterDto> CreateDocumentRequesterAsync(DocumentRequesterDto documentRequester, string authToken)
        {
            // The DTO is written to memory first, so the seekable stream gives the body a known
            // length. The write leaves the position at the end, and StreamContent reads from the
            // current position, so without the Seek back to 0 an empty body would be sent.
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(documentRequester, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/document-requesters"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");
                // Disposing StreamContent also disposes the memory stream, and the request is
                // disposed right after, so the body lives exactly as long as the send needs it.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw response.ErrorResponse();
                    }
                    response.EnsureSuccessStatusCode();
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<DocumentRequesterDto>();
                }
            }
        }
        public async Task<DocumentRequesterDto> UpdateDocumentRequesterAsync(DocumentRequesterDto documentRequester, int documentId, int requesterId, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(documentRequester, new UTF8Encoding(), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);
            // The row to change is chosen by the ids in the query string. The serialized DTO only
            // supplies the values sent in the body.
            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/document-requesters" + $"?documentId={documentId}" + $"&requesterId={requesterId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;

                    using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw response.ErrorResponse();
                    }
                    response.EnsureSuccessStatusCode();
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<DocumentRequesterDto>();
                }
            }
        }
        /// <summary>
        /// Even a delete expects a JSON body on success and returns it deserialized as a DTO.
        /// </summary>
        public async Task<DocumentRequesterDto> DeleteDocumentRequesterAsync(int documentId, int requesterId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/document-requesters" + $"?documentId={documentId}" + $"&requesterId={requesterId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");

                using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
                if (!response.IsSuccessStatusCode)
                {
                    throw response.ErrorResponse();
                }
                response.EnsureSuccessStatusCode();
                var stream = await response.Content.ReadAsStreamAsync();
                return stream.ReadAndDeserializeFromJson<DocumentRequesterDto>();
            }
        }
        /// <summary>
        /// Cancels the calls in flight; later calls get a fresh source. The check only skips a
        /// second Cancel call.
        /// </summary>
        public void CancelServiceRequest()
        {
            if (!_cancellationTokenSource.IsCancellationRequested) _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }

}
