/*
 * Contract for the field loss survey list screen. It exposes the service and sub-views it uses,
 * raises load, show, list-change and cell double-click events, and accepts condensed survey rows.
 * It also reports the selected row, controls a loader panel with text, and closes itself.
 */
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces
{
    public interface IFieldLossSurveyListView
    {
        IFieldLossSurveyService FieldLossSurveyService { get; }
        IListToolbarView ListToolbarView { get; }
        IQuerySearchParameterView QuerySearchParameterView { get; }
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }

        event EventHandler Loaded;
        event EventHandler Showed;
        event ListChangedEventHandler ListChanged;
        event DataGridViewCellEventHandler DataGridCellDoubleClicked;

        void SetDatasource(List<FieldLossSurveyCondenseDto> fieldLossSurveys);
        /// <summary>
        /// Returns the condensed row of the data grid that the view considers current.
        /// </summary>
        FieldLossSurveyCondenseDto GetDataGridRowValue();

        void DisplayLoaderPanel();
        void HideLoaderPanel();
        void SetLoaderText(string info);

        void CloseThisView();
    }
}
