/*
 * Drives the field loss survey screen through the main window. Open clears the recorded messages,
 * signs in as manager, clicks the entry button and waits until the plantation name shows and the
 * loader panel hides. Helpers pick look-up items by text, fill count boxes and press Enter in the
 * Panama repeat box to place a line. Results are checked against the records the fixture's server
 * holds under "field-loss-surveys". The tests cover saving a new survey, reopening one from the
 * list and saving with Ctrl+S, errors while the server is down or after a record is deleted, a
 * clerk being refused, and line and save validation.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Services;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Views;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The field loss survey screen as the main window opens it, on the survey presenters, their
    /// views, the API clients and the stand-in server.
    /// </summary>
    [Collection("StandIn")]
    public class FieldLossSurveyTests
    {
        /// <summary>
        /// Shared server fixture; Stored and the record counts read its store directly, bypassing
        /// the client.
        /// </summary>
        private readonly StandInServerFixture _standIn;

        public FieldLossSurveyTests(StandInServerFixture standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// Searches below root by control name; the shortened form keeps the tests readable.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control => UiTestHelper.Find<T>(root, name);

        /// <summary>
        /// Signs in as manager, clicks the survey entry and waits for the new survey's template.
        /// </summary>
        private static MaintainFieldLossSurveyView Open()
        {
            // Cleared under the list's lock, as every clear in these tests is, so later waits only
            // match messages shown after this point.
            lock (UiTestHelper.Messages) UiTestHelper.Messages.Clear();
            ProgramHarness.Click(ProgramHarness.StartAndSignIn("manager"), "FieldLossSurveyEntryButton");
            var view = UiTestHelper.WaitForForm<MaintainFieldLossSurveyView>();
            // A filled plantation name together with a hidden loader panel marks the new survey as
            // loaded and the form as free to use.
            UiTestHelper.PumpUntil(() => Find<TextBox>(view, "PlantationNameTextBox").Text == "Plantation 15" && !Find<Panel>(view, "LoaderPanel").Visible, "the new survey");
            return view;
        }

        private static void Pick(Control view, string lookUp, string text)
        {
            // The item whose display text matches exactly is selected by index, so the text must
            // match an entry's text exactly.
            var edit = Find<LookUpEdit>(view, lookUp);
            edit.SelectedIndex = edit.FindStringExact(text);
        }

        /// <summary>
        /// Picks the banana entity, types the counts into the boxes named and presses Enter on the
        /// last count box, which places the line.
        /// </summary>
        private static void EnterLine(Control view, string entity, params (string box, string count)[] counts)
        {
            Pick(view, "BananaEntityLookUpEdit", entity);
            // Only the boxes named are filled; other boxes keep whatever they already hold.
            foreach (var (box, count) in counts) Find<TextBox>(view, box).Text = count;
            // Enter always goes to the Panama repeat box, whichever boxes were filled, and that is
            // what places the line.
            UiTestHelper.Key(Find<TextBox>(view, "PanamaRepeatTextBox"), Keys.Enter, '\r');
        }

        /// <summary>
        /// The toolbar's item collection returns null for an unknown name, so a wrong name fails
        /// with a NullReferenceException here.
        /// </summary>
        private static void Click(Control view, string button) => Find<ToolStrip>(view, "ToolStrip").Items[button].PerformClick();

        /// <summary>
        /// The count of placed lines in the survey grid.
        /// </summary>
        private static int Lines(Control view) => Find<DataGridView>(view, "FieldLossSurveyItemsDataGridView").Rows.Count;

        /// <summary>
        /// Single throws when the id is missing or stored twice, which makes a lost or doubled save
        /// fail here.
        /// </summary>
        private FieldLossSurveyDto Stored(int id) => _standIn.Server.Records<FieldLossSurveyDto>("field-loss-surveys").Single(s => s.FieldLossSurveyId == id);

        [Fact]
        public void NewSurvey_WithTwoLines_IsSavedWithBothLines()
        {
            UiTestHelper.Run(() =>
            {
                // Each look-up and line is entered on the form that Open returns.
                var view = Open();
                Pick(view, "UnitParcelaLookUpEdit", "Unit Parcela 1");
                Pick(view, "VarietyLookUpEdit", "Williams");
                // Line one is Block 15-01 with 3 established and 2 bearing; line two is Block
                // 15-02 with 4 in the Moko repeat box and 1 in Panama repeat.
                EnterLine(view, "Block 15-01", ("EstablishedTextBox", "3"), ("BearingTextBox", "2"));
                EnterLine(view, "Block 15-02", ("MokoRepeatTextBox", "4"), ("PanamaRepeatTextBox", "1"));
                Assert.Equal(2, Lines(view));

                Click(view, "SaveButton");

                // The id is read from the "no. N" part of the added message.
                var id = int.Parse(Regex.Match(UiTestHelper.WaitForMessage("was added"), @"no\. (\d+)").Groups[1].Value);
                var stored = Stored(id);
                // Plantation 15, "Unit Parcela 1" stored as id 1, and "Williams" stored as variety
                // id 2.
                Assert.Equal((15, 1, 2), (stored.PlantationId, stored.UnitParcelaId.Value, stored.VarietyId));
                // Sequence ids follow entry order, and the Moko repeat box is stored as
                // RepeatCase; the untouched boxes are stored as 0.
                Assert.Equal(new[] { (1, 1, 3, 2, 0, 0), (2, 2, 0, 0, 4, 1) },
                    stored.FieldLossSurveyItems.Select(i => (i.SequenceId, i.BananaEntityId, i.EstablishedQty, i.BearingQty, i.RepeatCase, i.PanamaRepeatCase)));
                // The form is back on a new survey.
                UiTestHelper.PumpUntil(() => Lines(view) == 0 && Find<TextBox>(view, "FieldLossSurveyIdTextBox").Text == "0", "a new survey");
            });
        }

        [Fact]
        public async Task List_ReopensASavedSurvey_AndCtrlS_SavesTheChange()
        {
            // The survey is built through the API before the screen opens, so the list has a known
            // record with two lines to pick.
            var service = new FieldLossSurveyApiService(new HttpClient());
            var token = _standIn.SignIn();
            // Id 0 for plantation 15 returns an unsaved survey, which is then filled and created.
            var survey = await service.GetFieldLossSurveyAsync(0, 15, token);
            survey.UnitParcelaId = 2;
            survey.VarietyId = 1;
            survey.FieldLossSurveyItems.Add(new FieldLossSurveyItemDto { SequenceId = 1, BananaEntityId = 4, EstablishedQty = 5 });
            survey.FieldLossSurveyItems.Add(new FieldLossSurveyItemDto { SequenceId = 2, BananaEntityId = 5, NewCase = 2 });
            var id = (await service.CreateFieldLossSurveyAsync(survey, token)).FieldLossSurveyId;

            UiTestHelper.Run(() =>
            {
                var view = Open();
                // The pick list loads asynchronously, so PickFromList waits for the row before
                // double-clicking it.
                PickFromList(view, id);
                // The picked survey counts as loaded once its id shows and both of its lines are
                // in the grid.
                UiTestHelper.PumpUntil(() => Find<TextBox>(view, "FieldLossSurveyIdTextBox").Text == id.ToString() && Lines(view) == 2, "the survey picked");
                // The stored UnitParcelaId of 2 must show as its display text in the look-up.
                Assert.Equal("Unit Parcela 2", Find<LookUpEdit>(view, "UnitParcelaLookUpEdit").Text);

                // Per the check below, Lakatan is variety id 3.
                Pick(view, "VarietyLookUpEdit", "Lakatan");
                // Ctrl+S is raised through the form's own OnKeyDown, as a key press would raise
                // it.
                UiTestHelper.Invoke(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S));

                // The message must name the survey's own id, which shows that the save was an
                // update.
                Assert.Contains($"Field loss survey no. {id} was updated!", UiTestHelper.WaitForMessage("was updated"));
                Assert.Equal(3, Stored(id).VarietyId);
                // The update leaves both lines in place and in their original order.
                Assert.Equal(new[] { 4, 5 }, Stored(id).FieldLossSurveyItems.Select(i => i.BananaEntityId));
            });
        }

        /// <summary>
        /// Clicks List and double-clicks survey id in the pick list once the list shows it.
        /// </summary>
        private static void PickFromList(Form view, int id)
        {
            // The list form is modal, so the work inside runs from InDialog's open handler while
            // the ListButton click is still in progress.
            HarvestProcessingTests.InDialog<FieldLossSurveySelectView>(() => Click(view, "ListButton"), list =>
            {
                // The survey rows appear in this grid inside the pick list.
                var grid = Find<DataGridView>(list, "FieldLossSurveyDataGridView");
                // Declared outside the lambda so the predicate can hand the row it found to the
                // lines after the wait.
                DataGridViewRow row = null;
                // Equals compares the boxed cell value with id, so it matches only when the cell
                // holds an int equal to id.
                UiTestHelper.PumpUntil(() => (row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Equals(r.Cells["FieldLossSurveyIdColumn"].Value, id))) != null, "survey no. " + id + " in the list");
                // The current cell is moved to the row found before the double-click is raised on
                // that row's index.
                grid.CurrentCell = row.Cells[0];
                // The double-click is raised through the grid's OnCellDoubleClick with column 0
                // and the found row's index.
                UiTestHelper.Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row.Index));
            });
        }

        [Fact]
        public async Task Failures_AreShown_FreeTheForm_AndAFailedUpdateIsNotSavedAsANewSurvey()
        {
            // Two surveys are created for the working week, so the list can be searched down to
            // one and then widened back to both.
            var service = new FieldLossSurveyApiService(new HttpClient());
            var token = _standIn.SignIn();
            var ids = new int[2];
            // Both surveys use unit parcela 1, variety 1 and one line with entity 4 and 5
            // established.
            for (var n = 0; n < 2; n++)
            {
                var survey = await service.GetFieldLossSurveyAsync(0, 15, token);
                (survey.UnitParcelaId, survey.VarietyId) = (1, 1);
                survey.FieldLossSurveyItems.Add(new FieldLossSurveyItemDto { SequenceId = 1, BananaEntityId = 4, EstablishedQty = 5 });
                ids[n] = (await service.CreateFieldLossSurveyAsync(survey, token)).FieldLossSurveyId;
            }

            UiTestHelper.Run(() =>
            {
                // The form must still be usable after each failure below.
                var view = Open();
                // A search by number, then an empty search, lists the working week again.
                HarvestProcessingTests.InDialog<FieldLossSurveySelectView>(() => Click(view, "ListButton"), list =>
                {
                    var grid = Find<DataGridView>(list, "FieldLossSurveyDataGridView");
                    // True when both created ids are in the grid; the (int) cast assumes every id
                    // cell holds an int.
                    Func<bool> week = () => grid.Rows.Cast<DataGridViewRow>().Count(r => ids.Contains((int)r.Cells["FieldLossSurveyIdColumn"].Value)) == 2;
                    UiTestHelper.PumpUntil(week, "the working week's surveys");
                    // Searching by the first id must leave a single row.
                    Find<TextBox>(list, "SearchTextBox").Text = ids[0].ToString();
                    Find<Button>(list, "SearchButton").PerformClick();
                    UiTestHelper.PumpUntil(() => grid.Rows.Count == 1, "the survey searched for");
                    // An empty search must bring back both surveys.
                    Find<TextBox>(list, "SearchTextBox").Text = "";
                    Find<Button>(list, "SearchButton").PerformClick();
                    UiTestHelper.PumpUntil(week, "the working week's surveys again");
                    // The list is closed here, which lets the ListButton click return.
                    list.Close();
                });
                // The list says why it cannot fetch.
                _standIn.WhileDown(() =>
                {
                    // While the server is down, opening the list must show the error message
                    // prefix.
                    HarvestProcessingTests.InDialog<FieldLossSurveySelectView>(() => Click(view, "ListButton"), list =>
                    {
                        UiTestHelper.WaitForMessage("Attention: Error : ");
                        list.Close();
                    });
                    // So does New, and the form is free again.
                    Click(view, "NewButton");
                    // New fails while the server is down, and the check below is that the loader
                    // panel is hidden and the editors are enabled again.
                    UiTestHelper.WaitForMessage("Unable to create new field loss survey template.");
                    // A loader left visible after the failure would block the form.
                    Assert.False(Find<Panel>(view, "LoaderPanel").Visible);
                    Assert.True(Find<LookUpEdit>(view, "UnitParcelaLookUpEdit").Enabled);
                });

                // The server is up again here, so the list can fetch and the first survey is
                // loaded.
                PickFromList(view, ids[0]);
                // The picked survey counts as loaded once its id shows and its single line is in
                // the grid.
                UiTestHelper.PumpUntil(() => Find<TextBox>(view, "FieldLossSurveyIdTextBox").Text == ids[0].ToString() && Lines(view) == 1, "the survey picked");
                // Removed from the server meanwhile: the update fails, the form is free again, and
                // saving again is still an update, not a new survey.
                service.DeleteFieldLossSurveyAsync(ids[0], 15, token).Wait();
                // Counted after the deletion, so an equal count at the end shows the failed saves
                // created nothing.
                var count = _standIn.Server.Records<FieldLossSurveyDto>("field-loss-surveys").Count;
                // Saving twice shows the first failure did not switch the form to creating a new
                // survey, since the second attempt must fail as an update too.
                for (var n = 0; n < 2; n++)
                {
                    // Cleared each round, so the wait matches this save's message and not the
                    // previous one.
                    lock (UiTestHelper.Messages) UiTestHelper.Messages.Clear();
                    Click(view, "SaveButton");
                    // The message must name the deleted survey's id.
                    UiTestHelper.WaitForMessage($"Unable to update field loss no. {ids[0]}!");
                }
                // Neither failed save may add a record to the server's store.
                Assert.Equal(count, _standIn.Server.Records<FieldLossSurveyDto>("field-loss-surveys").Count);
                // After the failures the loader is hidden and the look-ups can be edited again.
                Assert.False(Find<Panel>(view, "LoaderPanel").Visible);
                // Both look-ups checked here must be enabled.
                Assert.True(Find<LookUpEdit>(view, "UnitParcelaLookUpEdit").Enabled && Find<LookUpEdit>(view, "VarietyLookUpEdit").Enabled);
            });
        }

        [Fact]
        public void Clerk_IsRefusedTheSurvey() => UiTestHelper.Run(() =>
        {
            // Cleared first, so the refusal message found below comes from this click.
            lock (UiTestHelper.Messages) UiTestHelper.Messages.Clear();
            // The clerk role reaches the main window, but the survey entry must be refused.
            ProgramHarness.Click(ProgramHarness.StartAndSignIn("clerk"), "FieldLossSurveyEntryButton");

            // The refusal text must be shown.
            Assert.Contains("You have no access to this action!", UiTestHelper.WaitForMessage("no access"));
            // No survey form may be open after the refusal.
            Assert.Empty(Application.OpenForms.OfType<MaintainFieldLossSurveyView>());
        });

        [Fact]
        public void LineWithoutCountsOrWithABadCount_IsNotPlaced_AndASurveyWithoutLinesIsNotSaved()
        {
            // Counted outside Run, so the final comparison covers every save attempted inside it.
            var before = _standIn.Server.Records<FieldLossSurveyDto>("field-loss-surveys").Count;
            UiTestHelper.Run(() =>
            {
                // The header is filled in, so the refusals below come from the lines alone.
                var view = Open();
                Pick(view, "UnitParcelaLookUpEdit", "Unit Parcela 1");
                Pick(view, "VarietyLookUpEdit", "Grand Nain");

                // A line with no counts at all must be refused with the distribution message.
                EnterLine(view, "Block 15-03");
                UiTestHelper.WaitForMessage("You must have at least one distribution");
                // A count that does not parse must be refused with a message quoting the typed
                // text.
                EnterLine(view, "Block 15-03", ("BearingTextBox", "1x"));
                UiTestHelper.WaitForMessage("1x is an invalid value of quantity!");
                // Neither refused line was placed in the grid.
                Assert.Equal(0, Lines(view));

                // Save with no lines must be refused before anything is sent.
                Click(view, "SaveButton");
                UiTestHelper.WaitForMessage("You must have at least one banana entity placed!");
            });
            // The store holds as many surveys as it did before the test.
            Assert.Equal(before, _standIn.Server.Records<FieldLossSurveyDto>("field-loss-surveys").Count);
        }
    }
}
