/*
 * Exports harvest-processing records for one plantation to a CSV file the user picks. The browse
 * handler stores the chosen path in _path, and the extract handler will not run until that path is
 * set. It then locks the extract button and both date pickers, fetches the records between the
 * view's from and to dates through the service the view supplies, and writes them with CsvHelper.
 * Each outcome (fetch failure, write failure or success) unlocks the controls again and is
 * reported in a message box.
 */
using CsvHelper;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValviNor.UI.BananaManagement.HarvestProcessing.Presenters
{
    public class HarvestProcessingDatasetSelectPresenter
    {
        /// <summary>
        /// Read from the view once, in the constructor; a service the view assigns later is not
        /// picked up.
        /// </summary>
        private IHarvestProcessingService _harvestProcessingService;
        private readonly IDatasetSelectView _datasetSelectView;
        private readonly int _plantationId;
        private readonly string _authToken;
        /// <summary>
        /// Only the browse handler assigns this. The default path put in the text box by the
        /// constructor is display text and is not copied here, so extraction needs a browse first.
        /// </summary>
        private string _path;
        /// <summary>
        /// Filled by each fetch and read by WriteCsv, so it always holds the rows from the last
        /// successful fetch.
        /// </summary>
        private List<HarvestProcessingCondenseDto> _harvestProcessings;

        public HarvestProcessingDatasetSelectPresenter(IDatasetSelectView datasetSelectView,
            int plantationId,
            string authToken)
        {
            _authToken = authToken;
            _plantationId = plantationId;
            _datasetSelectView = datasetSelectView;
            _datasetSelectView.SetViewTitle("Harvesting and Processing Dataset Extraction");
            _datasetSelectView.SetPathTextBoxValue(@"C:\harvest_processsing_dataset.csv");
            _datasetSelectView.SetDefaultFileName("harvest_processsing_dataset");
            _datasetSelectView.BrowseLocationButtonClicked += OnBrowseLocationButtonClick;
             _datasetSelectView.ExtractButtonClicked += OnExtractButtonClick;

             _harvestProcessingService = datasetSelectView.HarvestProcessingService;
        }

        private async void OnExtractButtonClick(object sender, EventArgs e)
        {
            // A whitespace-only path such as "   " is rejected along with null and empty ones.
            if (string.IsNullOrEmpty(_path) || string.IsNullOrWhiteSpace(_path))
            {
                MessageBox.Show("Path is empty!");
                return;
            }
            _datasetSelectView.SetExtractButtonText("Extracting...");
            DisableComponents();

            await GetHarvestProcessingsAsync();

            EnableComponents();
        }
        private async Task GetHarvestProcessingsAsync()
        {
            try
            {
                // Id 0 means no id filter, so the service queries by plantationId and adds
                // fromDate and toDate when both dates have values.
                _harvestProcessings = await _harvestProcessingService.GetHarvestProcessingsAsync(0, _plantationId, _authToken,
                    _datasetSelectView.GetFromDate(), _datasetSelectView.GetToDate());
            }
            catch (Exception ex)
            {
                // On a fetch failure WriteCsv is skipped and no file is touched; the controls are
                // unlocked here before returning.
                MessageBox.Show($"Unable to fetch data \n\n Cause : " + ex.Message, "Attention");
                EnableComponents();
                return;
            }

            WriteCsv();
        }
        private void WriteCsv()
        {
            try
            {
                // Append is false, so an existing file at _path is overwritten. Encoding.UTF8
                // makes the StreamWriter write a UTF-8 byte-order mark first.
                using (var streamWriter = new StreamWriter(_path, false, Encoding.UTF8))
                {
                    // InvariantCulture keeps number and date formatting the same on every machine
                    // locale. leaveOpen false lets the CsvWriter dispose the StreamWriter as well.
                    using (var csvWriter = new CsvWriter(streamWriter, CultureInfo.InvariantCulture, false))
                    {
                        csvWriter.WriteRecords(_harvestProcessings);
                    }
                }
                MessageBox.Show("File save to " + _path, "Attention");
                // Only the text box goes back to the default. _path keeps the chosen location, so
                // the next extract writes to that same file again.
                _datasetSelectView.SetPathTextBoxValue(@"C:\harvest_processsing_dataset.csv");
                EnableComponents();
            }
            catch (IOException ex)
            {
                MessageBox.Show($"Unable writing to path! \n\n Cause : " + ex.Message, "Attention");
                EnableComponents();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Unable writing to path! \n\n Cause : " + ex.Message, "Attention");
                EnableComponents();
            }
        }
        private void OnBrowseLocationButtonClick(object sender, EventArgs e)
        {
            _path = _datasetSelectView.OpenSaveDialogue();
            _datasetSelectView.SetPathTextBoxValue(_path);
        }
        private void DisableComponents()
        {
            _datasetSelectView.DisableExtractButton();
            _datasetSelectView.DisableFromDatePicker();
            _datasetSelectView.DisableToDatePicker();
        }
        private void EnableComponents()
        {
            _datasetSelectView.EnableExtractButton();
            _datasetSelectView.EnableFromDatePicker();
            _datasetSelectView.EnableToDatePicker();
        }
    }
}
