/*
 * Defines a Windows Forms harvest-processing screen that implements IMaintainHarvestProcessingView
 * by exposing its services and relaying its controls' events, with no handling logic of its own.
 * Every public event is a custom add/remove pair that attaches the subscriber directly to a
 * control's Enter or KeyPress event, or to the form's Load event, so subscribers get the control
 * (or form) as sender and the original event arguments. Five services and a toolbar view sit in
 * readonly fields behind get-only properties. The layout holds twelve numbered sets of
 * stock-keeping-item pickers, quantity boxes, total boxes and net pack weight boxes, plus a grid,
 * binding sources and a navigator.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Builders;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.SalesDistribution.Interfaces;
using ValviNor.UI.Shared.Views;

using ValviNor.Infrastructure.Shared.Interfaces;






namespace ValviNor.UI.BananaManagement.HarvestProcessing.Views
{
    public partial class MaintainHarvestProcessingView : Form,IMaintainHarvestProcessingView
    {
        /// <summary>
        /// These fields are readonly, so they can be assigned only during construction. The
        /// matching properties below return these same references, so every consumer of the view
        /// gets the identical service instances for as long as the form lives.
        /// </summary>
        readonly IHarvestProcessingService _harvestProcessingService;
        readonly IBananaPeriodService _bananaPeriodService;
        readonly IStockKeepingItemService _stockKeepingItemService;
        readonly IPlantationScopeService _plantationScopeService;
        readonly IProductService _productService;
      
       
        /// <summary>
        /// This field holds the concrete ListToolbarView but is published as IListToolbarView. That
        /// compiles only because ListToolbarView implements the interface, and consumers see only
        /// the interface's members.
        /// </summary>
        readonly ListToolbarView _listToolbarView;

        /// <summary>
        /// Each expression-bodied getter has no setter and reads its field on every call. A
        /// consumer therefore cannot swap a service through the view, and repeated calls return the
        /// same stored reference.
        /// </summary>
        public IHarvestProcessingService HarvestProcessingService => _harvestProcessingService;
        public IBananaPeriodService BananaPeriodService => _bananaPeriodService;
        public IStockKeepingItemService StockKeepingItemService => _stockKeepingItemService;
        public IPlantationScopeService PlantationScopeService => _plantationScopeService;
        public IProductService ProductService => _productService;
        public IListToolbarView ListToolbarView => _listToolbarView;

        /// <summary>
        /// Unlike the service fields, this one is not readonly, so it can be replaced after
        /// construction. As a reference field it starts as null, so any reader must assign it first
        /// or test for null.
        /// </summary>
        private HarvestProcessingBuild _harvestProcessingBuild;
       
        /// <summary>
        /// These running totals start at zero. processedTotal and boxTotal are int, so in the
        /// default unchecked context an addition past int.MaxValue (2147483647) wraps to a negative
        /// number instead of throwing.
        /// </summary>
        private int processedTotal=0;
        private int boxTotal=0;
        /// <summary>
        /// boxStemTotal is decimal, which throws OverflowException rather than wrapping. It also
        /// keeps fractional values such as 12.5 without rounding, unlike the two int totals.
        /// </summary>
        private decimal boxStemTotal = 0;

        private Panel ToolbarPanel;
        private Label Headerlabel;
        private Panel panel1;
        /// <summary>
        /// A BindingSource sits between a data list and the controls bound to it. Its Position
        /// marks the current item, and bound controls show that item's values, so moving Position
        /// changes what those controls display.
        /// </summary>
        private BindingSource HarvestProcessingBindingSource;
        /// <summary>
        /// The standard buttons of a BindingNavigator, declared below it, move through, add to and
        /// delete from the list of whichever BindingSource is assigned to the navigator. Its count
        /// label shows that list's item count.
        /// </summary>
        private BindingNavigator HarvestProcessingBindingNavigator;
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
        private ToolStripButton harvestProcessingDtoBindingNavigatorSaveItem;
        private TextBox bananaDocumentNameTextBox;
        /// <summary>
        /// These are DevExpress editors: DateEdit and TimeEdit edit a date or time value, and
        /// LookUpEdit lets the user pick one row from a bound list. Each of them raises the
        /// standard Control events that the accessors below forward.
        /// </summary>
        private DateEdit HarvestProcessingDateEdit;
        private TextBox harvestProcessingIdTextBox;
        private CheckBox isVoidCheckBox;
        private TextBox ManCountTextBox;
        private TimeEdit PlantationEndTimeEdit;
        private TextBox plantationNameTextBox;
        private TimeEdit PlantationStartTimeEdit;
        /// <summary>
        /// The twelve numbered pickers pair by number with StockItemQty1TextBox to
        /// StockItemQty12TextBox, StockItem1TotalTextBox to StockItem12TotalTextBox and
        /// NetPackWeightAvgTextBox1 to NetPackWeightAvgTextBox12. Declaration order is not numeric
        /// order (9 precedes 8, and the quantity boxes start at 10), so match controls by their
        /// name, never by their position in this list.
        /// </summary>
        private LookUpEdit StockKeepingItem1LookUpEdit;
        private LookUpEdit StockKeepingItem10LookUpEdit;
        private LookUpEdit StockKeepingItem11LookUpEdit;
        private LookUpEdit StockKeepingItem12LookUpEdit;
        private LookUpEdit StockKeepingItem2LookUpEdit;
        private LookUpEdit StockKeepingItem3LookUpEdit;
        private LookUpEdit StockKeepingItem4LookUpEdit;
        private LookUpEdit StockKeepingItem5LookUpEdit;
        private LookUpEdit StockKeepingItem6LookUpEdit;
        private LookUpEdit StockKeepingItem7LookUpEdit;
        private LookUpEdit StockKeepingItem9LookUpEdit;
        private LookUpEdit StockKeepingItem8LookUpEdit;
        private TextBox StockItemQty10TextBox;
        private TextBox StockItemQty9TextBox;
        private TextBox StockItemQty8TextBox;
        private TextBox StockItemQty7TextBox;
        private TextBox StockItemQty6TextBox;
        private TextBox StockItemQty5TextBox;
        private TextBox StockItemQty4TextBox;
        private TextBox StockItemQty3TextBox;
        private TextBox StockItemQty2TextBox;
        private TextBox StockItemQty1TextBox;
        private TextBox StockItemQty11TextBox;
        private TextBox StockItemQty12TextBox;
        private LookUpEdit ProductLookUpEdit;
        private LookUpEdit BananaEntityLookUpEdit;
        /// <summary>
        /// The grid's columns are declared below: first ids and names for processing, plantation,
        /// entity and product, then the three quantity columns. After those come an id, name and
        /// quantity triple for each stock-keeping-item slot from 1 to 12, and finally the date,
        /// line-total and box-stem columns.
        /// </summary>
        private DataGridView HarvestProcessingItemsDataGridView;
        private TextBox HarvestedQtyTextBox;
        private TextBox RejectedQtyTextBox;
        /// <summary>
        /// Each lookup list has its own BindingSource, and each BindingSource keeps its own
        /// Position. Moving through one lookup list therefore does not change the current record of
        /// HarvestProcessingBindingSource.
        /// </summary>
        private BindingSource StockKeepingItemBindingSource;
        private BindingSource ProductBindingSource;
        private BindingSource BananaEntityBindingSource;
        private Label TotalLabel;
        private TextBox HarvestedTotalTextBox;
        private TextBox RejectedTotalTextBox;
        private TextBox ProcessedTotalTextBox;
        private TextBox StockItem1TotalTextBox;
        private TextBox StockItem2TotalTextBox;
        private TextBox StockItem8TotalTextBox;
        private TextBox StockItem3TotalTextBox;
        private TextBox StockItem4TotalTextBox;
        private TextBox StockItem5TotalTextBox;
        private TextBox StockItem6TotalTextBox;
        private TextBox StockItem7TotalTextBox;
        private TextBox StockItem9TotalTextBox;
        private TextBox StockItem10TotalTextBox;
        private TextBox StockItem11TotalTextBox;
        private TextBox StockItemTotalTextBox;
        private TextBox StockItem12TotalTextBox;
        private TextBox BoxStemTotalTextBox;
        private Panel LoaderPanel;
        private Label LoaderLabel;
        private PictureBox pictureBox1;
        private Label FooterLabel;
        /// <summary>
        /// A DataGridViewTextBoxColumn shows each cell value as text and edits it in a text box.
        /// When the grid is data bound, the column's DataPropertyName chooses which property of
        /// each row item it displays.
        /// </summary>
        private DataGridViewTextBoxColumn sequenceIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn harvestProcessingIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn plantationIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bananaEntityIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bananaEntityNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn productIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn productNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn HarvestedQty;
        private DataGridViewTextBoxColumn RejectedQty;
        private DataGridViewTextBoxColumn ProcessedQty;
        private DataGridViewTextBoxColumn stockKeepingItemId1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty1;
        private DataGridViewTextBoxColumn stockKeepingItemId2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty2;
        private DataGridViewTextBoxColumn stockKeepingItemId3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty3;
        private DataGridViewTextBoxColumn stockKeepingItemId4DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName4DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty4;
        private DataGridViewTextBoxColumn stockKeepingItemId5DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName5DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty5;
        private DataGridViewTextBoxColumn stockKeepingItemId6DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName6DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty6;
        private DataGridViewTextBoxColumn stockKeepingItemId7DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName7DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty7;
        private DataGridViewTextBoxColumn stockKeepingItemId8DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName8DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty8;
        private DataGridViewTextBoxColumn stockKeepingItemId9DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName9DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty9;
        private DataGridViewTextBoxColumn stockKeepingItemId10DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName10DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty10;
        private DataGridViewTextBoxColumn stockKeepingItemId11DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName11DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty11;
        private DataGridViewTextBoxColumn stockKeepingItemId12DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stockKeepingItemName12DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StockKeepingItemQty12;
        private DataGridViewTextBoxColumn modifiedDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn LineTotal;
        private DataGridViewTextBoxColumn BoxStem;
        /// <summary>
        /// These boxes are declared from 12 down to 1. Each one has its own Entered and KeyPress
        /// pass-through event further down, matched by the same number.
        /// </summary>
        private TextBox NetPackWeightAvgTextBox12;
        private TextBox NetPackWeightAvgTextBox11;
        private TextBox NetPackWeightAvgTextBox10;
        private TextBox NetPackWeightAvgTextBox9;
        private TextBox NetPackWeightAvgTextBox8;
        private TextBox NetPackWeightAvgTextBox7;
        private TextBox NetPackWeightAvgTextBox6;
        private TextBox NetPackWeightAvgTextBox5;
        private TextBox NetPackWeightAvgTextBox4;
        private TextBox NetPackWeightAvgTextBox3;
        private TextBox NetPackWeightAvgTextBox2;
        private TextBox NetPackWeightAvgTextBox1;

        /// <summary>
        /// This event forwards to Form.Load, which WinForms raises once, before the form is first
        /// displayed. A handler attached after that first display never runs, so subscribers must
        /// attach before Show or ShowDialog is called.
        /// </summary>
        public event EventHandler Loaded
        {
            // The accessors only add to and remove from this.Load, and the view stores no delegate
            // of its own. It cannot raise Loaded by itself, and handlers receive the form as
            // sender.
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        /// <summary>
        /// A control raises Enter when it becomes the active control, whether focus arrives by
        /// mouse, by Tab or by a Focus call in code. Enter carries no value in its EventArgs, so a
        /// handler learns only that focus arrived.
        /// </summary>
        public event EventHandler HarvestProcessingDatePickerEntered
        {
            // HarvestProcessingDateEdit is read when a handler subscribes, not later. If the field
            // is still null at that moment, += throws NullReferenceException, so the control must
            // exist before anyone subscribes.
            add { this.HarvestProcessingDateEdit.Enter += value; }
            remove { this.HarvestProcessingDateEdit.Enter -= value; }
        }
        /// <summary>
        /// StockKeepingItemLookUp1Entered to StockKeepingItemLookUp12Entered map one-to-one to
        /// StockKeepingItem1LookUpEdit to StockKeepingItem12LookUpEdit. A single handler attached
        /// to several of these events can tell the slots apart only by the sender it receives.
        /// </summary>
        public event EventHandler StockKeepingItemLookUp1Entered
        {
            add { this.StockKeepingItem1LookUpEdit.Enter += value; }
            // Removing with -= drops the last matching delegate from the control's invocation
            // list, and does nothing if that delegate was never added. Unsubscribing therefore
            // needs an equal delegate: the same method on the same target.
            remove { this.StockKeepingItem1LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp2Entered
        {
            add { this.StockKeepingItem2LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem2LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp3Entered
        {
            add { this.StockKeepingItem3LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem3LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp4Entered
        {
            add { this.StockKeepingItem4LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem4LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp5Entered
        {
            add { this.StockKeepingItem5LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem5LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp6Entered
        {
            add { this.StockKeepingItem6LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem6LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp7Entered
        {
            add { this.StockKeepingItem7LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem7LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp8Entered
        {
            add { this.StockKeepingItem8LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem8LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp9Entered
        {
            add { this.StockKeepingItem9LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem9LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp10Entered
        {
            add { this.StockKeepingItem10LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem10LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp11Entered
        {
            add { this.StockKeepingItem11LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem11LookUpEdit.Enter -= value; }
        }
        public event EventHandler StockKeepingItemLookUp12Entered
        {
            add { this.StockKeepingItem12LookUpEdit.Enter += value; }
            remove { this.StockKeepingItem12LookUpEdit.Enter -= value; }
        }

        /// <summary>
        /// NetPackWeightAvgTextBox1Entered to NetPackWeightAvgTextBox12Entered each attach to the
        /// text box with the same number. The pattern is the same as for the lookups: subscribing
        /// reads the control field, and the sender is the text box.
        /// </summary>
        public event EventHandler NetPackWeightAvgTextBox1Entered
        {
            add { this.NetPackWeightAvgTextBox1.Enter += value; }
            remove { this.NetPackWeightAvgTextBox1.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox2Entered
        {
            add { this.NetPackWeightAvgTextBox2.Enter += value; }
            remove { this.NetPackWeightAvgTextBox2.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox3Entered
        {
            add { this.NetPackWeightAvgTextBox3.Enter += value; }
            remove { this.NetPackWeightAvgTextBox3.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox4Entered
        {
            add { this.NetPackWeightAvgTextBox4.Enter += value; }
            remove { this.NetPackWeightAvgTextBox4.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox5Entered
        {
            add { this.NetPackWeightAvgTextBox5.Enter += value; }
            remove { this.NetPackWeightAvgTextBox5.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox6Entered
        {
            add { this.NetPackWeightAvgTextBox6.Enter += value; }
            remove { this.NetPackWeightAvgTextBox6.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox7Entered
        {
            add { this.NetPackWeightAvgTextBox7.Enter += value; }
            remove { this.NetPackWeightAvgTextBox7.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox8Entered
        {
            add { this.NetPackWeightAvgTextBox8.Enter += value; }
            remove { this.NetPackWeightAvgTextBox8.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox9Entered
        {
            add { this.NetPackWeightAvgTextBox9.Enter += value; }
            remove { this.NetPackWeightAvgTextBox9.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox10Entered
        {
            add { this.NetPackWeightAvgTextBox10.Enter += value; }
            remove { this.NetPackWeightAvgTextBox10.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox11Entered
        {
            add { this.NetPackWeightAvgTextBox11.Enter += value; }
            remove { this.NetPackWeightAvgTextBox11.Enter -= value; }
        }

        public event EventHandler NetPackWeightAvgTextBox12Entered
        {
            add { this.NetPackWeightAvgTextBox12.Enter += value; }
            remove { this.NetPackWeightAvgTextBox12.Enter -= value; }
        }

        /// <summary>
        /// BananaEntityLookUpEntered and ProductLookUpEntered relay the Enter events of the two
        /// single pickers that sit beside the twelve numbered slots.
        /// </summary>
        public event EventHandler BananaEntityLookUpEntered
        {
            add { this.BananaEntityLookUpEdit.Enter += value; }
            remove { this.BananaEntityLookUpEdit.Enter -= value; }
        }
        public event EventHandler ProductLookUpEntered
        {
            add { this.ProductLookUpEdit.Enter += value; }
            remove { this.ProductLookUpEdit.Enter -= value; }
        }

        /// <summary>
        /// Event names and control names differ here (HarvestQty versus HarvestedQtyTextBox,
        /// RejectQty versus RejectedQtyTextBox). The accessor bodies define the mapping, not the
        /// names.
        /// </summary>
        public event EventHandler HarvestQtyTextBoxEntered
        {
            add { this.HarvestedQtyTextBox.Enter += value; }
            remove { this.HarvestedQtyTextBox.Enter -= value; }
        }
        public event EventHandler RejectQtyTextBoxEntered
        {
            add { this.RejectedQtyTextBox.Enter += value; }
            remove { this.RejectedQtyTextBox.Enter -= value; }
        }
        /// <summary>
        /// StockKeepingItemQtyTextBoxNEntered attaches to StockItemQtyNTextBox for the same N, from
        /// 1 to 12. These names also differ in wording from the controls they forward.
        /// </summary>
        public event EventHandler StockKeepingItemQtyTextBox1Entered
        {
            add { this.StockItemQty1TextBox.Enter += value; }
            remove { this.StockItemQty1TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox2Entered
        {
            add { this.StockItemQty2TextBox.Enter += value; }
            remove { this.StockItemQty2TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox3Entered
        {
            add { this.StockItemQty3TextBox.Enter += value; }
            remove { this.StockItemQty3TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox4Entered
        {
            add { this.StockItemQty4TextBox.Enter += value; }
            remove { this.StockItemQty4TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox5Entered
        {
            add { this.StockItemQty5TextBox.Enter += value; }
            remove { this.StockItemQty5TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox6Entered
        {
            add { this.StockItemQty6TextBox.Enter += value; }
            remove { this.StockItemQty6TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox7Entered
        {
            add { this.StockItemQty7TextBox.Enter += value; }
            remove { this.StockItemQty7TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox8Entered
        {
            add { this.StockItemQty8TextBox.Enter += value; }
            remove { this.StockItemQty8TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox9Entered
        {
            add { this.StockItemQty9TextBox.Enter += value; }
            remove { this.StockItemQty9TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox10Entered
        {
            add { this.StockItemQty10TextBox.Enter += value; }
            remove { this.StockItemQty10TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox11Entered
        {
            add { this.StockItemQty11TextBox.Enter += value; }
            remove { this.StockItemQty11TextBox.Enter -= value; }
        }
        public event EventHandler StockKeepingItemQtyTextBox12Entered
        {
            add { this.StockItemQty12TextBox.Enter += value; }
            remove { this.StockItemQty12TextBox.Enter -= value; }
        }

        /// <summary>
        /// Both time editors expose only Enter through the view. A subscriber learns when focus
        /// reaches the start or end time, but receives no time value in the event.
        /// </summary>
        public event EventHandler PlantationStartTimeEntered
        {
            add { this.PlantationStartTimeEdit.Enter += value; }
            remove { this.PlantationStartTimeEdit.Enter -= value; }
        }

        public event EventHandler PlantationEndTimeEntered
        {
            add { this.PlantationEndTimeEdit.Enter += value; }
            remove { this.PlantationEndTimeEdit.Enter -= value; }
        }


       

        /// <summary>
        /// This event uses the same pass-through pattern as the other Entered events, attaching to
        /// ManCountTextBox.
        /// </summary>
        public event EventHandler ManCountTextBoxEntered
        {
            add { this.ManCountTextBox.Enter += value; }
            remove { this.ManCountTextBox.Enter -= value; }
        }

        /// <summary>
        /// Despite the EnterKeyPressed name, these events forward KeyPress, which fires for every
        /// character key typed while the control has focus, not only Enter. A handler meant for the
        /// Enter key alone must check that e.KeyChar is '\r', the character Keys.Enter produces.
        /// </summary>
        public event KeyPressEventHandler HarvestProcessingDatePickerEnterKeyPressed
        {
            add { this.HarvestProcessingDateEdit.KeyPress += value; }
            remove { this.HarvestProcessingDateEdit.KeyPress -= value; }
        }
        /// <summary>
        /// Lookups 1 to 12 forward KeyPress with the same numbering as their Entered events. A
        /// presenter can therefore pair focus arrival and key input for each slot.
        /// </summary>
        public event KeyPressEventHandler StockKeepingItemLookUp1EnterKeyPressed
        {
            add { this.StockKeepingItem1LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem1LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp2EnterKeyPressed
        {
            add { this.StockKeepingItem2LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem2LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp3EnterKeyPressed
        {
            add { this.StockKeepingItem3LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem3LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp4EnterKeyPressed
        {
            add { this.StockKeepingItem4LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem4LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp5EnterKeyPressed
        {
            add { this.StockKeepingItem5LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem5LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp6EnterKeyPressed
        {
            add { this.StockKeepingItem6LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem6LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp7EnterKeyPressed
        {
            add { this.StockKeepingItem7LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem7LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp8EnterKeyPressed
        {
            add { this.StockKeepingItem8LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem8LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp9EnterKeyPressed
        {
            add { this.StockKeepingItem9LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem9LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp10EnterKeyPressed
        {
            add { this.StockKeepingItem10LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem10LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp11EnterKeyPressed
        {
            add { this.StockKeepingItem11LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem11LookUpEdit.KeyPress -= value; }
        }
        public event KeyPressEventHandler StockKeepingItemLookUp12EnterKeyPressed
        {
            add { this.StockKeepingItem12LookUpEdit.KeyPress += value; }
            remove { this.StockKeepingItem12LookUpEdit.KeyPress -= value; }
        }

        /// <summary>
        /// Each net pack weight box from 1 to 12 forwards KeyPress the same way. Because KeyPress
        /// reports characters, a handler receives digits, the decimal separator and '\r' alike, and
        /// must filter them itself.
        /// </summary>
        public event KeyPressEventHandler NetPackWeightAvgTextBox1EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox1.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox1.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox2EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox2.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox2.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox3EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox3.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox3.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox4EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox4.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox4.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox5EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox5.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox5.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox6EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox6.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox6.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox7EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox7.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox7.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox8EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox8.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox8.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox9EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox9.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox9.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox10EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox10.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox10.KeyPress -= value; }
        }

        public event KeyPressEventHandler NetPackWeightAvgTextBox11EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox11.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox11.KeyPress -= value; }
        }

        /// <summary>
        /// As with every accessor here, many subscribers may attach to the same control event. The
        /// control invokes them in the order they were added.
        /// </summary>
        public event KeyPressEventHandler NetPackWeightAvgTextBox12EnterKeyPressed
        {
            add { this.NetPackWeightAvgTextBox12.KeyPress += value; }
            remove { this.NetPackWeightAvgTextBox12.KeyPress -= value; }
        }

        
    }
}
