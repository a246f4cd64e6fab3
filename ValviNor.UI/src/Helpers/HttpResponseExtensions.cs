/*
 * Maps a failed HttpResponseMessage to an HttpRequestException whose fixed message is chosen by
 * status code, and returns it for the caller to throw.
 */
using System;
using System.Net;
using System.Net.Http;

namespace ValviNor.UI.Helpers
{
    public static class HttpResponseExtensions
    {
        public static HttpRequestException ErrorResponse(this HttpResponseMessage response)
        {
            // A null response throws at once instead of returning an exception.
            if (response == null)
            {
                throw new System.ArgumentNullException(nameof(response));
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return new HttpRequestException("The requested resource was not found!");
            }
            else if (response.StatusCode == HttpStatusCode.UnsupportedMediaType)
            {
                return new HttpRequestException("The request content is unsupported!");
            }
            else if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                return new HttpRequestException("You are not authorized to access this resource!");
            }
            else if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                return new HttpRequestException("The request content was invalid!");
            }

            // Any status not listed above, including success codes, gets this generic message; the
            // response body is never inspected.
            return new HttpRequestException("Request failed!");
        }
    }
}
