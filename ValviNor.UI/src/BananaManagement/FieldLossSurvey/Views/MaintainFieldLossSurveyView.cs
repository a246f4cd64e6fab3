/*
 * Connects a Windows Forms screen for entering field loss survey lines to whatever drives it
 * through IMaintainFieldLossSurveyView. Input leaves as events whose accessors attach the caller's
 * handler directly to a designer control, so handlers receive that control as sender. Results come
 * back through getters that return raw control values, and through setters that fill binding
 * sources, colors, focus and enabled state. The survey DTO passed to SetFieldLossSurvey is the
 * shared state: header edits reach it through data binding, while the line counts are read back as
 * text. Services arrive through the constructor and are only handed back out.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Builders;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using ValviNor.UI.Helpers;

namespace ValviNor.UI.BananaManagement.FieldLossSurvey.Views
{
    /// <summary>
    /// Field loss survey entry screen. The form keeps no rules of its own: every event forwards a
    /// control's event and every method sets or reads a control, for MaintainFieldLossSurveyPresenter.
    /// </summary>
    public partial class MaintainFieldLossSurveyView : Form, IMaintainFieldLossSurveyView
    {
        /// <summary>
        /// The six service fields are set once in the constructor and read only through the
        /// matching properties below; nothing in this class calls them.
        /// </summary>
        readonly IFieldLossSurveyService _fieldLossSurveyService;
        readonly IUnitParcelaService _unitParcelaService;
        readonly IVarietyService _varietyService;
        readonly IBananaEntityService _bananaEntityService;
        readonly IBananaPeriodService _bananaPeriodService;
        readonly IPlantationScopeService _plantationScopeService;

        private FieldLossSurveyBuild _fieldLossSurveyBuild;

        /// <summary>
        /// These read-only pass-throughs let code that holds only the view interface reach the
        /// services the container gave the form.
        /// </summary>
        public IFieldLossSurveyService FieldLossSurveyService => _fieldLossSurveyService;
        public IUnitParcelaService UnitParcelaService => _unitParcelaService;
        public IVarietyService VarietyService => _varietyService;
        public IBananaEntityService BananaEntityService => _bananaEntityService;
        public IBananaPeriodService BananaPeriodService => _bananaPeriodService;
        public IPlantationScopeService PlantationScopeService => _plantationScopeService;
        /// <summary>
        /// ActionView and ResultInfoView are child views created by the designer and exposed
        /// through their query interfaces, so callers subscribe to them directly and not through
        /// events of this form.
        /// </summary>
        public IQueryActionView QueryActionView => ActionView;
        public IQueryResultInfoView QueryResultInfoView => ResultInfoView;

        /// <summary>
        /// The services come from the container; the presenter takes them from the view.
        /// </summary>
        public MaintainFieldLossSurveyView(
            IFieldLossSurveyService fieldLossSurveyService,
            IUnitParcelaService unitParcelaService,
            IVarietyService varietyService,
            IBananaEntityService bananaEntityService,
            IBananaPeriodService bananaPeriodService,
            IPlantationScopeService plantationScopeService)
        {
            // The fields are assigned before InitializeComponent. Every event accessor and method
            // below touches designer controls and depends on InitializeComponent having completed.
            _fieldLossSurveyService = fieldLossSurveyService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Form.Load fires once, just before the form is first shown, so a handler attached after
        /// that point never runs for this instance.
        /// </summary>
        public event EventHandler Loaded
        {
            // The custom add/remove keep no delegate field of their own, because the subscription
            // lives on the underlying event. To detach, pass the same delegate instance that was
            // added. Here the sender is the form; in the control-backed accessors below it is the
            // control.
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        public event EventHandler ButtonCloseClicked
        {
            // A handler attached here receives CloseButton as sender. CloseThisView is the method
            // in this class that actually closes the form.
            add { this.CloseButton.Click += value; }
            remove { this.CloseButton.Click -= value; }
        }

        public event EventHandler ButtonNewClicked
        {
            // NewButton, SaveButton and ListButton follow the same pattern: each subscription sits
            // on the button itself.
            add { this.NewButton.Click += value; }
            remove { this.NewButton.Click -= value; }
        }

        public event EventHandler SaveButtonClicked
        {
            add { this.SaveButton.Click += value; }
            remove { this.SaveButton.Click -= value; }
        }

        public event EventHandler ListButtonClicked
        {
            add { this.ListButton.Click += value; }
            remove { this.ListButton.Click -= value; }
        }

        /// <summary>
        /// The pin items check on click, so Checked has already flipped when Click is raised.
        /// </summary>
        public event EventHandler DateMenuItemClicked
        {
            // Handlers can read the state through CheckDateMenuIfChecked, which returns the
            // Checked flag of this same item.
            add { this.DateMenuItem.Click += value; }
            remove { this.DateMenuItem.Click -= value; }
        }

        public event EventHandler VarietyMenuItemClicked
        {
            // The Checked state of VarietyMenuItem is read back by CheckVarietyMenuIfChecked.
            add { this.VarietyMenuItem.Click += value; }
            remove { this.VarietyMenuItem.Click -= value; }
        }

        /// <summary>
        /// The stand-in DateEdit raises this on every change of its text, so the value read back
        /// may be half typed.
        /// </summary>
        public event EventHandler SurveyDatePickerEditValueChanged
        {
            // GetSurveyDate is the matching reader. It turns any EditValue that is not a DateTime
            // into DateTime.MinValue, so every keystroke that leaves an incomplete date reads as
            // no date.
            add { this.SurveyDateEdit.EditValueChanged += value; }
            remove { this.SurveyDateEdit.EditValueChanged -= value; }
        }

        /// <summary>
        /// The lookup raises TextChanged after EditValueChanged, which the survey binding listens
        /// to, so the bound survey already holds the new id.
        /// </summary>
        public event EventHandler UnitParcelaLookUpTextChanged
        {
            // Because EditValueChanged comes first, GetUnitParcelaValue called inside this handler
            // already returns the newly picked id. CheckUnitParcelaTextIfEmpty reads the same Text
            // whose change raised the event.
            add { this.UnitParcelaLookUpEdit.TextChanged += value; }
            remove { this.UnitParcelaLookUpEdit.TextChanged -= value; }
        }

        public event EventHandler VarietyLookUpTextChanged
        {
            // The variety lookup follows the same order; GetVarietyValue reads its EditValue.
            add { this.VarietyLookUpEdit.TextChanged += value; }
            remove { this.VarietyLookUpEdit.TextChanged -= value; }
        }

        /// <summary>
        /// The Entered events forward Control.Enter (focus arriving), not the Enter key.
        /// </summary>
        public event EventHandler UnitParcelaLookUpEntered
        {
            // Enter fires however focus arrives: Tab, mouse, Select or Focus. The Select...
            // methods and the Next...Component methods below therefore raise these events too.
            add { this.UnitParcelaLookUpEdit.Enter += value; }
            remove { this.UnitParcelaLookUpEdit.Enter -= value; }
        }

        public event EventHandler VarietyLookUpEntered
        {
            add { this.VarietyLookUpEdit.Enter += value; }
            remove { this.VarietyLookUpEdit.Enter -= value; }
        }

        public event EventHandler SurveyDatePickerEntered
        {
            add { this.SurveyDateEdit.Enter += value; }
            remove { this.SurveyDateEdit.Enter -= value; }
        }

        public event EventHandler BananaEntityLookUpEntered
        {
            add { this.BananaEntityLookUpEdit.Enter += value; }
            remove { this.BananaEntityLookUpEdit.Enter -= value; }
        }

        public event EventHandler EstablishedTextBoxEntered
        {
            // The count-box Entered events sit beside the Set...TextBoxColor methods, which take
            // the same boxes, and beside the Set...BackColor methods, which set a caller-chosen
            // color.
            add { this.EstablishedTextBox.Enter += value; }
            remove { this.EstablishedTextBox.Enter -= value; }
        }

        public event EventHandler BearingTextBoxEntered
        {
            add { this.BearingTextBox.Enter += value; }
            remove { this.BearingTextBox.Enter -= value; }
        }

        public event EventHandler ReplantTextBoxEntered
        {
            add { this.ReplantTextBox.Enter += value; }
            remove { this.ReplantTextBox.Enter -= value; }
        }

        public event EventHandler WaterSuckerTextBoxEntered
        {
            add { this.WaterSuckerTextBox.Enter += value; }
            remove { this.WaterSuckerTextBox.Enter -= value; }
        }

        public event EventHandler RegrowthTextBoxEntered
        {
            add { this.RegrowthTextBox.Enter += value; }
            remove { this.RegrowthTextBox.Enter -= value; }
        }

        public event EventHandler LessThanSixTextBoxEntered
        {
            add { this.LessThanSixTextBox.Enter += value; }
            remove { this.LessThanSixTextBox.Enter -= value; }
        }

        public event EventHandler BetweenSixToTwelveTextBoxEntered
        {
            add { this.BetweenSixToTwelveTextBox.Enter += value; }
            remove { this.BetweenSixToTwelveTextBox.Enter -= value; }
        }

        public event EventHandler MoreThanTwelveTextBoxEntered
        {
            add { this.MoreThanTwelveTextBox.Enter += value; }
            remove { this.MoreThanTwelveTextBox.Enter -= value; }
        }

        public event EventHandler MokoRepeatTextBoxEntered
        {
            // MokoRepeatTextBox is the control behind this event and behind RepeatTextBoxLeft,
            // RepeatTextBoxKeyDowned, RepeatTextBoxEnterKeyPressed, SelectRepeatTextBox,
            // GetRepeatValue and SetRepeatBackColor, even though only some of those names carry
            // the Moko prefix.
            add { this.MokoRepeatTextBox.Enter += value; }
            remove { this.MokoRepeatTextBox.Enter -= value; }
        }

        public event EventHandler PanamaOldTextBoxEntered
        {
            add { this.PanamaOldTextBox.Enter += value; }
            remove { this.PanamaOldTextBox.Enter -= value; }
        }

        public event EventHandler PanamaNewTextBoxEntered
        {
            add { this.PanamaNewTextBox.Enter += value; }
            remove { this.PanamaNewTextBox.Enter -= value; }
        }

        public event EventHandler PanamaRepeatTextBoxEntered
        {
            add { this.PanamaRepeatTextBox.Enter += value; }
            remove { this.PanamaRepeatTextBox.Enter -= value; }
        }

        /// <summary>
        /// The Left events forward Control.Leave.
        /// </summary>
        public event EventHandler UnitParcelaLookUpLeft
        {
            // Leave also fires when a Select... or Next...Component method moves focus away.
            // Handlers therefore run for moves made in code as well as for Tab and mouse.
            add { this.UnitParcelaLookUpEdit.Leave += value; }
            remove { this.UnitParcelaLookUpEdit.Leave -= value; }
        }

        public event EventHandler VarietyLookUpLeft
        {
            add { this.VarietyLookUpEdit.Leave += value; }
            remove { this.VarietyLookUpEdit.Leave -= value; }
        }

        public event EventHandler SurveyDatePickerLeft
        {
            // This event is raised by SurveyDateEdit, which sits behind every DatePicker-named
            // member in this class.
            add { this.SurveyDateEdit.Leave += value; }
            remove { this.SurveyDateEdit.Leave -= value; }
        }

        public event EventHandler BananaEntityLookUpLeft
        {
            add { this.BananaEntityLookUpEdit.Leave += value; }
            remove { this.BananaEntityLookUpEdit.Leave -= value; }
        }

        public event EventHandler EstablishedTextBoxLeft
        {
            add { this.EstablishedTextBox.Leave += value; }
            remove { this.EstablishedTextBox.Leave -= value; }
        }

        public event EventHandler BearingTextBoxLeft
        {
            add { this.BearingTextBox.Leave += value; }
            remove { this.BearingTextBox.Leave -= value; }
        }

        public event EventHandler ReplantTextBoxLeft
        {
            add { this.ReplantTextBox.Leave += value; }
            remove { this.ReplantTextBox.Leave -= value; }
        }

        public event EventHandler WaterSuckerTextBoxLeft
        {
            add { this.WaterSuckerTextBox.Leave += value; }
            remove { this.WaterSuckerTextBox.Leave -= value; }
        }

        public event EventHandler RegrowthTextBoxLeft
        {
            add { this.RegrowthTextBox.Leave += value; }
            remove { this.RegrowthTextBox.Leave -= value; }
        }

        public event EventHandler LessThanSixTextBoxLeft
        {
            add { this.LessThanSixTextBox.Leave += value; }
            remove { this.LessThanSixTextBox.Leave -= value; }
        }

        public event EventHandler BetweenSixToTwelveTextBoxLeft
        {
            add { this.BetweenSixToTwelveTextBox.Leave += value; }
            remove { this.BetweenSixToTwelveTextBox.Leave -= value; }
        }

        public event EventHandler MoreThanTwelveTextBoxLeft
        {
            add { this.MoreThanTwelveTextBox.Leave += value; }
            remove { this.MoreThanTwelveTextBox.Leave -= value; }
        }

        public event EventHandler RepeatTextBoxLeft
        {
            // RepeatTextBoxLeft is raised by MokoRepeatTextBox.
            add { this.MokoRepeatTextBox.Leave += value; }
            remove { this.MokoRepeatTextBox.Leave -= value; }
        }

        public event EventHandler PanamaOldTextBoxLeft
        {
            add { this.PanamaOldTextBox.Leave += value; }
            remove { this.PanamaOldTextBox.Leave -= value; }
        }

        public event EventHandler PanamaNewTextBoxLeft
        {
            add { this.PanamaNewTextBox.Leave += value; }
            remove { this.PanamaNewTextBox.Leave -= value; }
        }

        public event EventHandler PanamaRepeatTextBoxLeft
        {
            add { this.PanamaRepeatTextBox.Leave += value; }
            remove { this.PanamaRepeatTextBox.Leave -= value; }
        }

        /// <summary>
        /// Raised by the item rows' binding source, whenever the bound lines are set again.
        /// </summary>
        public event ListChangedEventHandler FieldLossSurveyListChanged
        {
            // In SetFieldLossSurvey, assigning DataSource and then calling ResetBindings each
            // announce a list reset, so a handler can run twice for one call. The ListChangedType
            // on the args distinguishes a reset from a single-item change.
            add { this.FieldLossSurveyItemsBindingSource.ListChanged += value; }
            remove { this.FieldLossSurveyItemsBindingSource.ListChanged -= value; }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees every key before the focused control does.
        /// </summary>
        public event KeyEventHandler FormKeyDowned
        {
            // The sender here is the form itself. In the control-level KeyDowned events below, the
            // sender is the control.
            add { this.KeyDown += value; }
            remove { this.KeyDown -= value; }
        }

        public event KeyEventHandler DataGridKeyDowned
        {
            // The sender is the grid. DataGridRowIndex reports which line is current when the key
            // arrives.
            add { this.FieldLossSurveyItemsDataGridView.KeyDown += value; }
            remove { this.FieldLossSurveyItemsDataGridView.KeyDown -= value; }
        }

        public event KeyEventHandler BananaEntityLookUpKeyDowned
        {
            // The sender is BananaEntityLookUpEdit. HandleBananaLookUpDeleteKey casts that object
            // back to a LookUpEdit.
            add { this.BananaEntityLookUpEdit.KeyDown += value; }
            remove { this.BananaEntityLookUpEdit.KeyDown -= value; }
        }

        public event KeyEventHandler EstablishedTextBoxKeyDowned
        {
            // KeyDown carries arrow keys and other non-character keys that KeyPress never reports.
            // This is where key-driven focus moves through the Next...Component methods can be
            // triggered.
            add { this.EstablishedTextBox.KeyDown += value; }
            remove { this.EstablishedTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler BearingTextBoxKeyDowned
        {
            add { this.BearingTextBox.KeyDown += value; }
            remove { this.BearingTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler ReplantTextBoxKeyDowned
        {
            add { this.ReplantTextBox.KeyDown += value; }
            remove { this.ReplantTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler WaterSuckerTextBoxKeyDowned
        {
            add { this.WaterSuckerTextBox.KeyDown += value; }
            remove { this.WaterSuckerTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler RegrowthTextBoxKeyDowned
        {
            add { this.RegrowthTextBox.KeyDown += value; }
            remove { this.RegrowthTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler LessThanSixTextBoxKeyDowned
        {
            add { this.LessThanSixTextBox.KeyDown += value; }
            remove { this.LessThanSixTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler BetweenSixToTwelveTextBoxKeyDowned
        {
            add { this.BetweenSixToTwelveTextBox.KeyDown += value; }
            remove { this.BetweenSixToTwelveTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler MoreThanTwelveTextBoxKeyDowned
        {
            add { this.MoreThanTwelveTextBox.KeyDown += value; }
            remove { this.MoreThanTwelveTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler RepeatTextBoxKeyDowned
        {
            add { this.MokoRepeatTextBox.KeyDown += value; }
            remove { this.MokoRepeatTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler PanamaOldTextBoxKeyDowned
        {
            add { this.PanamaOldTextBox.KeyDown += value; }
            remove { this.PanamaOldTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler PanamaNewTextBoxKeyDowned
        {
            add { this.PanamaNewTextBox.KeyDown += value; }
            remove { this.PanamaNewTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler PanamaRepeatTextBoxKeyDowned
        {
            add { this.PanamaRepeatTextBox.KeyDown += value; }
            remove { this.PanamaRepeatTextBox.KeyDown -= value; }
        }

        public event KeyEventHandler BananaEntityLookUpKeyUpped
        {
            // KeyUp is exposed only for the banana entity lookup. It runs after KeyDown and
            // KeyPress for the same key.
            add { this.BananaEntityLookUpEdit.KeyUp += value; }
            remove { this.BananaEntityLookUpEdit.KeyUp -= value; }
        }

        /// <summary>
        /// The EnterKeyPressed events forward KeyPress for every character key; handlers test
        /// KeyChar for '\r'.
        /// </summary>
        public event KeyPressEventHandler SurveyDatePickerEnterKeyPressed
        {
            // Setting Handled on the args keeps the character out of the editor. A KeyDown handler
            // that sets SuppressKeyPress stops this event from firing for that key.
            add { this.SurveyDateEdit.KeyPress += value; }
            remove { this.SurveyDateEdit.KeyPress -= value; }
        }

        public event KeyPressEventHandler UnitParcelaLookUpEnterKeyPressed
        {
            add { this.UnitParcelaLookUpEdit.KeyPress += value; }
            remove { this.UnitParcelaLookUpEdit.KeyPress -= value; }
        }

        public event KeyPressEventHandler VarietyLookUpEnterKeyPressed
        {
            add { this.VarietyLookUpEdit.KeyPress += value; }
            remove { this.VarietyLookUpEdit.KeyPress -= value; }
        }

        public event KeyPressEventHandler BananaEntityLookUpEnterKeyPressed
        {
            add { this.BananaEntityLookUpEdit.KeyPress += value; }
            remove { this.BananaEntityLookUpEdit.KeyPress -= value; }
        }

        public event KeyPressEventHandler EstablishedTextBoxEnterKeyPressed
        {
            // The count boxes hand their text back unparsed, so any character that gets through
            // KeyPress ends up in the strings the Get...Value methods return.
            add { this.EstablishedTextBox.KeyPress += value; }
            remove { this.EstablishedTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler BearingTextBoxEnterKeyPressed
        {
            add { this.BearingTextBox.KeyPress += value; }
            remove { this.BearingTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler ReplantTextBoxEnterKeyPressed
        {
            add { this.ReplantTextBox.KeyPress += value; }
            remove { this.ReplantTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler WaterSuckerTextBoxEnterKeyPressed
        {
            add { this.WaterSuckerTextBox.KeyPress += value; }
            remove { this.WaterSuckerTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler RegrowthTextBoxEnterKeyPressed
        {
            add { this.RegrowthTextBox.KeyPress += value; }
            remove { this.RegrowthTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler LessThanSixTextBoxEnterKeyPressed
        {
            add { this.LessThanSixTextBox.KeyPress += value; }
            remove { this.LessThanSixTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler BetweenSixToTwelveTextBoxEnterKeyPressed
        {
            add { this.BetweenSixToTwelveTextBox.KeyPress += value; }
            remove { this.BetweenSixToTwelveTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler MoreThanTwelveTextBoxEnterKeyPressed
        {
            add { this.MoreThanTwelveTextBox.KeyPress += value; }
            remove { this.MoreThanTwelveTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler RepeatTextBoxEnterKeyPressed
        {
            add { this.MokoRepeatTextBox.KeyPress += value; }
            remove { this.MokoRepeatTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler PanamaOldTextBoxEnterKeyPressed
        {
            add { this.PanamaOldTextBox.KeyPress += value; }
            remove { this.PanamaOldTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler PanamaNewTextBoxEnterKeyPressed
        {
            add { this.PanamaNewTextBox.KeyPress += value; }
            remove { this.PanamaNewTextBox.KeyPress -= value; }
        }

        public event KeyPressEventHandler PanamaRepeatTextBoxEnterKeyPressed
        {
            add { this.PanamaRepeatTextBox.KeyPress += value; }
            remove { this.PanamaRepeatTextBox.KeyPress -= value; }
        }

        #endregion Events

        #region Methods

        public void SetViewText(string text)
        {
            // On a Form, Text is the title-bar caption.
            Text = text;
        }

        /// <summary>
        /// Only keeps the reference; the lookups are filled by their own setters.
        /// </summary>
        public void SetBuild(FieldLossSurveyBuild fieldLossSurveyBuild)
        {
            _fieldLossSurveyBuild = fieldLossSurveyBuild;
        }

        /// <summary>
        /// Both unit parcela lists share one lookup; each setter names its own display member.
        /// </summary>
        public void SetUnitParcelaDatasource(List<UnitParcelaDto> unitParcelas)
        {
            // The display member is set before the rows arrive, so the lookup formats the new list
            // with a property that its element type actually has.
            UnitParcelaLookUpEdit.Properties.DisplayMember = "Name";
            UnitParcelaBindingSource.DataSource = unitParcelas;
        }

        public void SetPlantationUnitParcelaDatasource(List<PlantationUnitParcelaDto> unitParcelas)
        {
            // Each setter sets both the display member and the rows, so the lookup never pairs one
            // list's rows with the other's display member; the later call decides both.
            UnitParcelaLookUpEdit.Properties.DisplayMember = "UnitParcelaName";
            UnitParcelaBindingSource.DataSource = unitParcelas;
        }

        public void SetPlantationBananaEntityDatasource(List<PlantationScopeItemDto> bananaEntities)
        {
            // No display member is set here, so the banana entity lookup keeps whatever it was
            // configured with for PlantationScopeItemDto rows.
            BananaEntityBindingSource.DataSource = bananaEntities;
        }

        public void SetVarietyDatasource(List<VarietyDto> varieties)
        {
            // This works the same way for VarietyDto rows: only the rows change.
            VarietyBindingSource.DataSource = varieties;
        }

        /// <summary>
        /// Binds the header to the survey and the grid to its lines. The DTO is live: the header
        /// controls write back into it. ResetBindings refreshes the controls when the same
        /// instance is set again after the caller changed it.
        /// </summary>
        public void SetFieldLossSurvey(FieldLossSurveyDto fieldLossSurvey)
        {
            // The header is bound first, then the lines. With a null survey, the header binding is
            // switched to null and the next step throws NullReferenceException while reading
            // FieldLossSurveyItems.
            FieldLossSurveyBindingSource.DataSource = fieldLossSurvey;
            FieldLossSurveyBindingSource.ResetBindings(false);
            // The grid binds to the survey's own list object, so lines added to or removed from
            // FieldLossSurveyItems are the ones the survey carries. ResetBindings then redraws the
            // grid for changes that raised no notice of their own.
            FieldLossSurveyItemsBindingSource.DataSource = fieldLossSurvey.FieldLossSurveyItems;
            FieldLossSurveyItemsBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Each count box turns light blue when entered; the Set...BackColor methods paint it back.
        /// </summary>
        public void SetEstablishedTextBoxColor()
        {
            // The box itself is passed, so TextBoxColorHandler makes the change.
            // SetEstablishedBackColor writes BackColor directly with a color chosen by the caller.
            TextBoxColorHandler.Handle(EstablishedTextBox);
        }

        public void SetBearingTextBoxColor()
        {
            TextBoxColorHandler.Handle(BearingTextBox);
        }

        public void SetReplantTextBoxColor()
        {
            TextBoxColorHandler.Handle(ReplantTextBox);
        }

        public void SetWaterSuckerTextBoxColor()
        {
            TextBoxColorHandler.Handle(WaterSuckerTextBox);
        }

        public void SetRegrowthTextBoxColor()
        {
            TextBoxColorHandler.Handle(RegrowthTextBox);
        }

        public void SetLessThanSixTextBoxColor()
        {
            TextBoxColorHandler.Handle(LessThanSixTextBox);
        }

        public void SetBetweenSixToTwelveTextBoxColor()
        {
            TextBoxColorHandler.Handle(BetweenSixToTwelveTextBox);
        }

        public void SetMoreThanTwelveTextBoxColor()
        {
            TextBoxColorHandler.Handle(MoreThanTwelveTextBox);
        }

        public void SetMokoRepeatTextBoxColor()
        {
            TextBoxColorHandler.Handle(MokoRepeatTextBox);
        }

        public void SetPanamaOldTextBoxColor()
        {
            TextBoxColorHandler.Handle(PanamaOldTextBox);
        }

        public void SetPanamaNewTextBoxColor()
        {
            TextBoxColorHandler.Handle(PanamaNewTextBox);
        }

        public void SetPanamaRepeatTextBoxColor()
        {
            TextBoxColorHandler.Handle(PanamaRepeatTextBox);
        }

        public void SetFooterStatus(string status)
        {
            // The text is replaced each call and not appended.
            FooterLabel.Text = status;
        }

        /// <summary>
        /// The stand-in lookup has no read-only mode, so read-only is shown as disabled.
        /// </summary>
        public void SetUnitParcelaLookUpNotReadOnly()
        {
            // This sets the same Enabled flag as EnableUnitParcelaLookUp, while
            // SetUnitParcelaLookUpIsReadOnly matches DisableUnitParcelaLookUp; whichever call runs
            // last decides. A disabled lookup cannot take focus, so SelectUnitParcelaLookUp and
            // SetVarietyNextLeftComponent do nothing while it is disabled.
            UnitParcelaLookUpEdit.Enabled = true;
        }

        public void SetUnitParcelaLookUpIsReadOnly()
        {
            UnitParcelaLookUpEdit.Enabled = false;
        }

        public void SetUnitParcelaLookUpNotTabStoppable()
        {
            // Setting TabStop to false only removes the lookup from the Tab order. Clicks, Select
            // and Focus still reach it.
            UnitParcelaLookUpEdit.TabStop = false;
        }

        public void SetUnitParcelaLookUpIsTabStoppable()
        {
            UnitParcelaLookUpEdit.TabStop = true;
        }

        public void SetUnitParcelaLookUpToolTip()
        {
            // SetToolTip replaces any earlier text for this control, so repeated calls leave a
            // single tooltip.
            UnitParcelaToolTip.SetToolTip(UnitParcelaLookUpEdit, "Remove the placed banana entities to change the unit parcela.");
        }

        public void ShowLoaderPanel()
        {
            // Show and Hide flip one Visible flag, so calls do not nest: a single HideLoaderPanel
            // undoes any number of ShowLoaderPanel calls.
            LoaderPanel.Visible = true;
        }

        public void HideLoaderPanel()
        {
            LoaderPanel.Visible = false;
        }

        public void SetLoaderText(string text)
        {
            // The label can be set while the panel is hidden; the text shows the next time
            // ShowLoaderPanel runs.
            LoaderLabel.Text = text;
        }

        public void EnableUnitParcelaLookUp()
        {
            UnitParcelaLookUpEdit.Enabled = true;
        }

        public void DisableUnitParcelaLookUp()
        {
            UnitParcelaLookUpEdit.Enabled = false;
        }

        public void EnableVarietyLookUp()
        {
            // While the variety lookup is disabled, SetBananaEntityNextLeftComponent cannot move
            // focus to it, so focus stays on the banana entity lookup.
            VarietyLookUpEdit.Enabled = true;
        }

        public void DisableVarietyLookUp()
        {
            VarietyLookUpEdit.Enabled = false;
        }

        /// <summary>
        /// Select works before the form is shown, when Focus would do nothing.
        /// </summary>
        public void SelectUnitParcelaLookUp()
        {
            UnitParcelaLookUpEdit.Select();
        }

        public void SelectVarietyLookUp()
        {
            VarietyLookUpEdit.Select();
        }

        public void SelectFieldLossSurveyDatePicker()
        {
            // SurveyDateEdit is the control selected here.
            SurveyDateEdit.Select();
        }

        public void SelectBananaEntityLookUp()
        {
            BananaEntityLookUpEdit.Select();
        }

        public void SelectEstablishedTextBox()
        {
            EstablishedTextBox.Select();
        }

        public void SelectBearingTextBox()
        {
            BearingTextBox.Select();
        }

        public void SelectReplantTextBox()
        {
            ReplantTextBox.Select();
        }

        public void SelectWaterSuckerTextBox()
        {
            WaterSuckerTextBox.Select();
        }

        public void SelectRegrowthTextBox()
        {
            RegrowthTextBox.Select();
        }

        public void SelectLessThanSixTextBox()
        {
            LessThanSixTextBox.Select();
        }

        public void SelectBetweenSixToTwelveTextBox()
        {
            BetweenSixToTwelveTextBox.Select();
        }

        public void SelectMoreThanTwelveTextBox()
        {
            MoreThanTwelveTextBox.Select();
        }

        public void SelectRepeatTextBox()
        {
            MokoRepeatTextBox.Select();
        }

        public void SelectPanamaOldTextBox()
        {
            PanamaOldTextBox.Select();
        }

        public void SelectPanamaNewTextBox()
        {
            PanamaNewTextBox.Select();
        }

        public void SelectPanamaRepeatTextBox()
        {
            PanamaRepeatTextBox.Select();
        }

        public bool CheckDateMenuIfChecked()
        {
            // This reads the item at call time. Inside a DateMenuItemClicked handler it already
            // gives the toggled state.
            return DateMenuItem.Checked;
        }

        public bool CheckVarietyMenuIfChecked()
        {
            return VarietyMenuItem.Checked;
        }

        public bool CheckBananaEntityIfNull()
        {
            // Only null counts as empty, and null is the state left by ClearLineEntryControls and
            // HandleBananaLookUpDeleteKey. An EditValue of 0 returns false here.
            return BananaEntityLookUpEdit.EditValue == null;
        }

        public bool CheckUnitParcelaTextIfEmpty()
        {
            // This tests the displayed Text, not EditValue. An empty lookup with a null EditValue
            // returns true here and 0 from GetUnitParcelaValue.
            return string.IsNullOrEmpty(UnitParcelaLookUpEdit.Text);
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has set the value, and it needs the
        /// editor's window handle to exist. When called on the UI thread, it runs the assignment
        /// directly. The change raises EditValueChanged, so SurveyDatePickerEditValueChanged
        /// handlers run on the UI thread.
        /// </summary>
        public void SetFieldLossSurveyDateComponentValue(DateTime date)
        {
            // Saving calls this from a pool thread, so the editor is set on its own thread.
            SurveyDateEdit.Invoke((Action)(() => SurveyDateEdit.EditValue = date));
        }

        public void SetFieldLossSurveyDateComponentBackColor(Color color)
        {
            // Colors set here stay until set again; nothing in this class restores them on its
            // own.
            SurveyDateEdit.BackColor = color;
        }

        public void SetFieldLossSurveyDateComponentForeColor(Color color)
        {
            SurveyDateEdit.ForeColor = color;
        }

        public void SetFieldLossSurveyDateComponentIsTabStoppable()
        {
            // TabStop only affects Tab order; SelectFieldLossSurveyDatePicker still reaches the
            // editor when TabStop is false.
            SurveyDateEdit.TabStop = true;
        }

        public void SetFieldLossSurveyDateComponentIsNotTabStoppable()
        {
            SurveyDateEdit.TabStop = false;
        }

        public void SetVarietyLookUpBackColor(Color color)
        {
            // The variety lookup's colors work like the date editor's: they are set directly and
            // kept until set again.
            VarietyLookUpEdit.BackColor = color;
        }

        public void SetVarietyLookUpForeColor(Color color)
        {
            VarietyLookUpEdit.ForeColor = color;
        }

        public void SetVarietyLookUpIsTabStoppable()
        {
            VarietyLookUpEdit.TabStop = true;
        }

        public void SetVarietyLookUpIsNotTabStoppable()
        {
            VarietyLookUpEdit.TabStop = false;
        }

        /// <summary>
        /// Throws "... unspecified!" and selects the lookup when nothing is picked.
        /// </summary>
        public void ValidateUnitParcelaLookUpValue()
        {
            // Nothing in this class catches what Evaluate throws, so the exception reaches whoever
            // called this method.
            LookUpEditEvaluator.Evaluate(UnitParcelaLookUpEdit, "unit parcela");
        }

        public void ValidateVarietyLookUpValue()
        {
            LookUpEditEvaluator.Evaluate(VarietyLookUpEdit, "variety");
        }

        public int GetBananaEntityValue()
        {
            // Convert.ToInt32 turns a null EditValue into 0, so an empty lookup reads as id 0. An
            // int value passes through (17 gives 17), and a non-numeric string throws
            // FormatException.
            return Convert.ToInt32(BananaEntityLookUpEdit.EditValue);
        }

        public string GetBananaEntityText()
        {
            // This returns the shown text, which can be empty while EditValue is null.
            return BananaEntityLookUpEdit.Text;
        }

        /// <summary>
        /// One-based, so it equals the current line's SequenceId: the lines are numbered 1..n in
        /// grid order and the grid cannot be sorted.
        /// </summary>
        public int DataGridRowIndex()
        {
            // Index is zero-based, so the third row (Index 2) returns 3. With no current row,
            // CurrentRow is null and this throws NullReferenceException, so callers need at least
            // one line in the grid.
            return FieldLossSurveyItemsDataGridView.CurrentRow.Index + 1;
        }

        public void HandleBananaLookUpDeleteKey(object sender)
        {
            // The sender must be a LookUpEdit, as it is for the sender of
            // BananaEntityLookUpKeyDowned; any other sender throws InvalidCastException.
            var lookUpEdit = (LookUpEdit)sender;
            // The drop-down is closed first and the value cleared after, leaving EditValue null
            // for CheckBananaEntityIfNull.
            lookUpEdit.ClosePopup();
            lookUpEdit.EditValue = null;
        }

        public void ClearLineEntryControls()
        {
            // This resets the entry line: the banana entity lookup goes to null and the twelve
            // count boxes to empty text. The unit parcela, variety and date controls are not
            // touched.
            BananaEntityLookUpEdit.EditValue = null;
            // Clear raises TextChanged on each box but not Enter or Leave, so no focus handlers
            // run.
            EstablishedTextBox.Clear();
            BearingTextBox.Clear();
            ReplantTextBox.Clear();
            WaterSuckerTextBox.Clear();
            RegrowthTextBox.Clear();
            LessThanSixTextBox.Clear();
            BetweenSixToTwelveTextBox.Clear();
            MoreThanTwelveTextBox.Clear();
            MokoRepeatTextBox.Clear();
            PanamaOldTextBox.Clear();
            PanamaNewTextBox.Clear();
            PanamaRepeatTextBox.Clear();
        }

        public void CloseThisView()
        {
            // Close raises FormClosing, which a handler can cancel. On a form shown with Show, a
            // completed close also disposes it, along with its controls and the subscriptions on
            // them.
            Close();
        }

        public void SetUnitParcelaBackColor(Color color)
        {
            // The back color setters write BackColor directly. SetVarietyLookUpBackColor and
            // SetFieldLossSurveyDateComponentBackColor cover the variety and date controls.
            UnitParcelaLookUpEdit.BackColor = color;
        }

        public void SetBananaEntityBackColor(Color color)
        {
            BananaEntityLookUpEdit.BackColor = color;
        }

        public void SetEstablishedBackColor(Color color)
        {
            EstablishedTextBox.BackColor = color;
        }

        public void SetBearingBackColor(Color color)
        {
            BearingTextBox.BackColor = color;
        }

        public void SetReplantBackColor(Color color)
        {
            ReplantTextBox.BackColor = color;
        }

        public void SetWaterSuckerBackColor(Color color)
        {
            WaterSuckerTextBox.BackColor = color;
        }

        public void SetRegrowthBackColor(Color color)
        {
            RegrowthTextBox.BackColor = color;
        }

        public void SetLessThanSixBackColor(Color color)
        {
            LessThanSixTextBox.BackColor = color;
        }

        public void SetBetweenSixToTwelveBackColor(Color color)
        {
            BetweenSixToTwelveTextBox.BackColor = color;
        }

        public void SetMoreThanTwelveBackColor(Color color)
        {
            MoreThanTwelveTextBox.BackColor = color;
        }

        public void SetRepeatBackColor(Color color)
        {
            MokoRepeatTextBox.BackColor = color;
        }

        public void SetPanamaOldBackColor(Color color)
        {
            PanamaOldTextBox.BackColor = color;
        }

        public void SetPanamaNewBackColor(Color color)
        {
            PanamaNewTextBox.BackColor = color;
        }

        public void SetPanamaRepeatBackColor(Color color)
        {
            PanamaRepeatTextBox.BackColor = color;
        }

        /// <summary>
        /// Left and Right walk the entry line as a ring: banana entity, the five bunchy top
        /// counts, the four moko counts, the three panama counts, then back to banana entity.
        /// Variety sits before the ring, after unit parcela.
        /// </summary>
        public void SetVarietyNextLeftComponent()
        {
            // Focus returns false and leaves focus in place when the target cannot take it, for
            // example after DisableUnitParcelaLookUp.
            UnitParcelaLookUpEdit.Focus();
        }

        public void SetBananaEntityNextLeftComponent()
        {
            // Left does not wrap at banana entity: it leaves the entry line for variety, and from
            // there goes on to unit parcela.
            VarietyLookUpEdit.Focus();
        }

        public void SetEstablishedNextLeftComponent()
        {
            BananaEntityLookUpEdit.Focus();
        }

        public void SetBearingNextLeftComponent()
        {
            EstablishedTextBox.Focus();
        }

        public void SetReplantNextLeftComponent()
        {
            BearingTextBox.Focus();
        }

        public void SetWaterSuckerNextLeftComponent()
        {
            ReplantTextBox.Focus();
        }

        public void SetRegrowthNextLeftComponent()
        {
            WaterSuckerTextBox.Focus();
        }

        public void SetLessThanSixNextLeftComponent()
        {
            RegrowthTextBox.Focus();
        }

        public void SetBetweenSixToTwelveNextLeftComponent()
        {
            LessThanSixTextBox.Focus();
        }

        public void SetMoreThanTwelveNextLeftComponent()
        {
            BetweenSixToTwelveTextBox.Focus();
        }

        public void SetRepeatNextLeftComponent()
        {
            MoreThanTwelveTextBox.Focus();
        }

        public void SetPanamaOldNextLeftComponent()
        {
            // Left from the first panama count returns to MokoRepeatTextBox, the last of the moko
            // counts.
            MokoRepeatTextBox.Focus();
        }

        public void SetPanamaNewNextLeftComponent()
        {
            PanamaOldTextBox.Focus();
        }

        public void SetPanamaRepeatNextLeftComponent()
        {
            PanamaNewTextBox.Focus();
        }

        public void SetVarietyNextRightComponent()
        {
            // Each Next...Component call raises Leave on the current control and Enter on the
            // target, so the Left and Entered handlers run for these moves.
            BananaEntityLookUpEdit.Focus();
        }

        public void SetBananaEntityNextRightComponent()
        {
            EstablishedTextBox.Focus();
        }

        public void SetEstablishedNextRightComponent()
        {
            BearingTextBox.Focus();
        }

        public void SetBearingNextRightComponent()
        {
            ReplantTextBox.Focus();
        }

        public void SetReplantNextRightComponent()
        {
            WaterSuckerTextBox.Focus();
        }

        public void SetWaterSuckerNextRightComponent()
        {
            RegrowthTextBox.Focus();
        }

        public void SetRegrowthNextRightComponent()
        {
            LessThanSixTextBox.Focus();
        }

        public void SetLessThanSixNextRightComponent()
        {
            BetweenSixToTwelveTextBox.Focus();
        }

        public void SetBetweenSixToTwelveNextRightComponent()
        {
            MoreThanTwelveTextBox.Focus();
        }

        public void SetMoreThanTwelveNextRightComponent()
        {
            // Right from the last moko count goes on to the first panama count.
            MokoRepeatTextBox.Focus();
        }

        public void SetRepeatNextRightComponent()
        {
            PanamaOldTextBox.Focus();
        }

        public void SetPanamaOldNextRightComponent()
        {
            PanamaNewTextBox.Focus();
        }

        public void SetPanamaNewNextRightComponent()
        {
            PanamaRepeatTextBox.Focus();
        }

        public void SetPanamaRepeatNextRightComponent()
        {
            // Right wraps from the last panama count to banana entity, so Right never leads back
            // to variety or unit parcela.
            BananaEntityLookUpEdit.Focus();
        }

        public int GetUnitParcelaValue()
        {
            // This uses the same conversion as GetBananaEntityValue: a null EditValue gives 0.
            return Convert.ToInt32(UnitParcelaLookUpEdit.EditValue);
        }

        public int GetVarietyValue()
        {
            // A null variety EditValue also gives 0.
            return Convert.ToInt32(VarietyLookUpEdit.EditValue);
        }

        /// <summary>
        /// While a date is half typed, EditValue is the typed text; DateTime.MinValue is returned
        /// then, as for an empty date.
        /// </summary>
        public DateTime GetSurveyDate()
        {
            // A picked date comes back as that DateTime. Null or an incomplete string both give
            // DateTime.MinValue, so comparing with MinValue is how callers detect that no date is
            // set.
            return SurveyDateEdit.EditValue is DateTime date ? date : DateTime.MinValue;
        }

        /// <summary>
        /// The counts come back as typed; QuantityEvaluator parses them.
        /// </summary>
        public string GetEstablishedValue()
        {
            // The text is returned as typed, including spaces or an empty string for a blank box;
            // nothing is trimmed or checked here.
            return EstablishedTextBox.Text;
        }

        public string GetBearingValue()
        {
            return BearingTextBox.Text;
        }

        public string GetReplantValue()
        {
            return ReplantTextBox.Text;
        }

        public string GetWaterSuckerValue()
        {
            return WaterSuckerTextBox.Text;
        }

        public string GetRegrowthValue()
        {
            return RegrowthTextBox.Text;
        }

        public string GetLessThanSixValue()
        {
            return LessThanSixTextBox.Text;
        }

        public string GetBetweenSixToTwelveValue()
        {
            return BetweenSixToTwelveTextBox.Text;
        }

        public string GetMoreThanTwelveValue()
        {
            return MoreThanTwelveTextBox.Text;
        }

        public string GetRepeatValue()
        {
            // GetRepeatValue reads MokoRepeatTextBox.
            return MokoRepeatTextBox.Text;
        }

        public string GetPanamaOldValue()
        {
            return PanamaOldTextBox.Text;
        }

        public string GetPanamaNewValue()
        {
            return PanamaNewTextBox.Text;
        }

        public string GetPanamaRepeatValue()
        {
            // Each getter reads the box's Text at call time, so right after ClearLineEntryControls
            // every count reads as an empty string.
            return PanamaRepeatTextBox.Text;
        }

        #endregion Methods
    }
}
