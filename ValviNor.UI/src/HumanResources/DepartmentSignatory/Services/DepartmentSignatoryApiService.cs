/*
 * Queries department signatories from the remote API for one combination of company, branch,
 * department and document, and returns the deserialized list. The constructor points the injected
 * HttpClient at the configured base address with a JSON Accept header. The query method adds gzip
 * and Bearer headers per request and sends it under the token of a replaceable cancellation
 * source. HttpResponseExtensions.ErrorResponse turns failure statuses into exceptions.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Marvin.StreamExtensions;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Infrastructure.HumanResources.DepartmentSignatory.Interfaces;
using ValviNor.UI.Helpers;

namespace ValviNor.UI.HumanResources.DepartmentSignatory.Services
{
    public class DepartmentSignatoryApiService : IDepartmentSignatoryService
    {
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        public DepartmentSignatoryApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;

            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        /// <summary>
        /// Unlike the department service, this leaves the client's Timeout and ServicePoint
        /// settings as they were.
        /// </summary>
        private void SetDefaults()
        {
            string baseAddress = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];
            
            HttpClient.BaseAddress = new System.Uri(baseAddress);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }


        public async Task<List<DepartmentSignatoryDto>> GetDepartmentSignatoriesAsync(byte companyId, int branchId,
            short departmentId, int documentId, string authToken)
        {
            // All four filters are numeric and formatted straight into the query string, so 1, 2,
            // 3 and 4 give query?companyId=1&branchId=2&departmentId=3&documentId=4.
            using (var request =
                new HttpRequestMessage(HttpMethod.Get, $"api/department-signatories/query?companyId={companyId}&branchId={branchId}&departmentId={departmentId}&documentId={documentId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                using (var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // ErrorResponse returns an HttpRequestException chosen by status, so every
                        // failure status leaves here as that type with a fixed message.
                        throw response.ErrorResponse();
                    }

                    response.EnsureSuccessStatusCode();

                    // The body is read inside the response's using block because
                    // ResponseHeadersRead leaves it unread until now.
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<List<DepartmentSignatoryDto>>();
                }
            }
        }

        /// <summary>
        /// Cancels the requests in flight; later requests on this instance use a fresh source.
        /// </summary>
        public void CancelServiceRequest()
        {
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
