/*
 * Drives a Windows Forms screen for harvest processing records. A record has a header (plantation
 * start and end time, man count) and a list of lines; each line holds a banana entity, a product,
 * harvested and rejected quantities and twelve numbered stock keeping item columns. The
 * constructor wires the view and toolbar events, and OnLoad builds the lookup data through
 * HarvestProcessingBuilder and loads a record through the service. Enter in the twelfth quantity
 * box validates and appends a line, Ctrl+D in the grid removes one, and Save validates the header
 * before creating or updating according to _isEditing. The totals and lookup locks all come from
 * _harvestProcessing's line list.
 */
namespace ValviNor.UI.BananaManagement.HarvestProcessing.Presenters
{
    using global::ValviNor.Core.BananaManagement.Dtos;
    using global::ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
    using global::ValviNor.Core.SalesDistribution.Dtos;
    using global::ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
    using global::ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Builders;
    using global::ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
    using global::ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
    using global::ValviNor.Infrastructure.Shared.Interfaces;
    using global::ValviNor.Infrastructure.SalesDistribution.Interfaces;
    using global::ValviNor.UI.Helpers;
    using global::ValviNor.UI.BananaManagement.HarvestProcessing.Views;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Defines the <see cref="MaintainHarvestProcessingPresenter" />
    /// </summary>
    public class MaintainHarvestProcessingPresenter
    {
        /// <summary>
        /// Defines the _maintainHarvestProcessingView
        /// </summary>
        private readonly IMaintainHarvestProcessingView _maintainHarvestProcessingView;

        /// <summary>
        /// Defines the _listToolbarView
        /// </summary>
        private readonly IListToolbarView _listToolbarView;

        /// <summary>
        /// Defines the _authToken
        /// </summary>
        private readonly string _authToken;

        /// <summary>
        /// Defines the _harvestProcessingService
        /// </summary>
        private readonly IHarvestProcessingService _harvestProcessingService;

        /// <summary>
        /// Defines the _bananaPeriodService
        /// </summary>
        private readonly IBananaPeriodService _bananaPeriodService;

        /// <summary>
        /// Defines the _stockKeepingItemService
        /// </summary>
        private readonly IStockKeepingItemService _stockKeepingItemService;

        /// <summary>
        /// Defines the _plantationScopeService
        /// </summary>
        private readonly IPlantationScopeService _plantationScopeService;

        /// <summary>
        /// Defines the _productService
        /// </summary>
        private readonly IProductService _productService;

        /// <summary>
        /// Defines the _harvestProcessingBuild
        /// </summary>
        private HarvestProcessingBuild _harvestProcessingBuild;

        /// <summary>
        /// Defines the _harvestProcessing
        /// </summary>
        private HarvestProcessingDto _harvestProcessing;

        /// <summary>
        /// Defines the _bananaEntity
        /// </summary>
        private BananaEntityDto _bananaEntity = null;

        /// <summary>
        /// Defines the _product
        /// </summary>
        private ProductDto _product = null;

        /// <summary>
        /// Defines the _isEditing
        /// </summary>
        private bool _isEditing;

        /// <summary>
        /// Defines the _timeStart
        /// </summary>
        private DateTime _timeStart;

        /// <summary>
        /// Defines the _timeEnd
        /// </summary>
        private DateTime _timeEnd;

        /// <summary>
        /// Defines the _manCount
        /// </summary>
        private int _manCount;

        /// <summary>
        /// Defines the result
        /// </summary>
        private bool result;

        /// <summary>
        /// Defines the _harvestedQty
        /// </summary>
        private int _harvestedQty;

        /// <summary>
        /// Defines the _rejectedQty
        /// </summary>
        private int _rejectedQty;

        /// <summary>
        /// Defines the _stockItemQty1
        /// </summary>
        private int _stockItemQty1;

        /// <summary>
        /// Defines the _stockItemQty2
        /// </summary>
        private int _stockItemQty2;

        /// <summary>
        /// Defines the _stockItemQty3
        /// </summary>
        private int _stockItemQty3;

        /// <summary>
        /// Defines the _stockItemQty4
        /// </summary>
        private int _stockItemQty4;

        /// <summary>
        /// Defines the _stockItemQty5
        /// </summary>
        private int _stockItemQty5;

        /// <summary>
        /// Defines the _stockItemQty6
        /// </summary>
        private int _stockItemQty6;

        /// <summary>
        /// Defines the _stockItemQty7
        /// </summary>
        private int _stockItemQty7;

        /// <summary>
        /// Defines the _stockItemQty8
        /// </summary>
        private int _stockItemQty8;

        /// <summary>
        /// Defines the _stockItemQty9
        /// </summary>
        private int _stockItemQty9;

        /// <summary>
        /// Defines the _stockItemQty10
        /// </summary>
        private int _stockItemQty10;

        /// <summary>
        /// Defines the _stockItemQty11
        /// </summary>
        private int _stockItemQty11;

        /// <summary>
        /// Defines the _stockItemQty12
        /// </summary>
        private int _stockItemQty12;

        /// <summary>
        /// Defines the _stockItemQtyTotal
        /// </summary>
        private int _stockItemQtyTotal;

        /// <summary>
        /// Defines the _harvestedTotal
        /// </summary>
        private int _harvestedTotal;

        /// <summary>
        /// Defines the _rejectedTotal
        /// </summary>
        private int _rejectedTotal;

        /// <summary>
        /// Defines the _stockItemQty1Total
        /// </summary>
        private int _stockItemQty1Total;

        /// <summary>
        /// Defines the _stockItemQty2Total
        /// </summary>
        private int _stockItemQty2Total;

        /// <summary>
        /// Defines the _stockItemQty3Total
        /// </summary>
        private int _stockItemQty3Total;

        /// <summary>
        /// Defines the _stockItemQty4Total
        /// </summary>
        private int _stockItemQty4Total;

        /// <summary>
        /// Defines the _stockItemQty5Total
        /// </summary>
        private int _stockItemQty5Total;

        /// <summary>
        /// Defines the _stockItemQty6Total
        /// </summary>
        private int _stockItemQty6Total;

        /// <summary>
        /// Defines the _stockItemQty7Total
        /// </summary>
        private int _stockItemQty7Total;

        /// <summary>
        /// Defines the _stockItemQty8Total
        /// </summary>
        private int _stockItemQty8Total;

        /// <summary>
        /// Defines the _stockItemQty9Total
        /// </summary>
        private int _stockItemQty9Total;

        /// <summary>
        /// Defines the _stockItemQty10Total
        /// </summary>
        private int _stockItemQty10Total;

        /// <summary>
        /// Defines the _stockItemQty11Total
        /// </summary>
        private int _stockItemQty11Total;

        /// <summary>
        /// Defines the _stockItemQty12Total
        /// </summary>
        private int _stockItemQty12Total;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintainHarvestProcessingPresenter"/> class.
        /// </summary>
        /// <param name="maintainHarvestProcessingView">The maintainHarvestProcessingView<see cref="IMaintainHarvestProcessingView"/></param>
        /// <param name="authToken">The authToken<see cref="string"/></param>
        public MaintainHarvestProcessingPresenter(IMaintainHarvestProcessingView maintainHarvestProcessingView, string authToken)
        {
            // The token is never inspected here. It is only passed on to the builder, to each
            // service call and to the selection presenter opened from the List button, so every
            // request made from this form carries the same token.
            _authToken = authToken;
            _maintainHarvestProcessingView = maintainHarvestProcessingView;
            // OnLoad is what sets _harvestProcessingBuild and _harvestProcessing, and both are
            // null until Loaded fires. Handlers that read them, such as Save, Delete, List and
            // Ctrl+D in the grid, depend on the view raising Loaded before the user can reach
            // those controls.
            _maintainHarvestProcessingView.Loaded += OnLoad;
            // The Entered subscriptions pair with the Left subscriptions further down. Entering a
            // control paints it light blue and leaving it paints it white, so the highlight
            // follows keyboard focus across the header fields, lookups, net pack weight boxes and
            // quantity boxes.
            _maintainHarvestProcessingView.HarvestProcessingDatePickerEntered += OnHarvestProcessingDatePickerEnter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp1Entered += OnStockKeepingItemLookUp1Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp2Entered += OnStockKeepingItemLookUp2Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp3Entered += OnStockKeepingItemLookUp3Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp4Entered += OnStockKeepingItemLookUp4Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp5Entered += OnStockKeepingItemLookUp5Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp6Entered += OnStockKeepingItemLookUp6Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp7Entered += OnStockKeepingItemLookUp7Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp8Entered += OnStockKeepingItemLookUp8Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp9Entered += OnStockKeepingItemLookUp9Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp10Entered += OnStockKeepingItemLookUp10Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp11Entered += OnStockKeepingItemLookUp11Enter;
            _maintainHarvestProcessingView.StockKeepingItemLookUp12Entered += OnStockKeepingItemLookUp12Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox1Entered += OnNetPackWeightAvgTextBox1Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox2Entered += OnNetPackWeightAvgTextBox2Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox3Entered += OnNetPackWeightAvgTextBox3Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox4Entered += OnNetPackWeightAvgTextBox4Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox5Entered += OnNetPackWeightAvgTextBox5Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox6Entered += OnNetPackWeightAvgTextBox6Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox7Entered += OnNetPackWeightAvgTextBox7Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox8Entered += OnNetPackWeightAvgTextBox8Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox9Entered += OnNetPackWeightAvgTextBox9Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox10Entered += OnNetPackWeightAvgTextBox10Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox11Entered += OnNetPackWeightAvgTextBox11Enter;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox12Entered += OnNetPackWeightAvgTextBox12Enter;
            _maintainHarvestProcessingView.BananaEntityLookUpEntered += OnBananaEntityLookUpEnter;
            _maintainHarvestProcessingView.ProductLookUpEntered += OnProductLookUpEnter;
            _maintainHarvestProcessingView.HarvestQtyTextBoxEntered += OnHarvestQtyTextBoxEnter;
            _maintainHarvestProcessingView.RejectQtyTextBoxEntered += OnRejectQtyTextBoxEnter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox1Entered += OnStockKeepingItemQtyTextBox1Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox2Entered += OnStockKeepingItemQtyTextBox2Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox3Entered += OnStockKeepingItemQtyTextBox3Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox4Entered += OnStockKeepingItemQtyTextBox4Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox5Entered += OnStockKeepingItemQtyTextBox5Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox6Entered += OnStockKeepingItemQtyTextBox6Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox7Entered += OnStockKeepingItemQtyTextBox7Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox8Entered += OnStockKeepingItemQtyTextBox8Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox9Entered += OnStockKeepingItemQtyTextBox9Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox10Entered += OnStockKeepingItemQtyTextBox10Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox11Entered += OnStockKeepingItemQtyTextBox11Enter;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox12Entered += OnStockKeepingItemQtyTextBox12Enter;
            _maintainHarvestProcessingView.PlantationStartTimeEntered += OnPlantationStartTimeEnter;
            _maintainHarvestProcessingView.PlantationEndTimeEntered += OnPlantationEndTimeEnter;
            _maintainHarvestProcessingView.ManCountTextBoxEntered += OnManCountTextBoxEnter;
            // Each EnterKeyPressed handler ignores every character except Enter, then calls the
            // raising control's own Set...RightComponent on the view. The twelfth quantity box is
            // the exception: its handler also reads, validates and possibly appends the line being
            // entered.
            _maintainHarvestProcessingView.HarvestProcessingDatePickerEnterKeyPressed += OnHarvestProcessingDatePickerEnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp1EnterKeyPressed += OnStockKeepingItemLookUp1EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp2EnterKeyPressed += OnStockKeepingItemLookUp2EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp3EnterKeyPressed += OnStockKeepingItemLookUp3EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp4EnterKeyPressed += OnStockKeepingItemLookUp4EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp5EnterKeyPressed += OnStockKeepingItemLookUp5EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp6EnterKeyPressed += OnStockKeepingItemLookUp6EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp7EnterKeyPressed += OnStockKeepingItemLookUp7EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp8EnterKeyPressed += OnStockKeepingItemLookUp8EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp9EnterKeyPressed += OnStockKeepingItemLookUp9EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp10EnterKeyPressed += OnStockKeepingItemLookUp10EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp11EnterKeyPressed += OnStockKeepingItemLookUp11EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemLookUp12EnterKeyPressed += OnStockKeepingItemLookUp12EnterKeyPress;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox1EnterKeyPressed += OnNetPackWeightAvgTextBox1EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox2EnterKeyPressed += OnNetPackWeightAvgTextBox2EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox3EnterKeyPressed += OnNetPackWeightAvgTextBox3EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox4EnterKeyPressed += OnNetPackWeightAvgTextBox4EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox5EnterKeyPressed += OnNetPackWeightAvgTextBox5EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox6EnterKeyPressed += OnNetPackWeightAvgTextBox6EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox7EnterKeyPressed += OnNetPackWeightAvgTextBox7EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox8EnterKeyPressed += OnNetPackWeightAvgTextBox8EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox9EnterKeyPressed += OnNetPackWeightAvgTextBox9EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox10EnterKeyPressed += OnNetPackWeightAvgTextBox10EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox11EnterKeyPressed += OnNetPackWeightAvgTextBox11EnterKeyPressed;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox12EnterKeyPressed += OnNetPackWeightAvgTextBox12EnterKeyPressed;
            _maintainHarvestProcessingView.BananaEntityLookUpEnterKeyPressed += OnBananaEntityLookUpEnterKeyPress;
            _maintainHarvestProcessingView.ProductLookUpEnterKeyPressed += OnProductLookUpEnterKeyPress;
            _maintainHarvestProcessingView.HarvestQtyTextBoxEnterKeyPressed += OnHarvestQtyTextBoxEnterKeyPress;
            _maintainHarvestProcessingView.RejectQtyTextBoxEnterKeyPressed += OnRejectQtyTextBoxEnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox1EnterKeyPressed += OnStockKeepingItemQtyTextBox1EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox2EnterKeyPressed += OnStockKeepingItemQtyTextBox2EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox3EnterKeyPressed += OnStockKeepingItemQtyTextBox3EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox4EnterKeyPressed += OnStockKeepingItemQtyTextBox4EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox5EnterKeyPressed += OnStockKeepingItemQtyTextBox5EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox6EnterKeyPressed += OnStockKeepingItemQtyTextBox6EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox7EnterKeyPressed += OnStockKeepingItemQtyTextBox7EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox8EnterKeyPressed += OnStockKeepingItemQtyTextBox8EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox9EnterKeyPressed += OnStockKeepingItemQtyTextBox9EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox10EnterKeyPressed += OnStockKeepingItemQtyTextBox10EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox11EnterKeyPressed += OnStockKeepingItemQtyTextBox11EnterKeyPress;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox12EnterKeyPressed += OnStockKeepingItemQtyTextBox12EnterKeyPress;
            _maintainHarvestProcessingView.PlantationStartTimeEnterKeyPressed += OnPlantationStartTimeEnterKeyPress;
            _maintainHarvestProcessingView.PlantationEndTimeEnterKeyPressed += OnPlantationEndTimeEnterKeyPress;
            _maintainHarvestProcessingView.ManCountTextBoxEnterKeyPressed += OnManCountTextBoxEnterKeyPress;
            // Arrow-key navigation is wired only for the banana entity and product lookups, the
            // harvested and rejected boxes and the twelve quantity boxes. Only the quantity boxes
            // react to Up. The date picker, stock keeping item lookups, net pack weight boxes,
            // plantation times and man count have no KeyDown handler.
            _maintainHarvestProcessingView.BananaEntityLookUpKeyDowned += OnBananaEntityLookUpKeyDown;
            _maintainHarvestProcessingView.ProductLookUpKeyDowned += OnProductLookUpKeyDown;
            _maintainHarvestProcessingView.HarvestQtyTextBoxKeyDowned += OnHarvestQtyTextBoxKeyDown;
            _maintainHarvestProcessingView.RejectQtyTextBoxKeyDowned += OnRejectQtyTextBoxKeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox1KeyDowned += OnStockKeepingItemQtyTextBox1KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox2KeyDowned += OnStockKeepingItemQtyTextBox2KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox3KeyDowned += OnStockKeepingItemQtyTextBox3KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox4KeyDowned += OnStockKeepingItemQtyTextBox4KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox5KeyDowned += OnStockKeepingItemQtyTextBox5KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox6KeyDowned += OnStockKeepingItemQtyTextBox6KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox7KeyDowned += OnStockKeepingItemQtyTextBox7KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox8KeyDowned += OnStockKeepingItemQtyTextBox8KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox9KeyDowned += OnStockKeepingItemQtyTextBox9KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox10KeyDowned += OnStockKeepingItemQtyTextBox10KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox11KeyDowned += OnStockKeepingItemQtyTextBox11KeyDown;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox12KeyDowned += OnStockKeepingItemQtyTextBox12KeyDown;
            // Each Left subscription undoes the light blue set by the matching Entered
            // subscription above. Both event sets must cover the same controls, or a control keeps
            // its highlight after focus has gone.
            _maintainHarvestProcessingView.HarvestProcessingDatePickerLeft += OnHarvestProcessingDatePickerLeave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp1Left += OnStockKeepingItemLookUp1Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp2Left += OnStockKeepingItemLookUp2Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp3Left += OnStockKeepingItemLookUp3Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp4Left += OnStockKeepingItemLookUp4Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp5Left += OnStockKeepingItemLookUp5Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp6Left += OnStockKeepingItemLookUp6Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp7Left += OnStockKeepingItemLookUp7Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp8Left += OnStockKeepingItemLookUp8Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp9Left += OnStockKeepingItemLookUp9Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp10Left += OnStockKeepingItemLookUp10Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp11Left += OnStockKeepingItemLookUp11Leave;
            _maintainHarvestProcessingView.StockKeepingItemLookUp12Left += OnStockKeepingItemLookUp12Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox1Left += OnNetPackWeightAvgTextBox1Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox2Left += OnNetPackWeightAvgTextBox2Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox3Left += OnNetPackWeightAvgTextBox3Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox4Left += OnNetPackWeightAvgTextBox4Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox5Left += OnNetPackWeightAvgTextBox5Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox6Left += OnNetPackWeightAvgTextBox6Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox7Left += OnNetPackWeightAvgTextBox7Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox8Left += OnNetPackWeightAvgTextBox8Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox9Left += OnNetPackWeightAvgTextBox9Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox10Left += OnNetPackWeightAvgTextBox10Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox11Left += OnNetPackWeightAvgTextBox11Leave;
            _maintainHarvestProcessingView.NetPackWeightAvgTextBox12Left += OnNetPackWeightAvgTextBox12Leave;
            _maintainHarvestProcessingView.BananaEntityLookUpLeft += OnBananaEntityLookUpLeave;
            _maintainHarvestProcessingView.ProductLookUpLeft += OnProductLookUpLeave;
            _maintainHarvestProcessingView.HarvestQtyTextBoxLeft += OnHarvestQtyTextBoxLeave;
            _maintainHarvestProcessingView.RejectQtyTextBoxLeft += OnRejectQtyTextBoxLeave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox1Left += OnStockKeepingItemQtyTextBox1Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox2Left += OnStockKeepingItemQtyTextBox2Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox3Left += OnStockKeepingItemQtyTextBox3Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox4Left += OnStockKeepingItemQtyTextBox4Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox5Left += OnStockKeepingItemQtyTextBox5Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox6Left += OnStockKeepingItemQtyTextBox6Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox7Left += OnStockKeepingItemQtyTextBox7Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox8Left += OnStockKeepingItemQtyTextBox8Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox9Left += OnStockKeepingItemQtyTextBox9Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox10Left += OnStockKeepingItemQtyTextBox10Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox11Left += OnStockKeepingItemQtyTextBox11Leave;
            _maintainHarvestProcessingView.StockKeepingItemQtyTextBox12Left += OnStockKeepingItemQtyTextBox12Leave;
            _maintainHarvestProcessingView.PlantationStartTimeLeft += OnPlantationStartTimeLeave;
            _maintainHarvestProcessingView.PlantationEndTimeLeft += OnPlantationEndTimeLeave;
            _maintainHarvestProcessingView.ManCountTextBoxLeft += OnManCountTextBoxLeave;

            // These four toolbar buttons are hidden outright because this presenter subscribes to
            // none of their events. The five it does handle are wired just below.
            _listToolbarView = _maintainHarvestProcessingView.ListToolbarView;
            _listToolbarView.HideListDropDownButton();
            _listToolbarView.HidePrintButton();
            _listToolbarView.HideRefreshButton();
            _listToolbarView.HideAuditTrailButton();
            // Delete starts disabled. Only GetHarvestProcessingAsync enables it, and only after a
            // record with a non-zero id is loaded. ResetMainEntries disables it again after every
            // save or delete.
            _listToolbarView.DisableDeleteButton();
            // Close hands control to the view. Save validates and then creates or updates. List
            // opens the record picker. Edit turns Save on for an update. Delete removes the loaded
            // record through the service and refreshes the form.
            _listToolbarView.CloseClicked += OnCloseClick;
            _listToolbarView.SaveClicked += OnButtonSaveClick;
            _listToolbarView.ListClicked += OnListButtonClick;
            _listToolbarView.EditClicked += OnButtonEditClick;
            _listToolbarView.DeleteClicked += OnDeleteClick;

            // The grid's key events reach the presenter through the view. OnDataGridKeyDown reacts
            // only to Ctrl+D, which removes the selected line after a confirmation.
            _maintainHarvestProcessingView.DataGridKeyDowned += OnDataGridKeyDown;

            // The services come from the view, not from constructor parameters. The fields are
            // readonly, so the constructor is the only place they can be set, and
            // BuildHarvestProcessing hands all five to the builder once Loaded fires.
            _harvestProcessingService = _maintainHarvestProcessingView.HarvestProcessingService;
            _bananaPeriodService = _maintainHarvestProcessingView.BananaPeriodService;
            _stockKeepingItemService = _maintainHarvestProcessingView.StockKeepingItemService;
            _plantationScopeService = _maintainHarvestProcessingView.PlantationScopeService;
            _productService = _maintainHarvestProcessingView.ProductService;
        }

        /// <summary>
        /// The OnBananaEntityLookUpKeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnBananaEntityLookUpKeyDown(object sender, KeyEventArgs e)
        {
            // Left and Right go to this lookup's view navigation methods, and every other key is
            // ignored with e.Handled left unchanged. Right calls the same view method as Enter in
            // this lookup, so both keys move focus the same way.
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetBananaEntityLookUpLeftComponent();
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetBananaEntityLookUpRightComponent();
        }

        /// <summary>
        /// The OnProductLookUpKeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnProductLookUpKeyDown(object sender, KeyEventArgs e)
        {
            // The product lookup uses the same Left and Right rule with its own view methods.
            // Again, Right and Enter end in the same call, SetProductLookUpRightComponent.
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetProductLookUpLeftComponent();
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetProductLookUpRightComponent();
        }

        /// <summary>
        /// The OnHarvestQtyTextBoxKeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnHarvestQtyTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // In the harvested box, Right and Enter call the same view method and Left calls the
            // box's own left method. EvaluateLineEntry also uses the right method to send focus
            // back when rejected is not below harvested.
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetHarvestQtyTextBoxLeftComponent();
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetHarvestQtyTextBoxRightComponent();
        }

        /// <summary>
        /// The OnRejectQtyTextBoxKeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnRejectQtyTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // The rejected box follows the same pattern. Its right method is also what
            // EvaluateTime and EvaluateLineEntry call when no distribution quantity is present, so
            // those errors put focus where Enter here would.
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetRejectQtyTextBoxLeftComponent();
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetRejectQtyTextBoxRightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox1KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox1KeyDown(object sender, KeyEventArgs e)
        {
            // Right and Left are specific to each box. Up from quantity box 1 calls the method
            // Enter in stock keeping item lookup 12 uses. Up from box N, for N from 2 to 12, calls
            // the method Enter in net pack weight box N-1 uses.
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox1RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox1LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetStockKeepingItemLookUp12RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox2KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox2KeyDown(object sender, KeyEventArgs e)
        {
            // For example, Up here calls SetNetPackWeightAvgTextBox1RightComponent, so focus goes
            // wherever Enter in net pack weight box 1 would send it.
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox2RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox2LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox1RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox3KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox3KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox3RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox3LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox2RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox4KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox4KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox4RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox4LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox3RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox5KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox5KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox5RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox5LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox4RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox6KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox6KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox6RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox6LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox5RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox7KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox7KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox7RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox7LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox6RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox8KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox8KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox8RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox8LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox7RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox9KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox9KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox9RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox9LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox8RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox10KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox10KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox10RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox10LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox9RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox11KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox11KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox11RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox11LeftComponent();
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox10RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox12KeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox12KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12RightComponent();
            if (e.KeyCode == Keys.Left) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12LeftComponent();
            // The last quantity box keeps the same Up rule, using net pack weight box 11. Unlike
            // boxes 1 to 11, its Enter key also commits the line.
            if (e.KeyCode == Keys.Up) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox11RightComponent();
        }

        /// <summary>
        /// The OnDataGridKeyDown
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        private void OnDataGridKeyDown(object sender, KeyEventArgs e)
        {
            // The comparison is exact: Modifiers must be Control alone, so Ctrl+Shift+D or
            // Ctrl+Alt+D do nothing. No other grid key is handled here.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
            {
                // An empty line list skips the prompt entirely, so Ctrl+D on an empty grid changes
                // nothing.
                if (_harvestProcessing.HarvestProcessingItems.Count > 0)
                {
                    // This local result hides the bool field of the same name for the rest of the
                    // block. Only this DialogResult is tested, and only Yes goes on to remove a
                    // line.
                    DialogResult result = MessageBox.Show("You are about to remove a harvesting and processing item.\nDo you want to proceed?", "Attention", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // The grid row index is passed straight to RemoveRow and matched against
                        // SequenceId. This only works while the view reports a 1-based index that
                        // equals the line's SequenceId. After removal the whole list is pushed
                        // back to the view so the grid shows the new numbering, and the totals
                        // and lookup locks follow the lines left, as after adding a line.
                        RemoveRow(_maintainHarvestProcessingView.GetHarvestProcessingItemRowIndex());
                        _maintainHarvestProcessingView.SetHarvestProcessing(_harvestProcessing);
                        _maintainHarvestProcessingView.CalculateProcessed();
                        _maintainHarvestProcessingView.CalculateStockItemQtyLineTotal();
                        _maintainHarvestProcessingView.CalculateBoxStem();
                        HandleStockItemLookUps();
                    }
                }
            }
        }

        /// <summary>
        /// The RemoveRow
        /// </summary>
        /// <param name="index">The index<see cref="int"/></param>
        private void RemoveRow(int index)
        {
            // The loop looks for the line whose SequenceId equals the index, removes the entry at
            // position index - 1 and stops. Example: SequenceIds 1, 2, 3 and index 2 remove the
            // second entry, and the old third line is renumbered to 2. An index matching no
            // SequenceId, such as 0 or one past the end, removes nothing and skips the
            // renumbering.
            bool matchFound = false;
            foreach (var item in _harvestProcessing.HarvestProcessingItems)
            {
                if (item.SequenceId == index)
                {
                    _harvestProcessing.HarvestProcessingItems.RemoveAt(index - 1);
                    matchFound = true;
                    // The break must follow RemoveAt at once, because continuing a foreach over a
                    // List that has just changed throws InvalidOperationException.
                    break;
                }
            }

            if (matchFound)
            {
                // Renumbering from 1 restores SequenceId equal to list position plus one, the same
                // rule PlaceLineEntry keeps with Count + 1. Later removals and appends therefore
                // still match the positions.
                for (int i = 0; i < _harvestProcessing.HarvestProcessingItems.Count; i++)
                {
                    _harvestProcessing.HarvestProcessingItems[i].SequenceId = i + 1;
                }
            }
        }

        /// <summary>
        /// The OnButtonEditClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnButtonEditClick(object sender, EventArgs e)
        {
            // Setting _isEditing sends the next Save down the update branch of
            // SaveHarvestProcessing. Edit is enabled only when GetHarvestProcessingAsync loads a
            // record with a non-zero id, which also disables Save, so this click is what makes
            // Save available again.
            _isEditing = true;
            _listToolbarView.DisableEditButton();
            _listToolbarView.EnableSaveButton();
        }

        /// <summary>
        /// The OnListButtonClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnListButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The select view is resolved from the application's service provider by its
                // concrete type, then used through its interface and as a Form. If nothing is
                // registered for that type, GetService returns null and the Form cast's member
                // access throws at the latest, which the catch below reports.
                IHarvestProcessingListView harvestProcessingsListView = (IHarvestProcessingListView)Program.ServiceProvider.GetService(typeof(HarvestProcessingSelectView));
                // The picker is scoped to the build's banana working period and to the current
                // record's plantation id. Its callback is GetHarvestProcessingAsync, so when the
                // picker calls back with an id, that record is loaded into this form and the
                // toolbar moves to its loaded-record state.
                HarvestProcessingSelectPresenter harvestProcessingSelectPresenter = new HarvestProcessingSelectPresenter(harvestProcessingsListView, _authToken, _harvestProcessingBuild.BananaWorkingPeriod, _harvestProcessing.PlantationId)
                {
                    HarvestProcessingCallback = new HarvestProcessingSelectPresenter.HarvestProcessingHandler(GetHarvestProcessingAsync),
                };
                ((Form)harvestProcessingsListView).StartPosition = FormStartPosition.CenterScreen;
                ((Form)harvestProcessingsListView).ShowDialog();
            }
            catch (Exception ex)
            {
                // When the exception wraps another, both messages are shown, the outer one first.
                // Otherwise only the outer message is shown.
                string message = ex.InnerException != null ? "Error : " + ex.Message + "\n\nDetails : " + ex.InnerException.Message : ex.Message;
                MessageBox.Show(message, "Attention");
            }
        }

        /// <summary>
        /// The OnButtonSaveClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private async void OnButtonSaveClick(object sender, EventArgs e)
        {
            try
            {
                // Validation runs before any service call and throws on the first failed check, so
                // a bad header never reaches the service and the form stays as it was. Being async
                // void, this handler must catch everything itself, since an escaping exception
                // would be raised on the UI synchronization context.
                EvaluateMainEntry();
                await SaveHarvestProcessing();
            }
            catch (Exception ex)
            {
                // Errors from SaveHarvestProcessing arrive here as a new Exception that carries
                // only the message of the failed call. Its catch blocks rethrow that way after
                // hiding the loader panel.
                MessageBox.Show("Exception raised!\n\nCause : " + ex.Message, "Attention", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The EvaluateMainEntry
        /// </summary>
        private void EvaluateMainEntry()
        {
            // Only the header is validated on Save. Line fields are checked separately, when a
            // line is committed with Enter in the twelfth quantity box.
            EvaluateTime();
        }

        /// <summary>
        /// The EvaluateTime
        /// </summary>
        private void EvaluateTime()
        {
            // _manCount is filled here from the man count text before the other checks run. The
            // same text is parsed again, and only then tested, at the end of this method.
            result = int.TryParse(_maintainHarvestProcessingView.GetManCountValue(), out _manCount);

            // A record whose lines all have zero harvested quantity fails here, and so does a
            // record with no lines at all, because Sum of an empty list is 0. Focus goes where
            // Enter in the rejected box sends it.
            if (_harvestProcessing.HarvestProcessingItems.Sum(s => s.HarvestedQty) == 0)
            {
                _maintainHarvestProcessingView.SetRejectQtyTextBoxRightComponent();
                throw new Exception("You must have at least one distribution!");
            }   

            // DateTime.TryParse uses the current culture. A time-only text such as 07:30 parses to
            // that time on the current date, so start and end are compared on the same day.
            result = DateTime.TryParse(_maintainHarvestProcessingView.GetPlantationStartValue(), out _timeStart);
            if (result == false)
            {
                // Each start-time error calls the method Enter in quantity box 12 uses. Each
                // end-time error calls the one Enter in the start-time field uses. The man count
                // errors call the one Enter in the end-time field uses.
                _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12RightComponent();
                throw new Exception("Plantation time start invalid!");
            }

            result = DateTime.TryParse(_maintainHarvestProcessingView.GetPlantationEndValue(), out _timeEnd);
            if (result == false)
            {
                _maintainHarvestProcessingView.SetPlantationStartTimeRightComponent();
                throw new Exception("Plantation time end invalid!");
            }
                

            if (_maintainHarvestProcessingView.GetPlantationStartValue() == null)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12RightComponent();
                throw new Exception("Plantation time start required!");
            }

            if (_maintainHarvestProcessingView.GetPlantationEndValue() == null)
            {
                _maintainHarvestProcessingView.SetPlantationStartTimeRightComponent();
                throw new Exception("Plantation time end required!");
            }

            // This compares the raw texts of the two fields. For example, 08:00 in both fields
            // fails here, before the parsed times are compared below.
            if (_maintainHarvestProcessingView.GetPlantationStartValue().Equals(_maintainHarvestProcessingView.GetPlantationEndValue()))
            {
                _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12RightComponent();
                throw new Exception("Plantation start and end time must not be equal!");
            }

            // Example: start 09:00 and end 08:30 parse to the same date with start later, so this
            // check throws. With start 08:00 and end 09:30 it passes.
            if (_timeStart > _timeEnd)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12RightComponent();
                throw new Exception("Plantation start time must not exceed pantation end!!");
            }
                
            // The man count must be a whole number above zero. Here abc fails the parse, 0 or -3
            // pass the parse but fail the check below, and 4 passes both.
            result = int.TryParse(_maintainHarvestProcessingView.GetManCountValue(), out _manCount);
            if (result == false)
            {
                _maintainHarvestProcessingView.SetPlantationEndTimeRightComponent();
                throw new Exception("Invalid man power value!");
            }
                
            if (result == true)
                if (_manCount <= 0)
                {
                    _maintainHarvestProcessingView.SetPlantationEndTimeRightComponent();
                    throw new Exception("Man power must be greater than zero!");
                }
                    
        }

        /// <summary>
        /// The SaveHarvestProcessing
        /// </summary>
        /// <returns>The <see cref="Task"/></returns>
        private async Task SaveHarvestProcessing()
        {
                // _isEditing picks the branch: false creates a new record and true updates the
                // loaded one. Both branches share a shape: show the loader, chain the service call
                // with a reload, wait for both off the UI thread, then report the result.
                if (_isEditing == false)
                {
                    try
                    {
                        _maintainHarvestProcessingView.ShowLoaderPanel();
                        _maintainHarvestProcessingView.SetLoaderText("Savng data ...");

                        // The record is sent as it stands in _harvestProcessing, with every line
                        // appended so far, along with the header values bound by the view.
                        var taskCreateHarvestProcessing = _harvestProcessingService.CreateHarvestProcessingAsync(_harvestProcessing, _authToken);
                        // With OnlyOnRanToCompletion, the continuation runs only if the create
                        // call succeeded; otherwise it is cancelled and the wait below throws. On
                        // success, the created record goes into the build, which is where the
                        // message box reads its id.
                        var taskGetNewHarvestProcessing = taskCreateHarvestProcessing.ContinueWith(
                            createdHarvestProcessing =>
                            {
                                _harvestProcessingBuild.HarvestProcessing = createdHarvestProcessing.Result;
                                // The continuation replaces _harvestProcessing with the record the
                                // service returns for id 0, the same request NewModeAsync makes.
                                // Reading .Result blocks the continuation's thread, not the UI
                                // thread, and a failure here surfaces through the wait below.
                                _harvestProcessing = _harvestProcessingService.GetHarvestProcessingAsync(0, 15, _authToken).Result;
                            },
                            TaskContinuationOptions.OnlyOnRanToCompletion);

                        // Task.WaitAll blocks, so it runs inside Task.Run and the UI thread only
                        // awaits, which keeps the loader panel painting. Once both tasks finish,
                        // _harvestProcessing already holds the reloaded record that
                        // SetHarvestProcessing uses below. A fault or cancellation makes WaitAll
                        // throw an AggregateException.
                        await Task.Run(() => Task.WaitAll(taskCreateHarvestProcessing, taskGetNewHarvestProcessing));
                        // The extra second keeps the loader panel up after the work has finished,
                        // before the confirmation box appears.
                        await Task.Delay(1000);

                        _maintainHarvestProcessingView.HideLoaderPanel();
                        // The id shown comes from the record the create call returned, not from
                        // the reloaded one.
                        MessageBox.Show("Harvest processing no. " + _harvestProcessingBuild.HarvestProcessing.HarvestProcessingId.ToString() + " was added!");
                    }
                    catch (Exception ex)
                    {
                        _maintainHarvestProcessingView.HideLoaderPanel();
                // This rethrow leaves the method, so the reset at the end is skipped and the
                // record, with its lines, stays on screen for another attempt.
                throw new Exception(ex.InnerException?.Message ?? ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        _maintainHarvestProcessingView.ShowLoaderPanel();
                        _maintainHarvestProcessingView.SetLoaderText("Savng data ...");
                        // Update mode ends as soon as an update is attempted. On success,
                        // _isEditing is cleared again below and the next Save creates; a failed
                        // update restores it in the catch.
                        _isEditing = false;

                        // The update call identifies the record by the id and plantation id stored
                        // on the record itself, as loaded by GetHarvestProcessingAsync.
                        var taskUpdateHarvestProcessing = _harvestProcessingService.UpdateHarvestProcessingAsync(_harvestProcessing, _harvestProcessing.HarvestProcessingId, _harvestProcessing.PlantationId, _authToken);
                        // The chaining matches the create branch. On success, the updated record
                        // goes into the build for the message, and the form is refilled from the
                        // id 0 request, so the updated record is no longer on screen.
                        var taskGetNewHarvestProcessing = taskUpdateHarvestProcessing.ContinueWith(
                            updatedHarvestProcessing =>
                            {
                                _harvestProcessingBuild.HarvestProcessing = updatedHarvestProcessing.Result;
                                _harvestProcessing = _harvestProcessingService.GetHarvestProcessingAsync(0, 15, _authToken).Result;
                            },
                            TaskContinuationOptions.OnlyOnRanToCompletion);

                        await Task.Run(() => Task.WaitAll(taskUpdateHarvestProcessing, taskGetNewHarvestProcessing));
                        await Task.Delay(1000);

                        _maintainHarvestProcessingView.HideLoaderPanel();
                        MessageBox.Show("Harvest processing no. " + _harvestProcessingBuild.HarvestProcessing.HarvestProcessingId.ToString() + " was updated!");
                    }
                    catch (Exception ex)
                    {
                        _maintainHarvestProcessingView.HideLoaderPanel();
                        // The record was not stored, so the next Save updates it again.
                        _isEditing = true;
                throw new Exception(ex.InnerException?.Message ?? ex.Message);
                    }
                }

                // These lines run only when the chosen branch succeeded. The view first receives
                // the reloaded record, then ResetMainEntries clears the totals and the net pack
                // weights and turns Delete and Edit off.
                _isEditing = false;
                _maintainHarvestProcessingView.SetHarvestProcessing(_harvestProcessing);
                ResetMainEntries();
        }

        /// <summary>
        /// The OnDeleteClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private async void OnDeleteClick(object sender, EventArgs e)
        {
            // Delete shows no confirmation dialog and acts on the id and plantation id of the
            // record now on screen. It uses the same pattern as Save: the service call, a
            // continuation that reloads the id 0 record, then a wait run off the UI thread.
            try
            {
                _maintainHarvestProcessingView.ShowLoaderPanel();
                _maintainHarvestProcessingView.SetLoaderText("Deleting data ...");

                var taskDeleteHarvestProcessing = _harvestProcessingService.DeleteHarvestProcessingAsync(_harvestProcessing.HarvestProcessingId, _harvestProcessing.PlantationId, _authToken);
                var taskGetNewHarvestProcessing = taskDeleteHarvestProcessing.ContinueWith(
                    deletedHarvestProcessing =>
                    {
                        // The integer returned by the delete call is written into the build
                        // record's id, and the message box below shows it.
                        _harvestProcessingBuild.HarvestProcessing.HarvestProcessingId = deletedHarvestProcessing.Result;
                        _harvestProcessing = _harvestProcessingService.GetHarvestProcessingAsync(0, 15, _authToken).Result;
                    },
                    TaskContinuationOptions.OnlyOnRanToCompletion);

                // As in Save, the blocking wait runs inside Task.Run. If the delete faults, the
                // reload is cancelled and the wait throws, which the catch below reports.
                await Task.Run(() => Task.WaitAll(taskDeleteHarvestProcessing, taskGetNewHarvestProcessing));
                await Task.Delay(1000);

                _maintainHarvestProcessingView.HideLoaderPanel();
                MessageBox.Show("Harvest processing no. " + _harvestProcessingBuild.HarvestProcessing.HarvestProcessingId.ToString() + " deleted!");
            }
            catch (Exception ex)
            {
                _maintainHarvestProcessingView.HideLoaderPanel();
                MessageBox.Show("Exception raised!\n\nCause : " + ex.Message, "Attention", MessageBoxButtons.OK);
                // Returning here skips the reset below, so a failed delete leaves the record, its
                // lines and the toolbar as they were.
                return;
            }

            // After a successful delete the form shows the id 0 record. Delete and Edit stay off
            // until another record is picked through List.
            _isEditing = false;
            _maintainHarvestProcessingView.SetHarvestProcessing(_harvestProcessing);
            ResetMainEntries();
        }

        /// <summary>
        /// The OnHarvestProcessingDatePickerEnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnHarvestProcessingDatePickerEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return the Enter key produces. Any other character is
            // left alone, so the picker handles it as usual.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetHarvestProcessingDatePickerRightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp1EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp1EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in stock keeping item lookup N calls that lookup's own right method.
            // EvaluateLineEntry reuses these calls for column N + 1, so a quantity in column 2
            // without an item sends focus where Enter here would.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp1RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp2EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp2EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp2RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp3EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp3EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp3RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp4EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp4EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp4RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp5EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp5EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp5RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp6EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp6EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp6RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp7EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp7EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp7RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp8EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp8EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp8RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp9EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp9EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp9RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp10EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp10EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp10RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp11EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp11EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp11RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp12EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemLookUp12EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in lookup 12 calls the same view method that Up from quantity box 1 uses, and
            // that a line with a quantity but no banana entity uses.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemLookUp12RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox1EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox1EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            // Net pack weight boxes only move focus on Enter. Their text is read and converted to
            // decimal only when PlaceLineEntry builds a line.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox1RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox2EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox2EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox2RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox3EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox3EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox3RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox4EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox4EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox4RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox5EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox5EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox5RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox6EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox6EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox6RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox7EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox7EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox7RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox8EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox8EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox8RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox9EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox9EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox9RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox10EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox10EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox10RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox11EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox11EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox11RightComponent();
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox12EnterKeyPressed
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnNetPackWeightAvgTextBox12EnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox12RightComponent();
        }

        /// <summary>
        /// The OnBananaEntityLookUpEnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnBananaEntityLookUpEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter here calls the view method that EvaluateLineEntry also uses when a line has a
            // quantity but no product, so the Enter key and that error move focus alike.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetBananaEntityLookUpRightComponent();
        }

        /// <summary>
        /// The OnProductLookUpEnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnProductLookUpEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the product lookup calls the view method that the
            // harvested-must-be-positive error also uses.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetProductLookUpRightComponent();
        }

        /// <summary>
        /// The OnHarvestQtyTextBoxEnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnHarvestQtyTextBoxEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the harvested box calls the method that the rejected-not-below-harvested
            // error also uses.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetHarvestQtyTextBoxRightComponent();
        }

        /// <summary>
        /// The OnRejectQtyTextBoxEnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnRejectQtyTextBoxEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the rejected box calls the method used by both "at least one distribution"
            // errors, the one in EvaluateTime and the one in EvaluateLineEntry.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetRejectQtyTextBoxRightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox1EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox1EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Quantity boxes 1 to 11 only move focus on Enter. The line is read and evaluated only
            // from box 12.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox1RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox2EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox2EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox2RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox3EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox3EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox3RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox4EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox4EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox4RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox5EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox5EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox5RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox6EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox6EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox6RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox7EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox7EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox7RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox8EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox8EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox8RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox9EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox9EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox9RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox10EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox10EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox10RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox11EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox11EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox11RightComponent();
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox12EnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox12EnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the last quantity box is the commit point for a line. Every line field is
            // read, EvaluateLineEntry checks it, and PlaceLineEntry appends it once a quantity, an
            // entity and a product are all present.
            if (e.KeyChar == (char)13)
            {
                // This test runs before the fields are read again, so it sees the values left by
                // the previous evaluation. _stockItemQtyTotal is not cleared by ResetLineEntries.
                if (_stockItemQtyTotal == 0 && _bananaEntity == null && _product == null)
                {
                    // When that test holds, focus moves on. The evaluation below runs in either
                    // case, and with every field blank it neither throws nor adds a line.
                    _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12RightComponent();
                }

                try
                {
                    // The fields are read in order: harvested, rejected, then columns 1 to 12. If
                    // QuantityEvaluator.Evaluate throws for one of them, the later fields keep
                    // their old values, and the catch below shows the message without adding a
                    // line.
                    _harvestedQty = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetHarvestedQtyValue());
                    _rejectedQty = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetRejectedQtyValue());
                    _stockItemQty1 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty1Value());
                    _stockItemQty2 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty2Value());
                    _stockItemQty3 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty3Value());
                    _stockItemQty4 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty4Value());
                    _stockItemQty5 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty5Value());
                    _stockItemQty6 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty6Value());
                    _stockItemQty7 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty7Value());
                    _stockItemQty8 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty8Value());
                    _stockItemQty9 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty9Value());
                    _stockItemQty10 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty10Value());
                    _stockItemQty11 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty11Value());
                    _stockItemQty12 = QuantityEvaluator.Evaluate(_maintainHarvestProcessingView.GetStockKeepingItemQty12Value());
                    // EvaluateLineEntry reads the entity and product lookups itself. It uses the
                    // quantities just stored in these fields.
                    EvaluateLineEntry();
                }
                catch (Exception ex)
                {
                    // Validation messages from EvaluateLineEntry and conversion errors from
                    // PlaceLineEntry both end here. An exception raised before the line is
                    // appended leaves the entered values on screen for correction.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// The EvaluateLineEntry
        /// </summary>
        private void EvaluateLineEntry()
        {
            // The fields hold the selections of the line being entered. ResetLineEntries sets both
            // back to null after a line is added.
            _bananaEntity = _maintainHarvestProcessingView.GetBananaEntityValue();
            _product = _maintainHarvestProcessingView.GetProductValue();
            // For example, 10 in column 1, 5 in column 3 and 0 in the others give a total of 15
            // across the twelve columns.
            _stockItemQtyTotal = _stockItemQty1 + _stockItemQty2 + _stockItemQty3 + _stockItemQty4 + _stockItemQty5 + _stockItemQty6 + _stockItemQty7 + _stockItemQty8 + _stockItemQty9 + _stockItemQty10 + _stockItemQty11 + _stockItemQty12;

            // Picking an entity or a product with no stock quantity at all is refused. For
            // example, an entity and a product with all twelve quantities at 0 fail here.
            if (_stockItemQtyTotal == 0 && (_bananaEntity != null || _product != null))
            {
                _maintainHarvestProcessingView.SetRejectQtyTextBoxRightComponent();
                throw new Exception("You must have at least one distribution!");
            }

            // A quantity without a banana entity fails. Focus goes where Enter in stock keeping
            // item lookup 12 sends it.
            if (_stockItemQtyTotal != 0 && _bananaEntity == null)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp12RightComponent();
                throw new Exception("Banana entity unspecified!");
            }

            // A quantity with an entity but no product fails. Focus goes where Enter in the banana
            // entity lookup sends it.
            if (_stockItemQtyTotal != 0 && _product == null)
            {
                _maintainHarvestProcessingView.SetBananaEntityLookUpRightComponent();
                throw new Exception("Product unspecified!");
            }

            if (_bananaEntity == null && _product != null)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp12RightComponent();
                throw new Exception("Banana entity unspecified!");
            }

            if (_bananaEntity != null && _product == null)
            {
                _maintainHarvestProcessingView.SetBananaEntityLookUpRightComponent();
                throw new Exception("Product unspecified!");
            }

            // Harvested must be above zero once an entity or product is chosen. For example, an
            // entity, a product, 5 in column 1 and harvested 0 fail here.
            if (_harvestedQty <= 0 && (_bananaEntity != null || _product != null))
            {
                _maintainHarvestProcessingView.SetProductLookUpRightComponent();
                throw new Exception("Harvested must be greater than zero!!");
            }
                

            // Rejected must stay strictly below harvested. With harvested 100, rejected 100 or 120
            // fails, while 99 or 0 passes.
            if (_bananaEntity != null && _rejectedQty >= _harvestedQty)
            {
                _maintainHarvestProcessingView.SetHarvestQtyTextBoxRightComponent();
                throw new Exception("Rejected must not equal to or exceeds harvested!");
            }

            // A column with a positive quantity needs an item picked in its lookup, and an id of 0
            // counts as none picked. A column with quantity 0 may have no item. Focus goes where
            // Enter in the previous lookup sends it, which for column 1 is the date picker's Enter
            // target.
            if (_maintainHarvestProcessingView.GetStockKeepingItem1Value().StockKeepingItemId == 0 && _stockItemQty1 > 0)
            {
                _maintainHarvestProcessingView.SetHarvestProcessingDatePickerRightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem2Value().StockKeepingItemId == 0 && _stockItemQty2 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp1RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem3Value().StockKeepingItemId == 0 && _stockItemQty3 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp2RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem4Value().StockKeepingItemId == 0 && _stockItemQty4 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp3RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem5Value().StockKeepingItemId == 0 && _stockItemQty5 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp4RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem6Value().StockKeepingItemId == 0 && _stockItemQty6 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp5RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem7Value().StockKeepingItemId == 0 && _stockItemQty7 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp6RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem8Value().StockKeepingItemId == 0 && _stockItemQty8 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp7RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem9Value().StockKeepingItemId == 0 && _stockItemQty9 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp8RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem10Value().StockKeepingItemId == 0 && _stockItemQty10 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp9RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            if (_maintainHarvestProcessingView.GetStockKeepingItem11Value().StockKeepingItemId == 0 && _stockItemQty11 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp10RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            // Column 12 follows the same rule, sending focus where Enter in lookup 11 would.
            if (_maintainHarvestProcessingView.GetStockKeepingItem12Value().StockKeepingItemId == 0 && _stockItemQty12 > 0)
            {
                _maintainHarvestProcessingView.SetStockKeepingItemLookUp11RightComponent();
                throw new Exception("Stock item unit unspecified!");
            }

            // All checks have passed at this point. With every field blank they pass too, but this
            // condition is then false, so a blank Enter adds nothing.
            if (_stockItemQtyTotal != 0 && _bananaEntity != null && _product != null)
            {
                PlaceLineEntry();
            }
        }

        /// <summary>
        /// The PlaceLineEntry
        /// </summary>
        private void PlaceLineEntry()
        {
            // SequenceId is Count + 1, so SequenceIds stay equal to list position plus one, which
            // RemoveRow relies on. Each column's item id is copied even when its quantity is 0. A
            // blank or whitespace net pack weight becomes 0. Other text goes through
            // Convert.ToDecimal under the current culture, and non-numeric text throws
            // FormatException, which the Enter handler shows.
            HarvestProcessingItemDto harvestProcessingItemDto = new HarvestProcessingItemDto
            {
                SequenceId = _harvestProcessing.HarvestProcessingItems.Count + 1,
                BananaEntityId = _bananaEntity.BananaEntityId,
                BananaEntityName = _bananaEntity.Name,
                ProductId = _product.ProductId,
                ProductName = _product.Name,
                StockKeepingItemId1 = _maintainHarvestProcessingView.GetStockKeepingItem1Value().StockKeepingItemId,
                NetPackWeightAverage1 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg1Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg1Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg1Value()),
                StockKeepingItemQty1 = _stockItemQty1,
                StockKeepingItemId2 = _maintainHarvestProcessingView.GetStockKeepingItem2Value().StockKeepingItemId,
                NetPackWeightAverage2 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg2Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg2Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg2Value()),
                StockKeepingItemQty2 = _stockItemQty2,
                StockKeepingItemId3 = _maintainHarvestProcessingView.GetStockKeepingItem3Value().StockKeepingItemId,
                NetPackWeightAverage3 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg3Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg3Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg3Value()),
                StockKeepingItemQty3 = _stockItemQty3,
                StockKeepingItemId4 = _maintainHarvestProcessingView.GetStockKeepingItem4Value().StockKeepingItemId,
                NetPackWeightAverage4 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg4Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg4Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg4Value()),
                StockKeepingItemQty4 = _stockItemQty4,
                StockKeepingItemId5 = _maintainHarvestProcessingView.GetStockKeepingItem5Value().StockKeepingItemId,
                NetPackWeightAverage5 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg5Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg5Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg5Value()),
                StockKeepingItemQty5 = _stockItemQty5,
                StockKeepingItemId6 = _maintainHarvestProcessingView.GetStockKeepingItem6Value().StockKeepingItemId,
                NetPackWeightAverage6 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg6Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg6Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg6Value()),
                StockKeepingItemQty6 = _stockItemQty6,
                StockKeepingItemId7 = _maintainHarvestProcessingView.GetStockKeepingItem7Value().StockKeepingItemId,
                NetPackWeightAverage7 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg7Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg7Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg7Value()),
                StockKeepingItemQty7 = _stockItemQty7,
                StockKeepingItemId8 = _maintainHarvestProcessingView.GetStockKeepingItem8Value().StockKeepingItemId,
                NetPackWeightAverage8 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg8Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg8Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg8Value()),
                StockKeepingItemQty8 = _stockItemQty8,
                StockKeepingItemId9 = _maintainHarvestProcessingView.GetStockKeepingItem9Value().StockKeepingItemId,
                NetPackWeightAverage9 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg9Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg9Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg9Value()),
                StockKeepingItemQty9 = _stockItemQty9,
                StockKeepingItemId10 = _maintainHarvestProcessingView.GetStockKeepingItem10Value().StockKeepingItemId,
                NetPackWeightAverage10 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg10Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg10Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg10Value()),
                StockKeepingItemQty10 = _stockItemQty10,
                StockKeepingItemId11 = _maintainHarvestProcessingView.GetStockKeepingItem11Value().StockKeepingItemId,
                NetPackWeightAverage11 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg11Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg11Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg11Value()),
                StockKeepingItemQty11 = _stockItemQty11,
                StockKeepingItemId12 = _maintainHarvestProcessingView.GetStockKeepingItem12Value().StockKeepingItemId,
                NetPackWeightAverage12 = string.IsNullOrEmpty(_maintainHarvestProcessingView.GetNetPackWeightAvg12Value()) || string.IsNullOrWhiteSpace(_maintainHarvestProcessingView.GetNetPackWeightAvg12Value()) ? 0 : Convert.ToDecimal(_maintainHarvestProcessingView.GetNetPackWeightAvg12Value()),
                StockKeepingItemQty12 = _stockItemQty12,
                HarvestedQty = _harvestedQty,
                RejectedQty = _rejectedQty
            };

            // The line is appended only after every field has been read and converted, so a failed
            // conversion adds nothing. The whole record then goes back to the view, whose
            // CalculateProcessed, CalculateStockItemQtyLineTotal and CalculateBoxStem fill in the
            // figures they compute.
            _harvestProcessing.HarvestProcessingItems.Add(harvestProcessingItemDto);
            _maintainHarvestProcessingView.SetHarvestProcessing(_harvestProcessing);
            _maintainHarvestProcessingView.CalculateProcessed();
            _maintainHarvestProcessingView.CalculateStockItemQtyLineTotal();
            _maintainHarvestProcessingView.CalculateBoxStem();
            // Every lookup is enabled first. ResetLineEntries then calls HandleStockItemLookUps,
            // which disables every column whose total is now above zero. The net effect is that a
            // lookup stays locked while any line uses its column.
            EnableStockItemLookups();
            ResetLineEntries();
        }

        /// <summary>
        /// The ResetMainEntries
        /// </summary>
        private void ResetMainEntries()
        {
            // After a save or delete, this clears the harvested, rejected and processed totals,
            // the twelve net pack weights, the twelve column totals and the stock item and box
            // stem totals on screen. Plantation times, man count and the stock keeping item lookup
            // selections are not touched.
            _maintainHarvestProcessingView.SetHarvestedTotalTextBox(null);
            _maintainHarvestProcessingView.SetRejectedTotalTextBox(null);
            _maintainHarvestProcessingView.SetProcessedTotalTextBox(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg1Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg2Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg3Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg4Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg5Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg6Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg7Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg8Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg9Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg10Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg11Value(null);
            _maintainHarvestProcessingView.SetNetPackWeightAvg12Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItem1TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem2TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem3TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem4TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem5TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem6TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem7TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem8TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem9TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem10TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem11TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockKeepingItem12TotalTextBox(null);
            _maintainHarvestProcessingView.SetStockItemTotalTextValue(null);
            _maintainHarvestProcessingView.SetBoxStemTotalTextValue(null);
            // The record now on screen has no lines, so no pack column stays locked.
            EnableStockItemLookups();
            // Edit goes off along with Delete. Save keeps the state it had, so after a create or
            // an update it stays enabled and the next click creates a record.
            _listToolbarView.DisableDeleteButton();
            _listToolbarView.DisableEditButton();
        }

        /// <summary>
        /// The EnableStockItemLookups
        /// </summary>
        private void EnableStockItemLookups()
        {
            // All twelve lookups are enabled without checking the line list. The lock rule is
            // applied only by HandleStockItemLookUps.
            _maintainHarvestProcessingView.EnableStockKeepingItem1();
            _maintainHarvestProcessingView.EnableStockKeepingItem2();
            _maintainHarvestProcessingView.EnableStockKeepingItem3();
            _maintainHarvestProcessingView.EnableStockKeepingItem4();
            _maintainHarvestProcessingView.EnableStockKeepingItem5();
            _maintainHarvestProcessingView.EnableStockKeepingItem6();
            _maintainHarvestProcessingView.EnableStockKeepingItem7();
            _maintainHarvestProcessingView.EnableStockKeepingItem8();
            _maintainHarvestProcessingView.EnableStockKeepingItem9();
            _maintainHarvestProcessingView.EnableStockKeepingItem10();
            _maintainHarvestProcessingView.EnableStockKeepingItem11();
            _maintainHarvestProcessingView.EnableStockKeepingItem12();
        }

        /// <summary>
        /// The ResetLineEntries
        /// </summary>
        private void ResetLineEntries()
        {
            // The lookups are locked first, from totals of the list that now includes the new
            // line. The per-column total fields are zeroed only afterwards, so the lock decision
            // uses the real sums.
            HandleStockItemLookUps();

            _bananaEntity = null;
            _product = null;

            _harvestedQty = 0;
            _rejectedQty = 0;

            _stockItemQty1 = 0;
            _stockItemQty2 = 0;
            _stockItemQty3 = 0;
            _stockItemQty4 = 0;
            _stockItemQty5 = 0;
            _stockItemQty6 = 0;
            _stockItemQty7 = 0;
            _stockItemQty8 = 0;
            _stockItemQty9 = 0;
            _stockItemQty10 = 0;
            _stockItemQty11 = 0;
            _stockItemQty12 = 0;

            // Only the fields are zeroed here. The total boxes on screen keep the sums that
            // CalculateTotals has just written.
            _stockItemQty1Total = 0;
            _stockItemQty2Total = 0;
            _stockItemQty3Total = 0;
            _stockItemQty4Total = 0;
            _stockItemQty5Total = 0;
            _stockItemQty6Total = 0;
            _stockItemQty7Total = 0;
            _stockItemQty8Total = 0;
            _stockItemQty9Total = 0;
            _stockItemQty10Total = 0;
            _stockItemQty11Total = 0;
            _stockItemQty12Total = 0;

            // On screen, the entity, product, harvested, rejected and twelve quantity entries are
            // cleared for the next line. The net pack weight boxes and the stock keeping item
            // lookups keep their values.
            _maintainHarvestProcessingView.SetBananaEntityValue(null);
            _maintainHarvestProcessingView.SetProductValue(null);
            _maintainHarvestProcessingView.SetHarvestedQtyValue(null);
            _maintainHarvestProcessingView.SetRejectedQtyValue(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty1Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty2Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty3Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty4Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty5Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty6Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty7Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty8Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty9Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty10Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty11Value(null);
            _maintainHarvestProcessingView.SetStockKeepingItemQty12Value(null);
        }

        /// <summary>
        /// The HandleStockItemLookUps
        /// </summary>
        private void HandleStockItemLookUps()
        {
            // Totals are recalculated from the list first, so the lock state matches the lines
            // present rather than the values typed. Example: lines with 5 and 0 in column 3 total
            // 5 and lock lookup 3. Removing the first line with Ctrl+D brings the total to 0 and
            // unlocks it.
            CalculateTotals();

            // A column total above 0 disables that lookup. A total of 0 or below enables it.
            if (_stockItemQty1Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem1();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem1();

            if (_stockItemQty2Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem2();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem2();

            if (_stockItemQty3Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem3();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem3();

            if (_stockItemQty4Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem4();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem4();

            if (_stockItemQty5Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem5();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem5();

            if (_stockItemQty6Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem6();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem6();

            if (_stockItemQty7Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem7();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem7();

            if (_stockItemQty8Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem8();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem8();

            if (_stockItemQty9Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem9();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem9();

            if (_stockItemQty10Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem10();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem10();

            if (_stockItemQty11Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem11();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem11();

            if (_stockItemQty12Total > 0)
                _maintainHarvestProcessingView.DisableStockKeepingItem12();
            else
                _maintainHarvestProcessingView.EnableStockKeepingItem12();
        }

        /// <summary>
        /// The CalculateTotals
        /// </summary>
        private void CalculateTotals()
        {
            //Iterate Harvested
            _harvestedTotal = _harvestProcessing.HarvestProcessingItems.Sum(s => s.HarvestedQty);
            // The 0.## format applied to an int prints the plain integer with no decimals. For
            // example, 1250 prints as 1250 and an empty list prints 0.
            _maintainHarvestProcessingView.SetHarvestedTotalTextBox(string.Format("{0:0.##}", _harvestedTotal));

            //Iterate Rejected
            _rejectedTotal = _harvestProcessing.HarvestProcessingItems.Sum(s => s.RejectedQty);
            // The rejected total is summed the same way. The processed total is not computed here;
            // the view's CalculateProcessed fills it.
            _maintainHarvestProcessingView.SetRejectedTotalTextBox(string.Format("{0:0.##}", _rejectedTotal));

            //Iterate Stock Item Qtys
            _stockItemQty1Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty1);
            // Column totals are kept in fields because HandleStockItemLookUps tests them right
            // after this method returns. Each text box shows the sum just computed for its column.
            _maintainHarvestProcessingView.SetStockKeepingItem1TotalTextBox(string.Format("{0:0.##}", _stockItemQty1Total));
            _stockItemQty2Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty2);
            _maintainHarvestProcessingView.SetStockKeepingItem2TotalTextBox(string.Format("{0:0.##}", _stockItemQty2Total));
            _stockItemQty3Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty3);
            _maintainHarvestProcessingView.SetStockKeepingItem3TotalTextBox(string.Format("{0:0.##}", _stockItemQty3Total));
            _stockItemQty4Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty4);
            _maintainHarvestProcessingView.SetStockKeepingItem4TotalTextBox(string.Format("{0:0.##}", _stockItemQty4Total));
            _stockItemQty5Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty5);
            _maintainHarvestProcessingView.SetStockKeepingItem5TotalTextBox(string.Format("{0:0.##}", _stockItemQty5Total));
            _stockItemQty6Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty6);
            _maintainHarvestProcessingView.SetStockKeepingItem6TotalTextBox(string.Format("{0:0.##}", _stockItemQty6Total));
            _stockItemQty7Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty7);
            _maintainHarvestProcessingView.SetStockKeepingItem7TotalTextBox(string.Format("{0:0.##}", _stockItemQty7Total));
            _stockItemQty8Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty8);
            _maintainHarvestProcessingView.SetStockKeepingItem8TotalTextBox(string.Format("{0:0.##}", _stockItemQty8Total));
            _stockItemQty9Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty9);
            _maintainHarvestProcessingView.SetStockKeepingItem9TotalTextBox(string.Format("{0:0.##}", _stockItemQty9Total));
            _stockItemQty10Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty10);
            _maintainHarvestProcessingView.SetStockKeepingItem10TotalTextBox(string.Format("{0:0.##}", _stockItemQty10Total));
            _stockItemQty11Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty11);
            _maintainHarvestProcessingView.SetStockKeepingItem11TotalTextBox(string.Format("{0:0.##}", _stockItemQty11Total));
            _stockItemQty12Total = _harvestProcessing.HarvestProcessingItems.Sum(s => s.StockKeepingItemQty12);
            // Once this last column is done, all twelve column total fields are current.
            _maintainHarvestProcessingView.SetStockKeepingItem12TotalTextBox(string.Format("{0:0.##}", _stockItemQty12Total));
        }

        /// <summary>
        /// The OnPlantationStartTimeEnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnPlantationStartTimeEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the start-time field calls the view method that the end-time errors in
            // EvaluateTime also use.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetPlantationStartTimeRightComponent();
        }

        /// <summary>
        /// The OnPlantationEndTimeEnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnPlantationEndTimeEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the end-time field calls the view method that the man count errors in
            // EvaluateTime also use.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetPlantationEndTimeRightComponent();
        }

        /// <summary>
        /// The OnManCountTextBoxEnterKeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void OnManCountTextBoxEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // The man count box only moves focus on Enter. Its value is parsed and checked when
            // Save is clicked.
            if (e.KeyChar == (char)13) _maintainHarvestProcessingView.SetManCountTextBoxRightComponent();
        }

        /// <summary>
        /// The OnHarvestProcessingDatePickerLeave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnHarvestProcessingDatePickerLeave(object sender, EventArgs e)
        {
             // The date picker goes back to white when focus leaves it, undoing the light blue set
             // by OnHarvestProcessingDatePickerEnter.
             _maintainHarvestProcessingView.SetHarvestProcessingDatePickerColor(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp1Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp1Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp1Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp2Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp2Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp2Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp3Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp3Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp3Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp4Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp4Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp4Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp5Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp5Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp5Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp6Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp6Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp6Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp7Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp7Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp7Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp8Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp8Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp8Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp9Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp9Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp9Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp10Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp10Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp10Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp11Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp11Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp11Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp12Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp12Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp12Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox1Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox1Leave(object sender, EventArgs e)
        {
            // Net pack weight boxes are restored the same way. Only the color changes, and their
            // text is left as typed until a line is placed.
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox1Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox2Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox2Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox2Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox3Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox3Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox3Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox4Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox4Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox4Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox5Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox5Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox5Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox6Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox6Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox6Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox7Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox7Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox7Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox8Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox8Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox8Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox9Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox9Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox9Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox10Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox10Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox10Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox11Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox11Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox11Color(Color.White);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox12Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox12Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox12Color(Color.White);
        }

        /// <summary>
        /// The OnBananaEntityLookUpLeave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnBananaEntityLookUpLeave(object sender, EventArgs e)
        {
            // The banana entity lookup returns to white on leave. Its selection is not read until
            // the next line is evaluated.
            _maintainHarvestProcessingView.SetBananaEntityLookUpColor(Color.White);
        }

        /// <summary>
        /// The OnProductLookUpLeave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnProductLookUpLeave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetProductLookUpColor(Color.White);
        }

        /// <summary>
        /// The OnHarvestQtyTextBoxLeave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnHarvestQtyTextBoxLeave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetHarvestQtyTextBoxColor(Color.White);
        }

        /// <summary>
        /// The OnRejectQtyTextBoxLeave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnRejectQtyTextBoxLeave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetRejectQtyTextBoxColor(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox1Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox1Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox1Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox2Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox2Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox2Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox3Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox3Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox3Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox4Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox4Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox4Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox5Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox5Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox5Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox6Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox6Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox6Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox7Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox7Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox7Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox8Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox8Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox8Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox9Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox9Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox9Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox10Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox10Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox10Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox11Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox11Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox11Color(Color.White);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox12Leave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox12Leave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12Color(Color.White);
        }

        /// <summary>
        /// The OnPlantationStartTimeLeave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnPlantationStartTimeLeave(object sender, EventArgs e)
        {
            // The plantation time fields lose their highlight on leave. Their values are parsed
            // only during Save.
            _maintainHarvestProcessingView.SetPlantationStartTimeColor(Color.White);
        }

        /// <summary>
        /// The OnPlantationEndTimeLeave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnPlantationEndTimeLeave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetPlantationEndTimeColor(Color.White);
        }

        /// <summary>
        /// The OnManCountTextBoxLeave
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnManCountTextBoxLeave(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetManCountTextBoxColor(Color.White);
        }

        /// <summary>
        /// The OnHarvestProcessingDatePickerEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnHarvestProcessingDatePickerEnter(object sender, EventArgs e)
        {
            // The control taking focus turns light blue and keeps that color until its Leave
            // handler resets it.
            _maintainHarvestProcessingView.SetHarvestProcessingDatePickerColor(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp1Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp1Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp1Color(Color.LightBlue);
        }

        ///<summary>
        /// The OnStockKeepingItemLookUp2Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp2Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp2Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp3Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp3Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp3Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp4Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp4Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp4Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp5Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp5Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp5Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp6Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp6Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp6Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp7Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp7Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp7Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp8Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp8Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp8Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp9Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp9Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp9Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp10Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp10Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp10Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp11Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp11Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp11Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemLookUp12Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemLookUp12Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemLookUp12Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox1Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox1Enter(object sender, EventArgs e)
        {
            // Net pack weight boxes get the same focus highlight as every other input.
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox1Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox2Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox2Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox2Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox3Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox3Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox3Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox4Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox4Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox4Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox5Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox5Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox5Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox6Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox6Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox6Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox7Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox7Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox7Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox8Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox8Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox8Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox9Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox9Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox9Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox10Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox10Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox10Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox11Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox11Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox11Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnNetPackWeightAvgTextBox12Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnNetPackWeightAvgTextBox12Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetNetPackWeightAvgTextBox12Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnBananaEntityLookUpEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnBananaEntityLookUpEnter(object sender, EventArgs e)
        {
            // The banana entity lookup is highlighted on entry like the other inputs.
            _maintainHarvestProcessingView.SetBananaEntityLookUpColor(Color.LightBlue);
        }

        /// <summary>
        /// The OnProductLookUpEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnProductLookUpEnter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetProductLookUpColor(Color.LightBlue);
        }

        /// <summary>
        /// The OnHarvestQtyTextBoxEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnHarvestQtyTextBoxEnter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetHarvestQtyTextBoxColor(Color.LightBlue);
        }

        /// <summary>
        /// The OnRejectQtyTextBoxEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnRejectQtyTextBoxEnter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetRejectQtyTextBoxColor(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox1Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox1Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox1Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox2Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox2Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox2Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox3Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox3Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox3Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox4Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox4Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox4Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox5Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox5Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox5Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox6Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox6Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox6Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox7Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox7Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox7Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox8Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox8Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox8Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox9Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox9Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox9Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox10Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox10Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox10Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox11Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox11Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox11Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnStockKeepingItemQtyTextBox12Enter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnStockKeepingItemQtyTextBox12Enter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetStockKeepingItemQtyTextBox12Color(Color.LightBlue);
        }

        /// <summary>
        /// The OnPlantationStartTimeEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnPlantationStartTimeEnter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetPlantationStartTimeColor(Color.LightBlue);
        }

        /// <summary>
        /// The OnPlantationEndTimeEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnPlantationEndTimeEnter(object sender, EventArgs e)
        {
            _maintainHarvestProcessingView.SetPlantationEndTimeColor(Color.LightBlue);
        }

        /// <summary>
        /// The OnManCountTextBoxEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnManCountTextBoxEnter(object sender, EventArgs e)
        {
            // The man count box is highlighted on entry. Its value is validated only on Save.
            _maintainHarvestProcessingView.SetManCountTextBoxColor(Color.LightBlue);
        }

        /// <summary>
        /// The OnCloseClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnCloseClick(object sender, EventArgs e)
        {
            // Closing is left to the view, and the presenter clears nothing first.
            _maintainHarvestProcessingView.CloseThisView();
        }

        /// <summary>
        /// The OnLoad
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnLoad(object sender, EventArgs e)
        {
            // Order matters here. The build must exist before SetBuild and the three data sources
            // read it, and the lookups get their lists before InvokeModeAsync shows a record that
            // refers to them.
            BuildHarvestProcessing();
            _maintainHarvestProcessingView.SetBuild(_harvestProcessingBuild);
            SetStockKeepingItemDatasource();
            SetBananaEntityDatasource();
            SetProductDatasource();       
            // InvokeModeAsync is not awaited, so OnLoad returns while the record is still loading.
            // NewModeAsync and EditModeAsync therefore catch their own load failures.
            InvokeModeAsync();
        }

        /// <summary>
        /// The InvokeModeAsync
        /// </summary>
        /// <returns>The <see cref="Task"/></returns>
        private async Task InvokeModeAsync()
        {
            // The id comes from the record in the build, which BuildHarvestProcessing requests
            // with WithHarvestProcessingId(0). A non-zero id loads that record in edit state, and
            // 0 loads a new one.
            if (_harvestProcessing.HarvestProcessingId != 0)
                await EditModeAsync();
            else
                await NewModeAsync();
        }

        /// <summary>
        /// The NewModeAsync
        /// </summary>
        /// <returns>The <see cref="Task"/></returns>
        private async Task NewModeAsync()
        {
                // In new mode the next Save creates, and Edit stays off until a record with a
                // non-zero id is loaded.
                _isEditing = false;
                _listToolbarView.DisableEditButton();
                _listToolbarView.EnableSaveButton();
            
            try
            {
                _maintainHarvestProcessingView.ShowLoaderPanel();
                _maintainHarvestProcessingView.SetLoaderText("Loading data ...");

                // Loading id 0 asks the service for a new record. GetHarvestProcessingAsync leaves
                // the toolbar alone for id 0, so the state set above stands.
                await GetHarvestProcessingAsync(0, _harvestProcessing.PlantationId);
                _maintainHarvestProcessingView.HideLoaderPanel();
            }
            catch (Exception ex)
            {
                // Nothing awaits this task, so the failure is shown here.
                _maintainHarvestProcessingView.HideLoaderPanel();
                MessageBox.Show(ex.Message, "Attention");
            }
        }

        /// <summary>
        /// The GetHarvestProcessingAsync
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <param name="plantationId">The plantationId<see cref="int"/></param>
        /// <returns>The <see cref="Task"/></returns>
        private async Task GetHarvestProcessingAsync(int id, int plantationId)
        {
            // This method is also the callback of the selection dialog. Any non-zero id puts the
            // form into edit state, and 0 clears it.
            _isEditing = id == 0 ? false : true;
            // Task.Run given an async delegate returns a proxy task, so the await yields the
            // record itself rather than a nested task. The service call starts off the UI thread,
            // and the method resumes on the captured context.
            _harvestProcessing = await Task.Run(() => _harvestProcessingService.GetHarvestProcessingAsync(id, 15, _authToken));
            _maintainHarvestProcessingView.SetHarvestProcessing(_harvestProcessing);
            // CalculateTotals fills the harvested, rejected and column total boxes. The three view
            // calls then fill the figures the view computes itself.
            CalculateTotals();
            _maintainHarvestProcessingView.CalculateProcessed();
            _maintainHarvestProcessingView.CalculateStockItemQtyLineTotal();
            _maintainHarvestProcessingView.CalculateBoxStem();
            
            // A loaded record starts read-only: Delete and Edit go on and Save goes off, so
            // nothing is saved until Edit is clicked.
            if (_isEditing)
            {
                _listToolbarView.EnableDeleteButton();
                _listToolbarView.EnableEditButton();
                _listToolbarView.DisableSaveButton();
            }
        }

        /// <summary>
        /// The EditModeAsync
        /// </summary>
        /// <returns>The <see cref="Task"/></returns>
        private async Task EditModeAsync()
        {
                // Unlike NewModeAsync, this shows no loader panel. A failed load is reported in a
                // message box and leaves the toolbar as it was.
                _isEditing = true;
            
            try
            {
                // The id and plantation id are read from the build's record before the load
                // replaces _harvestProcessing.
                await GetHarvestProcessingAsync(_harvestProcessing.HarvestProcessingId, _harvestProcessing.PlantationId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Attention");
            }
        }

        /// <summary>
        /// The SetStockKeepingItemDatasource
        /// </summary>
        private void SetStockKeepingItemDatasource()
        {
            // ToList copies the build's stock keeping items into a new list, in the order the
            // build holds them.
            _maintainHarvestProcessingView.SetStockKeepingItemDatasource(_harvestProcessingBuild.StockKeepingItems.ToList());
        }

        /// <summary>
        /// The SetBananaEntityDatasource
        /// </summary>
        private void SetBananaEntityDatasource()
        {
            // Banana entities are sorted by name before binding. AsQueryable over an in-memory
            // sequence sorts just as LINQ to Objects would.
            _maintainHarvestProcessingView.SetBananaEntityDatasource(_harvestProcessingBuild.PlantationBananaEntities.AsQueryable().OrderBy(e => e.BananaEntityName).ToList());
        }

        /// <summary>
        /// The SetProductDatasource
        /// </summary>
        private void SetProductDatasource()
        {
           // Products are bound in the order the build provides them.
           _maintainHarvestProcessingView.SetProductDatasource(_harvestProcessingBuild.Products.ToList());
        }

        /// <summary>
        /// The BuildHarvestProcessing
        /// </summary>
        private void BuildHarvestProcessing()
        {
            // The builder gets all five services and the token. The fluent chain below decides
            // which lists it fetches.
            HarvestProcessingBuilder harvestProcessingBuilder = new HarvestProcessingBuilder(_harvestProcessingService,
                                                                                              _stockKeepingItemService,
                                                                                              _plantationScopeService,
                                                                                              _productService,
                                                                                              _bananaPeriodService,
                                                                                              _authToken);
            // The chain requests record id 0 and passes the literal 15 for the plantation and for
            // the product and banana entity lists. The same 15 is the second argument of every
            // service GetHarvestProcessingAsync call in this class. The cast requires the chain's
            // last step to return a HarvestProcessingBuild at run time; otherwise
            // InvalidCastException stops the load.
            _harvestProcessingBuild
                = (HarvestProcessingBuild)harvestProcessingBuilder.Harvest.WithHarvestProcessingId(0)
                                                                           .AtPlantation(15)
                                                                           .WithStockKeepingItemList()
                                                                           .WithProductList(15)
                                                                           .WithPlantationBananaEntityList(15)
                                                                           .WithBananaWorkingPeriod();
            // _harvestProcessing starts as the build's record, so InvokeModeAsync, NewModeAsync
            // and EditModeAsync can read its id and plantation id before the service load replaces
            // it.
            _harvestProcessing = _harvestProcessingBuild.HarvestProcessing;
        }
    }
}
