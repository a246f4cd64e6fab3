/*
 * A Windows Forms screen for entering and editing one harvesting record: header fields plus line
 * items that each hold bunch counts for one banana entity by age from 7 to 16, with no-tag and
 * rejected counts. The constructor binds the lookup lists from the build object, then loads either
 * the stored record (nonzero id) or a blank template (id zero) through the harvesting service with
 * retries. Whatever record is loaded is bound to HarvestingBindingSource, and its ListChanged
 * event rebinds the items grid and recomputes the totals. The age boxes keep their values in
 * per-field quantity fields that line entry reads and appends to the record's items. Saving checks
 * the header, creates or updates the record, then fetches the next template and applies any pinned
 * date and variety, while _isEditing and _isSaved steer the mode and the error messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Polly;
using DevExpress.XtraEditors;
using ValviNor.Core.Auth.Dtos;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.Infrastructure.BananaManagement.Activity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Builders;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Teams.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Operator.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Trailer.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.TransportationEquipment.Interfaces;
using ValviNor.UI.Helpers;
#pragma warning restore CA1822 // Mark members as static
#pragma warning disable CA1416

namespace ValviNor.UI.BananaManagement.Harvesting.Views
{
    public partial class MaintainHarvestingView : Form
    {
        
        #region Prerequests
        private readonly IHarvestingService _harvestingService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly IActivityService _activityService;
        private readonly IOperatorService _operatorService;
        private readonly ITransportationEquipmentService _equipmentService;
        private readonly ITrailerService _trailerService;
        private readonly ITeamService _teamService;
        /// <summary>
        /// Supplies the LocalUserId that is stamped onto the record as UserId before every create
        /// and update, and onto each template fetched after a save.
        /// </summary>
        private readonly UserToken _userToken;
        /// <summary>
        /// Passed with every harvesting service call, both when loading and when saving.
        /// </summary>
        private readonly string _authToken;
        /// <summary>
        /// Holds the lookup lists bound in GetMasterList and, after a save, the record returned by
        /// the service. Its HarvestingId is the number shown in the save messages and the id
        /// restored when the save succeeds but the next template fails.
        /// </summary>
        private HarvestingBuild _harvestingBuild;
        /// <summary>
        /// The record on screen and the data source of HarvestingBindingSource. Each fetch replaces
        /// it, and after a successful save it becomes the fresh template for the next entry.
        /// </summary>
        private HarvestingDto _harvesting;
        private int _age7Total = 0;
        private int _age8Total = 0;
        private int _age9Total = 0;
        private int _age10Total = 0;
        private int _age11Total = 0;
        private int _age12Total = 0;
        private int _age13Total = 0;
        private int _age14Total = 0;
        private int _age15Total = 0;
        private int _age16Total = 0;
        private int _noTagTotal = 0;
        private int _rejectedTotal = 0;
        private int _bunchTotal = 0;
        /// <summary>
        /// True while the on-screen record is a stored one. It picks update over create in
        /// SaveHarvesting and stops pinned values from overwriting the record. GetHarvestingAsync
        /// sets it from the id it loads.
        /// </summary>
        private bool _isEditing = false;
        /// <summary>
        /// Set once the create or update call of a save has gone through, before the template for
        /// the next entry is fetched.
        /// </summary>
        private bool _isSaved;
        /// <summary>
        /// When the date is pinned, _pinnedDate must hold a value, because both places that apply
        /// the pin cast it to DateTime, and a null would throw InvalidOperationException.
        /// </summary>
        private bool _dateIsPinned = false;
        private DateTime? _pinnedDate = null;
        /// <summary>
        /// Applied as the VarietyId of each new template while _varietyIsPinned is true. A stored
        /// record keeps its own variety.
        /// </summary>
        private int _pinnedVarietyId = 0;
        private bool _varietyIsPinned = false;

        /// <summary>
        /// Set at the start of each save to one of two fixed values, chosen by whether the record
        /// is being updated or created.
        /// </summary>
        private Int32 _menuId = 0;
        
        /// <summary>
        /// Quantities for the line being entered, one per age box plus no-tag and rejected. The
        /// key-press and leave handlers write them. EvaluateLineEntry sums them and PlaceLineEntry
        /// copies them into the new item, so these fields, not the box texts, decide what is
        /// stored.
        /// </summary>
        private int _age7Qty = 0;
        private int _age8Qty = 0;
        private int _age9Qty = 0;
        private int _age10Qty = 0;
        private int _age11Qty = 0;
        private int _age12Qty = 0;
        private int _age13Qty = 0;
        private int _age14Qty = 0;
        private int _age15Qty = 0;
        private int _age16Qty = 0;
        private int _noTagQty = 0;
        private int _rejectedQty = 0;
        
        #endregion
        #region Controls

        private ToolStrip toolStrip1;
        private ToolStripButton ClosetoolStripButton;
        private ToolStripButton NewToolStripButton;
        private ToolStripButton SaveToolStripButton;
        private ToolStripButton ListToolStripButton;
        private ToolStripButton DeleteToolStripButton;
        /// <summary>
        /// Bound to a single record, not to a list. Every reset of it raises ListChanged, which
        /// rebinds the items grid and refreshes the totals.
        /// </summary>
        private BindingSource HarvestingBindingSource;
        private BindingNavigator HarvestingBindingNavigator;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton harvestingApiResourceBindingNavigatorSaveItem;
        private TextBox harvestingIdTextBox;
        private TextBox plantationNameTextBox;
        private LookUpEdit VarietyLookUpEdit;
        private BindingSource VarietyBindingSource;
        /// <summary>
        /// Bound to the current record's HarvestingItems list, and rebound each time the record
        /// binding changes.
        /// </summary>
        private BindingSource HarvestingItemsBindingSource;
        private DataGridView HarvestingItemsDataGridView;
        private TextBox bananaDocumentNameTextBox;
        private Label Headerlabel;
        private Panel panel1;
        private LookUpEdit BananaEntityLookUpEdit;
        private BindingSource BananaEntityBindingSource;
        private TextBox Age7TextBox;
        private TextBox Age8TextBox;
        private TextBox Age9TextBox;
        private TextBox Age10TextBox;
        private TextBox Age11TextBox;
        private TextBox Age12TextBox;
        private TextBox Age13TextBox;
        private TextBox Age14TextBox;
        private TextBox Age15TextBox;
        private TextBox Age16TextBox;
        private TextBox NoTagTextBox;
        private TextBox RejectedTextBox;
        private TextBox tripIdTextBox;
        private TimeEdit breakTimeEndTimeEdit;
        private TimeEdit breakTimeStartTimeEdit;
        private TimeEdit plantationInTimeEdit;
        private TimeEdit plantationOutTimeEdit;
        private TimeEdit breakDownStartTimeEdit;
        private TimeEdit breakDownEndTimeEdit;
        private TimeEdit otherAdjustmentStartTimeEdit;
        private TimeEdit otherAdjustmentEndTimeEdit;
        private TimeEdit farmInTimeEdit;
        private TimeEdit firstPadLoadTimeEdit;
        private TimeEdit lastPadLoadTimeEdit;
        private TimeEdit farmOutTimeEdit;
        private TimeEdit firstPadUnloadTimeEdit;
        private TimeEdit lastPadUnloadTimeEdit;
        private LookUpEdit OperatorLookUpEdit;
        private BindingSource OperatorBindingSource;
        private LookUpEdit EquipmentLookUpEdit;
        private BindingSource EquipmentBindingSource;
        private LookUpEdit TrailerLookUpEdit;
        private BindingSource TrailerBindingSource;
        private LookUpEdit TeamLookUpEdit;
        private TextBox tripNoTextBox;
        private TextBox manCountTextBox;
        private TextBox formalinQtyTextBox;
        private TextBox dowecideQtyTextBox;
        private Panel panel2;
        private Panel panel3;
        private Label label2;
        private Label label4;
        private TextBox MemoTextBox;
        private BindingSource PlantationTeamBindingSource;
        private TimeEdit TimeInTimeEdit;
        private LookUpEdit ActivityLookUpEdit;
        private BindingSource ActivityBindingSource;
        private TextBox RejectedTotalTextBox;
        private TextBox NoTagTotalTextBox;
        private TextBox Age16TotalTextBox;
        private TextBox Age15TotalTextBox;
        private TextBox Age14TotalTextBox;
        private TextBox Age13TotalTextBox;
        private TextBox Age12TotalTextBox;
        private TextBox Age11TotalTextBox;
        private TextBox Age10TotalTextBox;
        private TextBox Age9TotalTextBox;
        private TextBox Age8TotalTextBox;
        private TextBox Age7TotalTextBox;
        private Label TotalLabel;
        private TextBox TotalBunchTextBox;
        private Label label6;
        private DateEdit HarvestingDateEdit;
        private ToolStripDropDownButton PinToolStripDropDownButton;
        private ToolStripMenuItem DateToolStripMenuItem;
        private ToolStripMenuItem VarietyToolStripMenuItem;
        private DataGridViewTextBoxColumn SequenceId;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn BananaEntityId;
        private DataGridViewTextBoxColumn BananaEntityName;
        private DataGridViewTextBoxColumn Age16Qty;
        private DataGridViewTextBoxColumn Age15Qty;
        private DataGridViewTextBoxColumn Age14Qty;
        private DataGridViewTextBoxColumn Age13Qty;
        private DataGridViewTextBoxColumn Age12Qty;
        private DataGridViewTextBoxColumn Age11Qty;
        private DataGridViewTextBoxColumn Age10Qty;
        private DataGridViewTextBoxColumn Age9Qty;
        private DataGridViewTextBoxColumn Age8Qty;
        private DataGridViewTextBoxColumn Age7Qty;
        private DataGridViewTextBoxColumn NoTagQty;
        private DataGridViewTextBoxColumn RejectedQty;
        private DataGridViewTextBoxColumn YearBag;
        private DataGridViewTextBoxColumn WeekBag;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn LineTotal;
        /// <summary>
        /// Covers the form while a record is loading or saving. LoaderLabel says which of the two
        /// is happening.
        /// </summary>
        private Panel LoaderPanel;
        private Label LoaderLabel;
        private PictureBox pictureBox1;
        private TimeEdit GuardInTimeEdit;
        private TimeEdit GuardOutTimeEdit;
        private IContainer components = null;

        #endregion
        #region Constructors


        /// <summary>
        /// The order matters here. _harvesting must be set before InvokeModeAsync reads its id.
        /// GetMasterList can only bind after InitializeComponent has created the binding sources.
        /// InvokeModeAsync is started but not awaited, so the constructor returns while the record
        /// is still loading.
        /// </summary>
        public MaintainHarvestingView(HarvestingBuild harvestingBuild, IHarvestingService harvestingService,
            IVarietyService varietyService, IBananaEntityService bananaEntityService,
            IBananaPeriodService bananaPeriodService, IPlantationScopeService plantationScopeService,
            IActivityService activityService, IOperatorService operatorService,
            ITransportationEquipmentService equipmentService, ITrailerService trailerService, ITeamService teamService,
            UserToken userToken, string authToken)
        {
            _harvestingBuild = harvestingBuild;
            _harvestingService = harvestingService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            _activityService = activityService;
            _operatorService = operatorService;
            _equipmentService = equipmentService;
            _trailerService = trailerService;
            _teamService = teamService;
            _userToken = userToken;
            _authToken = authToken;
            // Its HarvestingId decides between edit and new mode, and its PlantationId is sent
            // with every fetch.
            _harvesting = _harvestingBuild.Harvesting;
            this.InitializeComponent();
            GetMasterList();
            this.InvokeModeAsync();
        }

        #endregion
        #region Methods

        /// <summary>
        /// Fills each lookup from the lists already held in the build object, so no service call
        /// happens here. This runs before any record is bound, so the lookups have their lists when
        /// the record's ids arrive.
        /// </summary>
        private void GetMasterList()
        {
            this.VarietyBindingSource.DataSource = _harvestingBuild.Varieties;
            this.BananaEntityBindingSource.DataSource = _harvestingBuild.PlantationBananaEntities;
            this.ActivityBindingSource.DataSource = _harvestingBuild.Activities;
            this.OperatorBindingSource.DataSource = _harvestingBuild.Operators;
            this.EquipmentBindingSource.DataSource = _harvestingBuild.TransportationEquipment;
            this.TrailerBindingSource.DataSource = _harvestingBuild.Trailers;
            this.PlantationTeamBindingSource.DataSource = _harvestingBuild.PlantationTeams;
        }

        /// <summary>
        /// A nonzero HarvestingId reloads that record for editing, and zero fetches a blank
        /// template for the plantation. For example, id 57 goes to EditModeAsync and id 0 goes to
        /// NewModeAsync.
        /// </summary>
        private async Task InvokeModeAsync()
        {
            try
            {
                if (this._harvesting.HarvestingId != 0)
                {
                    await this.EditModeAsync();
                }
                else
                {
                    this._isEditing = true;
                    await this.NewModeAsync();
                }
            }
            catch (Exception ex)
            {
                // Nothing awaits this task, so the failure is shown here.
                MessageBox.Show(ex.Message, "Attention!");
            }
        }

        /// <summary>
        /// Fetches a blank template (id 0) for the record's plantation with the loader visible,
        /// then moves focus to the first field still to be filled. A failure hides the loader and
        /// rethrows only the message text.
        /// </summary>
        private async Task NewModeAsync()
        {
            this._isEditing = false;
            try
            {
                this.LoaderPanel.Visible = true;
                this.LoaderLabel.Text = "Loading data ...";
                await this.GetHarvestingAsync(0, _harvesting.PlantationId);
                this.LoaderPanel.Visible = false;
                SetFocus();
            }
            catch (Exception ex)
            {
                this.LoaderPanel.Visible = false;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// A pinned date is already filled in on each new template, so typing starts at the trip id
        /// instead of the date.
        /// </summary>
        private void SetFocus()
        {
            if (_dateIsPinned)
            {
                tripIdTextBox.Select();
            }
            else
            {
                HarvestingDateEdit.Select();
            }
        }

        /// <summary>
        /// Reloads the record from the service by its id instead of using the copy in the build
        /// object. The loader is not shown for this fetch.
        /// </summary>
        private async Task EditModeAsync()
        {
            this._isEditing = true;

            try
            {
                await this.GetHarvestingAsync(this._harvesting.HarvestingId, _harvesting.PlantationId);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads one record, or the template when id is 0, and binds it. The policy handles any
        /// exception, so each failure is retried after waits of 1, 2, 3, 4 and 5 seconds, up to six
        /// attempts in all. For example, three failures followed by a success cost 1+2+3 = 6
        /// seconds of waiting. Once the retries run out, the last exception is rethrown with its
        /// inner message folded into the text.
        /// </summary>
        private async Task GetHarvestingAsync(int id, int plantationId)
        {
            this._isEditing = id != 0;
            try
            {
                await Polly.Policy
                    .Handle<HttpRequestException>()
                    .Or<Exception>()
                    .WaitAndRetryAsync(new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(2),
                        TimeSpan.FromSeconds(3),
                        TimeSpan.FromSeconds(4),
                        TimeSpan.FromSeconds(5)
                    })
                    .ExecuteAsync(async () =>
                    {
                        
                        // The field is assigned inside the retried call, so it holds the record
                        // from the attempt that succeeded.
                        this._harvesting = await this._harvestingService.GetHarvestingAsync(id, plantationId, this._authToken);
                        return _harvesting;
                    });
            }
            catch (HttpRequestException ex)
            {
                // With an inner exception the text reads "Error : outer\n\nDetails : inner".
                // Without one it is only the outer message.
                string error = ex.InnerException != null
                    ? $"Error : {ex.Message}\n\nDetails : {ex.InnerException.Message}"
                    : $"{ex.Message}";

                throw new Exception(error);
            }
            catch (Exception ex)
            {
                string error = ex.InnerException != null
                    ? $"Error : {ex.Message}\n\nDetails : {ex.InnerException.Message}"
                    : $"{ex.Message}";

                throw new Exception(error);
               
            }

            // Pins apply only to new templates, so an edited record keeps its stored date and
            // variety.
            if (_dateIsPinned && !_isEditing)
            {
                _harvesting.HarvestingDate = (DateTime) _pinnedDate;
                HarvestingDateEdit.EditValue = _pinnedDate;
            }

            if (_varietyIsPinned && !_isEditing)
            {
                _harvesting.VarietyId = _pinnedVarietyId;
            }

            // Setting the source and resetting it raises ListChanged, which rebinds the items grid
            // and recomputes the totals for the new record.
            this.HarvestingBindingSource.DataSource = this._harvesting;
            this.HarvestingBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Discards whatever is on screen by fetching a fresh template. Any failure, including one
        /// that survives the retries, ends in a message box here.
        /// </summary>
        private async void NewToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                await this.NewModeAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Unable to create new harvesting template." +
                    $"\n\nCause : {ex.Message}" +
                    $"\nDetails : {ex.InnerException?.Message}" +
                    "\n\nPlease contact IT department for assistance.", "Attention!",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// _isSaved is cleared first so the catch can tell a failure before the record was stored
        /// from a failure after it. EvaluateMainEntry runs first, so a failed check stops the save
        /// before any service call.
        /// </summary>
        private async void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            _isSaved = false;

            try
            {
                this.EvaluateMainEntry();
                await this.SaveHarvesting();
                _isSaved = true;
            }
            catch (Exception ex)
            {
                if (_isSaved)
                {
                    // The form stays on the stored record in update mode, so saving it again does
                    // not add it twice.
                    this._harvesting.HarvestingId = this._harvestingBuild.Harvesting.HarvestingId;
                    this._isEditing = true;
                    MessageBox.Show(
                        $"harvesting was saved but unable to fetch a template for a new entry." +
                        "\nUnable to clear the form for now." +
                        $"\n\nCause : {ex.Message}" +
                        $"\nDetails : {ex.InnerException?.Message}" +
                        $"\n\nPlease contact IT department and provide the aformentioned details",
                        "Attention", MessageBoxButtons.OK);
                }
                else
                {
                    // At this point nothing was stored, so the form keeps the entry as typed and
                    // the user can correct it and save again.
                    MessageBox.Show(
                        $"Exception raised!\n\nCause : {ex.Message}",
                        "Attention", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Both branches follow one pattern. The create or update task gets a continuation that
        /// runs only on success. That continuation stores the returned record in the build, marks
        /// it saved, fetches the next template with a blocking Result, stamps the user id and
        /// applies the pins. Both tasks are awaited through Task.WaitAll on a pool thread, so the
        /// UI thread stays free while it waits. If the create or update fails, the continuation is
        /// cancelled and WaitAll throws an AggregateException, whose InnerException supplies the
        /// details text.
        /// </summary>
        private async Task SaveHarvesting()
        {
            // One fixed value is used for an update and another for a create.
            this._menuId = this._isEditing
                ? 300884
                : 300883;
            if (!this._isEditing)
            {
                try
                {
                    this.LoaderPanel.Visible = true;
                    this.LoaderLabel.Text = "Saving data ...";
                    // The variety lookup is disabled for the whole save and enabled again on both
                    // success and failure.
                    this.VarietyLookUpEdit.Enabled = false;
                    _harvesting.UserId = this._userToken.User.user_metadata.LocalUserId;

                    var taskCreateHarvesting = this._harvestingService
                        .CreateHarvestingAsync(this._harvesting, this._authToken);
                    var taskGetNewHarvesting = taskCreateHarvesting.ContinueWith(
                        (createdHarvesting =>
                        {
                            // This runs on a pool thread, so only fields are changed here.
                            // SetPinned switches to the editor's thread to touch the date control.
                            this._harvestingBuild.Harvesting = createdHarvesting.Result;
                            this._isSaved = true;
                            // Any failure of this fetch surfaces from WaitAll after _isSaved is
                            // already true. The click handler then reports the record as saved,
                            // with only the next template missing.
                            this._harvesting = this._harvestingService
                                .GetHarvestingAsync(0, _harvesting.PlantationId, this._authToken).Result;
                            _harvesting.UserId = this._userToken.User.user_metadata.LocalUserId;
                            SetPinned();
                        }), TaskContinuationOptions.OnlyOnRanToCompletion);

                    // WaitAll waits for both the store and the template fetch. An exception from
                    // either one arrives here wrapped in an AggregateException.
                    await Task.Run(() => Task.WaitAll(new Task[] { taskCreateHarvesting, taskGetNewHarvesting }));
                    // Keeps the loader on screen for a further second before it is hidden.
                    await Task.Delay(1000);
                    this.LoaderPanel.Visible = false;
                    this.VarietyLookUpEdit.Enabled = true;
                    // The number comes from the record the service returned. _harvesting now holds
                    // the new template.
                    MessageBox.Show(
                        $"Harvesting no. {this._harvestingBuild.Harvesting.HarvestingId.ToString()} was added.");
                }
                catch (Exception ex)
                {
                    this.LoaderPanel.Visible = false;
                    this.VarietyLookUpEdit.Enabled = true;
                    // A stored record whose template could not be fetched is reported as saved by
                    // the caller.
                    if (this._isSaved) throw;
                    throw new Exception(
                        $"Unable to add harvesting no. {this._harvesting.HarvestingId.ToString()}!" +
                        $"\n\nCause : {ex.Message}" +
                        $"\nDetails : {ex.InnerException.Message}" +
                        "\n\nPlease contact IT department for assistance.");
                }
            }
            else
            {
                try
                {
                    this.LoaderPanel.Visible = true;
                    this.LoaderLabel.Text = "Saving data ...";
                    this.VarietyLookUpEdit.Enabled = false;
                    // _isEditing is cleared before the update starts so SetPinned in the
                    // continuation treats the fetched template as a new entry and applies pinned
                    // values to it. The catch sets it again when the save fails.
                    this._isEditing = false;
                    _harvesting.UserId = this._userToken.User.user_metadata.LocalUserId;

                    // The update sends the id and the plantation id separately, alongside the
                    // record itself.
                    var taskUpdateHarvesting = this._harvestingService
                        .UpdateHarvestingAsync(this._harvesting, this._harvesting.HarvestingId,
                            this._harvesting.PlantationId, this._authToken);

                    var taskGetNewHarvesting = taskUpdateHarvesting.ContinueWith(
                        (updatedHarvesting =>
                        {
                            // As in the create branch, this stores the service's copy and marks
                            // the save done before the next template is fetched.
                            this._harvestingBuild.Harvesting = updatedHarvesting.Result;
                            this._isSaved = true;

                            this._harvesting = this._harvestingService
                                .GetHarvestingAsync(0, _harvesting.PlantationId, this._authToken).Result;
                            _harvesting.UserId = this._userToken.User.user_metadata.LocalUserId;
                            SetPinned();
                        }),
                        TaskContinuationOptions.OnlyOnRanToCompletion);

                    await Task.Run(() => Task.WaitAll(new Task[] { taskUpdateHarvesting, taskGetNewHarvesting }));
                    await Task.Delay(1000);
                    this.LoaderPanel.Visible = false;
                    this.VarietyLookUpEdit.Enabled = true;
                    MessageBox.Show(
                        $"Harvesting no. {this._harvestingBuild.Harvesting.HarvestingId.ToString()} was updated!");
                }
                catch (Exception ex)
                {
                    this.LoaderPanel.Visible = false;
                    this.VarietyLookUpEdit.Enabled = true;
                    // The record on screen is still the stored one, so the next save updates it.
                    this._isEditing = true;
                    if (this._isSaved) throw;
                    throw new Exception(
                        $"Unable to update harvesting no. {this._harvesting.HarvestingId.ToString()}!" +
                        $"\n\nCause : {ex.Message}" +
                        $"\nDetails : {ex.InnerException.Message}" +
                        "\n\nPlease contact IT department for assistance.");
                }
            }

            // After either branch succeeds, the form is in new-entry mode. Binding the fetched
            // template clears the grid and totals and shows any pinned date and variety.
            this._isEditing = false;
            this.HarvestingBindingSource.DataSource = this._harvesting;
            this.HarvestingBindingSource.ResetBindings(false);
        }

        private void SetPinned()
        {
            // This repeats the pin rules in GetHarvestingAsync, and the two must stay in step. The
            // same non-null requirement on _pinnedDate applies. Saving and deleting call this from a
            // pool thread, so the date editor is set on its own thread.
            if (_dateIsPinned && !_isEditing)
            {
                _harvesting.HarvestingDate = (DateTime) _pinnedDate;
                HarvestingDateEdit.Invoke((Action)(() => HarvestingDateEdit.EditValue = _pinnedDate));
            }

            if (_varietyIsPinned && !_isEditing)
            {
                // Only the record's property is set here. The variety lookup shows the new value
                // when SaveHarvesting resets the bindings.
                _harvesting.VarietyId = _pinnedVarietyId;
            }
        }

        /// <summary>
        /// The checks run in the order the fields appear. Any exception ends the method at that
        /// check, so the user sees one problem at a time, and the rethrow keeps only the message.
        /// </summary>
        private void EvaluateMainEntry()
        {
            try
            {
                IdEvaluator.Evaluate(this.tripIdTextBox.Text, "Trip Id", false);
                LookUpEditEvaluator.Evaluate(this.VarietyLookUpEdit, "Variety");
                LookUpEditEvaluator.Evaluate(this.TeamLookUpEdit, "Team");
                IdEvaluator.Evaluate(this.tripNoTextBox.Text, "Trip No", false);
                LookUpEditEvaluator.Evaluate(this.EquipmentLookUpEdit, "Equipment");
                LookUpEditEvaluator.Evaluate(this.TrailerLookUpEdit, "Trailer");
                LookUpEditEvaluator.Evaluate(this.OperatorLookUpEdit, "Operator");
                TextBoxIdKeyPressHandler.Handle(manCountTextBox, "Man power count");
                IdEvaluator.Evaluate(this.manCountTextBox.Text, "man power count", false);
                TextBoxIdKeyPressHandler.Handle(this.tripIdTextBox, "Trip Ticket No");
                // This counts the lines already placed on the record, not the values still typed
                // in the line-entry boxes.
                EvaluateBananaEntityPlaced(this._harvesting.HarvestingItems);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }



        /// <summary>
        /// An empty list moves focus to the entity lookup so the user can start a line, then stops
        /// the save.
        /// </summary>
        private void EvaluateBananaEntityPlaced(IList<Core.BananaManagement.Harvesting.Dtos.HarvestingItemDto> items)
        {
            if (!(items.Count > 0))
            {
                this.BananaEntityLookUpEdit.Select();
                throw new Exception("You must have at least one banana entity placed!");
            }
        }

        /// <summary>
        /// Sums all twelve quantities and compares the total with the chosen entity. An entity with
        /// every count at zero fails. A count such as 5 at age 9 with no entity fails and focuses
        /// the lookup. Both present places the line. Both empty does nothing, with no error and no
        /// line.
        /// </summary>
        private void EvaluateLineEntry()
        {
            int canopy = this._age7Qty + this._age8Qty + this._age9Qty + this._age10Qty + this._age11Qty +
                         this._age12Qty + this._age13Qty + this._age14Qty + this._age15Qty + this._age16Qty +
                         this._noTagQty + this._rejectedQty;
            if (canopy == 0 && this.BananaEntityLookUpEdit.EditValue != null)
            {
                throw new Exception("You must have at least one distribution");
            }

            if (canopy != 0 && this.BananaEntityLookUpEdit.EditValue == null)
            {
                this.BananaEntityLookUpEdit.Select();
                throw new Exception("Banana entity unspecified!");
            }

            if (canopy != 0 && this.BananaEntityLookUpEdit.EditValue != null)
            {
                PlaceLineEntry();
            }
        }

        /// <summary>
        /// SequenceId is the current line count plus one, so a record holding 3 lines gets 4. The
        /// entity id is read from the lookup's EditValue through its string form. Rebinding after
        /// the Add raises ListChanged, which refreshes the grid and the totals.
        /// </summary>
        private void PlaceLineEntry()
        {
            var item = new Core.BananaManagement.Harvesting.Dtos.HarvestingItemDto
            {
                BananaEntityId = System.Convert.ToInt32(this.BananaEntityLookUpEdit.EditValue.ToString()),
                BananaEntityName = this.BananaEntityLookUpEdit.Text.ToString(),
                SequenceId = this._harvesting.HarvestingItems.Count + 1,
                Age7Qty = this._age7Qty,
                Age8Qty = this._age8Qty,
                Age9Qty = this._age9Qty,
                Age10Qty = this._age10Qty,
                Age11Qty = this._age11Qty,
                Age12Qty = this._age12Qty,
                Age13Qty = this._age13Qty,
                Age14Qty = this._age14Qty,
                Age15Qty = this._age15Qty,
                Age16Qty = this._age16Qty,
                NoTagQty = this._noTagQty,
                RejectedQty = this._rejectedQty
            };
            this._harvesting.HarvestingItems.Add(item);
            this.HarvestingBindingSource.DataSource = this._harvesting;
            this.HarvestingBindingSource.ResetBindings(false);

            this.ClearLineEntryControls();
        }

        /// <summary>
        /// Empties the entity lookup and all twelve quantity boxes, then puts focus back on the
        /// entity lookup to start the next line.
        /// </summary>
        private void ClearLineEntryControls()
        {
            this.BananaEntityLookUpEdit.EditValue = null;
            this.Age7TextBox.Text = string.Empty;
            this.Age8TextBox.Text = string.Empty;
            this.Age9TextBox.Text = string.Empty;
            this.Age10TextBox.Text = string.Empty;
            this.Age11TextBox.Text = string.Empty;
            this.Age12TextBox.Text = string.Empty;
            this.Age13TextBox.Text = string.Empty;
            this.Age14TextBox.Text = string.Empty;
            this.Age15TextBox.Text = string.Empty;
            this.Age16TextBox.Text = string.Empty;
            this.NoTagTextBox.Text = string.Empty;
            this.RejectedTextBox.Text = string.Empty;
            this.BananaEntityLookUpEdit.Select();
        }       
              
        #endregion
        #region Events

        /// <summary>
        /// Runs after each fetch, line placement and save, because each of these resets the record
        /// binding.
        /// </summary>
        private void HarvestingBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The items grid is bound to the record's lines here, before the line totals read
            // its rows.
            this.HarvestingItemsBindingSource.DataSource = this._harvesting.HarvestingItems;
            this.HarvestingItemsBindingSource.ResetBindings(false);
            this.CalculateTotal();
            this.CalculateLineTotal();
        }

        #region Events : Canopy Distribution

        #region Events: 7 Months Venture

        /// <summary>
        /// Key handling is shared by all quantity boxes. Each age box wires the same four handlers,
        /// and only the quantity field it feeds changes.
        /// </summary>
        private void Age7TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBoxKeyHandler.Handle((TextBox) sender, e);
        }

        /// <summary>
        /// The handler receives the current quantity and returns the updated one, which is kept in
        /// the field that line entry later reads.
        /// </summary>
        private void Age7TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this._age7Qty = TextBoxQuantityKeyPressHandler.Handle((TextBox) sender, e, this._age7Qty);
        }

        /// <summary>
        /// Leaving the box passes the field through the leave handler again, so the stored quantity
        /// is settled once focus moves on.
        /// </summary>
        private void Age7TextBox_Leave(object sender, EventArgs e)
        {
            this._age7Qty = TextBoxQuantityLeaveHandler.Handle((TextBox) sender, this._age7Qty);
        }

        /// <summary>
        /// The color handler is given only the box that gained focus.
        /// </summary>
        private void Age7TextBox_Enter(object sender, EventArgs e)
        {
            TextBoxColorHandler.Handle((TextBox) sender);
        }

        #endregion

        #region Events: 8 Months Venture

        private void Age8TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBoxKeyHandler.Handle((TextBox) sender, e);
        }

        /// <summary>
        /// Same pattern as the age 7 box, feeding _age8Qty.
        /// </summary>
        private void Age8TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this._age8Qty = TextBoxQuantityKeyPressHandler.Handle((TextBox) sender, e, this._age8Qty);
        }

        private void Age8TextBox_Leave(object sender, EventArgs e)
        {
            this._age8Qty = TextBoxQuantityLeaveHandler.Handle((TextBox) sender, this._age8Qty);
        }

        private void Age8TextBox_Enter(object sender, EventArgs e)
        {
            TextBoxColorHandler.Handle((TextBox) sender);
        }

        #endregion

        #region Events: 9 Months Venture

        private void Age9TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBoxKeyHandler.Handle((TextBox) sender, e);
        }

        /// <summary>
        /// Same pattern again, feeding _age9Qty for the nine-month column.
        /// </summary>
        private void Age9TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this._age9Qty = TextBoxQuantityKeyPressHandler.Handle((TextBox) sender, e, this._age9Qty);
        }
        #endregion

        #endregion

        #endregion
    }
}
