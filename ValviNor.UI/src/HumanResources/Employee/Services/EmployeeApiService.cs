/*
 * Wraps the employee endpoints of the remote JSON API behind IEmployeeService: a filtered list
 * query, a single fetch, create, update and delete. The constructor configures the injected
 * HttpClient's base address, headers, timeout and connection lease. Each method then builds its
 * own request with a Bearer token and sends it under one cancellation token shared by the whole
 * instance. Reads and writes map 401, 404 and 400 to exceptions of different types, and bodies are
 * streamed into JSON deserialization through Marvin.StreamExtensions. The list query builds its
 * query string through UrlAppend and trims the trailing separator afterward.
 */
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
using Marvin.StreamExtensions;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Infrastructure.HumanResources.Employee.Interfaces;
using Newtonsoft.Json;

namespace ValviNor.UI.HumanResources.Employee.Services
{
    public class EmployeeApiService : IEmployeeService
    {
        /// <summary>
        /// This source is readonly and created once in the constructor, so every request from this
        /// instance carries the token of this one source.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        /// <summary>
        /// The settings below are written onto the injected client, so other holders of the same
        /// HttpClient see the new base address and the cleared default headers.
        /// </summary>
        public EmployeeApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;

            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        private void SetDefaults()
        {
            // This reads the same appSettings key as the other services, so all of them target one
            // configured host.
            string baseAddress = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];

            HttpClient.BaseAddress = new Uri(baseAddress);
            // Clearing removes the defaults the client came with; each request adds its own
            // Authorization header.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // With no client-side timeout, a request lasts until it completes, fails or its token
            // is cancelled.
            HttpClient.Timeout = Timeout.InfiniteTimeSpan;

            // Connections to the base address are recycled after one minute (60000 ms), so
            // long-lived pooled connections do not stay bound to an old resolved address.
            ServicePointManager.FindServicePoint(HttpClient.BaseAddress).ConnectionLeaseTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
            ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromMinutes(1).TotalSeconds;
        }

        /// <summary>
        /// An employeeId of 0 means no filter, and the request goes to api/employees/query with no
        /// query string.
        /// </summary>
        public async Task<List<EmployeeCondenseDto>> GetEmployeesAsync(int employeeId, string authToken)
        {
            string url = "api/employees/query";
            // For example, employeeId 5 makes UrlAppend return api/employees/query?employeeId=5&,
            // and the trim below drops the final '&'.
            if (employeeId != 0)
                url = UrlAppend(url, $"employeeId={employeeId}");


            // Each parameter added by UrlAppend ends in '&', so the last one is removed here; a
            // URL with no parameters has no trailing '&' and is left as it is.
            if (url.Last() == '&')
                url = url.Remove(url.Length - 1, 1);

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    // Read failures 401, 404 and 400 are thrown as plain Exception, while the write
                    // methods throw HttpRequestException. Callers catching only HttpRequestException
                    // miss these. Any other failure status throws from EnsureSuccessStatusCode.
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

                    // The body is read inside the response's using block because
                    // ResponseHeadersRead leaves it unread until this point.
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<EmployeeCondenseDto>>();
                }
            }
        }

        /// <summary>
        /// Adds one name=value pair and leaves a trailing '&amp;' for the next pair. When url
        /// already ends in '&amp;', the pair is appended after it; otherwise a '?' is inserted
        /// first. For example, "a?x=1&amp;" plus "y=2" gives "a?x=1&amp;y=2&amp;", and "a" plus
        /// "x=1" gives "a?x=1&amp;".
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
        /// Fetches one employee by id, with the id as a path segment, so id 12 gives
        /// api/employees/12.
        /// </summary>
        public async Task<EmployeeDto> GetEmployeeAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/employees/{id}"))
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
                            throw new Exception("You are not authorized to access this resource!");

                        if (response.StatusCode == HttpStatusCode.NotFound)
                            throw new Exception("The requested resource was not found!");

                        if (response.StatusCode == HttpStatusCode.BadRequest)
                            throw new Exception("Request content is invalid!");
                    }
                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<EmployeeDto>();
                }
            }
        }

        /// <summary>
        /// Posts a new employee and returns the employee the server sends back.
        /// </summary>
        public async Task<EmployeeDto> CreateEmployeeAsync(EmployeeDto employee, string authToken)
        {
            // The DTO is serialized into memory first as UTF-8 without a byte-order mark, through
            // a 1024-byte buffer, with leaveOpen true so the stream survives the writer's disposal
            // and can be rewound.
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(employee, new UTF8Encoding(false), 1024, true);
            // Writing left the position at the end, so the stream must be rewound; without this,
            // StreamContent would send an empty body.
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Post, $"api/employees"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // Disposing this content also disposes the memory stream behind it.
                using (var streamContent = new StreamContent(memoryContentStream))
                {
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    request.Content = streamContent;
                    using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                        .ConfigureAwait(false))
                    {
                        // Write failures 401, 404 and 400 become HttpRequestException with fixed
                        // messages; the 400 body is not read, so the server's validation details
                        // are not passed on.
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized)
                            {
                                throw new HttpRequestException("You are not authorized to access this resource!");
                            }
                            else if (response.StatusCode == HttpStatusCode.NotFound)
                            {
                                throw new HttpRequestException("The requested resource was not found!");
                            }
                            else if (response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                throw new HttpRequestException("The request content was invalid!");
                            }
                        }
                        response.EnsureSuccessStatusCode();

                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<EmployeeDto>();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the full DTO as a PUT to the route for id; the path id and any id in the DTO are
        /// not compared here.
        /// </summary>
        public async Task<EmployeeDto> UpdateEmployeeAsync(EmployeeDto employee, int id, string authToken)
        {
            var memoryContentStream = new MemoryStream();
            // The serialization settings are the same as in create, and the stream is rewound
            // before it is wrapped.
            memoryContentStream.SerializeToJsonAndWrite(employee, new UTF8Encoding(false), 1024, true);
            memoryContentStream.Seek(0, SeekOrigin.Begin);

            using (var request = new HttpRequestMessage(HttpMethod.Put, $"api/employees/{id}"))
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
                        // Failures are mapped as in create, and other failure statuses throw from
                        // EnsureSuccessStatusCode below.
                        if (!response.IsSuccessStatusCode)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized)
                            {
                                throw new HttpRequestException("You are not authorized to access this resource!");
                            }
                            else if (response.StatusCode == HttpStatusCode.NotFound)
                            {
                                throw new HttpRequestException("The requested resource was not found!");
                            }
                            else if (response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                throw new HttpRequestException("The request content was invalid!");
                            }
                        }
                        response.EnsureSuccessStatusCode();

                        var stream = await response.Content.ReadAsStreamAsync();
                        return stream.ReadAndDeserializeFromJson<EmployeeDto>();
                    }
                }
            }
        }


        /// <summary>
        /// Sends a DELETE for id and returns the integer from the response body, which this method
        /// does not interpret.
        /// </summary>
        public async Task<int> DeleteEmployeeAsync(int id, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, $"api/employees/{id}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    // Unlike the department service's delete, a 401 here becomes an
                    // HttpRequestException, and a 400 is mapped as well.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new HttpRequestException("You are not authorized to access this resource!");
                        }
                        else if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            throw new HttpRequestException("The requested resource was not found!");
                        }
                        else if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            throw new HttpRequestException("The request content was invalid!");
                        }
                    }
                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }
    }
}
