/*
 * Sends the personnel-request calls of an HTTP API and turns the JSON replies into DTOs. The
 * constructor points the injected HttpClient at a base address read from app settings. Each method
 * then builds a relative URL, adds a JSON Accept header, a gzip Accept-Encoding header and the
 * caller's bearer token, and sends with the token of the shared cancellation source. Reply bodies
 * are read as streams and deserialized straight from them. How a failing status becomes an
 * exception differs from method to method, so check each one before relying on the exception type
 * or message.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Core.HumanResources.PersonnelRequest.Dtos;
using ValviNor.Infrastructure.HumanResources.PersonnelRequest.Interfaces;
using ValviNor.UI.Helpers;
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

namespace ValviNor.UI.HumanResources.PersonnelRequest.Services
{
    /// <summary>
    /// Every call adds the bearer token it is given. All calls share one cancellation source, so
    /// CancelServiceRequest cancels each call in flight on this instance.
    /// </summary>
    public class PersonnelRequestApiService : IPersonnelRequestService
    {
        /// <summary>
        /// CancelServiceRequest replaces this source rather than resetting it. Its token is passed
        /// only to SendAsync, so cancelling stops a call while it waits for response headers.
        /// Reading and deserializing the body afterwards take no token.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        public HttpClient HttpClient { get; }
        /// <summary>
        /// SetDefaults changes the passed client itself, so any other user of the same HttpClient
        /// instance also sees the new base address and the cleared default headers.
        /// </summary>
        public PersonnelRequestApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            // Must run after HttpClient is assigned, because SetDefaults works through that
            // property.
            SetDefaults();
        }
        private void SetDefaults()
        {
            // The new Uri on the next line throws when this setting is missing, so the service
            // cannot be built without it.
            string baseUrl = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseUrl);
            // Clearing first means the default headers hold only the JSON Accept header added
            // next, whatever the client carried before.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));

            // controls how long a connection lives before it is cycled
            ServicePointManager.FindServicePoint(HttpClient.BaseAddress).ConnectionLeaseTimeout =
                (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
            // controls DNS refresh
            ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromMinutes(1).TotalSeconds;

        }



        /// <summary>
        /// An id or companyId of 0 is left out of the query. The date range is sent only when both
        /// ends are given; one date alone sends neither. Example: id 5, companyId 2 and no dates
        /// give "api/personnel-requests/query?id=5&amp;companyId=2" once the trailing '&amp;' is
        /// trimmed.
        /// </summary>
        public async Task<List<PersonnelRequestCondenseDto>> GetPersonnelRequestsAsync(int id, byte companyId, string authToken, DateTime? fromDate = null, DateTime? toDate = null)
        {
            string url = $"api/personnel-requests/query";

            if (id != 0)
                url = UrlAppend(url, "id=" + id);
            if (companyId != 0)
                url = UrlAppend(url, "companyId=" + companyId);


            if (fromDate != null && toDate != null)
            {
                // The format sends only a four-digit year, month and day, so any time of day on
                // the given values is not passed to the server.
                url = UrlAppend(url, "fromDate=" + fromDate?.ToString("yyyy-MM-dd"));
                url = UrlAppend(url, "toDate=" + toDate?.ToString("yyyy-MM-dd"));
            }
            // UrlAppend leaves a '&' after every pair, and trimming it here keeps the last value
            // clean. With no filters the URL has neither '?' nor '&', so nothing is removed.
            if (url.Last() == '&')
                url = url.Remove(url.Length - 1, 1);
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            // Only 401, 404 and 400 get these messages, thrown as plain Exception. Any other
            // failing status falls through to EnsureSuccessStatusCode, which throws
            // HttpRequestException.
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                    throw new Exception("You are not authorized to access this resource!");

                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new Exception("The requested resource was not found!");
                if (response.StatusCode == HttpStatusCode.BadRequest)
                    throw new Exception("Request content is invalid!");
            }
            response.EnsureSuccessStatusCode();

            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            // Deserializes straight from the response stream, which stays usable until the
            // response is disposed when the method returns.
            return stream.ReadAndDeserializeFromJson<List<PersonnelRequestCondenseDto>>();
        }


        /// <summary>
        /// Appends one "name=value" pair and always leaves a trailing '&amp;' for the next one. A
        /// URL that ends in '&amp;' already has its query started, so the pair is added as it is;
        /// any other URL gets '?' first. Example: "report-query" plus "companyId=3" gives
        /// "report-query?companyId=3&amp;", and adding "toDate=x" then gives
        /// "report-query?companyId=3&amp;toDate=x&amp;". Every caller passes a non-empty url, as
        /// Last() would throw on an empty one.
        /// </summary>
        private string UrlAppend(string url, string stringParam)
        {
            if (url.Last() == '&')
                return url += stringParam + '&';
            else if (url.Last() != '&' || url.Last() != '?')
                return url += '?' + stringParam + '&';
            return string.Empty;
        }
        /// <summary>
        /// Builds the query the same way as GetPersonnelRequestsAsync, but without the id filter. A
        /// companyId of 0 is omitted, and the dates are sent only as a pair; a null for either one
        /// drops the whole range.
        /// </summary>
        public async Task<List<PersonnelRequestReportDto>> GetPersonnelRequestReportsetAsync(byte companyId, string authToken, DateTime? fromDate, DateTime? toDate)
        {
            string url = $"api/personnel-requests/report-query";


            if (companyId != 0)
                url = UrlAppend(url, "companyId=" + companyId);


            if (fromDate != null && toDate != null)
            {
                url = UrlAppend(url, "fromDate=" + fromDate?.ToString("yyyy-MM-dd"));
                url = UrlAppend(url, "toDate=" + toDate?.ToString("yyyy-MM-dd"));
            }
            if (url.Last() == '&')
                url = url.Remove(url.Length - 1, 1);
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            // Same mapping as in GetPersonnelRequestsAsync: fixed messages for 401, 404 and 400,
            // and HttpRequestException from EnsureSuccessStatusCode for any other failure.
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                    throw new Exception("You are not authorized to access this resource!");

                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new Exception("The requested resource was not found!");
                if (response.StatusCode == HttpStatusCode.BadRequest)
                    throw new Exception("Request content is invalid!");
            }
            response.EnsureSuccessStatusCode();

            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<List<PersonnelRequestReportDto>>();
        }
        /// <summary>
        /// Unlike the query methods, every parameter is always sent, including a companyId of 0.
        /// The URL is written out directly instead of going through UrlAppend.
        /// </summary>
        public async Task<List<PersonnelRequestDto>> GetPersonnelRequestsCondenseAsync(int companyId, DateTime fromDate,
            DateTime toDate, string authToken)
        {
            
            using var request = new HttpRequestMessage(HttpMethod.Get, $"api/personnel-requests/condense?" +
                                                                       $"companyId={companyId}&" +
                                                                       $"fromDate={fromDate:yyyy-MM-dd}&" +
                                                                       $"toDate={toDate:yyyy-MM-dd}");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);
            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                // Whatever ErrorResponse builds from the response is thrown, for every failing
                // status.
                throw HttpResponseExtensions.ErrorResponse(response);
            }
            response.EnsureSuccessStatusCode();
            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();
            return stream.ReadAndDeserializeFromJson<List<PersonnelRequestDto>>();
        }

        /// <summary>
        /// A 401 throws HttpRequestException with its own message, and other failures throw the one
        /// from EnsureSuccessStatusCode, so callers can catch a single exception type here.
        /// </summary>
        public async Task<PersonnelRequestDto> GetPersonnelRequestAsync(int requestId, string authToken)
        {

            using var request = new HttpRequestMessage(HttpMethod.Get, $"api/personnel-requests/{requestId}");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    throw new HttpRequestException("You are not authorized to access this resource!");
                }
                response.EnsureSuccessStatusCode();
            }
            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<PersonnelRequestDto>();
        }
        /// <summary>
        /// Same as the overload above, with companyId added as a query parameter; it is sent even
        /// when it is 0.
        /// </summary>
        public async Task<PersonnelRequestDto> GetPersonnelRequestAsync(int requestId, int companyId, string authToken)
        {

            using var request = new HttpRequestMessage(HttpMethod.Get, $"api/personnel-requests/{requestId}?companyId={companyId}");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    throw new HttpRequestException("You are not authorized to access this resource!");
                }
                response.EnsureSuccessStatusCode();
            }
            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<PersonnelRequestDto>();
        }

        /// <summary>
        /// The DTO is serialized to a MemoryStream first, so the whole body exists before the
        /// request is sent.
        /// </summary>
        public async Task<PersonnelRequestDto> CreatePersonnelRequestAsync(PersonnelRequestDto personnelRequest, string authToken)
        {
            // Write the data to a MemoryStream
            var memoryContentStream = new MemoryStream();
            // A UTF8Encoding built with no arguments writes no byte order mark, so the body starts
            // with the JSON itself. The seek that follows is required: writing leaves the position
            // at the end, and StreamContent sends from the current position, so without the seek
            // the body would be empty.
            memoryContentStream.SerializeToJsonAndWrite(personnelRequest,encoding:new UTF8Encoding());

            // seek the Stream back to the beginning
            memoryContentStream.Seek(0, SeekOrigin.Begin);
            // Create the request
            using var request = new HttpRequestMessage(HttpMethod.Post, $"api/personnel-requests");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);
            // Pass the copied content
            using var streamContent = new StreamContent(memoryContentStream);
            streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            request.Content = streamContent;

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                // Any failing status throws whatever ErrorResponse returns for the response.
                throw HttpResponseExtensions.ErrorResponse(response);
            }
            response.EnsureSuccessStatusCode();

            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<PersonnelRequestDto>();
        }

        /// <summary>
        /// Sends a PUT to the request id with companyId in the query string. The body is built as
        /// in CreatePersonnelRequestAsync.
        /// </summary>
        public async Task<PersonnelRequestDto> UpdatePersonnelRequestAsync(PersonnelRequestDto personnelRequest, int requestId, int companyId, string authToken)
        {
            // Write the data to a MemoryStream
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(personnelRequest, encoding: new UTF8Encoding());

            // seek the Stream back to the beginning
            memoryContentStream.Seek(0, SeekOrigin.Begin);
            // Create the request
            using var request = new HttpRequestMessage(HttpMethod.Put, $"api/personnel-requests/{requestId}?companyId={companyId}");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);
            // Pass the copied content
            using var streamContent = new StreamContent(memoryContentStream);
            streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            request.Content = streamContent;

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                // Only a 400 reads the error body. Its deserialized value is appended to the
                // message through its string form, so the server's validation detail reaches the
                // caller. Other failures throw HttpRequestException from EnsureSuccessStatusCode.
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
            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<PersonnelRequestDto>();
        }

        /// <summary>
        /// Returns the integer the server writes as the body. A failing status is handled as in
        /// GetPersonnelRequestAsync: a 401 gets its own message, and anything else comes from
        /// EnsureSuccessStatusCode.
        /// </summary>
        public async Task<int> DeletePersonnelRequestAsync(int requestId, string authToken)
        {

            using var request = new HttpRequestMessage(HttpMethod.Delete, $"api/personnel-requests/{requestId}");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    throw new HttpRequestException("You are not authorized to access this resource!");
                }
                response.EnsureSuccessStatusCode();
            }
            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<int>();
        }


        /// <summary>
        /// In-flight calls end with a cancellation exception. The source is then replaced, so later
        /// calls on this instance are sent as usual.
        /// </summary>
        public void CancelServiceRequest()
        {
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            // Calls that already took the old token stay cancelled, while calls that send after
            // this line use the new token.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
