using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Builders;
using ValviNor.UI.BananaManagement.BananaPeriod.Services;
using ValviNor.UI.BananaManagement.Harvesting.Services;
using ValviNor.UI.BananaManagement.Harvesting.Views;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The harvesting screen and its pick list, on the harvesting API client and the stand-in
    /// server.
    /// </summary>
    [Collection("StandIn")]
    public class HarvestingViewsTests
    {
        private readonly StandInServerFixture _standIn;

        public HarvestingViewsTests(StandInServerFixture standIn)
        {
            _standIn = standIn;
        }

        private static HttpClient NewClient() => new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

        private static T Find<T>(Control view, string name) => (T)(object)view.Controls.Find(name, true).Single();

        private static HarvestingDto Save(HarvestingApiService service, string token, int tripId, DateTime? date = null)
        {
            var harvesting = service.GetHarvestingAsync(0, 15, token).Result;
            harvesting.TripId = tripId;
            harvesting.HarvestingDate = date ?? harvesting.HarvestingDate;
            harvesting.HarvestingItems.Add(new HarvestingItemDto { BananaEntityId = 1, Age9Qty = 4, Age10Qty = 3, NoTagQty = 2, RejectedQty = 1 });
            harvesting.HarvestingItems.Add(new HarvestingItemDto { BananaEntityId = 2, Age11Qty = 7 });
            return service.CreateHarvestingsAsync(harvesting, token).Result;
        }

        [Fact]
        public void PickList_ShowsTheWorkingWeek_FindsByNumber_AndHandsBackTheDoubleClickedOne()
        {
            var token = _standIn.SignIn();
            var service = new HarvestingApiService(NewClient());
            var current = Save(service, token, 7001);
            var older = Save(service, token, 7002, DateTime.Today.AddDays(-60));
            var build = new HarvestingBuild { BananaWorkingPeriod = new BananaPeriodApiService(NewClient()).GetBananaWorkingPeriodAsync(token).Result };
            build.Harvesting.PlantationId = 15;
            var picked = (0, 0);

            UiTestHelper.Run(() =>
            {
                var view = new HarvestingSelectView(build, service, token) { HarvestingCallback = (id, plantationId) => { picked = (id, plantationId); return Task.CompletedTask; } };
                view.Show();
                var grid = Find<DataGridView>(view, "HarvestingDataGridView");
                UiTestHelper.PumpUntil(() => grid.Rows.Count > 0, "the working week's harvestings");
                var listed = grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value).ToList();
                Assert.Contains(current.HarvestingId, listed);
                Assert.DoesNotContain(older.HarvestingId, listed);

                // A number search is not held to the working week.
                Find<TextBox>(view, "SearchTextBox").Text = older.HarvestingId.ToString();
                Find<Button>(view, "SearchButton").PerformClick();
                UiTestHelper.PumpUntil(() => grid.Rows.Count == 1 && (int)grid.Rows[0].Cells[0].Value == older.HarvestingId, "the harvesting searched for");

                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                Assert.Equal((older.HarvestingId, 15), picked);
                Assert.True(view.IsDisposed);
            });
        }

        [Fact]
        public void SavedHarvesting_OpensWithItsLines_AndTotalsLeaveRejectedBunchesOut()
        {
            var token = _standIn.SignIn();
            var service = new HarvestingApiService(NewClient());
            var saved = Save(service, token, 7003);
            var build = new HarvestingBuild();
            build.Harvesting.HarvestingId = saved.HarvestingId;
            build.Harvesting.PlantationId = 15;

            UiTestHelper.Run(() =>
            {
                var view = new MaintainHarvestingView(build, service, null, null, null, null, null, null, null, null, null, null, token);
                view.Show();
                UiTestHelper.PumpUntil(() => Find<TextBox>(view, "harvestingIdTextBox").Text == saved.HarvestingId.ToString(), "the saved harvesting");
                UiTestHelper.PumpUntil(() => Find<DataGridView>(view, "HarvestingItemsDataGridView").Rows.Count == 2, "its two lines");

                var grid = Find<DataGridView>(view, "HarvestingItemsDataGridView");
                Assert.Equal(new[] { "9", "7" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["LineTotal"].Value));
                Assert.Equal("16", Find<TextBox>(view, "TotalBunchTextBox").Text);
                Assert.Equal("1", Find<TextBox>(view, "RejectedTotalTextBox").Text);
                Assert.Equal("7003", Find<TextBox>(view, "tripIdTextBox").Text);
            });
        }
    }
}
