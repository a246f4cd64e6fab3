/*
 * Each refresh runs through GetHarvestingsAsync, which shows the loader panel, asks the harvesting
 * service for rows, sorts them and hands them to the binding source behind the grid, or else shows
 * the error in a message box. The field _harvestingId decides which query runs. The search button
 * and the Enter key set it from the parsed text, while clearing or an empty search reset it to 0
 * so the working period is listed again. InitializeComponent has to run before the constructor
 * touches the toolbar and query views, since their properties return the controls it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Builders;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using ValviNor.UI.Shared.Views;

namespace ValviNor.UI.BananaManagement.Harvesting.Views
{
    /// <summary>
    /// Lists the harvestings of a plantation's working period, searches them by harvesting number,
    /// and hands the double-clicked record to HarvestingCallback, then closes. The plantation and
    /// the working period come from the build it is given.
    /// </summary>
    public class HarvestingSelectView : Form, IHarvestingListView
    {
        /// <summary>
        /// Callers receive the picked row's harvesting id and plantation id; this view does not
        /// await the returned Task.
        /// </summary>
        public delegate Task HarvestingHandler(int id, int plantationId);
        /// <summary>
        /// Must be set before a row is double-clicked, because it is called directly.
        /// </summary>
        public HarvestingHandler HarvestingCallback;

        /// <summary>
        /// Its Harvesting must be non-null, since PlantationId is read from it on every fetch.
        /// BananaWorkingPeriod may be null, which leaves both dates out of the query.
        /// </summary>
        private readonly HarvestingBuild _harvestingBuild;
        private readonly IHarvestingService _harvestingService;
        private readonly string _authToken;
        private List<HarvestingCondenseDto> _harvestings;
        /// <summary>
        /// 0 means list the working period; any other value fetches only that harvesting number.
        /// </summary>
        private int _harvestingId;

        public HarvestingSelectView(HarvestingBuild harvestingBuild, IHarvestingService harvestingService, string authToken)
        {
            _harvestingBuild = harvestingBuild;
            _harvestingService = harvestingService;
            _authToken = authToken;

            InitializeComponent();

            // Of the shared toolbar, only the close event is wired here; the buttons below are
            // hidden.
            ListToolbarView.HideNewButton();
            ListToolbarView.HideEditButton();
            ListToolbarView.HideSaveButton();
            ListToolbarView.HidePrintButton();
            ListToolbarView.HideListButton();
            ListToolbarView.HideListDropDownButton();
            ListToolbarView.HideDeleteButton();
            ListToolbarView.HideRefreshButton();
            ListToolbarView.HideAuditTrailButton();
            ListToolbarView.CloseClicked += (sender, e) => CloseThisView();

            // Loaded wraps Form.Load, so the first fetch starts as the form is first shown.
            Loaded += OnLoad;
            DataGridCellDoubleClicked += OnDataGridCellDoubleClick;
            QuerySearchParameterView.SearchTextBoxKeyUpped += OnSearchTextBoxKeyUp;
            QueryActionView.SearchButtonClicked += OnSearchButtonClick;
            QueryActionView.ClearSearchButtonClicked += OnClearSearchButtonClick;
        }

        #region IHarvestingListView

        public IHarvestingService HarvestingService => _harvestingService;
        public IListToolbarView ListToolbarView => ListToolbar;
        public IQuerySearchParameterView QuerySearchParameterView => QuerySearchParameter;
        public IQueryActionView QueryActionView => QueryAction;
        public IQueryResultInfoView QueryResultInfoView => QueryResultInfo;

        /// <summary>
        /// These events forward subscriptions to the form and its controls, so a handler added
        /// through the interface is attached to the control itself.
        /// </summary>
        public event EventHandler Loaded
        {
            add => Load += value;
            remove => Load -= value;
        }

        public event EventHandler Showed
        {
            add => Shown += value;
            remove => Shown -= value;
        }

        public event ListChangedEventHandler ListChanged
        {
            add => HarvestingBindingSource.ListChanged += value;
            remove => HarvestingBindingSource.ListChanged -= value;
        }

        public event DataGridViewCellEventHandler DataGridCellDoubleClicked
        {
            add => HarvestingDataGridView.CellDoubleClick += value;
            remove => HarvestingDataGridView.CellDoubleClick -= value;
        }

        /// <summary>
        /// The count comes from the list passed in; for example, 3 rows show "3 harvesting(s)
        /// found".
        /// </summary>
        public void SetDatasource(List<HarvestingCondenseDto> harvestings)
        {
            HarvestingBindingSource.DataSource = harvestings;
            QueryResultInfoView.SetQueryResultInfo($"{harvestings.Count} harvesting(s) found");
        }

        /// <summary>
        /// Returns the binding source's current item, which is null when the list is empty.
        /// </summary>
        public HarvestingCondenseDto GetDataGridRowValue()
        {
            return (HarvestingCondenseDto)HarvestingBindingSource.Current;
        }

        public void DisplayLoaderPanel() => LoaderPanel.Visible = true;

        public void HideLoaderPanel() => LoaderPanel.Visible = false;

        public void SetLoaderText(string info) => LoaderLabel.Text = info;

        public void CloseThisView() => Close();

        #endregion

        /// <summary>
        /// GetHarvestingsAsync catches its own failures, so service errors end in a message box
        /// instead of escaping this async void handler.
        /// </summary>
        private async void OnLoad(object sender, EventArgs e)
        {
            await GetHarvestingsAsync();
        }

        private void OnDataGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column headers picks no record.
            if (e.RowIndex < 0) return;

            var harvesting = GetDataGridRowValue();

            HarvestingCallback(harvesting.HarvestingId, harvesting.PlantationId);

            // Closes once the callback has been started, not once its Task has finished.
            CloseThisView();
        }

        private async void OnSearchButtonClick(object sender, EventArgs e)
        {
            var searchParameter = QuerySearchParameterView.GetSearchParameter();

            // An empty search lists the working period again.
            if (string.IsNullOrWhiteSpace(searchParameter))
            {
                _harvestingId = 0;
                await GetHarvestingsAsync();
                return;
            }

            // Input "12" lists harvesting no. 12; input "0" parses but fetches nothing.
            if (!int.TryParse(searchParameter, out _harvestingId))
            {
                // A failed parse also sets _harvestingId to 0, so the next refresh lists the
                // working period again.
                MessageBox.Show("Invalid search parameter! ");
                return;
            }

            if (_harvestingId != 0)
                await GetHarvestingsAsync();
        }

        private void OnSearchTextBoxKeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the button, and the call is not awaited because that
            // handler is async void.
            if (e.KeyCode == Keys.Return)
                OnSearchButtonClick(this, new EventArgs());
        }

        private async void OnClearSearchButtonClick(object sender, EventArgs e)
        {
            _harvestingId = 0;
            QuerySearchParameterView.ClearSearchParameter();
            await GetHarvestingsAsync();
        }

        /// <summary>
        /// For example, with _harvestingId 12 the service is asked for id 12 in the build's
        /// plantation, with no dates. With 0 it is asked for the whole plantation within the
        /// working period's dates, or without date limits when the build has no working period.
        /// </summary>
        private async Task GetHarvestingsAsync()
        {
            SetLoaderText("Fetching data ...");
            DisplayLoaderPanel();

            var plantationId = _harvestingBuild.Harvesting.PlantationId;
            var workingPeriod = _harvestingBuild.BananaWorkingPeriod;
            try
            {
                if (_harvestingId != 0)
                    _harvestings = await _harvestingService.GetHarvestingsAsync(_harvestingId, 0, plantationId, _authToken);
                else
                    _harvestings = await _harvestingService.GetHarvestingsAsync(0, 0, plantationId, _authToken,
                        workingPeriod?.FromDate, workingPeriod?.ToDate);

                // Newest first: descending by number, then by date.
                SetDatasource(_harvestings.OrderByDescending(h => h.HarvestingId)
                    .ThenByDescending(h => h.HarvestingDate).ToList());
                HideLoaderPanel();
            }
            catch (Exception ex)
            {
                HideLoaderPanel();
                // Shows the outer message with the inner one as details when there is one,
                // otherwise the outer message alone.
                string error = ex.InnerException != null
                    ? "Error : " + ex.Message + "\n\nDetails : " + ex.InnerException.Message
                    : ex.Message;
                MessageBox.Show(error, "Attention!");
            }
        }

        #region Init Members

        /// <summary>
        /// Disposing the components container also disposes the binding source, which was created
        /// inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the nine columns added here appear, each bound by
        /// DataPropertyName; the Equipment column reads TransportationEquipmentName. The loader
        /// panel starts hidden and is added to Controls first, so it sits above the grid when
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ListToolbar = new ValviNor.UI.Shared.Views.ListToolbarView();
            this.QuerySearchParameter = new ValviNor.UI.Shared.Views.QuerySearchParameterView();
            this.QueryAction = new ValviNor.UI.Shared.Views.QueryActionView();
            this.QueryResultInfo = new ValviNor.UI.Shared.Views.QueryResultInfoView();
            this.HarvestingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.HarvestingDataGridView = new System.Windows.Forms.DataGridView();
            this.HarvestingIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HarvestingDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TripIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TripNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VarietyNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TeamNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EquipmentNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrailerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperatorNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoaderPanel = new System.Windows.Forms.Panel();
            this.LoaderLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingDataGridView)).BeginInit();
            this.LoaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListToolbar
            // 
            this.ListToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.ListToolbar.Location = new System.Drawing.Point(0, 0);
            this.ListToolbar.Name = "ListToolbar";
            this.ListToolbar.Size = new System.Drawing.Size(800, 39);
            this.ListToolbar.TabIndex = 4;
            // 
            // QuerySearchParameter
            // 
            this.QuerySearchParameter.Location = new System.Drawing.Point(12, 45);
            this.QuerySearchParameter.Name = "QuerySearchParameter";
            this.QuerySearchParameter.Size = new System.Drawing.Size(270, 30);
            this.QuerySearchParameter.TabIndex = 0;
            // 
            // QueryAction
            // 
            this.QueryAction.Location = new System.Drawing.Point(288, 45);
            this.QueryAction.Name = "QueryAction";
            this.QueryAction.Size = new System.Drawing.Size(165, 30);
            this.QueryAction.TabIndex = 1;
            // 
            // HarvestingBindingSource
            // 
            this.HarvestingBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.Harvesting.Dtos.HarvestingCondenseDto);
            // 
            // HarvestingDataGridView
            // 
            this.HarvestingDataGridView.AllowUserToAddRows = false;
            this.HarvestingDataGridView.AllowUserToDeleteRows = false;
            this.HarvestingDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HarvestingDataGridView.AutoGenerateColumns = false;
            this.HarvestingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HarvestingDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HarvestingIdColumn,
            this.HarvestingDateColumn,
            this.TripIdColumn,
            this.TripNoColumn,
            this.VarietyNameColumn,
            this.TeamNameColumn,
            this.EquipmentNameColumn,
            this.TrailerNameColumn,
            this.OperatorNameColumn});
            this.HarvestingDataGridView.DataSource = this.HarvestingBindingSource;
            this.HarvestingDataGridView.Location = new System.Drawing.Point(12, 81);
            this.HarvestingDataGridView.Name = "HarvestingDataGridView";
            this.HarvestingDataGridView.ReadOnly = true;
            this.HarvestingDataGridView.RowHeadersVisible = false;
            this.HarvestingDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.HarvestingDataGridView.Size = new System.Drawing.Size(776, 340);
            this.HarvestingDataGridView.TabIndex = 2;
            // 
            // HarvestingIdColumn
            // 
            this.HarvestingIdColumn.DataPropertyName = "HarvestingId";
            this.HarvestingIdColumn.HeaderText = "No.";
            this.HarvestingIdColumn.Name = "HarvestingIdColumn";
            this.HarvestingIdColumn.Width = 60;
            // 
            // HarvestingDateColumn
            // 
            this.HarvestingDateColumn.DataPropertyName = "HarvestingDate";
            this.HarvestingDateColumn.DefaultCellStyle.Format = "d";
            this.HarvestingDateColumn.HeaderText = "Date";
            this.HarvestingDateColumn.Name = "HarvestingDateColumn";
            this.HarvestingDateColumn.Width = 80;
            // 
            // TripIdColumn
            // 
            this.TripIdColumn.DataPropertyName = "TripId";
            this.TripIdColumn.HeaderText = "Trip id";
            this.TripIdColumn.Name = "TripIdColumn";
            this.TripIdColumn.Width = 60;
            // 
            // TripNoColumn
            // 
            this.TripNoColumn.DataPropertyName = "TripNo";
            this.TripNoColumn.HeaderText = "Trip no";
            this.TripNoColumn.Name = "TripNoColumn";
            this.TripNoColumn.Width = 60;
            // 
            // VarietyNameColumn
            // 
            this.VarietyNameColumn.DataPropertyName = "VarietyName";
            this.VarietyNameColumn.HeaderText = "Variety";
            this.VarietyNameColumn.Name = "VarietyNameColumn";
            this.VarietyNameColumn.Width = 90;
            // 
            // TeamNameColumn
            // 
            this.TeamNameColumn.DataPropertyName = "TeamName";
            this.TeamNameColumn.HeaderText = "Team";
            this.TeamNameColumn.Name = "TeamNameColumn";
            this.TeamNameColumn.Width = 90;
            // 
            // EquipmentNameColumn
            // 
            this.EquipmentNameColumn.DataPropertyName = "TransportationEquipmentName";
            this.EquipmentNameColumn.HeaderText = "Equipment";
            this.EquipmentNameColumn.Name = "EquipmentNameColumn";
            this.EquipmentNameColumn.Width = 100;
            // 
            // TrailerNameColumn
            // 
            this.TrailerNameColumn.DataPropertyName = "TrailerName";
            this.TrailerNameColumn.HeaderText = "Trailer";
            this.TrailerNameColumn.Name = "TrailerNameColumn";
            this.TrailerNameColumn.Width = 100;
            // 
            // OperatorNameColumn
            // 
            this.OperatorNameColumn.DataPropertyName = "OperatorName";
            this.OperatorNameColumn.HeaderText = "Operator";
            this.OperatorNameColumn.Name = "OperatorNameColumn";
            this.OperatorNameColumn.Width = 115;
            // 
            // QueryResultInfo
            // 
            this.QueryResultInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.QueryResultInfo.Location = new System.Drawing.Point(12, 427);
            this.QueryResultInfo.Name = "QueryResultInfo";
            this.QueryResultInfo.Size = new System.Drawing.Size(300, 24);
            this.QueryResultInfo.TabIndex = 3;
            // 
            // LoaderPanel
            // 
            this.LoaderPanel.BackColor = System.Drawing.Color.White;
            this.LoaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoaderPanel.Controls.Add(this.LoaderLabel);
            this.LoaderPanel.Location = new System.Drawing.Point(275, 210);
            this.LoaderPanel.Name = "LoaderPanel";
            this.LoaderPanel.Size = new System.Drawing.Size(250, 50);
            this.LoaderPanel.TabIndex = 5;
            this.LoaderPanel.Visible = false;
            // 
            // LoaderLabel
            // 
            this.LoaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoaderLabel.Name = "LoaderLabel";
            this.LoaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HarvestingSelectView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 460);
            this.Controls.Add(this.LoaderPanel);
            this.Controls.Add(this.HarvestingDataGridView);
            this.Controls.Add(this.QueryResultInfo);
            this.Controls.Add(this.QueryAction);
            this.Controls.Add(this.QuerySearchParameter);
            this.Controls.Add(this.ListToolbar);
            this.MinimizeBox = false;
            this.Name = "HarvestingSelectView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Harvesting List";
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingDataGridView)).EndInit();
            this.LoaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ListToolbarView ListToolbar;
        private QuerySearchParameterView QuerySearchParameter;
        private QueryActionView QueryAction;
        private QueryResultInfoView QueryResultInfo;
        private BindingSource HarvestingBindingSource;
        private DataGridView HarvestingDataGridView;
        private DataGridViewTextBoxColumn HarvestingIdColumn;
        private DataGridViewTextBoxColumn HarvestingDateColumn;
        private DataGridViewTextBoxColumn TripIdColumn;
        private DataGridViewTextBoxColumn TripNoColumn;
        private DataGridViewTextBoxColumn VarietyNameColumn;
        private DataGridViewTextBoxColumn TeamNameColumn;
        private DataGridViewTextBoxColumn EquipmentNameColumn;
        private DataGridViewTextBoxColumn TrailerNameColumn;
        private DataGridViewTextBoxColumn OperatorNameColumn;
        private Panel LoaderPanel;
        private Label LoaderLabel;
        private IContainer components = null;

        #endregion Init Members
    }
}
