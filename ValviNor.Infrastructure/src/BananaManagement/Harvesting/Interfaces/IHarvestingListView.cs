/*
 * Defines what a harvesting list screen offers its caller: the service and four shared sub-views
 * as read-only properties, events for loading, showing, list changes and cell double-clicks, and
 * methods to bind rows, manage a loader panel and close. SetDatasource and GetDataGridRowValue
 * share HarvestingCondenseDto, so a row read back has the same type as the list that was bound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.Infrastructure.Shared.Interfaces;

namespace ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces
{
    public interface IHarvestingListView
    {
        IHarvestingService HarvestingService { get; }
        IListToolbarView ListToolbarView { get; }
        IQuerySearchParameterView QuerySearchParameterView { get; }
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }

        event EventHandler Loaded;
        event EventHandler Showed;
        event ListChangedEventHandler ListChanged;
        /// <summary>
        /// DataGridViewCellEventArgs carries RowIndex and ColumnIndex. GetDataGridRowValue takes no
        /// index, so the view chooses the row it returns.
        /// </summary>
        event DataGridViewCellEventHandler DataGridCellDoubleClicked;


        void SetDatasource(List<HarvestingCondenseDto> harvestings);
        HarvestingCondenseDto GetDataGridRowValue();
        void DisplayLoaderPanel();
        void HideLoaderPanel();
        void SetLoaderText(string info);
        void CloseThisView();
    }
}
