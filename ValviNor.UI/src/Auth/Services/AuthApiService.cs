/*
 * Talks to a sign-in service over the HttpClient it is handed. Login and GetApplicationToken both
 * go through RequestTokenAsync, which posts a password-grant JSON body to oauth/token, and
 * GetUserInfo reads the userinfo endpoint with a bearer header. Login sends no audience and
 * returns a UserToken that holds only the token, so the caller must set UserName and Password on
 * it before GetApplicationToken can reuse them. Every non-success answer passes through
 * EnsureSuccessAsync, which throws HttpRequestException before any body is read as a token or
 * profile.
 */
using Marvin.StreamExtensions;
using Newtonsoft.Json.Linq;
using ValviNor.Core.Auth.Dtos;
using ValviNor.Infrastructure.Auth.Interfaces;
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace ValviNor.UI.Auth.Services
{
    /// <summary>
    /// Signs in against the hosted sign-in service at the AuthBaseAddress app setting with the
    /// password grant. An error answer becomes an exception that carries the service's own message.
    /// </summary>
    public class AuthApiService : IAuthService
    {
        private HttpClient HttpClient { get; }

        /// <summary>
        /// Changes the handed client's base address and default headers, so that client must not
        /// have sent a request yet, because HttpClient refuses a base address change after its
        /// first send; a missing AuthBaseAddress setting makes the Uri constructor throw.
        /// </summary>
        public AuthApiService(HttpClient httpClient)
        {
            HttpClient = httpClient;
            HttpClient.BaseAddress = new Uri(ConfigurationManager.AppSettings["AuthBaseAddress"]);
            HttpClient.DefaultRequestHeaders.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Sign-up has no caller in this client.
        /// </summary>
        public void Signup()
        {
            throw new NotSupportedException("Sign-up is not offered by this client.");
        }

        public async Task<UserToken> Login(string username, string password)
        {
            var token = await RequestTokenAsync(username, password, null).ConfigureAwait(false);
            return new UserToken { Token = token };
        }

        /// <summary>
        /// Asks for a token of the given audience with the credentials that the login stored on
        /// the user token.
        /// </summary>
        public async Task<string> GetApplicationToken(string appName, UserToken userToken)
        {
            var token = await RequestTokenAsync(userToken.UserName, userToken.Password, appName).ConfigureAwait(false);
            return token.access_token;
        }

        public async Task<AuthZeroUser> GetUserInfo(string accessToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, "userinfo"))
            {
                request.Headers.Add("Authorization", $"Bearer {accessToken}");

                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    await EnsureSuccessAsync(response).ConfigureAwait(false);
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<AuthZeroUser>();
                }
            }
        }

        /// <summary>
        /// Relative paths resolve against the base address by URI rules, so a base ending in /a/b
        /// with no trailing slash sends to /a/oauth/token; the audience key is left out entirely
        /// when audience is null, as it is for Login.
        /// </summary>
        private async Task<AuthZeroToken> RequestTokenAsync(string username, string password, string audience)
        {
            var body = new JObject
            {
                ["grant_type"] = "password",
                ["username"] = username,
                ["password"] = password,
                ["client_id"] = ConfigurationManager.AppSettings["AuthClientId"],
                ["scope"] = "openid profile email"
            };
            if (audience != null)
                body["audience"] = audience;

            using (var request = new HttpRequestMessage(HttpMethod.Post, "oauth/token"))
            {
                request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");

                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    await EnsureSuccessAsync(response).ConfigureAwait(false);
                    var stream = await response.Content.ReadAsStreamAsync();
                    return stream.ReadAndDeserializeFromJson<AuthZeroToken>();
                }
            }
        }

        /// <summary>
        /// Throws with the service's error_description (or error, or message) when it refuses.
        /// </summary>
        private static async Task EnsureSuccessAsync(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
                return;

            var text = await response.Content.ReadAsStringAsync();
            string message = null;
            try
            {
                var error = JObject.Parse(text);
                // Keys are tried in the order error_description, then message, then error; a key
                // that holds JSON null still stops the chain and yields null, which then falls
                // through to the status text below.
                message = (string)(error["error_description"] ?? error["message"] ?? error["error"]);
            }
            catch (Newtonsoft.Json.JsonException)
            {
            }

            // A non-JSON body arrives here with message null and gives, for example, "Sign-in
            // failed (401 Unauthorized)!"; the same text also appears when a userinfo call is
            // refused.
            throw new HttpRequestException(message ?? $"Sign-in failed ({(int)response.StatusCode} {response.ReasonPhrase})!");
        }
    }
}
