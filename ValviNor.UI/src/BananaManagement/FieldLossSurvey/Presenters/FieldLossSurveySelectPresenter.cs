/*
 * Lets the user pick a field loss survey from a grid and hands its id and plantation back through
 * FieldLossSurveyCallback. The constructor subscribes to the list view's events and takes the
 * search, action and service objects from that view. Loading or clearing lists the plantation's
 * surveys within the working period's dates, while a numeric search asks for one survey id
 * instead. Every fetch goes through GetFieldLossSurveysAsync, which shows a loader, stores the
 * result in _fieldLossSurveys and passes it to the grid with the newest id first.
 */
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.Dtos;

namespace ValviNor.UI.BananaManagement.FieldLossSurvey.Presenters
{
    public class FieldLossSurveySelectPresenter
    {
        /// <summary>
        /// Signature of the callback that receives the chosen survey's id and plantation id; it
        /// returns a Task that this presenter does not await.
        /// </summary>
        public delegate Task FieldLossSurveyHandler(int id, int plantationId);
        public FieldLossSurveyHandler FieldLossSurveyCallback;
        private readonly IFieldLossSurveyListView _fieldLossSurveyListView;
        private readonly string _authToken;
        private readonly BananaPeriodDto _workingPeriod;
        private readonly int _plantationId;
        private readonly IQuerySearchParameterView _querySearchParameterView;
        private readonly IQueryActionView _queryActionView;
        private readonly IFieldLossSurveyService _fieldLossSurveyService;
        /// <summary>
        /// Survey id used as a filter by GetFieldLossSurveysAsync; 0 means no id filter, so the
        /// working period's dates are used instead.
        /// </summary>
        private int _fieldLossSurveyId;
        private string _searchParameter;
        /// <summary>
        /// Last fetched list; it is set to null at the start of each fetch and stays null when the
        /// fetch fails, which keeps OnFetched from replacing the grid's data.
        /// </summary>
        private List<FieldLossSurveyCondenseDto> _fieldLossSurveys;
        public FieldLossSurveySelectPresenter(IFieldLossSurveyListView fieldLossSurveyListView, string authToken, BananaPeriodDto workingPeriod, int plantationId)
        {
            _fieldLossSurveyListView = fieldLossSurveyListView;
            _workingPeriod = workingPeriod;
            _plantationId = plantationId;
            _authToken = authToken;
            _fieldLossSurveyListView.Loaded += OnLoad;
            _fieldLossSurveyListView.ListChanged += OnListChange;
            _fieldLossSurveyListView.DataGridCellDoubleClicked += OnDataGridCellDoubleClick;

            _querySearchParameterView = _fieldLossSurveyListView.QuerySearchParameterView;
            _querySearchParameterView.SearchTextBoxKeyUpped += OnSearchTextBoxKeyUp;
            _queryActionView = _fieldLossSurveyListView.QueryActionView;
            _queryActionView.SearchButtonClicked += OnSearchButtonClick;
            _queryActionView.ClearSearchButtonClicked += OnClearButtonClick;
            // The service is taken from the view, so the view must already expose it when this
            // constructor runs.
            _fieldLossSurveyService = _fieldLossSurveyListView.FieldLossSurveyService;
        }

        private void OnDataGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reads the selected row and passes its ids to FieldLossSurveyCallback, which must be
            // assigned before the grid can be double-clicked; the returned task is not awaited, so
            // the view closes right after the call starts.
            var fieldLossSurvey = _fieldLossSurveyListView.GetDataGridRowValue();
            FieldLossSurveyCallback.Invoke(fieldLossSurvey.FieldLossSurveyId, fieldLossSurvey.PlantationId);
            _fieldLossSurveyListView.CloseThisView();
        }

        private void OnClearButtonClick(object sender, EventArgs e)
        {
            // Resetting the id makes the next fetch use the working period's dates instead of an
            // id.
            _fieldLossSurveyId = 0;
            _querySearchParameterView.ClearSearchParameter();
            // The task is not awaited here; errors are caught and shown inside
            // GetFieldLossSurveysAsync.
            GetFieldLossSurveysAsync();
        }

        private void OnSearchButtonClick(object sender, EventArgs e)
        {
            GetSearchParameter();
            if (string.IsNullOrWhiteSpace(_searchParameter) || string.IsNullOrEmpty(_searchParameter))
            {
                // An empty search lists the whole working period again, as Clear does.
                _fieldLossSurveyId = 0;
                GetFieldLossSurveysAsync();
            }

            if (!string.IsNullOrWhiteSpace(_searchParameter) && !string.IsNullOrEmpty(_searchParameter))
            {

                // TryParse writes straight into the filter field: "42" sets it to 42 and fetches
                // that survey, "0" parses but fetches nothing, and "abc" sets it to 0 and shows a
                // message, so a later Clear or empty search lists the period again.
                var isNumber = int.TryParse(_searchParameter, out _fieldLossSurveyId);
                if (isNumber)
                {
                    if (_fieldLossSurveyId != 0)
                    {
                        GetFieldLossSurveysAsync();
                    }
                }
                else if (!isNumber)
                {
                    MessageBox.Show("Invalid search parameter! ");
                }
            }
        }

        private void GetSearchParameter()
        {
            _searchParameter = _querySearchParameterView.GetSearchParameter();
        }

        private void OnSearchTextBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_searchParameter) || string.IsNullOrEmpty(_searchParameter))
            {
                _queryActionView.EnableSearchButton();
            }
            else if (string.IsNullOrEmpty(_searchParameter) || string.IsNullOrWhiteSpace(_searchParameter))
            {
                _queryActionView.DisableSearchButton();
            }

            // Pressing Return takes the same path as clicking the Search button.
            if (e.KeyCode == Keys.Return) OnSearchButtonClick(this, new EventArgs());
        }
        private void OnListChange(object sender, ListChangedEventArgs e)
        {
            // Rebinds the grid to the stored list as it was fetched, without the ordering that
            // OnFetched applies.
            _fieldLossSurveyListView.SetDatasource(_fieldLossSurveys);
        }
        private async void OnLoad(object sender, EventArgs e)
        {
            // The filter is still 0 on first load, so this asks for the whole working period.
            await GetFieldLossSurveysAsync();
            OnFetched();
        }
        private void OnFetching()
        {
            _fieldLossSurveyListView.SetLoaderText("Fetching data");
            _fieldLossSurveyListView.DisplayLoaderPanel();
        }
        private void OnFetched()
        {
            _fieldLossSurveyListView.HideLoaderPanel();
            // Sorts by id descending, breaking ties by date descending; a null list leaves the
            // grid's current data in place.
            if (_fieldLossSurveys != null)
                _fieldLossSurveyListView.SetDatasource(_fieldLossSurveys.OrderByDescending(b => b.FieldLossSurveyId)
                    .ThenByDescending(b => b.FieldLossSurveyDate).ToList());
        }
        private async Task GetFieldLossSurveysAsync()
        {
            _fieldLossSurveys = null;
            OnFetching();
            try
            {
                // With an id the request carries only id and plantation. Without one it carries
                // plantation and the working period's FromDate and ToDate, and the service sends
                // the dates only when both are non-null.
                if (_fieldLossSurveyId != 0)
                {
                    _fieldLossSurveys = await _fieldLossSurveyService.GetFieldLossSurveysAsync(_fieldLossSurveyId, _plantationId, _authToken);
                }
                else
                {
                    _fieldLossSurveys = await _fieldLossSurveyService.GetFieldLossSurveysAsync(0, _plantationId, _authToken, _workingPeriod.FromDate, _workingPeriod.ToDate);
                }

                OnFetched();
            }
            catch (Exception ex)
            {
                // Only the messages of the exception and its inner exception are shown; no caller
                // awaits this task. The loader is hidden before the message.
                string error = ex.InnerException != null ? "Error : " + ex.Message + "\n\nDetails : " + ex.InnerException.Message : ex.Message;
                OnFetched();
                MessageBox.Show(error, "Attention");
            }
        }
    }
}
