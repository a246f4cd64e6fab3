using Marvin.StreamExtensions;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Infrastructure.HumanResources.Job.Interfaces;
using ValviNor.UI.Helpers;
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValviNor.UI.HumanResources.Job.Services
{
    /// <summary>
    /// Same request pattern as PersonnelRequestApiService. Every non-success status throws the
    /// exception built by HttpResponseExtensions.ErrorResponse.
    /// </summary>
    public class JobApiService : IJobService
    {
        private CancellationTokenSource _cancellationTokenSource;
        private HttpClient HttpClient { get; }

        /// <summary>
        /// The given client is reconfigured here. If it has already sent a request, for example
        /// through another service built on the same instance, setting BaseAddress throws
        /// InvalidOperationException.
        /// </summary>
        public JobApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;

            _cancellationTokenSource = new CancellationTokenSource();
            SetDefaults();
        }

        /// <summary>
        /// This service sets no ServicePointManager values. Those settings are process-wide or per
        /// host, so values set by PersonnelRequestApiService for the same base address apply here
        /// too.
        /// </summary>
        private void SetDefaults()
        {
            var baseUrl = ConfigurationManager.AppSettings["EvtefenCloudBaseAddress"];
            HttpClient.BaseAddress = new Uri(baseUrl);
            // Clears any headers preset on the client. Each request adds its own Accept, gzip and
            // Authorization headers.
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
        }


       
        public async Task<System.Collections.Generic.List<JobDto>> GetJobsAsync(string authToken)
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, $"api/jobs");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            // The exception is thrown before the body is read, so the failed response is not
            // deserialized.
            if (!response.IsSuccessStatusCode)
            {
                throw HttpResponseExtensions.ErrorResponse(response);
            }
            response.EnsureSuccessStatusCode();

            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            // Deserializing must finish here, while the response that owns the stream is still
            // open.
            return stream.ReadAndDeserializeFromJson<System.Collections.Generic.List<JobDto>>();
        }

        public async Task<JobDto> GetJobAsync(int id, string authToken)
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, $"api/jobs/{id}");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                throw HttpResponseExtensions.ErrorResponse(response);
            }
            response.EnsureSuccessStatusCode();

            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<JobDto>();
        }

        /// <summary>
        /// The JSON is written to memory, then the stream is rewound so StreamContent sends it from
        /// the first byte.
        /// </summary>
        public async Task<JobDto> CreateJobAsync(JobDto job,string authToken)
        {
            // Write the data to a MemoryStream
            var memoryContentStream = new MemoryStream();
            // new UTF8Encoding() writes no byte order mark ahead of the JSON.
            memoryContentStream.SerializeToJsonAndWrite(job,encoding:new UTF8Encoding());

            // seek the Stream back to the beginning
            memoryContentStream.Seek(0, SeekOrigin.Begin);
            // Create the request
            using var request = new HttpRequestMessage(HttpMethod.Post, $"api/jobs");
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
                throw HttpResponseExtensions.ErrorResponse(response);
            }
            response.EnsureSuccessStatusCode();

            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<JobDto>();
        }

        /// <summary>
        /// PUT with the job id in the path. The body is built the same way as in CreateJobAsync.
        /// </summary>
        public async Task<JobDto> UpdateJobAsync(JobDto job, int id, string authToken)
        {
            // Write the data to a MemoryStream
            var memoryContentStream = new MemoryStream();
            memoryContentStream.SerializeToJsonAndWrite(job, encoding: new UTF8Encoding());

            // seek the Stream back to the beginning
            memoryContentStream.Seek(0, SeekOrigin.Begin);
            // Create the request
            using var request = new HttpRequestMessage(HttpMethod.Put, $"api/jobs/{id}");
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
                throw HttpResponseExtensions.ErrorResponse(response);
            }
            response.EnsureSuccessStatusCode();

            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<JobDto>();
        }

        /// <summary>
        /// Returns the integer that the service writes in the response body.
        /// </summary>
        public async Task<int> DeleteJobAsync(int id, string authToken)
        {
            using var request = new HttpRequestMessage(HttpMethod.Delete, $"api/jobs/{id}");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            request.Headers.Add("Authorization", "Bearer " + authToken);

            // use HttpCompletionOption.ResponseHeadersRead to prevent the HttpClient from buffering the entire response
            using HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, _cancellationTokenSource.Token).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                throw HttpResponseExtensions.ErrorResponse(response);
            }
            response.EnsureSuccessStatusCode();

            // Create a content stream for processing
            Stream stream = await response.Content.ReadAsStreamAsync();

            return stream.ReadAndDeserializeFromJson<int>();
        }


        /// <summary>
        /// Calls in flight fail with a cancellation exception; the source is then replaced, so
        /// later calls on the instance are sent as usual.
        /// </summary>
        public void CancelServiceRequest()
        {
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
