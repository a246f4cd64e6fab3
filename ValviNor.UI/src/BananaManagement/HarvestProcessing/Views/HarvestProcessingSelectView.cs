/*
 * Shows a pick list of harvest processing records to a caller that works through
 * IHarvestProcessingListView. The constructor builds the designer controls and then places the
 * shared toolbar, search, action and result views around the grid. The caller fills the grid with
 * SetDatasource and hears row double-clicks through DataGridCellDoubleClicked. It then reads the
 * chosen row with GetDataGridRowValue, which turns the condensed record back into a record that
 * holds only its keys. Around slow work the caller shows, labels and hides the loader panel.
 */
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using ValviNor.UI.Shared.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.UI.BananaManagement.HarvestProcessing.Views
{
    /// <summary>
    /// Pick list of harvest processing records: toolbar, search box with Search and Clear, a
    /// read-only grid of condensed records, a result line and a loader panel over the grid.
    /// </summary>
    public class HarvestProcessingSelectView : Form, IHarvestProcessingListView
    {
        /// <summary>
        /// Set once in the constructor and handed out through the interface-typed properties below,
        /// so callers never need the concrete view types.
        /// </summary>
        readonly IHarvestProcessingService _harvestProcessingService;
        readonly ListToolbarView _listToolbarView;
        readonly QuerySearchParameterView _querySearchParameterView;
        readonly QueryActionView _queryActionView;
        readonly QueryResultInfoView _queryResultInfoView;

        public IHarvestProcessingService HarvestProcessingService => _harvestProcessingService;
        public IListToolbarView ListToolbarView => _listToolbarView;
        public IQuerySearchParameterView QuerySearchParameterView => _querySearchParameterView;
        public IQueryActionView QueryActionView => _queryActionView;
        public IQueryResultInfoView QueryResultInfoView => _queryResultInfoView;

        #region Events

        /// <summary>
        /// Loaded and Showed attach handlers straight to the form's Load and Shown events and keep
        /// no list of their own.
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

        /// <summary>
        /// Raised when the bound list changes after SetDatasource. Binding a list does not raise
        /// it, so the order passed to SetDatasource is the order shown.
        /// </summary>
        public event ListChangedEventHandler ListChanged;

        /// <summary>
        /// Raised for double-clicks on a row; header double-clicks are not passed on.
        /// </summary>
        public event DataGridViewCellEventHandler DataGridCellDoubleClicked;

        #endregion Events

        /// <summary>
        /// InitializeComponent must run first, since ToolbarPanel only exists after it. The search
        /// and action views sit at y 42, just under the 39-pixel toolbar. The result line sits at y
        /// 474, right under the grid, which spans 75 to 471, and its 24-pixel height fits inside
        /// the 500-pixel client area.
        /// </summary>
        public HarvestProcessingSelectView(IHarvestProcessingService harvestProcessingService)
        {
            _harvestProcessingService = harvestProcessingService;
            InitializeComponent();

            _listToolbarView = new ListToolbarView { Dock = DockStyle.Fill };
            ToolbarPanel.Controls.Add(_listToolbarView);
            _querySearchParameterView = new QuerySearchParameterView { Location = new Point(0, 42) };
            _queryActionView = new QueryActionView { Location = new Point(276, 42) };
            _queryResultInfoView = new QueryResultInfoView
            {
                Location = new Point(0, 474),
                Size = new Size(784, 24),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            Controls.Add(_querySearchParameterView);
            Controls.Add(_queryActionView);
            Controls.Add(_queryResultInfoView);
        }

        #region Public Methods

        /// <summary>
        /// The BindingList wraps the caller's list rather than copying it, so changes made through
        /// the binding reach that list. Each call builds a new wrapper with its own relay, and
        /// handlers receive that wrapper as sender.
        /// </summary>
        public void SetDatasource(List<HarvestProcessingCondenseDto> harvestProcessings)
        {
            var bindingList = new BindingList<HarvestProcessingCondenseDto>(harvestProcessings);
            bindingList.ListChanged += (sender, e) => ListChanged?.Invoke(sender, e);
            HarvestProcessingDataGridView.DataSource = bindingList;
        }

        /// <summary>
        /// The grid holds condensed records, so the returned record carries only the id and the
        /// plantation id of the current row.
        /// </summary>
        public HarvestProcessingDto GetDataGridRowValue()
        {
            // Expects a current row, because CurrentRow is null when the grid is empty.
            // DataBoundItem is an element of the list last given to SetDatasource.
            var harvestProcessing = (HarvestProcessingCondenseDto)HarvestProcessingDataGridView.CurrentRow.DataBoundItem;

            return new HarvestProcessingDto
            {
                HarvestProcessingId = harvestProcessing.HarvestProcessingId,
                PlantationId = harvestProcessing.PlantationId
            };
        }

        /// <summary>
        /// LoaderPanel is added to Controls before the grid, so it lies above the grid in z-order
        /// when made visible.
        /// </summary>
        public void DisplayLoaderPanel()
        {
            LoaderPanel.Visible = true;
        }

        public void HideLoaderPanel()
        {
            LoaderPanel.Visible = false;
        }

        public void SetLoaderText(string info)
        {
            LoaderLabel.Text = info;
        }

        public void CloseThisView()
        {
            Close();
        }

        #endregion Public Methods

        private void HarvestProcessingDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                DataGridCellDoubleClicked?.Invoke(sender, e);
        }

        #region Init Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the seven columns declared here appear, each filled
        /// from the property named by its DataPropertyName. Format "d" shows a short date, "t"
        /// shows a short time, and Memo takes the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            ToolbarPanel = new Panel();
            HarvestProcessingDataGridView = new DataGridView();
            HarvestProcessingIdColumn = new DataGridViewTextBoxColumn();
            HarvestProcessingDateColumn = new DataGridViewTextBoxColumn();
            PlantationNameColumn = new DataGridViewTextBoxColumn();
            PlantationStartColumn = new DataGridViewTextBoxColumn();
            PlantationEndColumn = new DataGridViewTextBoxColumn();
            ManCountColumn = new DataGridViewTextBoxColumn();
            MemoColumn = new DataGridViewTextBoxColumn();
            LoaderPanel = new Panel();
            LoaderLabel = new Label();
            ((ISupportInitialize)HarvestProcessingDataGridView).BeginInit();
            LoaderPanel.SuspendLayout();
            SuspendLayout();
            // 
            // ToolbarPanel
            // 
            ToolbarPanel.Dock = DockStyle.Top;
            ToolbarPanel.Location = new Point(0, 0);
            ToolbarPanel.Name = "ToolbarPanel";
            ToolbarPanel.Size = new Size(784, 39);
            ToolbarPanel.TabIndex = 0;
            // 
            // HarvestProcessingDataGridView
            // 
            HarvestProcessingDataGridView.AllowUserToAddRows = false;
            HarvestProcessingDataGridView.AllowUserToDeleteRows = false;
            HarvestProcessingDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            HarvestProcessingDataGridView.AutoGenerateColumns = false;
            HarvestProcessingDataGridView.Columns.AddRange(new DataGridViewColumn[] { HarvestProcessingIdColumn, HarvestProcessingDateColumn, PlantationNameColumn, PlantationStartColumn, PlantationEndColumn, ManCountColumn, MemoColumn });
            HarvestProcessingDataGridView.Location = new Point(0, 75);
            HarvestProcessingDataGridView.MultiSelect = false;
            HarvestProcessingDataGridView.Name = "HarvestProcessingDataGridView";
            HarvestProcessingDataGridView.ReadOnly = true;
            HarvestProcessingDataGridView.RowHeadersVisible = false;
            HarvestProcessingDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            HarvestProcessingDataGridView.Size = new Size(784, 396);
            HarvestProcessingDataGridView.TabIndex = 3;
            HarvestProcessingDataGridView.CellDoubleClick += HarvestProcessingDataGridView_CellDoubleClick;
            // 
            // HarvestProcessingIdColumn
            // 
            HarvestProcessingIdColumn.DataPropertyName = "HarvestProcessingId";
            HarvestProcessingIdColumn.HeaderText = "No.";
            HarvestProcessingIdColumn.Name = "HarvestProcessingIdColumn";
            HarvestProcessingIdColumn.Width = 70;
            // 
            // HarvestProcessingDateColumn
            // 
            HarvestProcessingDateColumn.DataPropertyName = "HarvestProcessingDate";
            HarvestProcessingDateColumn.DefaultCellStyle.Format = "d";
            HarvestProcessingDateColumn.HeaderText = "Date";
            HarvestProcessingDateColumn.Name = "HarvestProcessingDateColumn";
            HarvestProcessingDateColumn.Width = 90;
            // 
            // PlantationNameColumn
            // 
            PlantationNameColumn.DataPropertyName = "PlantationName";
            PlantationNameColumn.HeaderText = "Plantation";
            PlantationNameColumn.Name = "PlantationNameColumn";
            PlantationNameColumn.Width = 160;
            // 
            // PlantationStartColumn
            // 
            PlantationStartColumn.DataPropertyName = "PlantationStart";
            PlantationStartColumn.DefaultCellStyle.Format = "t";
            PlantationStartColumn.HeaderText = "Start";
            PlantationStartColumn.Name = "PlantationStartColumn";
            PlantationStartColumn.Width = 70;
            // 
            // PlantationEndColumn
            // 
            PlantationEndColumn.DataPropertyName = "PlantationEnd";
            PlantationEndColumn.DefaultCellStyle.Format = "t";
            PlantationEndColumn.HeaderText = "End";
            PlantationEndColumn.Name = "PlantationEndColumn";
            PlantationEndColumn.Width = 70;
            // 
            // ManCountColumn
            // 
            ManCountColumn.DataPropertyName = "ManCount";
            ManCountColumn.HeaderText = "Man Count";
            ManCountColumn.Name = "ManCountColumn";
            ManCountColumn.Width = 80;
            // 
            // MemoColumn
            // 
            MemoColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            MemoColumn.DataPropertyName = "Memo";
            MemoColumn.HeaderText = "Memo";
            MemoColumn.Name = "MemoColumn";
            // 
            // LoaderPanel
            // 
            LoaderPanel.Anchor = AnchorStyles.None;
            LoaderPanel.BackColor = SystemColors.Info;
            LoaderPanel.BorderStyle = BorderStyle.FixedSingle;
            LoaderPanel.Controls.Add(LoaderLabel);
            LoaderPanel.Location = new Point(292, 240);
            LoaderPanel.Name = "LoaderPanel";
            LoaderPanel.Size = new Size(200, 50);
            LoaderPanel.TabIndex = 5;
            LoaderPanel.Visible = false;
            // 
            // LoaderLabel
            // 
            LoaderLabel.Dock = DockStyle.Fill;
            LoaderLabel.Name = "LoaderLabel";
            LoaderLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // HarvestProcessingSelectView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 500);
            Controls.Add(LoaderPanel);
            Controls.Add(HarvestProcessingDataGridView);
            Controls.Add(ToolbarPanel);
            Name = "HarvestProcessingSelectView";
            Text = "Harvest Processing List";
            ((ISupportInitialize)HarvestProcessingDataGridView).EndInit();
            LoaderPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Init Members

        private IContainer components = null;
        /// <summary>
        /// Designer fields created in InitializeComponent; the public methods reach the grid, the
        /// loader panel and the loader label through them.
        /// </summary>
        private Panel ToolbarPanel;
        private DataGridView HarvestProcessingDataGridView;
        private DataGridViewTextBoxColumn HarvestProcessingIdColumn;
        private DataGridViewTextBoxColumn HarvestProcessingDateColumn;
        private DataGridViewTextBoxColumn PlantationNameColumn;
        private DataGridViewTextBoxColumn PlantationStartColumn;
        private DataGridViewTextBoxColumn PlantationEndColumn;
        private DataGridViewTextBoxColumn ManCountColumn;
        private DataGridViewTextBoxColumn MemoColumn;
        private Panel LoaderPanel;
        private Label LoaderLabel;
    }
}
