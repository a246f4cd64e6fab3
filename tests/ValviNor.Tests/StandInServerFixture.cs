using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using ValviNor.Core.Auth.Dtos;
using ValviNor.StandIn;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// Test classes marked [Collection("StandIn")] share one stand-in server.
    /// </summary>
    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInServerFixture>
    {
    }

    /// <summary>
    /// Runs the stand-in server in this process, from the data.json next to the tests, on the
    /// scheme, host and port of the program's OperationCloudBaseAddress (auth/ and evtefen/ share
    /// it).
    /// </summary>
    public class StandInServerFixture : IDisposable
    {
        public StandInServer Server { get; }

        public StandInServerFixture()
        {
            var folder = Path.GetDirectoryName(new Uri(typeof(StandInServerFixture).Assembly.CodeBase).LocalPath);
            Server = new StandInServer(Path.Combine(folder, "data.json"));
            Start();
        }

        /// <summary>
        /// Runs action while the server is stopped, as when it cannot be reached, then starts it
        /// again with the records and tokens it holds.
        /// </summary>
        public void WhileDown(Action action)
        {
            Server.Stop();
            try { action(); }
            finally { Start(); }
        }

        private void Start()
        {
            var address = new Uri(ConfigurationManager.AppSettings["OperationCloudBaseAddress"]);

            // Another test run on this machine may hold the port for a while; wait for it.
            var waited = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    Server.Start(address.GetLeftPart(UriPartial.Authority) + "/");
                    return;
                }
                catch (Exception) when (waited.Elapsed < TimeSpan.FromMinutes(3))
                {
                    Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// POSTs auth/oauth/token for the user, password and audience, as the sign-in service
        /// takes it.
        /// </summary>
        public HttpResponseMessage RequestToken(string userName, string password, string audience)
        {
            var body = JsonConvert.SerializeObject(new
            {
                grant_type = "password", username = userName, password, audience,
                client_id = ConfigurationManager.AppSettings["AuthClientId"], scope = "openid profile email",
            });
            using (var client = new HttpClient { BaseAddress = new Uri(ConfigurationManager.AppSettings["AuthBaseAddress"]) })
                return client.PostAsync("oauth/token", new StringContent(body, Encoding.UTF8, "application/json")).Result;
        }

        /// <summary>
        /// Signs in and answers the access token for the audience named by an app setting
        /// (OperationCloudAudience or EvtefenCloudAudience).
        /// </summary>
        public string SignIn(string userName = "manager", string password = "banana15", string audienceSetting = "OperationCloudAudience")
        {
            var response = RequestToken(userName, password, ConfigurationManager.AppSettings[audienceSetting]);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<AuthZeroToken>(response.Content.ReadAsStringAsync().Result).access_token;
        }

        public void Dispose() => Server.Stop();
    }
}
