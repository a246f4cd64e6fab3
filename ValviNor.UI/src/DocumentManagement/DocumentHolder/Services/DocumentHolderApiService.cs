/*
 * Fetches document holders from the cloud API, filtered by whichever of five ids are nonzero. The
 * constructor configures the injected HttpClient once through SetDefaults. GetDocumentHoldersAsync
 * then builds a query string and sends a GET with a bearer token. On a failed status it throws the
 * exception built by ErrorResponse; otherwise it streams the JSON body into a list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Marvin.StreamExtensions;
using ValviNor.Core.DocumentManagement.Dtos;
using ValviNor.Infrastructure.DocumentManagement.DocumentHolder.Interfaces;
using ValviNor.UI.Helpers;

namespace ValviNor.UI.DocumentManagement.DocumentHolder.Services
{
    public class DocumentHolderApiService : IDocumentHolderService
    {
        private readonly CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }
        /// <summary>
        /// SetDefaults sets BaseAddress and default headers, which HttpClient accepts only before
        /// its first request, so the client handed in here must not have been used yet.
        /// </summary>
        public DocumentHolderApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }
        /// <summary>
        /// Same setup as the requester service: base address from EvtefenCloudBaseAddress, default
        /// headers cleared, JSON Accept added.
        /// </summary>
        private void SetDefaults()
        {
            var baseAddress = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseAddress);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }
        /// <summary>
        /// A zero argument drops its filter, and a nonzero one is appended with a separating
        /// "&amp;" when a filter comes before it. For example, companyId 5, branchId 0, documentId
        /// 7 and the rest 0 give "api/document-holders?companyId=5&amp;documentId=7". All zeros
        /// give the bare "api/document-holders?".
        /// </summary>
        public async Task<List<DocumentHolderDto>> GetDocumentHoldersAsync(int companyId, int branchId, int documentId, int holderTypeId, short departmentId, string authToken)
        {
            var url = "api/document-holders?";
            if (companyId != 0)
            url += $"companyId={companyId}";
            if (branchId != 0 && !url.EndsWith("&"))
                url += "&";
            if (branchId != 0)
                url += $"branchId={branchId}";
            if (documentId != 0 && !url.EndsWith("&"))
                url += "&";
            if (documentId != 0)
                url += $"documentId={documentId}";
            if (holderTypeId != 0 && !url.EndsWith("&"))
                url += "&";
            if (holderTypeId != 0)
                url += $"holderTypeId={holderTypeId}";
            if (departmentId != 0 && !url.EndsWith("&"))
                url += "&";
            if (departmentId != 0)
                url += $"departmentId={departmentId}";
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Add("Authorization", $"Bearer {authToken}");
                // ResponseHeadersRead returns as soon as the headers arrive, leaving the body
                // unbuffered. The body is read from the connection while it is deserialized, so
                // the stream must be consumed before the using block disposes the response.
                using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token)
                    .ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    throw response.ErrorResponse();
                }
                response.EnsureSuccessStatusCode();
                var stream = await response.Content.ReadAsStreamAsync();
                return stream.ReadAndDeserializeFromJson<List<DocumentHolderDto>>();
            }
        }
    }

}
