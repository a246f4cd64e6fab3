/*
 * An HTTP client wrapper that fetches a user's menu list as JSON. The constructor sets the base
 * address from configuration and the JSON Accept header on the shared HttpClient. Each call then
 * sends an authenticated GET, turns a non-success status into a thrown exception, and deserializes
 * the streamed body into UserMenuDto objects.
 */
using ValviNor.Core.SystemManagement.Dtos;
using ValviNor.Infrastructure.SystemManagement.UserMenu.Interfaces;
using ValviNor.UI.Helpers;
using Marvin.StreamExtensions;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.SystemManagement.UserMenu.Services
{
    /// <summary>
    /// Reads a user's menus from the API at the EvtefenCloudBaseAddress app setting.
    /// </summary>
    public class UserMenuService : IUserMenuService
    {
        private readonly CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        public UserMenuService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        /// <summary>
        /// A missing EvtefenCloudBaseAddress setting makes new Uri throw, so construction fails
        /// before any request is sent.
        /// </summary>
        private void SetDefaults()
        {
            var baseAddress = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseAddress);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// The bearer token is set per request rather than on the shared client, so one instance
        /// can serve calls made with different tokens.
        /// </summary>
        public async Task<List<UserMenuDto>> GetUserMenusAsync(string userId, string authToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"api/user-menus/{userId}"))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", "Bearer " + authToken);

                // ResponseHeadersRead returns as soon as the headers arrive, so the body is read
                // from the stream below instead of being buffered in full first.
                using (var response = await HttpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        throw response.ErrorResponse();
                    }

                    var stream = await response.Content.ReadAsStreamAsync();
                    // With gzip requested, this reads the body straight from the response stream;
                    // the list is fully materialized before the response is disposed.
                    return stream.ReadAndDeserializeFromJson<List<UserMenuDto>>();
                }
            }
        }
    }
}
