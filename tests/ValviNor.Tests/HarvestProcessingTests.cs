/*
 * Drives the harvest processing screen from the main window against the fixture's server. Open
 * waits for the blank record. Type sets a field and raises its validation, so the binding commits.
 * EnterLine fills entity, product, quantities and pack columns, then presses Enter in the twelfth
 * pack box to add the line. InDialog and Pick handle the modal pick list, and Save clicks the
 * toolbar and waits for the message. The tests cover totals and pack-column locks on a new record,
 * picking, updating and deleting a stored record, failures when the server is down or a record is
 * gone, and header and line validation.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.UI.BananaManagement.HarvestProcessing.Services;
using ValviNor.UI.BananaManagement.HarvestProcessing.Views;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The harvest processing screen as the main window opens it, on the stand-in server.
    /// </summary>
    [Collection("StandIn")]
    public class HarvestProcessingTests
    {
        /// <summary>
        /// Shared fixture; Stored reads its store to see what a save really wrote.
        /// </summary>
        private readonly StandInServerFixture _standIn;

        public HarvestProcessingTests(StandInServerFixture standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// SingleOrDefault yields null for a deleted record, which the delete check relies on.
        /// </summary>
        private HarvestProcessingDto Stored(int id) =>
            _standIn.Server.Records<HarvestProcessingDto>("harvest-processings").SingleOrDefault(r => r.HarvestProcessingId == id);

        private static T Find<T>(Control view, string name) where T : Control => UiTestHelper.Find<T>(view, name);

        /// <summary>
        /// The indexer returns null for an unknown item name.
        /// </summary>
        private static ToolStripItem Tool(Form view, string name) => Find<ToolStrip>(view, "toolStrip").Items[name];

        /// <summary>
        /// Signs in, clicks the harvest processing entry and waits for the blank record.
        /// </summary>
        private static MaintainHarvestProcessingView Open()
        {
            // Cleared so waits after opening only match messages from this session.
            lock (UiTestHelper.Messages) UiTestHelper.Messages.Clear();
            ProgramHarness.Click(ProgramHarness.StartAndSignIn(), "HarvestProcessingEntryButton");
            var view = UiTestHelper.WaitForForm<MaintainHarvestProcessingView>();
            // A filled plantation name together with a hidden loader marks the blank record as
            // ready.
            UiTestHelper.PumpUntil(() => Find<TextBox>(view, "plantationNameTextBox").Text == "Plantation 15"
                && !Find<Panel>(view, "LoaderPanel").Visible, "the blank record");
            return view;
        }

        /// <summary>
        /// Puts a value in a field and leaves it, which commits the field's binding.
        /// </summary>
        private static void Type(Form view, string name, object value)
        {
            // Look-ups take an id through EditValue; every other field takes text, so value must
            // then be a string or the cast throws.
            var field = Find<Control>(view, name);
            if (field is LookUpEdit lookUp) lookUp.EditValue = value;
            else field.Text = (string)value;
            // Raising OnValidating makes the field commit its binding without focus having to
            // move.
            UiTestHelper.Invoke(field, "OnValidating", new CancelEventArgs());
        }

        /// <summary>
        /// Types a line as a user does: entity, product, harvested and rejected, the pack quantities
        /// (pack N's stock item picked as item N when it is still open), then Enter in the last box.
        /// </summary>
        private static void EnterLine(Form view, int entityId, int productId, string harvested, string rejected, params string[] packs)
        {
            Type(view, "BananaEntityLookUpEdit", entityId);
            Type(view, "ProductLookUpEdit", productId);
            Type(view, "HarvestedQtyTextBox", harvested);
            Type(view, "RejectedQtyTextBox", rejected);
            // Pack index n-1 goes to box n. For example, packs "30","20" put 30 in pack 1 with
            // stock item 1 and 20 in pack 2 with stock item 2.
            for (var n = 1; n <= packs.Length; n++)
            {
                // A locked look-up or an empty quantity leaves the stock item choice untouched,
                // and the quantity is still typed.
                if (Find<Control>(view, "StockKeepingItem" + n + "LookUpEdit").Enabled && packs[n - 1] != "") Type(view, "StockKeepingItem" + n + "LookUpEdit", n);
                Type(view, "StockItemQty" + n + "TextBox", packs[n - 1]);
            }
            PressEnter(view);
        }

        /// <summary>
        /// Enter in the last pack quantity box, which adds the line being typed.
        /// </summary>
        private static void PressEnter(Form view) => UiTestHelper.Key(Find<TextBox>(view, "StockItemQty12TextBox"), Keys.Enter, '\r');

        /// <summary>
        /// Typed in order start, end, man count, and each field is validated as it is set.
        /// </summary>
        private static void SetHeader(Form view, string start, string end, string manCount)
        {
            Type(view, "PlantationStartTimeEdit", start);
            Type(view, "PlantationEndTimeEdit", end);
            Type(view, "ManCountTextBox", manCount);
        }

        /// <summary>
        /// Runs action on the modal form T that open shows, and rethrows what it threw after
        /// closing the form.
        /// </summary>
        internal static void InDialog<T>(Action open, Action<T> action) where T : Form
        {
            // Records what the action threw, so the exception can surface on the test thread after
            // the modal call returns.
            Exception failed = null;
            UiTestHelper.WhenFormOpens<T>(form =>
            {
                // On a throw the form is closed, so the modal open call returns instead of
                // blocking the test.
                try { action(form); }
                catch (Exception ex) { failed = ex; form.Close(); }
            });
            open();
            // Rethrown only after open has returned.
            if (failed != null) throw failed;
        }

        /// <summary>
        /// Clicks List, searches the pick list for the record's number and double-clicks it, then
        /// waits for the screen to show it with its lines.
        /// </summary>
        private static void Pick(Form view, int id, int lines)
        {
            InDialog<HarvestProcessingSelectView>(() => Tool(view, "ListButton").PerformClick(), list =>
            {
                var grid = Find<DataGridView>(list, "HarvestProcessingDataGridView");
                // First waits until the working week's list holds the record, then searches, so a
                // search cannot run before the list has loaded.
                UiTestHelper.PumpUntil(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (int)r.Cells[0].Value == id), "the working week's records");
                Find<TextBox>(list, "SearchTextBox").Text = id.ToString();
                Find<Button>(list, "SearchButton").PerformClick();
                // The search must narrow the grid to exactly this record before row 0 is
                // double-clicked.
                UiTestHelper.PumpUntil(() => grid.Rows.Count == 1 && (int)grid.Rows[0].Cells[0].Value == id, "the record searched for");
                UiTestHelper.Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            });
            // The screen counts as loaded once it shows the id and the expected number of lines.
            UiTestHelper.PumpUntil(() => Find<TextBox>(view, "harvestProcessingIdTextBox").Text == id.ToString()
                && Find<DataGridView>(view, "HarvestProcessingItemsDataGridView").Rows.Count == lines, "the picked record");
        }

        private static string Save(Form view, string expected)
        {
            // Returns the first recorded message containing expected, which callers check further.
            Tool(view, "SaveButton").PerformClick();
            return UiTestHelper.WaitForMessage(expected);
        }

        [Fact]
        public void NewRecord_OpensBlankWithItsLists_TakesTwoLinesWithTotals_AndIsAdded() => UiTestHelper.Run(() =>
        {
            // Grid and id box are checked before anything is typed.
            var view = Open();
            var grid = Find<DataGridView>(view, "HarvestProcessingItemsDataGridView");
            Assert.Equal("0", Find<TextBox>(view, "harvestProcessingIdTextBox").Text);
            Assert.Equal(0, grid.Rows.Count);
            // Each of the 12 pack look-ups lists 12 stock items.
            for (var n = 1; n <= 12; n++) Assert.Equal(12, Find<LookUpEdit>(view, "StockKeepingItem" + n + "LookUpEdit").Items.Count);
            Assert.Equal(3, Find<LookUpEdit>(view, "ProductLookUpEdit").Items.Count);
            var entities = Find<LookUpEdit>(view, "BananaEntityLookUpEdit").Items.Cast<object>().Select(i => i.ToString()).ToList();
            Assert.Equal(6, entities.Count);
            // The 6 entities must already be sorted by their display text.
            Assert.Equal(entities.OrderBy(e => e), entities);

            // Stored later as NetPackWeightAverage1 = 13.5.
            Type(view, "NetPackWeightAvgTextBox1", "13.5");
            // Line one is entity 2, product 1, 100 harvested, 4 rejected, 30 in pack 1 and 20 in
            // pack 2; line two is entity 1, product 2, 60 harvested, nothing rejected, 10 in pack
            // 1.
            EnterLine(view, 2, 1, "100", "4", "30", "20");
            EnterLine(view, 1, 2, "60", "", "10");
            // A third line, taken out again with Ctrl+D: the totals and the locks follow.
            EnterLine(view, 3, 1, "40", "", "", "", "8");
            // Using pack 3 in a line locks its stock item look-up.
            Assert.False(Find<LookUpEdit>(view, "StockKeepingItem3LookUpEdit").Enabled);
            grid.CurrentCell = grid.Rows[2].Cells[0];
            // Ctrl+D removes the current row after the removal message, which unlocks pack 3
            // again.
            UiTestHelper.Key(grid, Keys.Control | Keys.D);
            UiTestHelper.WaitForMessage("You are about to remove");
            Assert.True(Find<LookUpEdit>(view, "StockKeepingItem3LookUpEdit").Enabled);

            Assert.Equal(2, grid.Rows.Count);
            // LineTotal sums the packs: 30+20=50 and 10. ProcessedQty is harvested minus rejected:
            // 100-4=96 and 60-0=60.
            Assert.Equal(new[] { "50", "10" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["LineTotal"].Value));
            Assert.Equal(new[] { "96", "60" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ProcessedQty"].Value));
            // Headers sum the lines: 100+60=160 harvested, 4 rejected, 156 processed; pack 1
            // totals 30+10=40, and all packs total 40+20=60.
            Assert.Equal("160", Find<TextBox>(view, "HarvestedTotalTextBox").Text);
            Assert.Equal("4", Find<TextBox>(view, "RejectedTotalTextBox").Text);
            Assert.Equal("156", Find<TextBox>(view, "ProcessedTotalTextBox").Text);
            Assert.Equal("40", Find<TextBox>(view, "StockItem1TotalTextBox").Text);
            Assert.Equal("60", Find<TextBox>(view, "StockItemTotalTextBox").Text);
            // Pack 1 stays locked while a line uses it.
            Assert.False(Find<LookUpEdit>(view, "StockKeepingItem1LookUpEdit").Enabled);

            SetHeader(view, "06:30", "15:00", "12");
            var added = Save(view, "was added!");
            // The id is the text between "no. " and the next space.
            var id = int.Parse(added.Split(new[] { "no. " }, StringSplitOptions.None)[1].Split(' ')[0]);
            var stored = Stored(id);
            Assert.Equal(12, stored.ManCount);
            // The typed 06:30 is stored as the start's time of day.
            Assert.Equal(new TimeSpan(6, 30, 0), stored.PlantationStart.Value.TimeOfDay);
            // An empty rejected box is stored as 0, and pack quantities map to
            // StockKeepingItemQty1 and 2.
            Assert.Equal(new[] { (2, 100, 4, 30, 20), (1, 60, 0, 10, 0) },
                stored.HarvestProcessingItems.Select(l => (l.BananaEntityId, l.HarvestedQty, l.RejectedQty, l.StockKeepingItemQty1, l.StockKeepingItemQty2)));
            // The pack 1 item is saved on the header as StockKeepingItemId1.
            Assert.Equal(1, stored.StockKeepingItemId1);
            Assert.Equal(13.5m, stored.NetPackWeightAverage1);
            // The screen is on a new blank record, whose pack columns are free again.
            Assert.Equal(0, grid.Rows.Count);
            // The new blank record releases the pack locks.
            Assert.True(Find<LookUpEdit>(view, "StockKeepingItem1LookUpEdit").Enabled);
        });

        [Fact]
        public void StoredRecord_IsPickedFromTheList_ReadOnly_ThenUpdatedAndDeleted() => UiTestHelper.Run(() =>
        {
            var token = _standIn.SignIn();
            var service = new HarvestProcessingApiService(new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip }));
            // Built through the API: two lines totalling 40+30=70 harvested, with a net pack
            // weight of 13.5.
            var record = service.GetHarvestProcessingAsync(0, 15, token).Result;
            (record.PlantationStart, record.PlantationEnd, record.ManCount, record.NetPackWeightAverage1) = (DateTime.Today.AddHours(6), DateTime.Today.AddHours(14), 12, 13.5m);
            record.HarvestProcessingItems.Add(new HarvestProcessingItemDto { BananaEntityId = 1, ProductId = 1, HarvestedQty = 40, RejectedQty = 2, StockKeepingItemQty1 = 3 });
            record.HarvestProcessingItems.Add(new HarvestProcessingItemDto { BananaEntityId = 2, ProductId = 1, HarvestedQty = 30, StockKeepingItemQty1 = 2 });
            var id = service.CreateHarvestProcessingAsync(record, token).Result.HarvestProcessingId;

            var view = Open();
            // A picked record opens read-only: Edit and Delete enabled, Save disabled.
            Pick(view, id, 2);
            Assert.Equal("70", Find<TextBox>(view, "HarvestedTotalTextBox").Text);
            Assert.Equal("13.5", Find<TextBox>(view, "NetPackWeightAvgTextBox1").Text);
            Assert.True(Tool(view, "EditButton").Enabled && Tool(view, "DeleteButton").Enabled);
            Assert.False(Tool(view, "SaveButton").Enabled);

            // Edit makes the record editable, so Save is available.
            Tool(view, "EditButton").PerformClick();
            // Typed and saved at once, without leaving the fields.
            Find<TextBox>(view, "ManCountTextBox").Text = "14";
            Find<TextBox>(view, "PlantationEndTimeEdit").Text = "16:00";
            // Fields are set by text without validation, yet Save must still pick them up.
            Assert.Contains("Harvest processing no. " + id + " was updated!", Save(view, "was updated!"));
            // ManCount 14 and end hour 16 must be stored.
            Assert.Equal((14, 16), (Stored(id).ManCount, Stored(id).PlantationEnd.Value.Hour));
            // The update keeps both lines.
            Assert.Equal(2, Stored(id).HarvestProcessingItems.Count);

            // The record is picked again before Delete, which must remove it and reset the screen
            // to id 0.
            Pick(view, id, 2);
            Tool(view, "DeleteButton").PerformClick();
            Assert.Contains("Harvest processing no. " + id + " deleted!", UiTestHelper.WaitForMessage("deleted!"));
            Assert.Null(Stored(id));
            Assert.Equal("0", Find<TextBox>(view, "harvestProcessingIdTextBox").Text);
        });

        [Fact]
        public void ListAndRecordFailures_AreShown_AndAFailedUpdateIsNotSavedAsANewRecord() => UiTestHelper.Run(() =>
        {
            var token = _standIn.SignIn();
            var service = new HarvestProcessingApiService(new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip }));
            var ids = new int[2];
            for (var n = 0; n < 2; n++)
            {
                // Two records with 20 harvested and 3 in pack 5, using stock item 5.
                var record = service.GetHarvestProcessingAsync(0, 15, token).Result;
                (record.PlantationStart, record.PlantationEnd, record.ManCount) = (DateTime.Today.AddHours(6), DateTime.Today.AddHours(14), 9);
                record.HarvestProcessingItems.Add(new HarvestProcessingItemDto { BananaEntityId = 1, ProductId = 1, HarvestedQty = 20, StockKeepingItemId5 = 5, StockKeepingItemQty5 = 3 });
                ids[n] = service.CreateHarvestProcessingAsync(record, token).Result.HarvestProcessingId;
            }
            var view = Open();

            // A search by number, then an empty search, lists the working week again.
            InDialog<HarvestProcessingSelectView>(() => Tool(view, "ListButton").PerformClick(), list =>
            {
                var grid = Find<DataGridView>(list, "HarvestProcessingDataGridView");
                Func<bool> week = () => grid.Rows.Cast<DataGridViewRow>().Count(r => ids.Contains((int)r.Cells[0].Value)) == 2;
                UiTestHelper.PumpUntil(week, "the working week's records");
                Find<TextBox>(list, "SearchTextBox").Text = ids[0].ToString();
                Find<Button>(list, "SearchButton").PerformClick();
                UiTestHelper.PumpUntil(() => grid.Rows.Count == 1, "the record searched for");
                Find<TextBox>(list, "SearchTextBox").Text = "";
                Find<Button>(list, "SearchButton").PerformClick();
                UiTestHelper.PumpUntil(week, "the working week's records again");
                list.Close();
            });
            // The list shows why it cannot fetch.
            _standIn.WhileDown(() => InDialog<HarvestProcessingSelectView>(() => Tool(view, "ListButton").PerformClick(), list =>
            {
                UiTestHelper.WaitForMessage("Attention: Error : ");
                list.Close();
            }));

            // Pick waits for one line; the pack 5 total of 3 shows that the stored pack columns
            // were loaded.
            Pick(view, ids[0], 1);
            Assert.Equal("3", Find<TextBox>(view, "StockItem5TotalTextBox").Text);
            // Edit mode, so Save sends an update for this id.
            Tool(view, "EditButton").PerformClick();
            // Removed from the server meanwhile: the update fails, and saving again is still an
            // update, not a new record.
            service.DeleteHarvestProcessingAsync(ids[0], 15, token).Wait();
            // Counted after the deletion, so the count below shows the failed saves added nothing.
            var count = _standIn.Server.Records<HarvestProcessingDto>("harvest-processings").Count;
            // Two rounds: the second proves the first failure did not switch the screen to
            // creating a new record.
            for (var n = 0; n < 2; n++)
            {
                lock (UiTestHelper.Messages) UiTestHelper.Messages.Clear();
                // The message must be the server's own text, not "One or more errors…", the
                // default message of an AggregateException.
                Assert.DoesNotContain("One or more errors", Save(view, "The requested resource was not found!"));
            }
            Assert.Equal(count, _standIn.Server.Records<HarvestProcessingDto>("harvest-processings").Count);
            // After the failures the loader is hidden again.
            Assert.False(Find<Panel>(view, "LoaderPanel").Visible);

            lock (UiTestHelper.Messages) UiTestHelper.Messages.Clear();
            Tool(view, "DeleteButton").PerformClick();
            // Delete of the removed record fails with the same text.
            UiTestHelper.WaitForMessage("The requested resource was not found!");
            // The screen keeps the id after the failed delete.
            Assert.Equal(ids[0].ToString(), Find<TextBox>(view, "harvestProcessingIdTextBox").Text);
        });

        [Fact]
        public void Save_RefusesARecordWithoutLines_BadTimes_AndABadManCount() => UiTestHelper.Run(() =>
        {
            // The store count is taken before any save attempt.
            var count = _standIn.Server.Records<HarvestProcessingDto>("harvest-processings").Count;
            var view = Open();
            // A record without lines is refused before the header is checked.
            Save(view, "Cause : You must have at least one distribution!");

            // One valid line, so each case below fails on the header alone.
            EnterLine(view, 1, 1, "10", "", "5");
            // Each case breaks one header rule: unparsable start or end, equal times, start after
            // end, non-numeric men, or zero men.
            foreach (var (start, end, men, message) in new[]
            {
                ("xx", "15:00", "12", "Plantation time start invalid!"), ("06:30", "yy", "12", "Plantation time end invalid!"),
                ("06:30", "06:30", "12", "Plantation start and end time must not be equal!"),
                ("15:00", "06:30", "12", "Plantation start time must not exceed pantation end!!"),
                ("06:30", "15:00", "abc", "Invalid man power value!"), ("06:30", "15:00", "0", "Man power must be greater than zero!"),
            })
            {
                SetHeader(view, start, end, men);
                Save(view, "Cause : " + message);
            }
            // No refused save reached the store.
            Assert.Equal(count, _standIn.Server.Records<HarvestProcessingDto>("harvest-processings").Count);
        });

        [Fact]
        public void LineEntry_RefusesIncompleteAndWrongLines_AndTakesTheLineOnceRight() => UiTestHelper.Run(() =>
        {
            // Each step sets one more field and presses Enter, so each message names the next
            // missing or wrong part of the line.
            var view = Open();
            var grid = Find<DataGridView>(view, "HarvestProcessingItemsDataGridView");
            // Each Enter shows its message box at once; the last message is the step's answer.
            foreach (var (field, value, message) in new (string, object, string)[]
            {
                ("StockItemQty1TextBox", "5", "Banana entity unspecified!"), ("BananaEntityLookUpEdit", 1, "Product unspecified!"),
                ("ProductLookUpEdit", 1, "Harvested must be greater than zero!!"), ("HarvestedQtyTextBox", "10", "Stock item unit unspecified!"),
                ("RejectedQtyTextBox", "10", "Rejected must not equal to or exceeds harvested!"),
                ("RejectedQtyTextBox", "abc", "abc is an invalid value of quantity!"),
            })
            {
                // The values accumulate, so step three already has pack 1 = 5, entity 1 and
                // product 1 set.
                Type(view, field, value);
                PressEnter(view);
                // The helper records shown messages in order, so the last one is the answer to
                // this Enter.
                Assert.Contains(message, UiTestHelper.Messages.Last());
                Assert.Equal(0, grid.Rows.Count);
            }

            // Rejected 1 against 10 harvested, plus stock item 1 for pack 1, completes the line.
            Type(view, "RejectedQtyTextBox", "1");
            Type(view, "StockKeepingItem1LookUpEdit", 1);
            PressEnter(view);
            Assert.Equal(1, grid.Rows.Count);
            // Processed is harvested minus rejected: 10-1 gives 9.
            Assert.Equal("9", grid.Rows[0].Cells["ProcessedQty"].Value);
        });
    }
}
