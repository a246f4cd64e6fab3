/*
 * Drives a list view from which the user picks one harvest-processing record. On load it fetches
 * the working period's records for the plantation, shows a loader while fetching and fills the
 * grid sorted by newest id first. A numeric search switches the fetch to that single id, while an
 * empty search or Clear resets the id to 0 and lists the period again. Double-clicking a row
 * passes its ids to HarvestProcessingCallback and closes the view.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValviNor.UI.BananaManagement.HarvestProcessing.Presenters
{
    public class HarvestProcessingSelectPresenter
    {
        private readonly IHarvestProcessingService _harvestProcessingService;
        private readonly IHarvestProcessingListView _harvestProcessingListView;
        private readonly IQuerySearchParameterView _querySearchParameterView;
        private readonly IQueryActionView _queryActionView;
        /// <summary>
        /// The owner assigns HarvestProcessingCallback; a double-click calls it with the chosen
        /// row's HarvestProcessingId and PlantationId.
        /// </summary>
        public delegate Task HarvestProcessingHandler(int id,int plantationId);
        public HarvestProcessingHandler HarvestProcessingCallback;

        private List<HarvestProcessingCondenseDto> _harvestProcessings;
        private readonly BananaPeriodDto _workingPeriod;
        private readonly string _authToken;
        private readonly int _plantationId;
        /// <summary>
        /// Zero selects the working-period query; any other value makes GetHarvestProcessingAsync
        /// ask for that single id.
        /// </summary>
        private int _harvestProcessingId;
        /// <summary>
        /// Refreshed only when a search runs, so between searches it holds the last submitted text
        /// rather than what is typed now.
        /// </summary>
        private string _searchParameter;

        public HarvestProcessingSelectPresenter(IHarvestProcessingListView harvestProcessingListView,
            string authToken,
            BananaPeriodDto workingPeriod,
            int plantationId)
        {
            _harvestProcessingListView = harvestProcessingListView;
            _authToken = authToken;
            _workingPeriod = workingPeriod;
            _plantationId = plantationId;

            _harvestProcessingListView.Loaded += OnLoad;
            _harvestProcessingListView.ListChanged += OnListChange;
            _harvestProcessingListView.DataGridCellDoubleClicked += OnDataGridCellDoubleClick;

            _querySearchParameterView = _harvestProcessingListView.QuerySearchParameterView;
            _querySearchParameterView.SearchTextBoxKeyUpped += OnSearchTextBoxKeyUp;

            _queryActionView = _harvestProcessingListView.QueryActionView;
            _queryActionView.SearchButtonClicked += OnSearchButtonClick;
            _queryActionView.ClearSearchButtonClicked += OnClearSearchButtonClick;

            _harvestProcessingService = _harvestProcessingListView.HarvestProcessingService;
        }

        private void OnDataGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var harvestProcessing = _harvestProcessingListView.GetDataGridRowValue();

            // The returned Task is not awaited, so CloseThisView runs as soon as the callback
            // reaches its first await.
            HarvestProcessingCallback(harvestProcessing.HarvestProcessingId,harvestProcessing.PlantationId);

            _harvestProcessingListView.CloseThisView();
        }
        private void OnClearSearchButtonClick(object sender, EventArgs e)
        {
            // Resetting the id before fetching makes the reload use the working-period dates
            // instead of the last searched id.
            _harvestProcessingId = 0;
            _querySearchParameterView.ClearSearchParameter();
            GetHarvestProcessingAsync();
        }
        private void OnSearchButtonClick(object sender, EventArgs e)
        {
            GetSearchParameter();

            if (string.IsNullOrWhiteSpace(_searchParameter) || string.IsNullOrEmpty(_searchParameter))
            {
                // An empty search lists the whole working period again, as Clear does.
                _harvestProcessingId = 0;
                GetHarvestProcessingAsync();
                return;
            }

            if (!string.IsNullOrWhiteSpace(_searchParameter) || !string.IsNullOrEmpty(_searchParameter))
            {
                // On failure TryParse writes 0 into _harvestProcessingId, so after "abc" a later
                // reload lists the whole period. "42" sets 42 and fetches that id, while "0"
                // parses but triggers no fetch.
                var result = int.TryParse(_searchParameter, out _harvestProcessingId);

                if (result)
                {
                    if (_harvestProcessingId != 0)
                    {
                        GetHarvestProcessingAsync();
                        return;
                    }
                }
                else if (!result)
                {
                    MessageBox.Show("Invalid search parameter! ");
                    return;
                }
            }
        }
        private void GetSearchParameter()
        {
            _searchParameter = _querySearchParameterView.GetSearchParameter();
        }
        private void OnSearchTextBoxKeyUp(object sender, KeyEventArgs e)
        {
            // _searchParameter is the text from the last search, not the current box contents;
            // while that text is blank the search button is enabled.
            if (string.IsNullOrWhiteSpace(_searchParameter) || string.IsNullOrEmpty(_searchParameter))
            {
                _queryActionView.EnableSearchButton();
            }

            else if (string.IsNullOrEmpty(_searchParameter) || string.IsNullOrWhiteSpace(_searchParameter))
            {
                _queryActionView.DisableSearchButton();
            }

            // Enter runs the same path as the search button, which reads the box afresh through
            // GetSearchParameter.
            if (e.KeyCode == Keys.Return)
                OnSearchButtonClick(this, new EventArgs());
        }
        private void OnListChange(object sender, ListChangedEventArgs e)
        {
            // Rebinds the fetched list as it arrived, without the descending sort that OnFetched
            // applies.
            _harvestProcessingListView.SetDatasource(_harvestProcessings);
        }
        private async void OnLoad(object sender, EventArgs e)
        {
            // OnFetched runs once the fetch has completed, so the loader stays up while it runs.
            await GetHarvestProcessingAsync();
            OnFetched();
        }
        private void OnFetching()
        {
            _harvestProcessingListView.SetLoaderText("Fetching data");
            _harvestProcessingListView.DisplayLoaderPanel();
        }
        private void OnFetched()
        {
            _harvestProcessingListView.HideLoaderPanel();

            // A failed fetch leaves the list null, and the grid keeps what it already showed.
            // Example: ids 5, 9, 7 appear as 9, 7, 5, and rows with equal ids put the later date
            // first.
            if (_harvestProcessings != null)
                _harvestProcessingListView.SetDatasource(_harvestProcessings.OrderByDescending(b => b.HarvestProcessingId)
                    .ThenByDescending(b => b.HarvestProcessingDate).ToList());
        }
        private async Task GetHarvestProcessingAsync()
        {
            // Cleared first so a failed call leaves null rather than the previous results;
            // OnFetched then skips the rebind.
            _harvestProcessings = null;
            OnFetching();

            try
            {
                // The id query passes no dates, so the service adds only id and plantationId. The
                // period query always passes both bounds, so fromDate and toDate are added as
                // well.
                if(_harvestProcessingId != 0)
                    _harvestProcessings = await _harvestProcessingService.GetHarvestProcessingsAsync(_harvestProcessingId,
                        _plantationId,
                    _authToken);
                else
                    _harvestProcessings = await _harvestProcessingService.GetHarvestProcessingsAsync(0,
                                    _plantationId,
                                    _authToken,
                                  _workingPeriod.FromDate,
                                  _workingPeriod.ToDate);

                // OnLoad calls OnFetched again after awaiting this method, so on load the grid is
                // bound twice with the same sorted data.
                OnFetched();
            }
            catch (Exception ex)
            {
                // The inner exception's message is folded into the text. No caller awaits this
                // task, so the failure is shown here.
                var error = ex.InnerException != null ? "Error : " + ex.Message + "\n\nDetails : " + ex.InnerException.Message
                   : ex.Message;

                // The loader is hidden before the message so the view does not stay stuck on
                // "Fetching data".
                OnFetched();

                MessageBox.Show(error, "Attention");
            }
        }
    }
}
