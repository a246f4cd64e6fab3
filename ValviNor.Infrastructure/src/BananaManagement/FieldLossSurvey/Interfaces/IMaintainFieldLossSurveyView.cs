/*
 * Defines the contract through which a presenter drives the field loss survey entry form without
 * touching Windows Forms controls directly. The view hands out the data services and shared query
 * sub-views, and raises events as focus enters or leaves an entry control, as keys are pressed and
 * as values change. The presenter answers through the setter methods: it fills lookups, shows a
 * loaded survey, moves focus, recolours controls and toggles read-only or tab stops. It reads
 * input back through the getters. The numeric fields from Established to PanamaRepeat come with
 * parallel Entered, Left, KeyDowned, EnterKeyPressed, Select, colour, next-component and Get
 * members.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Builders;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces
{
    /// <summary>
    /// All members are get-only properties, events or methods, so a consumer can read what the view
    /// supplies but cannot replace a service through this interface.
    /// </summary>
    public interface IMaintainFieldLossSurveyView
    {
        /// <summary>
        /// The view exposes one service per kind of data the form looks up or saves: surveys, unit
        /// parcelas, varieties, banana entities, periods and plantation scope.
        /// </summary>
        IFieldLossSurveyService FieldLossSurveyService { get; }
        IUnitParcelaService UnitParcelaService { get; }
        IVarietyService VarietyService { get; }
        IBananaEntityService BananaEntityService { get; }
        IBananaPeriodService BananaPeriodService { get; }
        IPlantationScopeService PlantationScopeService { get; }
        /// <summary>
        /// These are shared sub-views for the query action bar and the result info area, reused by
        /// other list and maintain views in this document.
        /// </summary>
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }
        /// <summary>
        /// Raised once the form has loaded, which is the natural point for a handler to fill
        /// datasources and set the initial focus.
        /// </summary>
        event EventHandler Loaded;
        event EventHandler ButtonCloseClicked;
        event EventHandler ButtonNewClicked;
        event EventHandler SaveButtonClicked;
        event EventHandler ListButtonClicked;
        /// <summary>
        /// These are menu item clicks; CheckDateMenuIfChecked and CheckVarietyMenuIfChecked report
        /// the checked state a handler may need after one of them fires.
        /// </summary>
        event EventHandler DateMenuItemClicked;
        event EventHandler VarietyMenuItemClicked;
        /// <summary>
        /// Unlike the Entered and Left events, these two fire on each change of value or text, so a
        /// handler runs repeatedly while the user types or picks.
        /// </summary>
        event EventHandler SurveyDatePickerEditValueChanged;
        event EventHandler UnitParcelaLookUpTextChanged;
        event EventHandler VarietyLookUpTextChanged;
        /// <summary>
        /// Focus-enter events, one per entry control; the repeat field's enter event is named
        /// MokoRepeatTextBoxEntered while its other members use Repeat.
        /// </summary>
        event EventHandler UnitParcelaLookUpEntered;
        event EventHandler VarietyLookUpEntered;
        event EventHandler SurveyDatePickerEntered;
        event EventHandler BananaEntityLookUpEntered;
        event EventHandler EstablishedTextBoxEntered;
        event EventHandler BearingTextBoxEntered;
        event EventHandler ReplantTextBoxEntered;
        event EventHandler WaterSuckerTextBoxEntered;
        event EventHandler RegrowthTextBoxEntered;
        event EventHandler LessThanSixTextBoxEntered;
        event EventHandler BetweenSixToTwelveTextBoxEntered;
        event EventHandler MoreThanTwelveTextBoxEntered;
        event EventHandler MokoRepeatTextBoxEntered;
        event EventHandler PanamaOldTextBoxEntered;
        event EventHandler PanamaNewTextBoxEntered;
        event EventHandler PanamaRepeatTextBoxEntered;
        /// <summary>
        /// Focus-leave events, pairing with the Entered events above; a handler here can validate a
        /// field and recolour it through the matching Set*BackColor method.
        /// </summary>
        event EventHandler UnitParcelaLookUpLeft;
        event EventHandler VarietyLookUpLeft;
        event EventHandler SurveyDatePickerLeft;
        event EventHandler BananaEntityLookUpLeft;
        event EventHandler EstablishedTextBoxLeft;
        event EventHandler BearingTextBoxLeft;
        event EventHandler ReplantTextBoxLeft;
        event EventHandler WaterSuckerTextBoxLeft;
        event EventHandler RegrowthTextBoxLeft;
        event EventHandler LessThanSixTextBoxLeft;
        event EventHandler BetweenSixToTwelveTextBoxLeft;
        event EventHandler MoreThanTwelveTextBoxLeft;
        event EventHandler RepeatTextBoxLeft;
        event EventHandler PanamaOldTextBoxLeft;
        event EventHandler PanamaNewTextBoxLeft;
        event EventHandler PanamaRepeatTextBoxLeft;
        /// <summary>
        /// ListChangedEventArgs carries the kind of change and the affected index, so a handler can
        /// tell additions, deletions and item edits in the survey list apart.
        /// </summary>
        event ListChangedEventHandler FieldLossSurveyListChanged;
        /// <summary>
        /// KeyEventArgs exposes KeyCode and modifier state and lets a handler mark the key as
        /// handled, which suits navigation and delete handling.
        /// </summary>
        event KeyEventHandler FormKeyDowned;
        event KeyEventHandler DataGridKeyDowned;
        event KeyEventHandler BananaEntityLookUpKeyDowned;
        event KeyEventHandler EstablishedTextBoxKeyDowned;
        event KeyEventHandler BearingTextBoxKeyDowned;
        event KeyEventHandler ReplantTextBoxKeyDowned;
        event KeyEventHandler WaterSuckerTextBoxKeyDowned;
        event KeyEventHandler RegrowthTextBoxKeyDowned;
        event KeyEventHandler LessThanSixTextBoxKeyDowned;
        event KeyEventHandler BetweenSixToTwelveTextBoxKeyDowned;
        event KeyEventHandler MoreThanTwelveTextBoxKeyDowned;
        event KeyEventHandler RepeatTextBoxKeyDowned;
        event KeyEventHandler PanamaOldTextBoxKeyDowned;
        event KeyEventHandler PanamaNewTextBoxKeyDowned;
        event KeyEventHandler PanamaRepeatTextBoxKeyDowned;
        /// <summary>
        /// Only the banana entity lookup also exposes a key-up event alongside its key-down event.
        /// </summary>
        event KeyEventHandler BananaEntityLookUpKeyUpped;
        /// <summary>
        /// KeyPressEventArgs supplies the typed character; these events are named for the Enter
        /// key, which a handler can compare against KeyChar to advance focus.
        /// </summary>
        event KeyPressEventHandler SurveyDatePickerEnterKeyPressed;
        event KeyPressEventHandler UnitParcelaLookUpEnterKeyPressed;
        event KeyPressEventHandler VarietyLookUpEnterKeyPressed;
        event KeyPressEventHandler BananaEntityLookUpEnterKeyPressed;
        event KeyPressEventHandler EstablishedTextBoxEnterKeyPressed;
        event KeyPressEventHandler BearingTextBoxEnterKeyPressed;
        event KeyPressEventHandler ReplantTextBoxEnterKeyPressed;
        event KeyPressEventHandler WaterSuckerTextBoxEnterKeyPressed;
        event KeyPressEventHandler RegrowthTextBoxEnterKeyPressed;
        event KeyPressEventHandler LessThanSixTextBoxEnterKeyPressed;
        event KeyPressEventHandler BetweenSixToTwelveTextBoxEnterKeyPressed;
        event KeyPressEventHandler MoreThanTwelveTextBoxEnterKeyPressed;
        event KeyPressEventHandler RepeatTextBoxEnterKeyPressed;
        event KeyPressEventHandler PanamaOldTextBoxEnterKeyPressed;
        event KeyPressEventHandler PanamaNewTextBoxEnterKeyPressed;
        event KeyPressEventHandler PanamaRepeatTextBoxEnterKeyPressed;
        /// <summary>
        /// Sets the form's caption text.
        /// </summary>
        void SetViewText(string text);
        /// <summary>
        /// Hands the view a FieldLossSurveyBuild to work with.
        /// </summary>
        void SetBuild(FieldLossSurveyBuild fieldLossSurveyBuild);
        /// <summary>
        /// Two unit parcela datasource setters take different item types, UnitParcelaDto and
        /// PlantationUnitParcelaDto, so a caller picks the one matching the list it loaded.
        /// </summary>
        void SetUnitParcelaDatasource(List<UnitParcelaDto> unitParcelas);
        void SetPlantationUnitParcelaDatasource(List<PlantationUnitParcelaDto> unitParcelas);
        void SetPlantationBananaEntityDatasource(List<PlantationScopeItemDto> bananaEntities);
        void SetVarietyDatasource(List<VarietyDto> varieties);
        /// <summary>
        /// Pushes a whole survey DTO into the view to display.
        /// </summary>
        void SetFieldLossSurvey(FieldLossSurveyDto fieldLossSurvey);
        /// <summary>
        /// These colour setters take no argument, so the colour applied is decided inside the view;
        /// the Set*BackColor methods further down take an explicit Color instead.
        /// </summary>
        void SetEstablishedTextBoxColor();
        void SetBearingTextBoxColor();
        void SetReplantTextBoxColor();
        void SetWaterSuckerTextBoxColor();
        void SetRegrowthTextBoxColor();
        void SetLessThanSixTextBoxColor();
        void SetBetweenSixToTwelveTextBoxColor();
        void SetMoreThanTwelveTextBoxColor();
        void SetMokoRepeatTextBoxColor();
        void SetPanamaOldTextBoxColor();
        void SetPanamaNewTextBoxColor();
        void SetPanamaRepeatTextBoxColor();
        /// <summary>
        /// Writes a status message into the form footer.
        /// </summary>
        void SetFooterStatus(string status);
        /// <summary>
        /// Read-only and tab-stop settings come as separate on/off method pairs rather than boolean
        /// parameters, so a caller invokes the one matching the desired state.
        /// </summary>
        void SetUnitParcelaLookUpNotReadOnly();
        void SetUnitParcelaLookUpIsReadOnly();
        void SetUnitParcelaLookUpNotTabStoppable();
        void SetUnitParcelaLookUpIsTabStoppable();
        void SetUnitParcelaLookUpToolTip();
        /// <summary>
        /// Loader panel methods give progress feedback; SetLoaderText changes the message shown on
        /// the panel.
        /// </summary>
        void ShowLoaderPanel();
        void HideLoaderPanel();
        void SetLoaderText(string text);
        /// <summary>
        /// Enable and disable pairs for the two lookups that the date and variety menu options
        /// relate to.
        /// </summary>
        void EnableUnitParcelaLookUp();
        void DisableUnitParcelaLookUp();
        void EnableVarietyLookUp();
        void DisableVarietyLookUp();
        /// <summary>
        /// Select methods move input focus to one control, letting the presenter enforce the entry
        /// order between fields.
        /// </summary>
        void SelectUnitParcelaLookUp();
        void SelectVarietyLookUp();
        void SelectFieldLossSurveyDatePicker();
        void SelectBananaEntityLookUp();
        void SelectEstablishedTextBox();
        void SelectBearingTextBox();
        void SelectReplantTextBox();
        void SelectWaterSuckerTextBox();
        void SelectRegrowthTextBox();
        void SelectLessThanSixTextBox();
        void SelectBetweenSixToTwelveTextBox();
        void SelectMoreThanTwelveTextBox();
        void SelectRepeatTextBox();
        void SelectPanamaOldTextBox();
        void SelectPanamaNewTextBox();
        void SelectPanamaRepeatTextBox();
        /// <summary>
        /// Each check returns a plain bool read from the current control state, with no side
        /// effects implied by the signature.
        /// </summary>
        bool CheckDateMenuIfChecked();
        bool CheckVarietyMenuIfChecked();
        bool CheckBananaEntityIfNull();
        bool CheckUnitParcelaTextIfEmpty();
        /// <summary>
        /// Date component setters cover value, colours and tab-stop state, giving the date picker
        /// the same treatment as the variety lookup below.
        /// </summary>
        void SetFieldLossSurveyDateComponentValue(DateTime date);
        void SetFieldLossSurveyDateComponentBackColor(Color color);
        void SetFieldLossSurveyDateComponentForeColor(Color color);
        void SetFieldLossSurveyDateComponentIsTabStoppable();
        void SetFieldLossSurveyDateComponentIsNotTabStoppable();
        void SetVarietyLookUpBackColor(Color color);
        void SetVarietyLookUpForeColor(Color color);
        void SetVarietyLookUpIsTabStoppable();
        void SetVarietyLookUpIsNotTabStoppable();
        /// <summary>
        /// Both validation methods return void, so any outcome surfaces only through the view's own
        /// state.
        /// </summary>
        void ValidateUnitParcelaLookUpValue();
        void ValidateVarietyLookUpValue();
        /// <summary>
        /// Returns the selected banana entity as an int id, with GetBananaEntityText giving its
        /// display text.
        /// </summary>
        int GetBananaEntityValue();
        string GetBananaEntityText();
        /// <summary>
        /// Returns the index of the current data grid row as an int.
        /// </summary>
        int DataGridRowIndex();
        /// <summary>
        /// Takes the sender from a key event so the view can act on the banana entity lookup that
        /// raised it.
        /// </summary>
        void HandleBananaLookUpDeleteKey(object sender);
        /// <summary>
        /// Clears the controls used to enter one survey line.
        /// </summary>
        void ClearLineEntryControls();
        /// <summary>
        /// Closes the form.
        /// </summary>
        void CloseThisView();
        void SetUnitParcelaBackColor(Color color);
        void SetBananaEntityBackColor(Color color);
        void SetEstablishedBackColor(Color color);
        void SetBearingBackColor(Color color);
        void SetReplantBackColor(Color color);
        void SetWaterSuckerBackColor(Color color);
        void SetRegrowthBackColor(Color color);
        void SetLessThanSixBackColor(Color color);
        void SetBetweenSixToTwelveBackColor(Color color);
        void SetMoreThanTwelveBackColor(Color color);
        void SetRepeatBackColor(Color color);
        void SetPanamaOldBackColor(Color color);
        void SetPanamaNewBackColor(Color color);
        void SetPanamaRepeatBackColor(Color color);
        /// <summary>
        /// Next-left and next-right methods move focus to the neighbouring entry control, mirroring
        /// the left-to-right order of the numeric fields; the unit parcela lookup has none.
        /// </summary>
        void SetVarietyNextLeftComponent();
        void SetBananaEntityNextLeftComponent();
        void SetEstablishedNextLeftComponent();
        void SetBearingNextLeftComponent();
        void SetReplantNextLeftComponent();
        void SetWaterSuckerNextLeftComponent();
        void SetRegrowthNextLeftComponent();
        void SetLessThanSixNextLeftComponent();
        void SetBetweenSixToTwelveNextLeftComponent();
        void SetMoreThanTwelveNextLeftComponent();
        void SetRepeatNextLeftComponent();
        void SetPanamaOldNextLeftComponent();
        void SetPanamaNewNextLeftComponent();
        void SetPanamaRepeatNextLeftComponent();
        void SetVarietyNextRightComponent();
        void SetBananaEntityNextRightComponent();
        void SetEstablishedNextRightComponent();
        void SetBearingNextRightComponent();
        void SetReplantNextRightComponent();
        void SetWaterSuckerNextRightComponent();
        void SetRegrowthNextRightComponent();
        void SetLessThanSixNextRightComponent();
        void SetBetweenSixToTwelveNextRightComponent();
        void SetMoreThanTwelveNextRightComponent();
        void SetRepeatNextRightComponent();
        void SetPanamaOldNextRightComponent();
        void SetPanamaNewNextRightComponent();
        void SetPanamaRepeatNextRightComponent();
        /// <summary>
        /// Lookups return int ids and the date a DateTime, but the count fields return raw strings,
        /// so parsing and range checks fall to the caller.
        /// </summary>
        int GetUnitParcelaValue();
        int GetVarietyValue();
        DateTime GetSurveyDate();
        string GetEstablishedValue();
        string GetBearingValue();
        string GetReplantValue();
        string GetWaterSuckerValue();
        string GetRegrowthValue();
        string GetLessThanSixValue();
        string GetBetweenSixToTwelveValue();
        string GetMoreThanTwelveValue();
        string GetRepeatValue();
        string GetPanamaOldValue();
        string GetPanamaNewValue();
        string GetPanamaRepeatValue();
    }
}
