/*
 * Runs the harvest processing API client against the fixture's server with a gzip-decompressing
 * HttpClient. The first test reads the blank record for id 0, creates it with one item, and
 * updates its man count, checking the change through the client and in the server's store. It then
 * searches by a date range, deletes the record and expects "not found" afterwards. The second test
 * checks that a token the server never issued is refused, and that a token request with a wrong
 * password gets 403 with an OAuth-style error body.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.UI.BananaManagement.HarvestProcessing.Services;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The harvest-processing API client against the stand-in server.
    /// </summary>
    [Collection("StandIn")]
    public class HarvestProcessingApiServiceTests
    {
        /// <summary>
        /// Shared fixture providing SignIn, RequestToken and the server's record store.
        /// </summary>
        private readonly StandInServerFixture _standIn;

        public HarvestProcessingApiServiceTests(StandInServerFixture standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// Each call builds a fresh client whose handler decompresses gzip responses.
        /// </summary>
        private static HarvestProcessingApiService NewService() =>
            new HarvestProcessingApiService(new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip }));

        [Fact]
        public async Task NewRecord_IsCreatedReadUpdatedFoundByDateAndDeleted()
        {
            var token = _standIn.SignIn();
            var service = NewService();
            var day = new DateTime(2021, 3, 9);

            // Id 0 returns an unsaved record: id 0 with the plantation name already filled in.
            var record = await service.GetHarvestProcessingAsync(0, 15, token);
            Assert.Equal(0, record.HarvestProcessingId);
            Assert.Equal("Plantation 15", record.PlantationName);

            record.HarvestProcessingDate = day;
            record.ManCount = 12;
            record.HarvestProcessingItems.Add(new HarvestProcessingItemDto { BananaEntityId = 1, ProductId = 1, HarvestedQty = 40, RejectedQty = 2 });
            var created = await service.CreateHarvestProcessingAsync(record, token);
            Assert.NotEqual(0, created.HarvestProcessingId);
            // The server gives the item its parent's id and numbers it from 1.
            Assert.Equal(created.HarvestProcessingId, created.HarvestProcessingItems.Single().HarvestProcessingId);
            Assert.Equal(1, created.HarvestProcessingItems.Single().SequenceId);

            created.ManCount = 14;
            await service.UpdateHarvestProcessingAsync(created, created.HarvestProcessingId, 15, token);
            // The man count must read back as 14 through the client and also appear in the
            // server's own store.
            Assert.Equal(14, (await service.GetHarvestProcessingAsync(created.HarvestProcessingId, 15, token)).ManCount);
            Assert.Contains(_standIn.Server.Records<HarvestProcessingDto>("harvest-processings"),
                r => r.HarvestProcessingId == created.HarvestProcessingId && r.ManCount == 14);

            // From and to are the same day, and the record must still be found, so both ends of
            // the range count; the following week must be empty.
            var found = await service.GetHarvestProcessingsAsync(0, 15, token, day, day);
            Assert.Equal(created.HarvestProcessingId, found.Single().HarvestProcessingId);
            Assert.Empty(await service.GetHarvestProcessingsAsync(0, 15, token, day.AddDays(1), day.AddDays(7)));

            // Delete returns the id it removed.
            Assert.Equal(created.HarvestProcessingId, await service.DeleteHarvestProcessingAsync(created.HarvestProcessingId, 15, token));
            // After deletion a read raises exactly System.Exception carrying the server's
            // not-found text.
            var gone = await Assert.ThrowsAsync<Exception>(() => service.GetHarvestProcessingAsync(created.HarvestProcessingId, 15, token));
            Assert.Equal("The requested resource was not found!", gone.Message);
        }

        [Fact]
        public async Task CallWithoutAnIssuedTokenAndWrongPassword_AreRefused()
        {
            // A token the server never issued gets the same refusal text, again as exactly
            // System.Exception.
            var refused = await Assert.ThrowsAsync<Exception>(() => NewService().GetHarvestProcessingAsync(0, 15, "not-issued"));
            Assert.Equal("You are not authorized to access this resource!", refused.Message);

            // RequestToken returns the raw HTTP response, so the status and JSON body can be
            // checked directly.
            var response = _standIn.RequestToken("manager", "wrong", null);
            Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
            var error = JObject.Parse(await response.Content.ReadAsStringAsync());
            // invalid_grant is the OAuth 2 error code for rejected credentials, and
            // error_description carries the readable text.
            Assert.Equal("invalid_grant", (string)error["error"]);
            Assert.Equal("Wrong email or password.", (string)error["error_description"]);
        }
    }
}
