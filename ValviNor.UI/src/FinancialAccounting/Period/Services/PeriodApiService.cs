/*
 * Wraps the period endpoints of a web API for the UI. The constructor points the injected
 * HttpClient at a base address from app settings and resets its default headers. Each query method
 * then builds a relative URL with optional query-string filters, sends an authenticated GET and
 * turns the JSON body into period DTOs. The query methods share the same request and error
 * handling, and UrlAppend grows the query string for both. The HttpClient is changed in place, so
 * any other user of that instance sees the new base address and headers.
 */
using Marvin.StreamExtensions;
using ValviNor.Core.FinancialAccounting.Dtos;
using ValviNor.Infrastructure.FinancialAccounting.Period.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;


namespace ValviNor.UI.FinancialAccounting.Period.Services
{
    public class PeriodApiService : IPeriodService
    {
        /// <summary>
        /// One token source per service instance; its token goes to every SendAsync, so a cancel on
        /// it reaches the pending requests of both query methods.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;

        private HttpClient HttpClient { get; }

        public PeriodApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            // SetDefaults has to run before any request, because the relative URLs built below
            // resolve only once BaseAddress is set.
            SetDefaults();
        }

        private void SetDefaults()
        {
            string address = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];
            this.HttpClient.BaseAddress = new Uri(address);

            // Clearing drops any default headers the injected client already carried, so only the
            // JSON Accept header added next remains as a default.
            this.HttpClient.DefaultRequestHeaders.Clear();
            this.HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

        }

        public async Task<List<PeriodDto>> GetPeriodsAsync(string authToken, byte companyId, int year, byte month, byte quincena)
        {
            // A filter is added only when its value is nonzero, so zero means no filter; with
            // companyId 3 and month 4 the URL becomes api/periods/query?companyId=3&month=4&
            // before the trailing '&' is trimmed.
            var url = "api/periods/query";
            if (companyId != 0) url = UrlAppend(url, "companyId=" + companyId.ToString());
            if (year != 0) url = UrlAppend(url, "year=" + year.ToString());
            if (month != 0) url = UrlAppend(url, "month=" + month.ToString());
            if (quincena != 0) url = UrlAppend(url, "quincena=" + quincena.ToString());

            // UrlAppend leaves a '&' after every pair, and this strips the last one; with no
            // filters the URL has no '&' and stays as it is.
            if (url.Last() == '&') url = url.Remove(url.Length - 1, 1);

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // The bearer token is set per request rather than on the client defaults, so each
                // call carries the token its caller passes in.
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // ResponseHeadersRead returns once the headers arrive, so the body below is read
                // as a stream instead of being buffered first.
                using (var response = await HttpClient.SendAsync(
                   request,
                   HttpCompletionOption.ResponseHeadersRead,
                   _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // Three statuses get their own plain Exception message; any other failure
                    // status falls through to EnsureSuccessStatusCode, which throws
                    // HttpRequestException.
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) throw new Exception("You are not authorized to access this resource!");
                        if (response.StatusCode == HttpStatusCode.NotFound) throw new Exception("The requested resource was not found!");
                        if (response.StatusCode == HttpStatusCode.BadRequest) throw new Exception("Request content is invalid!");
                    }
                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<PeriodDto>>();
                }
            }

        }

        /// <summary>
        /// Appends one name=value pair plus a trailing '&amp;': the first pair opens the query with
        /// '?', and later pairs follow the previous '&amp;'.
        /// </summary>
        private string UrlAppend(string url, string stringParam)
        {
            if (url.Last() == '&')
                return url + stringParam + "&";
            else
                return url + "?" + stringParam + "&";
        }

        public async Task<PeriodDto> GetWorkingPeriodAsync(string authToken, byte companyId)
        {
            var url = "api/periods/query/working-period";
            if (companyId != 0) url = UrlAppend(url, "companyId=" + companyId.ToString());

            if (url.Last() == '&') url = url.Remove(url.Length - 1, 1);

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(
                   request,
                   HttpCompletionOption.ResponseHeadersRead,
                   _cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized) throw new Exception("You are not authorized to access this resource!");
                        if (response.StatusCode == HttpStatusCode.NotFound) throw new Exception("The requested resource was not found!");
                        if (response.StatusCode == HttpStatusCode.BadRequest) throw new Exception("Request content is invalid!");
                    }
                    response.EnsureSuccessStatusCode();

                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<PeriodDto>();
                }
            }

        }
    }
}
