/*
 * Describes the personnel request list screen. It exposes the request service together with the
 * shared toolbar and query sub-views, raises load, show, list-change and cell double-click events,
 * and displays a list of condensed request rows. The grid is filled with
 * PersonnelRequestCondenseDto, yet GetDataGridRowValue returns a full PersonnelRequestDto, so
 * turning the selected row into that type is the view's job.
 */
using ValviNor.Core.HumanResources.PersonnelRequest.Dtos;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValviNor.Infrastructure.HumanResources.PersonnelRequest.Interfaces
{
    public interface IPersonnelRequestListView 
    {
        IPersonnelRequestService PersonnelRequestService { get; }
        IListToolbarView ListToolbarView { get; }
        IQuerySearchParameterView QuerySearchParameterView { get; }
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }

        event EventHandler Loaded;
        event EventHandler Showed;
        event ListChangedEventHandler ListChanged;
        /// <summary>
        /// In WinForms, DataGridViewCellEventArgs reports a RowIndex of -1 when a header cell is
        /// double-clicked.
        /// </summary>
        event DataGridViewCellEventHandler DataGridCellDoubleClicked;

        void SetDatasource(List<PersonnelRequestCondenseDto> personnelRequests);

        PersonnelRequestDto GetDataGridRowValue();

        void DisplayLoaderPanel();
        void HideLoaderPanel();

        void SetLoaderText(string info);

        void CloseThisView();
    }
}
