/*
 * Fetches the companies linked to a user id with a bearer-token GET and deserializes the JSON body
 * into a list. The constructor points the injected HttpClient at the configured base address and
 * clears its default headers, so each request from it carries the JSON Accept default set there
 * plus the per-request headers.
 */
using ValviNor.Core.SystemManagement.Dtos;
using ValviNor.Infrastructure.SystemManagement.UserCompany.Interfaces;
using ValviNor.UI.Helpers;
using Marvin.StreamExtensions;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.SystemManagement.UserCompany.Services
{
    /// <summary>
    /// Reads a user's companies from the API at the EvtefenCloudBaseAddress app setting.
    /// </summary>
    public class UserCompanyService : IUserCompanyService
    {
        private readonly CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        public UserCompanyService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        private void SetDefaults()
        {
            // A missing setting gives null, and new Uri then throws, so construction fails without
            // it.
            var baseAddress =  ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseAddress);
            // Clearing drops any defaults already on the injected client before this service's own
            // Accept header is added.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<UserCompanyDto>> GetUserCompaniesAsync(string userId, string authToken)
        {
            // The id goes into a path relative to BaseAddress; when the base ends in a slash the
            // path is appended after it, otherwise the base's last segment is replaced.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/user-companies/{userId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // ResponseHeadersRead returns once the headers arrive, so the body is read below
                // as a stream while the response is still open.
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // A failed status throws the exception built from the response by
                        // ErrorResponse rather than returning a list.
                        throw response.ErrorResponse();
                    }
                    else
                    {
                        response.EnsureSuccessStatusCode();
                    }

                    var stream = await response.Content.ReadAsStreamAsync();
                    // Deserialization runs inside the using block because the stream belongs to
                    // the response and is released with it.
                    return stream.ReadAndDeserializeFromJson<List<UserCompanyDto>>();
                }
            }
        }
    }
}
