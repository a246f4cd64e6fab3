/*
 * Reads banana-period data from the operation cloud web API as JSON. The constructor points the
 * injected HttpClient at the base address from app settings and tunes connection reuse. After
 * that, each public call builds its own GET request, adds the bearer token, sends it with the
 * token of the current cancellation source, and turns a failing status into an exception before
 * deserializing the body. The HttpClient and the cancellation source are the only state the calls
 * share; CancelHttpRequest cancels the current source and swaps in a new one for later calls.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.BananaManagement.BananaPeriod.Services
{
    /// <summary>
    /// This client reads banana periods, the working year and period, and date ranges. It uses the
    /// same per-request token and shared cancellation source as the plantings client.
    /// </summary>
    public class BananaPeriodApiService : IBananaPeriodService
    {
        /// <summary>
        /// Supplied by the caller and reconfigured in SetDefaults. HttpClient throws
        /// InvalidOperationException if BaseAddress or Timeout is set after it has sent its first
        /// request, so the client passed in must not have been used yet.
        /// </summary>
        private HttpClient HttpClient { get; }

        /// <summary>
        /// CancelHttpRequest replaces this after cancelling it, as in the plantings client.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        public BananaPeriodApiService(HttpClient httpClient)
        {
            // Each request reads the source's Token when it is sent, so the source has to exist
            // before any call can run.
            _cancellationTokenSource = new CancellationTokenSource();
            HttpClient = httpClient;
            // Runs after the HttpClient assignment it depends on. If the OperationCloudBaseAddress
            // setting is missing, new Uri gets null and throws here, so the service is never built
            // with no base address.
            SetDefaults();
        }

        private void SetDefaults()
        {
            var address = ConfigurationManager.AppSettings["OperationCloudBaseAddress"];
            // Relative request paths such as api/banana-periods/query are resolved against this
            // address. Under standard Uri rules, a base address without a trailing slash loses its
            // last path segment when combined.
            HttpClient.BaseAddress = new Uri(address);
            // Clears whatever default headers the injected client already carried, so the JSON
            // Accept header below is the only default left on every request.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders
                .Accept
                    .Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // There is no client-side timeout, so a request that never answers ends only when
            // CancelHttpRequest cancels its token or the network fails.
            HttpClient.Timeout = Timeout.InfiniteTimeSpan;
            // Connections to this host are closed once their lease reaches one minute (60,000 ms).
            // This stops a reused connection from holding on to an old DNS answer indefinitely.
            ServicePointManager
                .FindServicePoint(HttpClient.BaseAddress)
                .ConnectionLeaseTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
            // DnsRefreshTimeout is a static, process-wide setting, so each construction of this
            // service overwrites it for every ServicePoint in the process, not just this host.
            ServicePointManager
                .DnsRefreshTimeout = (int)TimeSpan.FromMinutes(1).TotalSeconds;
        }

        /// <summary>
        /// ResponseHeadersRead lets SendAsync return as soon as the headers arrive. The body is
        /// then streamed straight into the deserializer instead of being buffered in full first.
        /// </summary>
        public async Task<List<BananaPeriodDto>> GetBananaPeriodsAsync(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                $"api/banana-periods/query"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // This only advertises gzip; whether a compressed body is unpacked before
                // deserializing depends on the handler inside the injected HttpClient.
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // The token is added per request, not to DefaultRequestHeaders, so each call can
                // carry whatever token its caller passes.
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
                {
                    // A 401 gets its own fixed message. Any other failure reaches
                    // EnsureSuccessStatusCode, which throws HttpRequestException, so only a
                    // successful response gets past this block.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            throw new Exception("You are not authorized to access this resoure!");
                        }
                        response.EnsureSuccessStatusCode();
                    }
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<BananaPeriodDto>>();
                }
            }
        }

        /// <summary>
        /// Same flow as the parameterless overload, with the year as the last path segment: year
        /// 2024 gives api/banana-periods/query/2024.
        /// </summary>
        public async Task<List<BananaPeriodDto>> GetBananaPeriodsAsync(int year, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                $"api/banana-periods/query/{year}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    return stream.ReadAndDeserializeFromJson<List<BananaPeriodDto>>();
                }
            }
        }

        /// <summary>
        /// Unlike the other calls, this one uses ResponseContentRead, so SendAsync completes only
        /// after the whole body has been buffered.
        /// </summary>
        public async Task<int> GetWorkingBananaYear(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                "api/banana-periods/working-year"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    // The body is expected to be a bare JSON number, which deserializes directly
                    // to int.
                    return stream.ReadAndDeserializeFromJson<int>();
                }
            }
        }

        public async Task<int> GetWeekNo(DateTime date, string authToken)
        {
            var no = Task.Run(() => 1);
            try
            {
                return await no;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns a single period object rather than a list; a non-success status throws the same
        /// way as the list calls.
        /// </summary>
        public async Task<BananaPeriodDto> GetBananaWorkingPeriodAsync(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                "api/banana-periods/working-period"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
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
                    return stream.ReadAndDeserializeFromJson<BananaPeriodDto>();
                }
            }
        }

        public async Task<List<DateRangeDto>> GetDateRanges(string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                "api/banana-periods/date-ranges"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // Calling ToString on the token means a null token throws NullReferenceException
                // before anything is sent. The other methods would instead send the header with
                // nothing after "Bearer ".
                request.Headers.Add("Authorization", "Bearer " + authToken.ToString());
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(continueOnCapturedContext: false))
                {
                    // This method gives 401, 404 and 400 their own messages; any other failing
                    // status still ends in HttpRequestException from EnsureSuccessStatusCode.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                            throw new Exception("You are not authorized to access this resource!");

                        if (response.StatusCode == HttpStatusCode.NotFound)
                            throw new Exception("The requested resource was not found!");

                        if (response.StatusCode == HttpStatusCode.BadRequest)
                            throw new Exception("Request content is invalid!");

                        response.EnsureSuccessStatusCode();
                    }

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<DateRangeDto>>();
                }
            }
        }
        /// <summary>
        /// Cancels the calls in flight; later calls on this instance use a fresh source.
        /// </summary>
        public void CancelHttpRequest()
        {
            // The field is replaced, not reset. A call that reads _cancellationTokenSource.Token
            // after the swap gets the new, uncancelled token, while requests already sent keep the
            // cancelled one.
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
