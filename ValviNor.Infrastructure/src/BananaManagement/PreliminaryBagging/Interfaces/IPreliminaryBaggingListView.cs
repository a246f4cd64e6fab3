/*
 * Defines a preliminary bagging list screen with its service and four shared sub-views as
 * read-only properties, Loaded, ListChanged and cell double-click events, and methods to bind
 * condensed rows, read the current row back, drive a loader panel and close. It follows the
 * harvesting list contract except that it declares no Showed event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos;
using ValviNor.Infrastructure.Shared.Interfaces;


namespace ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Interfaces
{
    public interface IPreliminaryBaggingListView
    {
        IPreliminaryBaggingService PreliminaryBaggingService { get; }
        IListToolbarView ListToolbarView { get; }
        IQuerySearchParameterView QuerySearchParameterView { get; }
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }

        event EventHandler Loaded;
        event ListChangedEventHandler ListChanged;
        event DataGridViewCellEventHandler DataGridCellDoubleClicked;


        /// <summary>
        /// Takes PreliminaryBaggingCondenseDto, the element type returned by the id-based
        /// GetPreliminaryBaggingsAsync, so that result can be passed in directly.
        /// </summary>
        void SetDatasource(List<PreliminaryBaggingCondenseDto> preliminaryBaggings);
        PreliminaryBaggingCondenseDto GetDataGridRowValue();
        void DisplayLoaderPanel();
        void HideLoaderPanel();
        void SetLoaderText(string info);
        void CloseThisView();
    }
}
