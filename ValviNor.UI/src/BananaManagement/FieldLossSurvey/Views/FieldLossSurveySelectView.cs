using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using ValviNor.UI.Shared.Views;

namespace ValviNor.UI.BananaManagement.FieldLossSurvey.Views
{
    /// <summary>
    /// Pick list of field loss surveys. The form only forwards its controls' events and sets what
    /// it is told; FieldLossSurveySelectPresenter does the fetching and searching.
    /// </summary>
    public partial class FieldLossSurveySelectView : Form, IFieldLossSurveyListView
    {
        readonly IFieldLossSurveyService _fieldLossSurveyService;
        readonly ListToolbarView _listToolbarView;

        public IFieldLossSurveyService FieldLossSurveyService => _fieldLossSurveyService;
        public IListToolbarView ListToolbarView => _listToolbarView;
        public IQuerySearchParameterView QuerySearchParameterView => SearchParameterView;
        public IQueryActionView QueryActionView => ActionView;
        public IQueryResultInfoView QueryResultInfoView => ResultInfoView;

        public FieldLossSurveySelectView(IFieldLossSurveyService fieldLossSurveyService)
        {
            _fieldLossSurveyService = fieldLossSurveyService;
            InitializeComponent();

            // Added after InitializeComponent, which creates ToolbarPanel.
            _listToolbarView = new ListToolbarView { Dock = DockStyle.Fill };
            ToolbarPanel.Controls.Add(_listToolbarView);
        }

        public event EventHandler Loaded
        {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        public event EventHandler Showed
        {
            add { this.Shown += value; }
            remove { this.Shown -= value; }
        }

        public event ListChangedEventHandler ListChanged
        {
            add { this.FieldLossSurveyBindingSource.ListChanged += value; }
            remove { this.FieldLossSurveyBindingSource.ListChanged -= value; }
        }

        public event DataGridViewCellEventHandler DataGridCellDoubleClicked
        {
            add { this.FieldLossSurveyDataGridView.CellDoubleClick += value; }
            remove { this.FieldLossSurveyDataGridView.CellDoubleClick -= value; }
        }

        /// <summary>
        /// No ResetBindings here: the presenter answers ListChanged by calling this method again,
        /// and only a new list instance raises ListChanged, so the two calls settle.
        /// </summary>
        public void SetDatasource(List<FieldLossSurveyCondenseDto> fieldLossSurveys)
        {
            FieldLossSurveyBindingSource.DataSource = fieldLossSurveys;
        }

        /// <summary>
        /// The row under the grid's current cell; null when the grid is empty.
        /// </summary>
        public FieldLossSurveyCondenseDto GetDataGridRowValue()
        {
            return FieldLossSurveyBindingSource.Current as FieldLossSurveyCondenseDto;
        }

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
    }
}
