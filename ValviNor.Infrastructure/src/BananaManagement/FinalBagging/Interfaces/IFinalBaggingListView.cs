/*
 * Defines the contract for the final bagging list form: it exposes the data service and shared
 * toolbar, search and query sub-views, raises load, show, list-change and row double-click events,
 * and lets a presenter fill the grid with condensed items, read the selected row, drive a loader
 * panel and close the form.
 */
using ValviNor.Core.BananaManagement.FinalBagging.Dtos;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces
{
    public interface IFinalBaggingListView
    {
        IFinalBaggingService FinalBaggingService { get; }
        IListToolbarView ListToolbarView { get; }
        IQuerySearchParameterView QuerySearchParameterView { get; }
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }
        event EventHandler Loaded;
        event EventHandler Showed;
        event ListChangedEventHandler ListChanged;
        /// <summary>
        /// DataGridViewCellEventArgs gives the row and column index of the double-clicked cell.
        /// </summary>
        event DataGridViewCellEventHandler DataGridCellDoubleClicked;
        void SetDatasource(List<FinalBaggingCondenseDto> finalBaggings);
        /// <summary>
        /// Returns the condensed item of the current grid row, the same type SetDatasource accepts.
        /// </summary>
        FinalBaggingCondenseDto GetDataGridRowValue();
        void DisplayLoaderPanel();
        void HideLoaderPanel();
        void SetLoaderText(string info);
        void CloseThisView();
    }
}
