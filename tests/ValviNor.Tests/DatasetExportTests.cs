/*
 * Tests the harvest processing dataset export from the main window. Three records are created
 * through the API: 2 and 30 April 2018 fall inside the range picked later, and 1 May does not. The
 * test then opens DatasetSelectView and checks that Extract without a path is refused. It sets
 * 1–30 April and chooses a file through Save As, which a WinForms timer answers because the dialog
 * is modal. After extracting, it reads the CSV and requires exactly the two April ids.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using ValviNor.UI.BananaManagement.HarvestProcessing.Services;
using ValviNor.UI.Shared.Views;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The harvest processing dataset export as the main window opens it, on the stand-in server.
    /// </summary>
    [Collection("StandIn")]
    public class DatasetExportTests
    {
        /// <summary>
        /// Gives access to the fixture's sign-in and server for this class.
        /// </summary>
        private readonly StandInServerFixture _standIn;

        public DatasetExportTests(StandInServerFixture standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// Reads the blank record for id 0 on plantation 15, sets its date and creates it,
        /// returning the id the server assigned; .Result blocks until each call finishes.
        /// </summary>
        private static int Create(HarvestProcessingApiService service, string token, DateTime day)
        {
            var record = service.GetHarvestProcessingAsync(0, 15, token).Result;
            record.HarvestProcessingDate = day;
            return service.CreateHarvestProcessingAsync(record, token).Result.HarvestProcessingId;
        }

        /// <summary>
        /// Answers Mono's modal Save As dialog, once it shows, with path as the file name.
        /// </summary>
        private static void WhenSaveAsOpens(string path)
        {
            // A Windows Forms timer ticks on the UI thread, so its handler still runs while the
            // modal dialog's own message loop is pumping.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Polls every 50 ms until a visible form titled "Save As" exists; until then the
                // tick returns and the timer keeps running.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Save As");
                if (dialog == null) return;
                // The timer is disposed before the dialog is filled in, so the path is typed and
                // Save is pressed only once.
                timer.Dispose();
                // The file-name box is found by the default name the export proposes, so Single
                // throws if that default changes.
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "harvest_processsing_dataset").Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void Extract_SaysPathIsEmptyBeforeBrowse_ThenWritesTheRecordsOfTheChosenDates()
        {
            var token = _standIn.SignIn();
            var service = new HarvestProcessingApiService(new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip }));
            // The range chosen later is 1 April to 30 April; the record on 30 April must be
            // included, so the end date counts as part of the range.
            var inRange = new[] { Create(service, token, new DateTime(2018, 4, 2)), Create(service, token, new DateTime(2018, 4, 30)) };
            Create(service, token, new DateTime(2018, 5, 1));
            // A unique file name per run, so no earlier file can satisfy the read below.
            var path = Path.Combine(Path.GetTempPath(), "dataset-" + Guid.NewGuid().ToString("N") + ".csv");

            UiTestHelper.Run(() =>
            {
                var mainView = ProgramHarness.StartAndSignIn();
                // The Dataset button ships hidden; its click is raised as the button would.
                HarvestProcessingTests.InDialog<DatasetSelectView>(() => UiTestHelper.Invoke(UiTestHelper.Find<Button>(mainView, "DatasetButton"), "OnClick", EventArgs.Empty), view =>
                {
                    // Extract is pressed before Browse has set any path, which must produce the
                    // empty-path message.
                    UiTestHelper.Find<Button>(view, "ExtractButton").PerformClick();
                    UiTestHelper.WaitForMessage("Path is empty!");

                    UiTestHelper.Find<DateTimePicker>(view, "FromDatePicker").Value = new DateTime(2018, 4, 1);
                    UiTestHelper.Find<DateTimePicker>(view, "ToDatePicker").Value = new DateTime(2018, 4, 30);
                    // Armed before Browse is clicked, because PerformClick does not return until
                    // the modal Save As dialog is closed.
                    WhenSaveAsOpens(path);
                    UiTestHelper.Find<Button>(view, "BrowseButton").PerformClick();
                    // Browse copies the chosen file name into the path box, and Extract uses it
                    // from there.
                    Assert.Equal(path, UiTestHelper.Find<TextBox>(view, "PathTextBox").Text);
                    UiTestHelper.Find<Button>(view, "ExtractButton").PerformClick();
                    UiTestHelper.WaitForMessage("File save to " + path);
                    view.Close();
                });
            });

            // The file is read only after Run returns, and it is deleted before the assertions, so
            // a failing check does not leave it behind.
            var lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.StartsWith("HarvestProcessingId,HarvestProcessingDate,PlantationId,PlantationName,", lines[0]);
            // The first column of every data row, parsed and sorted, must equal the two in-range
            // ids; the 1 May record therefore must be absent.
            Assert.Equal(inRange, lines.Skip(1).Select(l => int.Parse(l.Split(',')[0])).OrderBy(id => id));
        }
    }
}
