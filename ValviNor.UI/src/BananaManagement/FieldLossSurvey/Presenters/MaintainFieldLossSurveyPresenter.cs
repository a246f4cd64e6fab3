/*
 * Runs a data-entry form for field loss surveys: it loads the lookup lists once, then shows either
 * a blank survey template or a stored survey and builds its list of line items. Each of the twelve
 * count boxes is parsed by QuantityEvaluator into a matching int field whenever the box is left or
 * Enter is pressed in it. Enter in the Panama repeat box re-reads all twelve boxes and, through
 * EvaluateLineEntry, adds one item for the chosen banana entity. Saving validates the header and
 * items, creates or updates the survey through the service, then fetches a fresh template and
 * applies any pinned date and variety to it. _fieldLossSurvey, _isEditing, _isSaved and the pin
 * fields are shared by all these paths, and the load must finish before any other handler reads
 * the lookup data.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Builders;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Views;
using ValviNor.UI.Helpers;
using System;
using System.Linq;
using ValviNor.Core.SystemManagement.Dtos;
using ValviNor.Core.Auth.Dtos;
using System.Collections.Generic;

namespace ValviNor.UI.BananaManagement.FieldLossSurvey.Presenters
{
    /// <summary>
    /// Holds the survey being entered in _fieldLossSurvey and reacts to every event the view
    /// raises. The services are read from the view in the constructor, and the lookup data is built
    /// on the view's Loaded event, so the other handlers rely on that load having run first.
    /// </summary>
    public class MaintainFieldLossSurveyPresenter
    {
        private readonly IMaintainFieldLossSurveyView _maintainFieldLossSurveyView;
        /// <summary>
        /// LocalUserId from this token is used for the menu access check and is stamped as UserId
        /// on the survey before every create, update and template refresh.
        /// </summary>
        private readonly Core.Auth.Dtos.UserToken _userToken;

        /// <summary>
        /// These services are taken from the view's properties in the constructor and are passed to
        /// the builder in BuildFieldLossSurvey.
        /// </summary>
        private readonly Infrastructure.BananaManagement.FieldLossSurvey.Interfaces.IFieldLossSurveyService _fieldLossSurveyService;
        private readonly Infrastructure.BananaManagement.UnitParcela.Interfaces.IUnitParcelaService _unitParcelaService;
        private readonly Infrastructure.BananaManagement.Variety.Interfaces.IVarietyService _varietyService;
        private readonly Infrastructure.BananaManagement.BusinessEntity.Interfaces.IBananaEntityService _bananaEntityService;
        private readonly Infrastructure.BananaManagement.BananaPeriod.Interfaces.IBananaPeriodService _bananaPeriodService;
        private readonly Infrastructure.BananaManagement.PlantationScope.Interfaces.IPlantationScopeService _plantationScopeService;      

        private readonly string _authToken;
        /// <summary>
        /// Used only to build the lookup lists and the first survey; later fetches and saves use
        /// _fieldLossSurvey.PlantationId instead.
        /// </summary>
        private readonly int _plantationId;

        /// <summary>
        /// Result of the builder chain: unit parcela, variety and banana entity lists, banana
        /// periods and the working period. After a successful save its FieldLossSurvey holds the
        /// survey returned by the service, whose id appears in the confirmation and in the
        /// edit-mode recovery.
        /// </summary>
        private FieldLossSurveyBuild _fieldLossSurveyBuild;
        /// <summary>
        /// The survey bound to the view. It is replaced on every fetch, and its
        /// FieldLossSurveyItems list is changed in place by PlaceLineEntry and RemoveRow.
        /// </summary>
        private FieldLossSurveyDto _fieldLossSurvey;

        /// <summary>
        /// Last successfully evaluated value of each count box. A box that fails evaluation leaves
        /// its field unchanged. The presenter does not reset these after an item is placed; the
        /// next Enter in the Panama repeat box re-reads all twelve boxes before an item is built
        /// from them.
        /// </summary>
        private int _establishedCase;
        private int _bearingCase;
        private int _replantCase;
        private int _waterSuckerCase;
        private int _regrowthCase;
        private int _lessThanSixCase;
        private int _sixToTwelveCase;
        private int _moreThanTwelveCase;
        private int _repeatCase;
        private int _oldCase;
        private int _newCase;
        private int _panamaRepeatCase;

        /// <summary>
        /// True while the survey on screen is a stored one. It selects update over create in
        /// SaveFieldLossSurvey and stops SetPinned from overwriting the stored date and variety.
        /// </summary>
        private bool _isEditing;

        /// <summary>
        /// Set once the create or update call of a save has gone through, before the template for
        /// the next survey is fetched.
        /// </summary>
        private bool _isSaved;

        /// <summary>
        /// Set by the date menu item. While pinned, _pinnedDate follows every change of the date
        /// picker and is copied into each new template by SetPinned.
        /// </summary>
        private bool _dateIsPinned;
        private DateTime? _pinnedDate = null;

        /// <summary>
        /// Set by the variety menu item. While pinned, _pinnedVarietyId follows the variety lookup
        /// and is copied into each new template by SetPinned.
        /// </summary>
        private bool _varietyIsPinned;
        private int _pinnedVarietyId;

        /// <summary>
        /// Menu entry whose access is checked in the constructor.
        /// </summary>
        private const int menuId = 300852;

        public MaintainFieldLossSurveyPresenter(
            IMaintainFieldLossSurveyView maintainFieldLossSurveyView,
            List<UserMenuDto> userMenus,
            UserToken userToken,
            string authToken,
            int plantationId)
        {
            // A failed access check leaves the constructor by exception before any view event is
            // wired, so no presenter ends up attached to the view.
            try
            {
                AccessVerifier.VerifyUserAccess(userMenus, userToken.User.user_metadata.LocalUserId, menuId);
            }
            catch
            {
                throw;
            }
            
            _authToken = authToken;
            _userToken = userToken;

            _plantationId = plantationId;
            _maintainFieldLossSurveyView = maintainFieldLossSurveyView;
            // OnLoad builds all lookup data and the first survey; most other handlers read
            // _fieldLossSurveyBuild or _fieldLossSurvey and depend on it having run.
            _maintainFieldLossSurveyView.Loaded += OnLoad;
            _maintainFieldLossSurveyView.FieldLossSurveyListChanged += OnFieldLossSurveyListChange;
            _maintainFieldLossSurveyView.UnitParcelaLookUpTextChanged += OnUnitParcelaLookUpTextChange;
            _maintainFieldLossSurveyView.VarietyLookUpTextChanged += OnVarietyLookUpTextChange;
            _maintainFieldLossSurveyView.SurveyDatePickerEditValueChanged += OnSurveyDatePickerEditValueChange;

            _maintainFieldLossSurveyView.ButtonCloseClicked += OnButtonCloseClick;
            _maintainFieldLossSurveyView.ButtonNewClicked += OnButtonNewClick;
            _maintainFieldLossSurveyView.SaveButtonClicked += OnSaveButtonClick;
            _maintainFieldLossSurveyView.ListButtonClicked += OnListButtonClick;

            _maintainFieldLossSurveyView.DateMenuItemClicked += OnDateMenuItemClick;
            _maintainFieldLossSurveyView.VarietyMenuItemClicked += OnVarietyMenuItemClick;

            _maintainFieldLossSurveyView.FormKeyDowned += OnFormKeyDown;
            _maintainFieldLossSurveyView.DataGridKeyDowned += OnDataGridKeyDown;

            _maintainFieldLossSurveyView.BananaEntityLookUpKeyDowned += OnBananaEntityLookUpKeyDown;

            // Left and Right arrow keys in the line entry controls move focus between neighbouring
            // controls; the view decides which control is next.
            _maintainFieldLossSurveyView.EstablishedTextBoxKeyDowned += OnEstablishedTextBoxKeyDown;
            _maintainFieldLossSurveyView.BearingTextBoxKeyDowned += OnBearingTextBoxKeyDown;
            _maintainFieldLossSurveyView.ReplantTextBoxKeyDowned += OnReplantTextBoxKeyDown;
            _maintainFieldLossSurveyView.WaterSuckerTextBoxKeyDowned += OnWaterSuckerTextBoxKeyDown;
            _maintainFieldLossSurveyView.RegrowthTextBoxKeyDowned += OnRegrowthTextBoxKeyDown;
            _maintainFieldLossSurveyView.LessThanSixTextBoxKeyDowned += OnLessThanSixTextBoxKeyDown;
            _maintainFieldLossSurveyView.BetweenSixToTwelveTextBoxKeyDowned += OnBetweenSixToTwelveTextBoxKeyDown;
            _maintainFieldLossSurveyView.MoreThanTwelveTextBoxKeyDowned += OnMoreThanTwelveTextBoxKeyDown;
            _maintainFieldLossSurveyView.RepeatTextBoxKeyDowned += OnRepeatTextBoxKeyDown;
            _maintainFieldLossSurveyView.PanamaOldTextBoxKeyDowned += OnPanamaOldTextBoxKeyDown;
            _maintainFieldLossSurveyView.PanamaNewTextBoxKeyDowned += OnPanamaNewTextBoxKeyDown;
            _maintainFieldLossSurveyView.PanamaRepeatTextBoxKeyDowned += PanamaRepeatTextBoxKeyDown;
            _maintainFieldLossSurveyView.BananaEntityLookUpKeyUpped += OnBananaEntityLookUpKeyUp;

            // Enter handlers highlight the focused control; the unit parcela one also filters the
            // banana entity list.
            _maintainFieldLossSurveyView.UnitParcelaLookUpEntered += OnUnitParcelaLookUpEnter;
            _maintainFieldLossSurveyView.SurveyDatePickerEntered += OnSurveyDatePickerEnter;
            _maintainFieldLossSurveyView.VarietyLookUpEntered += OnVarietyLookUpEnter;
            _maintainFieldLossSurveyView.BananaEntityLookUpEntered += OnBananaEntityLookUpEnter;
            _maintainFieldLossSurveyView.EstablishedTextBoxEntered += OnEstablishedTextBoxEnter;
            _maintainFieldLossSurveyView.BearingTextBoxEntered += OnBearingTextBoxEnter;
            _maintainFieldLossSurveyView.ReplantTextBoxEntered += OnReplantTextBoxEnter;
            _maintainFieldLossSurveyView.WaterSuckerTextBoxEntered += WaterSuckerTextBoxEnter;
            _maintainFieldLossSurveyView.RegrowthTextBoxEntered += OnRegrowthTextBoxEnter;
            _maintainFieldLossSurveyView.LessThanSixTextBoxEntered += OnLessThanSixTextBoxEnter;
            _maintainFieldLossSurveyView.BetweenSixToTwelveTextBoxEntered += OnBetweenSixToTwelveTextBoxEnter;
            _maintainFieldLossSurveyView.MoreThanTwelveTextBoxEntered += OnMoreThanTwelveTextBoxEnter;
            _maintainFieldLossSurveyView.MokoRepeatTextBoxEntered += OnMokoRepeatTextBoxEnter;
            _maintainFieldLossSurveyView.PanamaOldTextBoxEntered += OnPanamaOldTextBoxEnter;
            _maintainFieldLossSurveyView.PanamaNewTextBoxEntered += OnPanamaNewTextBoxEnter;
            _maintainFieldLossSurveyView.PanamaRepeatTextBoxEntered += OnPanamaRepeatTextBoxEnter;

            // Enter-key handlers parse the box they belong to and move focus right; the Panama
            // repeat one also places the line item.
            _maintainFieldLossSurveyView.UnitParcelaLookUpEnterKeyPressed += OnUnitParcelaLookUpEnterKeyPress;
            _maintainFieldLossSurveyView.VarietyLookUpEnterKeyPressed += OnVarietyLookUpEnterKeyPress;
            _maintainFieldLossSurveyView.BananaEntityLookUpEnterKeyPressed += OnBananaEntityLookUpEnterKeyPress;
            _maintainFieldLossSurveyView.EstablishedTextBoxEnterKeyPressed += OnEstablishedTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.BearingTextBoxEnterKeyPressed += OnBearingTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.ReplantTextBoxEnterKeyPressed += OnReplantTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.WaterSuckerTextBoxEnterKeyPressed += WaterSuckerTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.RegrowthTextBoxEnterKeyPressed += OnRegrowthTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.LessThanSixTextBoxEnterKeyPressed += OnLessThanSixTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.BetweenSixToTwelveTextBoxEnterKeyPressed += OnBetweenSixToTwelveTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.MoreThanTwelveTextBoxEnterKeyPressed += OnMoreThanTwelveTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.RepeatTextBoxEnterKeyPressed += OnMokoRepeatTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.PanamaOldTextBoxEnterKeyPressed += OnPanamaOldTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.PanamaNewTextBoxEnterKeyPressed += OnPanamaNewTextBoxEnterKeyPress;
            _maintainFieldLossSurveyView.PanamaRepeatTextBoxEnterKeyPressed += OnPanamaRepeatTextBoxEnterKeyPress;

            // Leave handlers reset the highlight, and for the count boxes also parse the typed
            // value.
            _maintainFieldLossSurveyView.UnitParcelaLookUpLeft += OnUnitParcelaLookUpLeave;
            _maintainFieldLossSurveyView.VarietyLookUpLeft += OnVarietyLookUpLeave;
            _maintainFieldLossSurveyView.BananaEntityLookUpLeft += OnBananaEntityLookUpLeave;

            _maintainFieldLossSurveyView.SurveyDatePickerLeft += OnSurveyDatePickerLeave;
            _maintainFieldLossSurveyView.EstablishedTextBoxLeft += OnEstablishedTextBoxLeave;
            _maintainFieldLossSurveyView.BearingTextBoxLeft += OnBearingTextBoxLeave;
            _maintainFieldLossSurveyView.ReplantTextBoxLeft += OnReplantTextBoxLeave;
            _maintainFieldLossSurveyView.WaterSuckerTextBoxLeft += WaterSuckerTextBoxLeave;
            _maintainFieldLossSurveyView.RegrowthTextBoxLeft += OnRegrowthTextBoxLeave;
            _maintainFieldLossSurveyView.LessThanSixTextBoxLeft += OnLessThanSixTextBoxLeave;
            _maintainFieldLossSurveyView.BetweenSixToTwelveTextBoxLeft += OnBetweenSixToTwelveTextBoxLeave;
            _maintainFieldLossSurveyView.MoreThanTwelveTextBoxLeft += OnMoreThanTwelveTextBoxLeave;
            _maintainFieldLossSurveyView.RepeatTextBoxLeft += OnMokoRepeatTextBoxLeave;
            _maintainFieldLossSurveyView.PanamaOldTextBoxLeft += OnPanamaOldTextBoxLeave;
            _maintainFieldLossSurveyView.PanamaNewTextBoxLeft += OnPanamaNewTextBoxLeave;
            _maintainFieldLossSurveyView.PanamaRepeatTextBoxLeft += OnPanamaRepeatTextBoxLeave;



            // OnLoad passes these to FieldLossSurveyBuilder, so the view must expose them by the
            // time it raises Loaded.
            _fieldLossSurveyService = _maintainFieldLossSurveyView.FieldLossSurveyService;
            _unitParcelaService = _maintainFieldLossSurveyView.UnitParcelaService;
            _varietyService = _maintainFieldLossSurveyView.VarietyService;
            _bananaEntityService = _maintainFieldLossSurveyView.BananaEntityService;
            _bananaPeriodService = _maintainFieldLossSurveyView.BananaPeriodService;
            _plantationScopeService = _maintainFieldLossSurveyView.PlantationScopeService;
            
        }

        /// <summary>
        /// Opens the survey selection dialog as a modal window for the current working period and
        /// plantation. The dialog's presenter calls GetFieldLossSurveyAsync with the chosen survey
        /// id, and because that id is nonzero the form switches to edit mode for it.
        /// </summary>
        private void OnListButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The form type is resolved from the application's service provider and cast to
                // the list view interface; a failed resolution or cast ends in the catch below.
                IFieldLossSurveyListView fieldLossSurveyListView = 
                    (IFieldLossSurveyListView)Program.ServiceProvider.GetService(typeof(FieldLossSurveySelectView));
                FieldLossSurveySelectPresenter presenter = new FieldLossSurveySelectPresenter(
                    fieldLossSurveyListView,
                    _authToken,
                    _fieldLossSurveyBuild.BananaWorkingPeriod,
                    this._fieldLossSurvey.PlantationId);
                // GetFieldLossSurveyAsync becomes the callback, so choosing a survey loads it into
                // this form while the dialog is still open.
                presenter.FieldLossSurveyCallback = new FieldLossSurveySelectPresenter.FieldLossSurveyHandler(GetFieldLossSurveyAsync);
                var windowsForm = (System.Windows.Forms.Form)fieldLossSurveyListView;
                windowsForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // ShowDialog blocks until the dialog closes.
                windowsForm.ShowDialog();                
            }
            catch (Exception ex)
            {
                // Adds the inner exception's message when there is one, for example "Error :
                // outer\n\nDetails : inner"; otherwise only the outer message is shown.
                string exMessage = ex.InnerException != null ? $"Error : {ex.Message}\n\nDetails : {ex.InnerException.Message}" : ex.Message;
                System.Windows.Forms.MessageBox.Show(exMessage, "Attention");  
            }
        }

        /// <summary>
        /// While the variety is pinned, every change of the lookup updates the pinned id, so the
        /// next template gets the latest choice. When not pinned, the change is left to the view's
        /// binding.
        /// </summary>
        private void OnVarietyLookUpTextChange(object sender, EventArgs e)
        {
            if (_varietyIsPinned)
            {
                _pinnedVarietyId = _maintainFieldLossSurveyView.GetVarietyValue();
            }
        }

        /// <summary>
        /// Puts the banana week of the chosen date into the window title. WeekNoHandler works from
        /// the banana periods loaded by the builder, so this needs _fieldLossSurveyBuild to be set.
        /// </summary>
        private void OnSurveyDatePickerEditValueChange(object sender, EventArgs e)
        {
            DateTime surveyDate = _maintainFieldLossSurveyView.GetSurveyDate();
            // Keeps the pinned date in step with the picker while the date is pinned.
            if (_dateIsPinned) _pinnedDate = surveyDate;
            var viewText = "Maintain Field Loss Survey";
            viewText += " - Banana Week " + WeekNoHandler.GetWeekNo(surveyDate, _fieldLossSurveyBuild.BananaPeriods.ToList()).ToString();
            _maintainFieldLossSurveyView.SetViewText(viewText);
        }

        /// <summary>
        /// Delete in the banana entity lookup is passed to the view, and marking the key handled
        /// keeps it from being processed further.
        /// </summary>
        private void OnBananaEntityLookUpKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                _maintainFieldLossSurveyView.HandleBananaLookUpDeleteKey(sender);
                e.Handled = true;
            }
        }

        private void OnBananaEntityLookUpLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetBananaEntityBackColor(System.Drawing.Color.White);
        }

        /// <summary>
        /// Restricts the banana entity lookup to the entities of the unit parcela the lookup
        /// currently holds, read from the view rather than from _fieldLossSurvey.
        /// </summary>
        private void OnUnitParcelaLookUpEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetUnitParcelaBackColor(System.Drawing.Color.LightBlue);

            var unitParcelaId = _maintainFieldLossSurveyView.GetUnitParcelaValue();
            _maintainFieldLossSurveyView.SetPlantationBananaEntityDatasource(_fieldLossSurveyBuild.PlantationBananaEntities
                .Where(p => p.UnitParcelaId == unitParcelaId)
                .ToList());
        }

        private void OnUnitParcelaLookUpLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetUnitParcelaBackColor(System.Drawing.Color.White);
        }

        private void OnButtonCloseClick(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.CloseThisView();
        }

        /// <summary>
        /// Enter in the unit parcela lookup skips the variety lookup while the variety is pinned,
        /// matching the pinned lookup being removed from the tab order.
        /// </summary>
        private void OnUnitParcelaLookUpEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                if (_varietyIsPinned)
                {
                    _maintainFieldLossSurveyView.SelectBananaEntityLookUp();
                }
                else
                {
                    _maintainFieldLossSurveyView.SelectVarietyLookUp();
                }
            }
        }

        /// <summary>
        /// Enter in the variety lookup moves on; the view decides which control follows.
        /// </summary>
        private void OnVarietyLookUpEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                _maintainFieldLossSurveyView.SetVarietyNextRightComponent();
            }
        }

        private void OnBananaEntityLookUpEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                _maintainFieldLossSurveyView.SetBananaEntityNextRightComponent();
            }
        }

        private void OnBananaEntityLookUpEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetBananaEntityBackColor(System.Drawing.Color.LightBlue);
        }

        /// <summary>
        /// Parses the box into _panamaRepeatCase when it loses focus. On a parse failure the
        /// message is shown, focus is put back in the box and the field keeps its previous value.
        /// </summary>
        private void OnPanamaRepeatTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetPanamaRepeatBackColor(System.Drawing.Color.White);
            try
            {
                _panamaRepeatCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetPanamaRepeatValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectPanamaRepeatTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern as the Panama repeat box, for _newCase.
        /// </summary>
        private void OnPanamaNewTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetPanamaNewBackColor(System.Drawing.Color.White);
            try
            {
                _newCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetPanamaNewValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectPanamaNewTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _oldCase.
        /// </summary>
        private void OnPanamaOldTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetPanamaOldBackColor(System.Drawing.Color.White);
            try
            {
                _oldCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetPanamaOldValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectPanamaOldTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _repeatCase.
        /// </summary>
        private void OnMokoRepeatTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetRepeatBackColor(System.Drawing.Color.White);
            try
            {
                _repeatCase= QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetRepeatValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectRepeatTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _moreThanTwelveCase.
        /// </summary>
        private void OnMoreThanTwelveTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetMoreThanTwelveBackColor(System.Drawing.Color.White);
            try
            {
                _moreThanTwelveCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetMoreThanTwelveValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectMoreThanTwelveTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _sixToTwelveCase.
        /// </summary>
        private void OnBetweenSixToTwelveTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetBetweenSixToTwelveBackColor(System.Drawing.Color.White);
            try
            {
                _sixToTwelveCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetBetweenSixToTwelveValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectBetweenSixToTwelveTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _lessThanSixCase.
        /// </summary>
        private void OnLessThanSixTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetLessThanSixBackColor(System.Drawing.Color.White);
            try
            {
                _lessThanSixCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetLessThanSixValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectLessThanSixTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _regrowthCase.
        /// </summary>
        private void OnRegrowthTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetRegrowthBackColor(System.Drawing.Color.White);
            try
            {
                _regrowthCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetRegrowthValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectRegrowthTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _waterSuckerCase.
        /// </summary>
        private void WaterSuckerTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetWaterSuckerBackColor(System.Drawing.Color.White);
            try
            {
                _waterSuckerCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetWaterSuckerValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectWaterSuckerTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _replantCase.
        /// </summary>
        private void OnReplantTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetReplantBackColor(System.Drawing.Color.White);
            try
            {
                _replantCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetReplantValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectReplantTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _bearingCase.
        /// </summary>
        private void OnBearingTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetBearingBackColor(System.Drawing.Color.White);
            try
            {
                _bearingCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetBearingValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectBearingTextBox();
            }
        }

        /// <summary>
        /// Same leave pattern, for _establishedCase; this is the first of the twelve count boxes.
        /// </summary>
        private void OnEstablishedTextBoxLeave(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetEstablishedBackColor(System.Drawing.Color.White);
            try
            {
                _establishedCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetEstablishedValue());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                _maintainFieldLossSurveyView.SelectEstablishedTextBox();
            }
        }

        /// <summary>
        /// Enter in the Panama repeat box, the last count box, completes a line. All twelve boxes
        /// are parsed again so the fields match what is on screen even for boxes never left, then
        /// focus moves right and EvaluateLineEntry adds the item. The first box that fails to parse
        /// stops the sequence: fields parsed before it already hold their new values, focus does
        /// not move and no item is added.
        /// </summary>
        private void OnPanamaRepeatTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _establishedCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetEstablishedValue());
                    _bearingCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetBearingValue());
                    _replantCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetReplantValue());
                    _waterSuckerCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetWaterSuckerValue());
                    _regrowthCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetRegrowthValue());
                    _lessThanSixCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetLessThanSixValue());
                    _sixToTwelveCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetBetweenSixToTwelveValue());
                    _moreThanTwelveCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetMoreThanTwelveValue());
                    _repeatCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetRepeatValue());
                    _oldCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetPanamaOldValue());
                    _newCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetPanamaNewValue());
                    _panamaRepeatCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetPanamaRepeatValue());
                    // Focus moves before the line is checked; when EvaluateLineEntry rejects the
                    // line it selects the control to fix itself.
                    _maintainFieldLossSurveyView.SetPanamaRepeatNextRightComponent();
                    EvaluateLineEntry();
                }
                catch (Exception ex)
                {                   
                    // Both parse errors and line rejections from EvaluateLineEntry arrive here as
                    // a plain message.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Enter in a count box parses only that box and moves focus right; on a parse failure the
        /// message is shown and focus stays.
        /// </summary>
        private void OnPanamaNewTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _newCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetPanamaNewValue());
                    _maintainFieldLossSurveyView.SetPanamaNewNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the Panama old box.
        /// </summary>
        private void OnPanamaOldTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _oldCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetPanamaOldValue());
                    _maintainFieldLossSurveyView.SetPanamaOldNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the repeat box.
        /// </summary>
        private void OnMokoRepeatTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _repeatCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetRepeatValue());
                    _maintainFieldLossSurveyView.SetRepeatNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the more-than-twelve box.
        /// </summary>
        private void OnMoreThanTwelveTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _moreThanTwelveCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetMoreThanTwelveValue());
                    _maintainFieldLossSurveyView.SetMoreThanTwelveNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the six-to-twelve box.
        /// </summary>
        private void OnBetweenSixToTwelveTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _sixToTwelveCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetBetweenSixToTwelveValue());
                    _maintainFieldLossSurveyView.SetBetweenSixToTwelveNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the less-than-six box.
        /// </summary>
        private void OnLessThanSixTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _lessThanSixCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetLessThanSixValue());
                    _maintainFieldLossSurveyView.SetLessThanSixNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the regrowth box.
        /// </summary>
        private void OnRegrowthTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _regrowthCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetRegrowthValue());
                    _maintainFieldLossSurveyView.SetRegrowthNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the water sucker box.
        /// </summary>
        private void WaterSuckerTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _waterSuckerCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetWaterSuckerValue());
                    _maintainFieldLossSurveyView.SetWaterSuckerNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the replant box.
        /// </summary>
        private void OnReplantTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _replantCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetReplantValue());
                    _maintainFieldLossSurveyView.SetReplantNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the bearing box.
        /// </summary>
        private void OnBearingTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _bearingCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetBearingValue());
                    _maintainFieldLossSurveyView.SetBearingNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same Enter pattern, for the established box.
        /// </summary>
        private void OnEstablishedTextBoxEnterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                try
                {
                    _establishedCase = QuantityEvaluator.Evaluate(_maintainFieldLossSurveyView.GetEstablishedValue());
                    _maintainFieldLossSurveyView.SetEstablishedNextRightComponent();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Arrow keys move focus to the neighbouring control without parsing; the value is parsed
        /// when the box is left.
        /// </summary>
        private void PanamaRepeatTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetPanamaRepeatNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetPanamaRepeatNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the Panama new box.
        /// </summary>
        private void OnPanamaNewTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetPanamaNewNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetPanamaNewNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the Panama old box.
        /// </summary>
        private void OnPanamaOldTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetPanamaOldNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetPanamaOldNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the replant box.
        /// </summary>
        private void OnReplantTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetReplantNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetReplantNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the more-than-twelve box.
        /// </summary>
        private void OnMoreThanTwelveTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetMoreThanTwelveNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetMoreThanTwelveNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the six-to-twelve box.
        /// </summary>
        private void OnBetweenSixToTwelveTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetBetweenSixToTwelveNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetBetweenSixToTwelveNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the less-than-six box.
        /// </summary>
        private void OnLessThanSixTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetLessThanSixNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetLessThanSixNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the regrowth box.
        /// </summary>
        private void OnRegrowthTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetRegrowthNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetRegrowthNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the water sucker box.
        /// </summary>
        private void OnWaterSuckerTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetWaterSuckerNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetWaterSuckerNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the repeat box.
        /// </summary>
        private void OnRepeatTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetRepeatNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetRepeatNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the bearing box.
        /// </summary>
        private void OnBearingTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetBearingNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetBearingNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the established box.
        /// </summary>
        private void OnEstablishedTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {            
            if(e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetEstablishedNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetEstablishedNextRightComponent();
            }
        }

        /// <summary>
        /// Same arrow-key pattern for the banana entity lookup, which comes before the count boxes.
        /// </summary>
        private void OnBananaEntityLookUpKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                _maintainFieldLossSurveyView.SetBananaEntityNextLeftComponent();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                _maintainFieldLossSurveyView.SetBananaEntityNextRightComponent();
            }
        }

        /// <summary>
        /// A pinned date picker keeps the dark blue set by the date menu item, so highlighting on
        /// enter and leave is skipped while pinned.
        /// </summary>
        private void OnSurveyDatePickerEnter(object sender, EventArgs e)
        {
            if (!_dateIsPinned)
            {
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentBackColor(System.Drawing.Color.LightBlue);
            }
        }

        /// <summary>
        /// Same rule for the variety lookup: a pinned lookup keeps its dark blue colours.
        /// </summary>
        private void OnVarietyLookUpEnter(object sender, EventArgs e)
        {
            if (!_varietyIsPinned)
            {
                _maintainFieldLossSurveyView.SetVarietyLookUpBackColor(System.Drawing.Color.LightBlue);
            }           
        }

        /// <summary>
        /// Restores white only when not pinned, for the same reason as on enter.
        /// </summary>
        private void OnSurveyDatePickerLeave(object sender, EventArgs e)
        {
            if (!_dateIsPinned)
            {
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentBackColor(System.Drawing.Color.White);
            }            
        }

        /// <summary>
        /// Restores white only when not pinned, for the same reason as on enter.
        /// </summary>
        private void OnVarietyLookUpLeave(object sender, EventArgs e)
        {
            if (!_varietyIsPinned)
            {
                _maintainFieldLossSurveyView.SetVarietyLookUpBackColor(System.Drawing.Color.White);
            }
        }

        /// <summary>
        /// Ctrl+D removes the selected item after a Yes/No confirmation. The grid's row index is
        /// handed to RemoveRow, which matches it against the 1-based SequenceId. The survey is then
        /// rebound so the grid shows the renumbered list.
        /// </summary>
        private void OnDataGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.D)
            {
                // With no items there is nothing to remove, so no prompt is shown.
                if (_fieldLossSurvey.FieldLossSurveyItems.Count > 0)
                {
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("You are about to remove a placed entity.\nDo you want to proceed?", "Attention", System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        RemoveRow(_maintainFieldLossSurveyView.DataGridRowIndex());
                        _maintainFieldLossSurveyView.SetFieldLossSurvey(_fieldLossSurvey);
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+S runs the same validation and save as the save button; any exception from either
        /// step is shown as its message.
        /// </summary>
        private async void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.S)
            {
                try
                {
                    EvaluateMainEntry();
                    await SaveFieldLossSurvey();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Validation runs before saving, so nothing is sent to the service when the unit parcela,
        /// variety or item list is rejected.
        /// </summary>
        private async void OnSaveButtonClick(object sender, EventArgs e)
        {
            // _isSaved turns true once the create or update call has gone through, even when the
            // template for the next survey cannot be fetched after it.
            _isSaved = false;
            try
            {
                EvaluateMainEntry();
                await SaveFieldLossSurvey();
                _isSaved = true;
            }
            catch(Exception ex)
            {
                if (_isSaved)
                {
                    // The form stays on the stored survey in update mode, so saving it again does
                    // not add it twice.
                    _fieldLossSurvey.FieldLossSurveyId = _fieldLossSurveyBuild.FieldLossSurvey.FieldLossSurveyId;
                    _isEditing = true;
                    // The message covers the case where the service stored the survey but the
                    // follow-up template fetch failed; the inner message is read with ?. because
                    // it may be absent.
                    System.Windows.Forms.MessageBox.Show($"Field loss survey was saved but unable to fetch a template for a new entry.\nUnable to clear the form for now.\n\nCause : {ex.Message}\nDetails : {ex.InnerException?.Message}\n\nPlease contact IT department and provide the aformentioned details", "Attention", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else
                {
                    // Reached for validation failures and for failed create or update calls, which
                    // SaveFieldLossSurvey has already reworded.
                    System.Windows.Forms.MessageBox.Show($"Exception raised!\n\nCause : {ex.Message}", "Attention", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Checks the header lookups through the view and requires at least one placed item. Any
        /// failure is rethrown as a new Exception with the same message and no inner exception, so
        /// callers see only the message text.
        /// </summary>
        private void EvaluateMainEntry()
        {
            
            try
            {
                _maintainFieldLossSurveyView.ValidateUnitParcelaLookUpValue();
                _maintainFieldLossSurveyView.ValidateVarietyLookUpValue();
                EvaluateBananaEntityPlaced(_fieldLossSurvey.FieldLossSurveyItems);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// An empty list puts focus on the banana entity lookup so the user can start a line, then
        /// throws. The list itself must not be null.
        /// </summary>
        private void EvaluateBananaEntityPlaced(System.Collections.Generic.IList<FieldLossSurveyItemDto> items)
        {
            if(!(items.Count > 0))
            {
                _maintainFieldLossSurveyView.SelectBananaEntityLookUp();
                throw new Exception("You must have at least one banana entity placed!");
            }
        }

        /// <summary>
        /// Decides what a completed line does, using the sum of the twelve counts and what the view
        /// reports for the banana entity and unit parcela. Sum 0 with an entity chosen is rejected;
        /// sum 0 with no entity does nothing. A nonzero sum with no entity asks for the entity, or
        /// for the unit parcela when its text is empty too. A nonzero sum with an entity places the
        /// item. Example: bearing 3 and replant 2, the rest 0, gives a sum of 5, so with an entity
        /// chosen the item is placed.
        /// </summary>
        private void EvaluateLineEntry()
        {
            // Adds up the fields as last parsed, which the Panama repeat Enter handler has just
            // refreshed from all twelve boxes.
            int lineEntryCaseSum = _establishedCase + _bearingCase + _replantCase + _waterSuckerCase + _regrowthCase + _lessThanSixCase + _sixToTwelveCase + _moreThanTwelveCase + _repeatCase + _oldCase + _newCase + _panamaRepeatCase;
            if (lineEntryCaseSum == 0 && !_maintainFieldLossSurveyView.CheckBananaEntityIfNull())
            {
                _maintainFieldLossSurveyView.SelectPanamaRepeatTextBox();
                throw new Exception("You must have at least one distribution");
            }
            else if(lineEntryCaseSum != 0 && _maintainFieldLossSurveyView.CheckBananaEntityIfNull() && !_maintainFieldLossSurveyView.CheckUnitParcelaTextIfEmpty())
            {
                _maintainFieldLossSurveyView.SelectBananaEntityLookUp();
                throw new Exception("Banana entity unspecified!");
            }
            else if(lineEntryCaseSum != 0 && _maintainFieldLossSurveyView.CheckBananaEntityIfNull() && _maintainFieldLossSurveyView.CheckUnitParcelaTextIfEmpty())
            {
                _maintainFieldLossSurveyView.SelectUnitParcelaLookUp();
                throw new Exception("Provide unit parcela first!");
            }
            else if(lineEntryCaseSum != 0 && !_maintainFieldLossSurveyView.CheckBananaEntityIfNull())
            {
                PlaceLineEntry();
            }
        }

        /// <summary>
        /// Builds one item from the chosen banana entity and the twelve parsed counts and appends
        /// it. SequenceId is the item count plus one, for example 3 when two items exist, which
        /// keeps ids equal to position plus one as long as RemoveRow renumbers after each removal.
        /// </summary>
        private void PlaceLineEntry()
        {
            var fieldLossSurveyItem = new FieldLossSurveyItemDto
            {
                BananaEntityId = _maintainFieldLossSurveyView.GetBananaEntityValue(),
                BananaEntityName = _maintainFieldLossSurveyView.GetBananaEntityText(),
                SequenceId = _fieldLossSurvey.FieldLossSurveyItems.Count + 1,
                EstablishedQty = _establishedCase,
                BearingQty = _bearingCase,
                ReplantQty = _replantCase,
                WaterSuckerQty = _waterSuckerCase,
                RegrowthQty = _regrowthCase,
                LessThanSixCase = _lessThanSixCase,
                BetweenSixToTwelveCase = _sixToTwelveCase,
                MoreThanTwelveCase = _moreThanTwelveCase,
                RepeatCase = _repeatCase,
                OldCase = _oldCase,
                NewCase = _newCase,
                PanamaRepeatCase = _panamaRepeatCase,
            };
            _fieldLossSurvey.FieldLossSurveyItems.Add(fieldLossSurveyItem);
            // The survey is rebound so the grid shows the new item; the line entry controls are
            // then emptied for the next line.
            _maintainFieldLossSurveyView.SetFieldLossSurvey(_fieldLossSurvey);

            _maintainFieldLossSurveyView.ClearLineEntryControls();
        }

        /// <summary>
        /// Removes the item whose SequenceId equals the given index, then renumbers the rest 1..n.
        /// The removal goes by position index minus one, so it relies on SequenceId always being
        /// position plus one. Example: ids 1, 2, 3 with index 2 removes the second item and
        /// renumbers the remaining two to 1 and 2. An index matching no SequenceId leaves the list
        /// unchanged.
        /// </summary>
        private void RemoveRow(int index)
        {
            var isRemoved = false;
            foreach (var item in _fieldLossSurvey.FieldLossSurveyItems)
            {
                if(item.SequenceId == index)
                {
                    _fieldLossSurvey.FieldLossSurveyItems.RemoveAt(index - 1);
                    isRemoved = true;
                    // Leaving the loop right after RemoveAt matters, because continuing to
                    // enumerate a list that has just been changed would throw.
                    break;
                }
            }
            if (isRemoved)
            {
                // Renumbering restores the rule that SequenceId equals position plus one, which
                // both this method and PlaceLineEntry depend on.
                for (int i = 0; i < _fieldLossSurvey.FieldLossSurveyItems.Count; i++)
                {
                    _fieldLossSurvey.FieldLossSurveyItems[i].SequenceId = i + 1;
                }
            }            
        }

        /// <summary>
        /// Stores the survey, then swaps in a fresh template for the next entry. A create or update
        /// call is followed by a continuation that runs only when that call succeeds: it records
        /// the returned survey in the build, sets _isSaved, fetches a template for id 0 and applies
        /// the pins. Both tasks are awaited together; a failure in either surfaces in the catch,
        /// where _isSaved tells a failed save apart from a save whose template fetch failed. Only
        /// on full success is the template bound and focus set.
        /// </summary>
        private async System.Threading.Tasks.Task SaveFieldLossSurvey()
        {
            if (!_isEditing)
            {
                try
                {
                    // The loader and the disabled lookups keep the header unchanged while the call
                    // is in progress; both the success path and the catch restore them.
                    _maintainFieldLossSurveyView.ShowLoaderPanel();
                    _maintainFieldLossSurveyView.SetLoaderText("Saving data ...");
                    _maintainFieldLossSurveyView.DisableUnitParcelaLookUp();
                    _maintainFieldLossSurveyView.DisableVarietyLookUp();

                    _fieldLossSurvey.UserId = _userToken.User.user_metadata.LocalUserId;
                    var taskCreateFieldLossSurvey = _fieldLossSurveyService.CreateFieldLossSurveyAsync(_fieldLossSurvey, _authToken);
                    var taskGetNewFieldLossSurvey = taskCreateFieldLossSurvey.ContinueWith(createdFieldLossSurvey =>
                    {
                        // Runs only when the create call completed; the returned survey supplies
                        // the id in the confirmation message.
                        _fieldLossSurveyBuild.FieldLossSurvey = createdFieldLossSurvey.Result;
                        _isSaved = true;
                        // The template is fetched by blocking on .Result inside the continuation,
                        // so a failure here faults the continuation with _isSaved already true.
                        _fieldLossSurvey = _fieldLossSurveyService.GetFieldLossSurveyAsync(0, _fieldLossSurvey.PlantationId, _authToken).Result;
                        _fieldLossSurvey.UserId = _userToken.User.user_metadata.LocalUserId;
                        SetPinned();
                    }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);

                    // WaitAll blocks a thread-pool thread rather than the UI thread. When the
                    // create call fails, the continuation is cancelled and WaitAll throws an
                    // AggregateException, whose message and first inner exception make up the text
                    // below.
                    await System.Threading.Tasks.Task.Run(() => System.Threading.Tasks.Task.WaitAll(new System.Threading.Tasks.Task[] { taskCreateFieldLossSurvey, taskGetNewFieldLossSurvey }));

                    // Keeps the loader on screen for one more second before the confirmation.
                    await System.Threading.Tasks.Task.Delay(1000);

                    _maintainFieldLossSurveyView.HideLoaderPanel();
                    _maintainFieldLossSurveyView.EnableUnitParcelaLookUp();
                    _maintainFieldLossSurveyView.EnableVarietyLookUp();

                    System.Windows.Forms.MessageBox.Show($"Field loss survey no. {_fieldLossSurveyBuild.FieldLossSurvey.FieldLossSurveyId.ToString()} was added.");
                }
                catch (Exception ex)
                {
                    _maintainFieldLossSurveyView.HideLoaderPanel();
                    _maintainFieldLossSurveyView.EnableUnitParcelaLookUp();
                    _maintainFieldLossSurveyView.EnableVarietyLookUp();
                    // A stored survey whose template could not be fetched is reported as saved by
                    // the caller.
                    if (_isSaved) throw;
                    // Reached only when the create call itself failed; the survey stays on screen
                    // unsaved and in create mode.
                    throw new Exception($"Unable to add field loss survey no. {_fieldLossSurvey.FieldLossSurveyId.ToString()}!\n\nCause : {ex.Message}\nDetails : {ex.InnerException.Message}\n\nPlease contact IT department for assistance.");
                }
            }
            else
            {
                try
                {
                    _maintainFieldLossSurveyView.ShowLoaderPanel();
                    _maintainFieldLossSurveyView.SetLoaderText("Saving data ...");
                    _maintainFieldLossSurveyView.DisableUnitParcelaLookUp();
                    _maintainFieldLossSurveyView.DisableVarietyLookUp();

                    // _isEditing is cleared before the update starts so that SetPinned in the
                    // continuation treats the fetched template as a new entry and applies the
                    // pinned date and variety to it. The catch sets it again when the save fails.
                    _isEditing = false;
                    _fieldLossSurvey.UserId = _userToken.User.user_metadata.LocalUserId;
                    // The update is sent with the survey's own id and plantation id.
                    var taskUpdateFieldLossSurvey = _fieldLossSurveyService.UpdateFieldLossSurveyAsync(_fieldLossSurvey, _fieldLossSurvey.FieldLossSurveyId, _fieldLossSurvey.PlantationId, _authToken);
                    var taskGetNewFieldLossSurvey = taskUpdateFieldLossSurvey.ContinueWith(updatedFieldLossSurvey =>
                    {
                        // Runs only when the update call completed, with the same template fetch
                        // and pin steps as the create path.
                        _fieldLossSurveyBuild.FieldLossSurvey = updatedFieldLossSurvey.Result;
                        _isSaved = true;
                        _fieldLossSurvey = _fieldLossSurveyService.GetFieldLossSurveyAsync(0, _fieldLossSurvey.PlantationId, _authToken).Result;
                        _fieldLossSurvey.UserId = _userToken.User.user_metadata.LocalUserId;
                        SetPinned();
                    }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);

                    // Same off-UI-thread wait as the create path; a failed update cancels the
                    // continuation and the AggregateException lands in the catch.
                    await System.Threading.Tasks.Task.Run(() => System.Threading.Tasks.Task.WaitAll(new System.Threading.Tasks.Task[] { taskUpdateFieldLossSurvey, taskGetNewFieldLossSurvey }));

                    await System.Threading.Tasks.Task.Delay(1000);

                    _maintainFieldLossSurveyView.HideLoaderPanel();
                    _maintainFieldLossSurveyView.EnableUnitParcelaLookUp();
                    _maintainFieldLossSurveyView.EnableVarietyLookUp();

                    System.Windows.Forms.MessageBox.Show($"Field loss survey no. {_fieldLossSurveyBuild.FieldLossSurvey.FieldLossSurveyId.ToString()} was updated!");
                }
                catch (Exception ex)
                {
                    _maintainFieldLossSurveyView.HideLoaderPanel();
                    _maintainFieldLossSurveyView.EnableUnitParcelaLookUp();
                    _maintainFieldLossSurveyView.EnableVarietyLookUp();
                    // The survey on screen is still the stored one, so the next save updates it.
                    _isEditing = true;
                    if (_isSaved) throw;
                    // Reached only when the update call itself failed; _isEditing has been set
                    // back so the next save retries the update.
                    throw new Exception($"Unable to update field loss no. {_fieldLossSurvey.FieldLossSurveyId.ToString()}!\n\nCause : {ex.Message}\nDetails : {ex.InnerException.Message}\n\nPlease contact IT department for assistance.");
                }
            }
            // Reached only after both calls succeeded. The template fetched by the continuation is
            // bound, which clears the form, and focus goes to the first control needing input.
            _isEditing = false;
            _maintainFieldLossSurveyView.SetFieldLossSurvey(_fieldLossSurvey);
            SetFocus();
        }




        /// <summary>
        /// Fetches a new template into the form; items not yet saved are discarded without a
        /// prompt.
        /// </summary>
        private async void OnButtonNewClick(object sender, EventArgs e)
        {
            try
            {
                await NewModeAsync();
            }
            catch (Exception ex)
            {
                // NewModeAsync rethrows without an inner exception, so the Details part is empty
                // here.
                System.Windows.Forms.MessageBox.Show($"Unable to create new field loss survey template.\n\nCause : {ex.Message}\nDetails : {ex.InnerException?.Message}\n\nPlease contact IT department for assistance.", "Attention!", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Pinning shows the variety lookup in dark blue with white text and takes it out of the
        /// tab order; unpinning restores white, black and tab stopping.
        /// </summary>
        private void OnVarietyMenuItemClick(object sender, EventArgs e)
        {
            var varietyMenuChecked = _maintainFieldLossSurveyView.CheckVarietyMenuIfChecked();
            if (varietyMenuChecked)
            {
                _maintainFieldLossSurveyView.SetVarietyLookUpBackColor(System.Drawing.Color.DarkBlue);
                _maintainFieldLossSurveyView.SetVarietyLookUpForeColor(System.Drawing.Color.White);
                _maintainFieldLossSurveyView.SetVarietyLookUpIsNotTabStoppable();
                _varietyIsPinned = true;
            }
            else
            {
                _maintainFieldLossSurveyView.SetVarietyLookUpBackColor(System.Drawing.Color.White);
                _maintainFieldLossSurveyView.SetVarietyLookUpForeColor(System.Drawing.Color.Black);
                _maintainFieldLossSurveyView.SetVarietyLookUpIsTabStoppable();
                _varietyIsPinned = false;
            }

            if (_varietyIsPinned)
            {
                // A variety id of 0 counts as unset, so the earlier pinned id, 0 at start, is
                // kept. Unpinning leaves _pinnedVarietyId as it is, since SetPinned reads it only
                // while pinned.
                if (_fieldLossSurvey.VarietyId != 0) _pinnedVarietyId = _fieldLossSurvey.VarietyId;
            }
        }

        /// <summary>
        /// Same pin and unpin colours and tab order as the variety item, for the date picker.
        /// Unpinning also clears _pinnedDate.
        /// </summary>
        private void OnDateMenuItemClick(object sender, EventArgs e)
        {
            var dateMenuChecked = _maintainFieldLossSurveyView.CheckDateMenuIfChecked();
            if (dateMenuChecked)
            {
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentBackColor(System.Drawing.Color.DarkBlue);
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentForeColor(System.Drawing.Color.White);
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentIsNotTabStoppable();
                _dateIsPinned = true;
            }
            else
            {
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentBackColor(System.Drawing.Color.White);
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentForeColor(System.Drawing.Color.Black);
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentIsTabStoppable();
                _dateIsPinned = false;
                _pinnedDate = null;
            }

            if (_dateIsPinned)
            {
                // The pinned date is taken from the survey object, not the picker; later picker
                // changes update it through OnSurveyDatePickerEditValueChange.
                _pinnedDate = _fieldLossSurvey.FieldLossSurveyDate;
            }
        }

        /// <summary>
        /// Refilters the banana entity list whenever the unit parcela text changes.
        /// </summary>
        private void OnUnitParcelaLookUpTextChange(object sender, EventArgs e)
        {
            SetBananaEntities();
        }

        /// <summary>
        /// Runs whenever the item list changes. It updates the footer text and locks the unit
        /// parcela lookup while any item exists, keeping it matched to the parcela whose banana
        /// entities the items were picked from; with no items the lookup is editable again.
        /// </summary>
        private void OnFieldLossSurveyListChange(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            int count;
            if(_fieldLossSurvey.FieldLossSurveyItems != null)
            {
                // LabelTextHandler builds the footer text from the items and the noun "banana
                // entity".
                var footerStatus = LabelTextHandler.Handle(_fieldLossSurvey.FieldLossSurveyItems.ToList(), "banana entity");
                _maintainFieldLossSurveyView.SetFooterStatus(footerStatus);
            }
            
            count = _fieldLossSurvey.FieldLossSurveyItems.Count();
            if (count == 0)
            {
                _maintainFieldLossSurveyView.SetUnitParcelaLookUpNotReadOnly();
                _maintainFieldLossSurveyView.SetUnitParcelaLookUpIsTabStoppable();
            }
            else
            {
                _maintainFieldLossSurveyView.SetUnitParcelaLookUpIsReadOnly();
                _maintainFieldLossSurveyView.SetUnitParcelaLookUpNotTabStoppable();
                _maintainFieldLossSurveyView.SetUnitParcelaLookUpToolTip();
            }
        }

        /// <summary>
        /// Runs in a fixed order: the builder loads everything synchronously, the view gets the
        /// build and lookup lists, then the survey is fetched. InvokeModeAsync is not awaited; it
        /// reports its own errors.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            BuildFieldLossSurvey();
            _maintainFieldLossSurveyView.SetBuild(_fieldLossSurveyBuild);
            SetUnitParcelaDatasource();
            SetVarietyDatasource();
            InvokeModeAsync();
        }

        private void SetUnitParcelaDatasource()
        {
            _maintainFieldLossSurveyView.SetPlantationUnitParcelaDatasource(_fieldLossSurveyBuild.PlantationUnitParcelas.ToList());
        }

        private void SetVarietyDatasource()
        {
            _maintainFieldLossSurveyView.SetVarietyDatasource(_fieldLossSurveyBuild.Varieties.ToList());
        }

        /// <summary>
        /// A UnitParcelaId of 0 means no parcela is chosen, so the banana entity list is left as it
        /// is.
        /// </summary>
        private void SetBananaEntities()
        {
            if(_fieldLossSurvey.UnitParcelaId != 0)
            {
                // Filters by the parcela on the survey object, while OnUnitParcelaLookUpEnter
                // filters by the lookup's value in the view.
                var banana = _fieldLossSurveyBuild.PlantationBananaEntities
                    .Where(p => p.UnitParcelaId == _fieldLossSurvey.UnitParcelaId)
                    .ToList();
                _maintainFieldLossSurveyView.SetPlantationBananaEntityDatasource(banana);
            }
        }

        /// <summary>
        /// Builds the lookup lists, banana periods and working period for the plantation with a
        /// survey id of 0, and takes the builder's survey as the starting _fieldLossSurvey, which
        /// supplies the plantation id for later fetches.
        /// </summary>
        private void BuildFieldLossSurvey()
        {
            var builder = new FieldLossSurveyBuilder(_fieldLossSurveyService, _unitParcelaService, _varietyService, _bananaEntityService, _bananaPeriodService, _plantationScopeService, _authToken);
            _fieldLossSurveyBuild = builder.Survey.WithSurveyId(0)
                .AtPlantation(_plantationId)
                .WithPlantationUnitParcelaList(_plantationId)
                .WithVarietyList()
                .WithPlantationBananaEntityList(_plantationId)
                .WithBananaPeriodList()
                .WithBananaWorkingPeriod();
            _fieldLossSurvey = _fieldLossSurveyBuild.FieldLossSurvey;
        }

        /// <summary>
        /// Opens the built survey for editing when it already has an id, otherwise fetches a
        /// template.
        /// </summary>
        private async System.Threading.Tasks.Task InvokeModeAsync()
        {
            try
            {
                if(_fieldLossSurvey.FieldLossSurveyId != 0)
                {
                    await EditModeAsync();
                }
                else
                {
                    await NewModeAsync();
                }
            }
            catch (Exception ex)
            {
                // Nothing awaits this task, so the failure is shown here.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Attention!");
            }
        }

        /// <summary>
        /// The loader and the disabled unit parcela lookup cover the template fetch. They are
        /// restored whether or not the fetch succeeds.
        /// </summary>
        private async System.Threading.Tasks.Task NewModeAsync()
        {
            // _isEditing is cleared up front; GetFieldLossSurveyAsync sets it to false again for
            // id 0.
            _isEditing = false;
            try
            {
                _maintainFieldLossSurveyView.ShowLoaderPanel();
                _maintainFieldLossSurveyView.SetLoaderText("Loading data ...");
                _maintainFieldLossSurveyView.DisableUnitParcelaLookUp();
                await GetFieldLossSurveyAsync(0, _fieldLossSurvey.PlantationId);
                _maintainFieldLossSurveyView.HideLoaderPanel();
                _maintainFieldLossSurveyView.EnableUnitParcelaLookUp();
                SetFocus();
            }
            catch(Exception ex)
            {
                _maintainFieldLossSurveyView.HideLoaderPanel();
                _maintainFieldLossSurveyView.EnableUnitParcelaLookUp();
                // The rethrown exception keeps only the message text.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// With the date pinned there is nothing to enter in the date picker, so focus starts at
        /// the unit parcela lookup.
        /// </summary>
        private void SetFocus()
        {
            if (_dateIsPinned)
            {
                _maintainFieldLossSurveyView.SelectUnitParcelaLookUp();
            }
            else
            {
                _maintainFieldLossSurveyView.SelectFieldLossSurveyDatePicker();
            }
        }

        /// <summary>
        /// Marks the form as editing and loads the stored survey by its id; a failure is rethrown
        /// with only its message.
        /// </summary>
        private async System.Threading.Tasks.Task EditModeAsync()
        {
            _isEditing = true;
            try
            {
                 await GetFieldLossSurveyAsync(_fieldLossSurvey.FieldLossSurveyId, _fieldLossSurvey.PlantationId);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads the survey with the given id into the form; id 0 yields a new template. It is also
        /// the selection dialog's callback. _isEditing is set before SetPinned so pins are applied
        /// only to templates. The service call runs through Task.Run, and the await returns before
        /// the result is bound to the view.
        /// </summary>
        private async System.Threading.Tasks.Task GetFieldLossSurveyAsync(int id, int plantationId)
        {
            _isEditing = id == 0 ? false : true;
            _fieldLossSurvey = await System.Threading.Tasks.Task.Run(() => _fieldLossSurveyService.GetFieldLossSurveyAsync(id, plantationId, _authToken));
            SetPinned();
            _maintainFieldLossSurveyView.SetFieldLossSurvey(_fieldLossSurvey);
        }

        /// <summary>
        /// For new entries only, copies the pinned date into the survey and the picker and the
        /// pinned variety into the survey. The date branch needs _pinnedDate to hold a value, which
        /// pinning the date sets from the survey. It also runs inside the save continuations,
        /// before the fresh template is bound.
        /// </summary>
        private void SetPinned()
        {
            if (_dateIsPinned && !_isEditing)
            {
                _fieldLossSurvey.FieldLossSurveyDate = _pinnedDate.Value;
                _maintainFieldLossSurveyView.SetFieldLossSurveyDateComponentValue(_pinnedDate.GetValueOrDefault());
            }
            if (_varietyIsPinned && !_isEditing)
            {
                _fieldLossSurvey.VarietyId = _pinnedVarietyId;
            }
        }

        /// <summary>
        /// Entering a count box lets the view apply its highlight colour; the leave handlers set it
        /// back to white.
        /// </summary>
        private void OnPanamaRepeatTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetPanamaRepeatTextBoxColor();
        }

        private void OnPanamaNewTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetPanamaNewTextBoxColor();
        }

        private void OnPanamaOldTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetPanamaOldTextBoxColor();
        }

        private void OnMokoRepeatTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetMokoRepeatTextBoxColor();
        }

        private void OnMoreThanTwelveTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetMoreThanTwelveTextBoxColor();
        }

        private void OnBetweenSixToTwelveTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetBetweenSixToTwelveTextBoxColor();
        }

        private void OnLessThanSixTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetLessThanSixTextBoxColor();
        }

        private void OnRegrowthTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetRegrowthTextBoxColor();
        }

        private void WaterSuckerTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetWaterSuckerTextBoxColor();
        }

        private void OnReplantTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetReplantTextBoxColor();
        }

        private void OnBearingTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetBearingTextBoxColor();
        }

        private void OnEstablishedTextBoxEnter(object sender, EventArgs e)
        {
            _maintainFieldLossSurveyView.SetEstablishedTextBoxColor();
        }
    }
}
