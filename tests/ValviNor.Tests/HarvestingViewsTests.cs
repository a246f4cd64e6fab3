/*
 * Drives the harvesting entry screen through its named controls against the server held by
 * StandInServerFixture, and checks both what the form shows and what the server stores. Each test
 * runs inside UiTestHelper.Run. Open signs in through ProgramHarness and waits for the blank
 * record. The helpers then fill boxes, click toolbar items by name and pump the message loop until
 * a condition holds. Saves, updates and deletes are confirmed by reading the server's records
 * directly, looked up by a trip id that each test uses alone (7101, 7102, 7203). Messages the form
 * shows are awaited by their text from UiTestHelper.Messages.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.UI.BananaManagement.Harvesting.Services;
using ValviNor.UI.BananaManagement.Harvesting.Views;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The harvesting screen as the main window's Harvesting button opens it, with its pick list,
    /// on the stand-in server.
    /// </summary>
    [Collection("StandIn")]
    public class HarvestingViewsTests
    {
        private readonly StandInServerFixture _standIn;

        /// <summary>
        /// xUnit passes in the fixture shared by the "StandIn" collection, so every test here reads
        /// the same server the screen writes to.
        /// </summary>
        public HarvestingViewsTests(StandInServerFixture standIn)
        {
            _standIn = standIn;
        }

        private static T Find<T>(Control root, string name) where T : Control => UiTestHelper.Find<T>(root, name);

        private static string Text(Control root, string name) => Find<Control>(root, name).Text;

        /// <summary>
        /// Toolbar buttons are addressed by item name in toolStrip1; PerformClick raises the same
        /// Click a user's click would.
        /// </summary>
        private static void Tool(Form view, string button) => Find<ToolStrip>(view, "toolStrip1").Items[button].PerformClick();

        /// <summary>
        /// Pin options live in the drop-down of PinToolStripDropDownButton; each click toggles the
        /// pin, which is why the variety test clicks the same item twice.
        /// </summary>
        private static void Pin(Form view, string item) =>
            ((ToolStripDropDownButton)Find<ToolStrip>(view, "toolStrip1").Items["PinToolStripDropDownButton"]).DropDownItems[item].PerformClick();

        /// <summary>
        /// SingleOrDefault gives null when nothing matches but throws if two records match, so a
        /// save that added a second record for the same trip fails here.
        /// </summary>
        private HarvestingDto Stored(Func<HarvestingDto, bool> match) =>
            _standIn.Server.Records<HarvestingDto>("harvestings").SingleOrDefault(match);

        /// <summary>
        /// Expected title: the week number of the first server period whose FromDate..ToDate
        /// includes the day, both ends inclusive; First throws if no period covers it.
        /// </summary>
        private string Title(DateTime day) => "Maintain Harvesting - Banana Week " + _standIn.Server.Records<BananaPeriodDto>("banana-periods")
            .First(p => p.FromDate <= day && day <= p.ToDate).WeekNo;

        /// <summary>
        /// Signs in, clicks Harvesting and waits for the blank record of plantation 15.
        /// </summary>
        private static MaintainHarvestingView Open()
        {
            ProgramHarness.Click(ProgramHarness.StartAndSignIn(), "HarvestingEntryButton");
            var view = UiTestHelper.WaitForForm<MaintainHarvestingView>();
            // The form appears before its blank record has loaded; waiting for the plantation name
            // keeps the typing below from being overwritten by that load.
            UiTestHelper.PumpUntil(() => Text(view, "plantationNameTextBox") == "Plantation 15", "the blank harvesting");
            return view;
        }

        /// <summary>
        /// Picks an entity, types its counts and places the line with Enter in the Rejected box.
        /// </summary>
        private static void PlaceLine(Control view, int entityRow, params (string box, string count)[] counts)
        {
            // SelectedIndex picks by position in the lookup's list, so rows 0 and 1 are the first
            // two entities; the save check expects ids 1 and 2 for them.
            Find<LookUpEdit>(view, "BananaEntityLookUpEdit").SelectedIndex = entityRow;
            foreach (var (box, count) in counts) Find<TextBox>(view, box).Text = count;
            // The counts are set through Text, and only the Enter in the Rejected box makes the
            // view add the line to the grid.
            UiTestHelper.Key(Find<TextBox>(view, "RejectedTextBox"), Keys.Enter, '\r');
        }

        /// <summary>
        /// List, then in the pick list: the working week's harvestings without this one (it is
        /// dated outside the week), a search by its number, and a double-click on it.
        /// </summary>
        private static void Reopen(MaintainHarvestingView view, int id)
        {
            // Starts true so the assertion at the end fails if the dialog callback never ran.
            var inWorkingWeek = true;
            string variety = null;
            HarvestProcessingTests.InDialog<HarvestingSelectView>(() => Tool(view, "ListToolStripButton"), list =>
            {
                var grid = Find<DataGridView>(list, "HarvestingDataGridView");
                // The grid is read only once LoaderPanel hides, i.e. after the working week's list
                // has loaded.
                UiTestHelper.PumpUntil(() => !Find<Panel>(list, "LoaderPanel").Visible, "the working week's harvestings");
                // The record is dated 60 days back, outside the working week, so its id must not
                // be in this first listing.
                inWorkingWeek = grid.Rows.Cast<DataGridViewRow>().Any(r => (int)r.Cells[0].Value == id);
                Find<TextBox>(list, "SearchTextBox").Text = id.ToString();
                Find<Button>(list, "SearchButton").PerformClick();
                // Waits for exactly one row carrying this id; if the search matched more rows, the
                // wait would not end.
                UiTestHelper.PumpUntil(() => grid.Rows.Count == 1 && (int)grid.Rows[0].Cells[0].Value == id, "harvesting no. " + id);
                variety = (string)grid.Rows[0].Cells["VarietyNameColumn"].Value;
                // Invoked on cell (0, 0) as a user's double-click would be; this is what loads the
                // record into the main view.
                UiTestHelper.Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            });
            // The record loads after the dialog returns, so its id box is waited for before the
            // rows are counted.
            UiTestHelper.PumpUntil(() => Text(view, "harvestingIdTextBox") == id.ToString(), "harvesting no. " + id + " on screen");
            Assert.False(inWorkingWeek);
            // The server names the variety the record holds.
            Assert.Equal("Grand Nain", variety);
            // Both tests that reopen a record created it with exactly two item lines.
            Assert.Equal(2, Find<DataGridView>(view, "HarvestingItemsDataGridView").Rows.Count);
        }

        [Fact]
        public void Harvesting_SavesReopensFromTheList_UpdatesAndDeletes() => UiTestHelper.Run(() =>
        {
            var view = Open();
            Assert.Equal(Title(DateTime.Today), view.Text);
            // The date editor takes a typed date; the title follows its week.
            var date = DateTime.Today.AddDays(-60);
            var dateEdit = Find<DateEdit>(view, "HarvestingDateEdit");
            dateEdit.Text = date.ToString("d");
            // OnValidated is invoked directly because no focus change happens in the test, and it
            // is this step that moves the title to the new week.
            UiTestHelper.Invoke(dateEdit, "OnValidated", EventArgs.Empty);
            Assert.Equal(Title(date), view.Text);
            // Pinning the date keeps it for the next blank entry, checked after the save below.
            Pin(view, "DateToolStripMenuItem");
            Find<TextBox>(view, "tripIdTextBox").Text = "7101";
            Find<TextBox>(view, "tripNoTextBox").Text = "1";
            Find<TextBox>(view, "manCountTextBox").Text = "5";
            // Index 0 in each lookup, so the required fields hold a value; the last test shows
            // that a save with no variety is refused.
            foreach (var lookUp in new[] { "VarietyLookUpEdit", "TeamLookUpEdit", "EquipmentLookUpEdit", "TrailerLookUpEdit", "OperatorLookUpEdit" })
                Find<LookUpEdit>(view, lookUp).SelectedIndex = 0;
            // First line: 4 + 3 + 2 = 9 counted bunches plus 1 rejected; second line: 7 of age 11.
            PlaceLine(view, 0, ("Age9TextBox", "4"), ("Age10TextBox", "3"), ("NoTagTextBox", "2"), ("RejectedTextBox", "1"));
            PlaceLine(view, 1, ("Age11TextBox", "7"));

            // Line totals and the bunch total leave rejected bunches out.
            var lines = Find<DataGridView>(view, "HarvestingItemsDataGridView").Rows.Cast<DataGridViewRow>();
            Assert.Equal(new[] { "9", "7" }, lines.Select(r => (string)r.Cells["LineTotal"].Value));
            // Bunch total 9 + 7 = 16 leaves out the single rejected bunch, which is totalled apart
            // as 1.
            Assert.Equal(("16", "1"), (Text(view, "TotalBunchTextBox"), Text(view, "RejectedTotalTextBox")));

            Tool(view, "SaveToolStripButton");
            // Saving runs asynchronously, so the loop is pumped until trip 7101 shows up on the
            // server.
            UiTestHelper.PumpUntil(() => Stored(h => h.TripId == 7101) != null, "the saved harvesting");
            var saved = Stored(h => h.TripId == 7101);
            UiTestHelper.WaitForMessage($"Harvesting no. {saved.HarvestingId} was added.");
            // Today has no time part, so the stored date compares equal to the one typed; TripNo
            // is nullable, hence the cast.
            Assert.Equal((date, (int?)1, 5), (saved.HarvestingDate, saved.TripNo, saved.ManCount));
            // Tuple order is entity, age 9, age 10, age 11, no tag, rejected; boxes left blank are
            // stored as 0.
            Assert.Equal(new[] { (1, 4, 3, 0, 2, 1), (2, 0, 0, 7, 0, 0) },
                saved.HarvestingItems.Select(i => (i.BananaEntityId, i.Age9Qty, i.Age10Qty, i.Age11Qty, i.NoTagQty, i.RejectedQty)));
            // After an add, the form moves on to a new blank record with id 0.
            Assert.Equal("0", Text(view, "harvestingIdTextBox"));
            // The new entry keeps the pinned date.
            Assert.Equal(date, dateEdit.EditValue);

            Reopen(view, saved.HarvestingId);
            Assert.Equal(("7101", "16"), (Text(view, "tripIdTextBox"), Text(view, "TotalBunchTextBox")));
            Find<TextBox>(view, "tripNoTextBox").Text = "2";
            Tool(view, "SaveToolStripButton");
            // An update has its own message, ending in "updated!" rather than "was added.".
            UiTestHelper.WaitForMessage($"Harvesting no. {saved.HarvestingId} was updated!");
            // Still one record of trip 7101: the change went out as an update.
            Assert.Equal(2, Stored(h => h.TripId == 7101).TripNo);

            Reopen(view, saved.HarvestingId);
            Tool(view, "DeleteToolStripButton");
            // WaitForMessage returns the confirmation's text, which must ask before the deletion
            // message appears.
            Assert.Contains("Do you want to proceed?", UiTestHelper.WaitForMessage("You are about to delete"));
            UiTestHelper.WaitForMessage($"Harvesting no. {saved.HarvestingId} was deleted.");
            Assert.Null(Stored(h => h.HarvestingId == saved.HarvestingId));
        });

        [Fact]
        public void Failures_AreShown_FreeTheForm_AndAFailedUpdateIsNotSavedAsANewRecord() => UiTestHelper.Run(() =>
        {
            // The record is made through the API service rather than the screen, so it exists
            // outside the working week before the form opens.
            var token = _standIn.SignIn();
            var service = new HarvestingApiService(new HttpClient());
            // Id 0 with plantation 15 fetches the same blank template the screen opens with.
            var record = service.GetHarvestingAsync(0, 15, token).Result;
            record.HarvestingDate = DateTime.Today.AddDays(-60);
            (record.VarietyId, record.TripId, record.TripNo, record.TeamId, record.ManCount) = (1, 7203, 1, 1, 5);
            (record.EquipmentId, record.TrailerId, record.OperatorId) = (1, 1, 1);
            // Two items, so Reopen's check of two grid rows holds for this record too.
            record.HarvestingItems.Add(new HarvestingItemDto { BananaEntityId = 1, Age9Qty = 4 });
            record.HarvestingItems.Add(new HarvestingItemDto { BananaEntityId = 2, Age10Qty = 2 });
            var id = service.CreateHarvestingAsync(record, token).Result.HarvestingId;
            // Clearing under the list's lock drops the earlier messages, so they cannot satisfy
            // the waits that follow.
            lock (UiTestHelper.Messages) UiTestHelper.Messages.Clear();
            var view = Open();

            // A bad amount left by Tab is shown, and the box loses its highlight.
            foreach (var box in new[] { "formalinQtyTextBox", "dowecideQtyTextBox" })
            {
                var field = Find<TextBox>(view, box);
                field.Text = "abc";
                // Enter then Leave simulates tabbing through the box; Leave is where the bad text
                // is reported.
                UiTestHelper.Invoke(field, "OnEnter", EventArgs.Empty);
                UiTestHelper.Invoke(field, "OnLeave", EventArgs.Empty);
                Assert.Equal(Color.White, field.BackColor);
            }
            // Both boxes held "abc", so one wait covers the message they raise.
            UiTestHelper.WaitForMessage("abc is an invalid value!");
            // A pinned variety may be cleared.
            Find<LookUpEdit>(view, "VarietyLookUpEdit").SelectedIndex = 0;
            // Pinned with a value, then cleared and unpinned; clearing a pinned lookup must not
            // break the form.
            Pin(view, "VarietyToolStripMenuItem");
            Find<LookUpEdit>(view, "VarietyLookUpEdit").EditValue = null;
            Pin(view, "VarietyToolStripMenuItem");
            // The list says why it cannot load.
            _standIn.WhileDown(() =>
            {
                Tool(view, "ListToolStripButton");
                UiTestHelper.WaitForMessage("Attention!: One or more errors occurred. (Connection refused)");
                // So does New, after its retries, and the form is free again.
                Tool(view, "NewToolStripButton");
                // The longer wait allows for New's retries before it reports failure.
                UiTestHelper.WaitForMessage("Unable to create new harvesting template.", 40);
                // The loader hides again after the failure, which leaves the form usable.
                Assert.False(Find<Panel>(view, "LoaderPanel").Visible);
            });

            // The record is loaded before it is deleted behind the form's back, so the save below
            // is an update of an id the server no longer has.
            Reopen(view, id);
            // Removed from the server meanwhile: the update fails, the form is free again, and
            // saving again is still an update, not a new record.
            service.DeleteHarvestingAsync(id, 15, token).Wait();
            // Two rounds: the second save must also be an update, showing that the first failure
            // did not reset the form's id to 0.
            for (var n = 0; n < 2; n++)
            {
                // Cleared each round so the second wait needs a fresh message.
                lock (UiTestHelper.Messages) UiTestHelper.Messages.Clear();
                Tool(view, "SaveToolStripButton");
                UiTestHelper.WaitForMessage($"Unable to update harvesting no. {id}!");
            }
            // Neither failed save posted a new record for the trip.
            Assert.Null(Stored(h => h.TripId == 7203));
            Assert.False(Find<Panel>(view, "LoaderPanel").Visible);
            // The lookup is enabled again, so the form was not left locked after the failures.
            Assert.True(Find<LookUpEdit>(view, "VarietyLookUpEdit").Enabled);
        });

        [Fact]
        public void Save_WithNoVariety_ShowsTheViewsMessage_AndSendsNothing() => UiTestHelper.Run(() =>
        {
            var view = Open();
            // Only a trip id is typed, so the absence check below can find the record, and the
            // variety stays empty.
            Find<TextBox>(view, "tripIdTextBox").Text = "7102";

            Tool(view, "SaveToolStripButton");

            UiTestHelper.WaitForMessage("Cause : Variety unspecified!");
            // The refusal happens in the view, so no record of trip 7102 reaches the server.
            Assert.Null(Stored(h => h.TripId == 7102));
        });
    }
}
