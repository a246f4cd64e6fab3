/*
 * Implements IFieldLossSurveyService over HTTP against a JSON API whose base address comes from
 * the app setting OperationCloudBaseAddress. Each method builds a relative path under
 * api/field-loss-surveys, adds the caller's bearer token, sends with one shared cancellation token
 * and streams the JSON body into a DTO with the Marvin.StreamExtensions helpers. Failed status
 * codes become exceptions: some codes get a fixed message, and the rest go through
 * EnsureSuccessStatusCode. Create and update first serialize the DTO into a memory stream, which
 * is then sent as the request body. Because the client timeout is infinite, CancelHttpRequest is
 * the way to stop requests from outside.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
namespace ValviNor.UI.BananaManagement.FieldLossSurvey.Services
{
    /// <summary>
    /// Configures the injected HttpClient in its constructor, so any base address and default
    /// headers it had before are replaced.
    /// </summary>
    public class FieldLossSurveyApiService : IFieldLossSurveyService
    {
        /// <summary>
        /// Token source used by every request; CancelHttpRequest cancels it and swaps in a new one,
        /// which is why it is not readonly.
        /// </summary>
        CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }
        public FieldLossSurveyApiService(HttpClient httpClient)
        {
            _cancellationTokenSource = new CancellationTokenSource();
            HttpClient = httpClient;
            SetDefaults();
        }
        private void SetDefaults()
        {
            // new Uri throws when the setting is missing or is not an absolute URI. Relative
            // request paths are resolved against it, so any part of the base path after its last
            // '/' is dropped.
            var address = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(address);
            // Clear removes any default headers the client already had before Accept is added.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // No client timeout: a request ends only when the server answers, the connection fails
            // or the token is cancelled.
            HttpClient.Timeout = Timeout.InfiniteTimeSpan;
        }

        public async Task<FieldLossSurveyDto> GetFieldLossSurveyAsync(int id, int plantationId, string authToken)
        {
            // GET of one survey by id, scoped to a plantation through the query string.
            using (var request = new HttpRequestMessage(HttpMethod.Get, "api/field-loss-surveys/" + id +"?plantationId="+ plantationId))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                // ResponseHeadersRead returns as soon as the headers arrive; the body is read as a
                // stream below while the response is still undisposed.
                using (HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // A 401 becomes a plain Exception with a fixed message; any other failure
                        // code makes EnsureSuccessStatusCode throw an HttpRequestException.
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resource!");
                        }

                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<FieldLossSurveyDto>();
                }
            }
        }

        public async Task<FieldLossSurveyDto> CreateFieldLossSurveyAsync(FieldLossSurveyDto fieldLossSurvey, string authToken)
        {

            // The DTO is written as UTF-8 JSON into memory and rewound to position 0, since
            // StreamContent sends from the stream's current position.
            var memoryContentStream = new System.IO.MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(fieldLossSurvey, new UTF8Encoding(), 1024, true, null);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Post, "api/field-loss-surveys"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (StreamContent sc = new StreamContent(memoryContentStream))
                {
                    sc.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = sc;
                    using (HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                // For a 400 the body is read as an untyped object and its string
                                // form is appended to the message; other failures go through
                                // EnsureSuccessStatusCode, so a 401 gets no fixed message here.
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
                        return stream.ReadAndDeserializeFromJson<FieldLossSurveyDto>();
                    }
                }
            }
        }
        public async Task<FieldLossSurveyDto> UpdateFieldLossSurveyAsync(FieldLossSurveyDto fieldLossSurvey, int id, int plantationId, string authToken)
        {

            // Same body handling and 400 mapping as CreateFieldLossSurveyAsync; the id goes in the
            // path and the plantation in the query string.
            var memoryContentStream = new System.IO.MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(fieldLossSurvey, new UTF8Encoding(), 1024, true, null);
            memoryContentStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (var request = new HttpRequestMessage(HttpMethod.Put, "api/field-loss-surveys/" + id + "?plantationId=" + plantationId))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (StreamContent sc = new StreamContent(memoryContentStream))
                {
                    sc.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = sc;
                    using (HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
                    {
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
                        return stream.ReadAndDeserializeFromJson<FieldLossSurveyDto>();
                    }
                }
            }
        }
        public async Task<int> DeleteFieldLossSurveyAsync(int id, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, "api/field-loss-surveys/" + id + "?plantationId=" + plantationId))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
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
                    // The response body is expected to be a bare JSON number.
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }

        /// <summary>
        /// A zero id, a zero plantation or a missing date leaves the matching parameter out of the
        /// query.
        /// </summary>
        public async Task<List<FieldLossSurveyCondenseDto>> GetFieldLossSurveysAsync(int id, int plantationId,
            string authToken, DateTime? fromDate = null, DateTime? toDate = null)
        {
            var url = "api/field-loss-surveys/query";

            // Each UrlAppend call ends the path with '&'. For id 42 and plantation 3 with no
            // dates, the path grows to query?id=42& and then to query?id=42&plantationId=3&, and
            // the trailing '&' is cut below.
            if (id != 0)
                url = UrlAppend(url, "id=" + id);
            if (plantationId != 0)
                url = UrlAppend(url, "plantationId=" + plantationId);
            if (fromDate != null && toDate != null)
            {
                // Dates are sent as yyyy-MM-dd, so any time of day is dropped; they are sent only
                // when both are given.
                url = UrlAppend(url, "fromDate=" + fromDate?.ToString("yyyy-MM-dd"));
                url = UrlAppend(url, "toDate=" + toDate?.ToString("yyyy-MM-dd"));
            }

            // When no parameter was added, the path still ends in "query" and is left as it is.
            if (url.Last() == '&')
                url = url.Remove(url.Length - 1, 1);

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (HttpResponseMessage response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // A 401, 404 or 400 gets a fixed message; any other failure code goes
                        // through EnsureSuccessStatusCode.
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                            throw new Exception("You are not authorized to access this resource!");
                        if (response.StatusCode == HttpStatusCode.NotFound)
                            throw new Exception("The requested resource was not found!");
                        if (response.StatusCode == HttpStatusCode.BadRequest)
                            throw new Exception("Request content is invalid!");

                        response.EnsureSuccessStatusCode();
                    }

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<FieldLossSurveyCondenseDto>>();
                }
            }
        }

        /// <summary>
        /// Appends one name=value pair followed by '&amp;'. After a trailing '&amp;' the pair is
        /// simply added; otherwise '?' is put in front of it to start the query string.
        /// </summary>
        private string UrlAppend(string url, string stringParam)
        {
            if (url.Last() == '&')
                return url + stringParam + "&";
            if (url.Last() != '&' || url.Last() != '?')
                return url + "?" + stringParam + "&";
            return string.Empty;
        }

        /// <summary>
        /// Report overload: all three query parameters are always sent, the plantation even when it
        /// is 0, and both dates are cut to their day.
        /// </summary>
        public async Task<List<FieldLossSurveyReportDto>> GetFieldLossSurveysAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, "api/field-loss-surveys/report-query?plantationId=" + plantationId + "&fromDate=" + fromDate.Date.ToString("yyyy-MM-dd") + "&toDate=" + toDate.Date.ToString("yyyy-MM-dd")))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false))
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
                    return stream.ReadAndDeserializeFromJson<List<FieldLossSurveyReportDto>>();
                }
            }
        }

        /// <summary>
        /// Cancels every in-flight request of this instance. The source is then replaced, so calls
        /// made afterwards are sent as usual.
        /// </summary>
        public void CancelHttpRequest()
        {
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
