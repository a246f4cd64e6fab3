/*
 * Defines the setup and event-forwarding part of a WinForms form that edits one harvest processing
 * record. The constructor stores five services, builds the designer controls and places a list
 * toolbar inside the toolbar panel. The public methods let outside code show or hide a loader, set
 * footer and loader text, keep a build object, and bind the record and its lookup lists through
 * binding sources. Each event has custom accessors that attach the caller's handler directly to
 * one control's KeyPress, Leave or KeyDown event. Because of this, the form keeps no delegates of
 * its own, and every handler runs with the control, not the form, as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Core.SalesDistribution.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Builders;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.SalesDistribution.Interfaces;
using ValviNor.UI.Shared.Views;

namespace ValviNor.UI.BananaManagement.HarvestProcessing.Views
{
    public partial class MaintainHarvestProcessingView : Form, ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces.IMaintainHarvestProcessingView
    {
        #region Fields

        /// <summary>
        /// Container for designer-created components that must be disposed with the form. It stays
        /// null unless InitializeComponent assigns a container to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Receives its services from the caller and builds nothing from them itself. Each
        /// reference is kept as given, so the form shares those service instances with whoever
        /// created it.
        /// </summary>
        public MaintainHarvestProcessingView(
            IHarvestProcessingService harvestProcessingService,
            IBananaPeriodService bananaPeriodService,
            IStockKeepingItemService stockKeepingItemService,
            IPlantationScopeService plantationScopeService,
            IProductService productService)
        {
            // The services are stored before InitializeComponent runs, so they are already set
            // when any later code on the form uses them.
            _harvestProcessingService = harvestProcessingService;
            _bananaPeriodService = bananaPeriodService;
            _stockKeepingItemService = stockKeepingItemService;
            _plantationScopeService = plantationScopeService;
            _productService = productService;
            // Builds the designer controls, including ToolbarPanel and every control the event
            // accessors below forward to. Any code that touches those controls has to run after
            // this call, because they are only created here.
            InitializeComponent();

            // DockStyle.Fill makes the toolbar take the whole client area of ToolbarPanel and
            // resize along with it.
            _listToolbarView = new ListToolbarView { Dock = DockStyle.Fill };
            // Adding the toolbar to the panel's Controls collection parents it to the panel, so it
            // is shown, laid out and disposed together with the panel and the form.
            ToolbarPanel.Controls.Add(_listToolbarView);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Only switches visibility and does no thread marshalling. Like every WinForms control
        /// access, it must be called on the thread that created the form.
        /// </summary>
        public void HideLoaderPanel()
        {
            LoaderPanel.Visible = false;
        }

        /// <summary>
        /// Calling this twice in a row changes nothing more. The panel simply stays visible until
        /// HideLoaderPanel is called.
        /// </summary>
        public void ShowLoaderPanel()
        {
            LoaderPanel.Visible = true;
        }

        /// <summary>
        /// Control.Text turns a null value into an empty string, so passing null clears the label
        /// instead of throwing.
        /// </summary>
        public void SetLoaderText(string text)
        {
            LoaderLabel.Text = text;
        }

        /// <summary>
        /// Keeps a reference to the given build without copying it. A later call replaces the
        /// earlier build, and changes the caller makes to the object afterwards are visible through
        /// this field.
        /// </summary>
        public void SetBuild(HarvestProcessingBuild harvestProcessingBuild)
        {
            _harvestProcessingBuild = harvestProcessingBuild;
        }

        /// <summary>
        /// Overwrites any earlier footer text, and null clears the label. It must be called on the
        /// UI thread.
        /// </summary>
        public void SetFooterText(string text)
        {
            FooterLabel.Text = text;
        }

        /// <summary>
        /// When DataSource is a single object rather than a list, the BindingSource wraps it as a
        /// one-item list. Controls bound to this source then show that object's properties, and
        /// two-way bindings write edits back into the same instance the caller passed.
        /// </summary>
        public void SetHarvestProcessing(HarvestProcessingDto harvestProcessing)
        {
            HarvestProcessingBindingSource.DataSource = harvestProcessing;
            // ResetBindings(false) makes every bound control reread its value from the DTO. The
            // false argument means the item's property set is unchanged, so the controls keep
            // their bindings and only refresh values.
            HarvestProcessingBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Close raises FormClosing, where a handler can cancel it. A form shown modeless is
        /// disposed after closing, but one shown with ShowDialog is only hidden, so the caller must
        /// know which way the form was opened.
        /// </summary>
        public void CloseThisView()
        {
            Close();
        }

        /// <summary>
        /// A List&lt;T&gt; raises no change notifications. Items added to or removed from this list
        /// later do not reach the bound lookups until this method is called again or the bindings
        /// are reset.
        /// </summary>
        public void SetStockKeepingItemDatasource(List<StockKeepingItemDto> stockKeepingItems)
        {
            StockKeepingItemBindingSource.DataSource = stockKeepingItems;
            StockKeepingItemBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Same pattern as the stock item source. Each call replaces the whole list behind
        /// BananaEntityBindingSource, and ResetBindings(false) makes the bound controls refresh
        /// their rows.
        /// </summary>
        public void SetBananaEntityDatasource(List<PlantationScopeItemDto> bananaEntities)
        {
            BananaEntityBindingSource.DataSource = bananaEntities;
            BananaEntityBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Replaces the list behind ProductBindingSource and refreshes the bound controls. Any
        /// selection held by a bound lookup is resolved again against the new items.
        /// </summary>
        public void SetProductDatasource(List<ProductDto> products)
        {
            ProductBindingSource.DataSource = products;
            ProductBindingSource.ResetBindings(false);
        }

        #endregion Public Methods

        #region Events

        /// <summary>
        /// Custom add and remove accessors pass the handler straight to the control's KeyPress
        /// event. This view stores nothing, and sender in the handler is the lookup control.
        /// KeyPress fires for every character key, not only Enter, so the handler must check
        /// e.KeyChar itself, for example against '\r'.
        /// </summary>
        public event KeyPressEventHandler BananaEntityLookUpEnterKeyPressed
        {
            add
            {
                BananaEntityLookUpEdit.KeyPress += value;
            }
            // Removal matches by delegate target and method. A handler attached as an inline
            // lambda cannot be removed unless the same delegate instance was kept and is passed
            // here.
            remove
            {
                BananaEntityLookUpEdit.KeyPress -= value;
            }
        }

        /// <summary>
        /// Forwards every KeyPress of the product lookup. Setting e.Handled to true in the handler
        /// stops the character from reaching the editor.
        /// </summary>
        public event KeyPressEventHandler ProductLookUpEnterKeyPressed
        {
            add
            {
                ProductLookUpEdit.KeyPress += value;
            }
            remove
            {
                ProductLookUpEdit.KeyPress -= value;
            }
        }

        /// <summary>
        /// The public name says HarvestQty while the control is HarvestedQtyTextBox. The event is
        /// wired to that control's KeyPress, so sender is the harvested quantity box.
        /// </summary>
        public event KeyPressEventHandler HarvestQtyTextBoxEnterKeyPressed
        {
            add
            {
                HarvestedQtyTextBox.KeyPress += value;
            }
            remove
            {
                HarvestedQtyTextBox.KeyPress -= value;
            }
        }

        /// <summary>
        /// Attaching the same handler twice makes it run twice per key press, because the control's
        /// event keeps both entries. Removing it once takes away only one of them.
        /// </summary>
        public event KeyPressEventHandler RejectQtyTextBoxEnterKeyPressed
        {
            add
            {
                RejectedQtyTextBox.KeyPress += value;
            }
            remove
            {
                RejectedQtyTextBox.KeyPress -= value;
            }
        }

        /// <summary>
        /// Each numbered event is wired to the quantity text box with the same number, from 1 to
        /// 12. A handler that serves several rows can tell them apart by sender.
        /// </summary>
        public event KeyPressEventHandler StockKeepingItemQtyTextBox1EnterKeyPressed
        {
            add
            {
                StockItemQty1TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty1TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox2EnterKeyPressed
        {
            add
            {
                StockItemQty2TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty2TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox3EnterKeyPressed
        {
            add
            {
                StockItemQty3TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty3TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox4EnterKeyPressed
        {
            add
            {
                StockItemQty4TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty4TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox5EnterKeyPressed
        {
            add
            {
                StockItemQty5TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty5TextBox.KeyPress -= value;
            }
        }

        /// <summary>
        /// Row 6 follows the same numbering. The event name uses StockKeepingItemQtyTextBox while
        /// the control is StockItemQty6TextBox.
        /// </summary>
        public event KeyPressEventHandler StockKeepingItemQtyTextBox6EnterKeyPressed
        {
            add
            {
                StockItemQty6TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty6TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox7EnterKeyPressed
        {
            add
            {
                StockItemQty7TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty7TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox8EnterKeyPressed
        {
            add
            {
                StockItemQty8TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty8TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox9EnterKeyPressed
        {
            add
            {
                StockItemQty9TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty9TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox10EnterKeyPressed
        {
            add
            {
                StockItemQty10TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty10TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox11EnterKeyPressed
        {
            add
            {
                StockItemQty11TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty11TextBox.KeyPress -= value;
            }
        }

        public event KeyPressEventHandler StockKeepingItemQtyTextBox12EnterKeyPressed
        {
            add
            {
                StockItemQty12TextBox.KeyPress += value;
            }
            remove
            {
                StockItemQty12TextBox.KeyPress -= value;
            }
        }

        /// <summary>
        /// Forwards KeyPress from the plantation start time editor. Only keys that produce a
        /// character reach this event, so arrow and function keys do not fire it.
        /// </summary>
        public event KeyPressEventHandler PlantationStartTimeEnterKeyPressed
        {
            add
            {
                PlantationStartTimeEdit.KeyPress += value;
            }
            remove
            {
                PlantationStartTimeEdit.KeyPress -= value;
            }
        }

        /// <summary>
        /// Matches the start time event for the plantation end time editor, with the same
        /// character-only behaviour.
        /// </summary>
        public event KeyPressEventHandler PlantationEndTimeEnterKeyPressed
        {
            add
            {
                PlantationEndTimeEdit.KeyPress += value;
            }
            remove
            {
                PlantationEndTimeEdit.KeyPress -= value;
            }
        }

        /// <summary>
        /// Every character typed into the man count box reaches the handler before the box shows
        /// it, so a handler can reject non-digits by setting e.Handled.
        /// </summary>
        public event KeyPressEventHandler ManCountTextBoxEnterKeyPressed
        {
            add
            {
                ManCountTextBox.KeyPress += value;
            }
            remove
            {
                ManCountTextBox.KeyPress -= value;
            }
        }

        /// <summary>
        /// Leave fires when focus moves out of the control, before Validating and Validated. The
        /// date is bound with OnPropertyChanged, so the DTO holds a date as soon as it is typed in
        /// full. With the default OnValidation update mode, as on the stock item lookups, the bound
        /// DTO receives the new value during validation, so a handler may still see the old value
        /// in the DTO and should read the control itself if it needs what was just typed.
        /// </summary>
        public event EventHandler HarvestProcessingDatePickerLeft
        {
            // The handler goes onto the date editor's own Leave event, so it receives the editor
            // as sender and plain EventArgs with no data.
            add
            {
                HarvestProcessingDateEdit.Leave += value;
            }
            remove
            {
                HarvestProcessingDateEdit.Leave -= value;
            }
        }

        /// <summary>
        /// Leave on a lookup fires whenever focus moves to any other control, including by mouse
        /// click. It is not tied to a value change, so the handler may run when the selection is
        /// still the same.
        /// </summary>
        public event EventHandler StockKeepingItemLookUp1Left
        {
            add
            {
                StockKeepingItem1LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem1LookUpEdit.Leave -= value;
            }
        }

        /// <summary>
        /// Lookups 2 to 12 repeat this wiring, each to its own numbered
        /// StockKeepingItemNLookUpEdit, so handlers for different rows stay separate unless one
        /// handler is attached to several.
        /// </summary>
        public event EventHandler StockKeepingItemLookUp2Left
        {
            add
            {
                StockKeepingItem2LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem2LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp3Left
        {
            add
            {
                StockKeepingItem3LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem3LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp4Left
        {
            add
            {
                StockKeepingItem4LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem4LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp5Left
        {
            add
            {
                StockKeepingItem5LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem5LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp6Left
        {
            add
            {
                StockKeepingItem6LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem6LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp7Left
        {
            add
            {
                StockKeepingItem7LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem7LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp8Left
        {
            add
            {
                StockKeepingItem8LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem8LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp9Left
        {
            add
            {
                StockKeepingItem9LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem9LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp10Left
        {
            add
            {
                StockKeepingItem10LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem10LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp11Left
        {
            add
            {
                StockKeepingItem11LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem11LookUpEdit.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemLookUp12Left
        {
            add
            {
                StockKeepingItem12LookUpEdit.Leave += value;
            }
            remove
            {
                StockKeepingItem12LookUpEdit.Leave -= value;
            }
        }

        /// <summary>
        /// Here the number comes at the end of both names, NetPackWeightAvgTextBox1 for the event
        /// and the control. Each of the twelve average weight boxes exposes only Leave in this part
        /// of the form.
        /// </summary>
        public event EventHandler NetPackWeightAvgTextBox1Left
        {
            add
            {
                NetPackWeightAvgTextBox1.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox1.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox2Left
        {
            add
            {
                NetPackWeightAvgTextBox2.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox2.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox3Left
        {
            add
            {
                NetPackWeightAvgTextBox3.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox3.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox4Left
        {
            add
            {
                NetPackWeightAvgTextBox4.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox4.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox5Left
        {
            add
            {
                NetPackWeightAvgTextBox5.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox5.Leave -= value;
            }
        }

        /// <summary>
        /// Box 6 of the net pack weight average row. Its Leave fires only once focus had entered
        /// this box, so skipping the box with the mouse does not raise it.
        /// </summary>
        public event EventHandler NetPackWeightAvgTextBox6Left
        {
            add
            {
                NetPackWeightAvgTextBox6.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox6.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox7Left
        {
            add
            {
                NetPackWeightAvgTextBox7.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox7.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox8Left
        {
            add
            {
                NetPackWeightAvgTextBox8.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox8.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox9Left
        {
            add
            {
                NetPackWeightAvgTextBox9.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox9.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox10Left
        {
            add
            {
                NetPackWeightAvgTextBox10.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox10.Leave -= value;
            }
        }

        public event EventHandler NetPackWeightAvgTextBox11Left
        {
            add
            {
                NetPackWeightAvgTextBox11.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox11.Leave -= value;
            }
        }

        /// <summary>
        /// Box 12 is the last of the average weight boxes that expose a Leave event.
        /// </summary>
        public event EventHandler NetPackWeightAvgTextBox12Left
        {
            add
            {
                NetPackWeightAvgTextBox12.Leave += value;
            }
            remove
            {
                NetPackWeightAvgTextBox12.Leave -= value;
            }
        }

        /// <summary>
        /// Together with the KeyPress and KeyDown events for the same lookup, this gives a caller
        /// three hooks on BananaEntityLookUpEdit. For one key, KeyDown fires before KeyPress, and
        /// Leave fires later, when focus moves away.
        /// </summary>
        public event EventHandler BananaEntityLookUpLeft
        {
            add
            {
                BananaEntityLookUpEdit.Leave += value;
            }
            remove
            {
                BananaEntityLookUpEdit.Leave -= value;
            }
        }

        /// <summary>
        /// Forwards Leave from the product lookup. The value the user picked may already be in the
        /// editor before the bound DTO sees it, as the note on the date editor event explains.
        /// </summary>
        public event EventHandler ProductLookUpLeft
        {
            add
            {
                ProductLookUpEdit.Leave += value;
            }
            remove
            {
                ProductLookUpEdit.Leave -= value;
            }
        }

        /// <summary>
        /// Wired to HarvestedQtyTextBox, the same control as HarvestQtyTextBoxEnterKeyPressed and
        /// HarvestQtyTextBoxKeyDowned.
        /// </summary>
        public event EventHandler HarvestQtyTextBoxLeft
        {
            add
            {
                HarvestedQtyTextBox.Leave += value;
            }
            remove
            {
                HarvestedQtyTextBox.Leave -= value;
            }
        }

        /// <summary>
        /// Leave for the rejected quantity box. Any check that needs both quantities has to read
        /// the other box's current value itself.
        /// </summary>
        public event EventHandler RejectQtyTextBoxLeft
        {
            add
            {
                RejectedQtyTextBox.Leave += value;
            }
            remove
            {
                RejectedQtyTextBox.Leave -= value;
            }
        }

        /// <summary>
        /// Quantity boxes 1 to 12 each expose KeyPress, Leave and KeyDown, all wired to the same
        /// StockItemQtyNTextBox with the matching number.
        /// </summary>
        public event EventHandler StockKeepingItemQtyTextBox1Left
        {
            add
            {
                StockItemQty1TextBox.Leave += value;
            }
            remove
            {
                StockItemQty1TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox2Left
        {
            add
            {
                StockItemQty2TextBox.Leave += value;
            }
            remove
            {
                StockItemQty2TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox3Left
        {
            add
            {
                StockItemQty3TextBox.Leave += value;
            }
            remove
            {
                StockItemQty3TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox4Left
        {
            add
            {
                StockItemQty4TextBox.Leave += value;
            }
            remove
            {
                StockItemQty4TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox5Left
        {
            add
            {
                StockItemQty5TextBox.Leave += value;
            }
            remove
            {
                StockItemQty5TextBox.Leave -= value;
            }
        }

        /// <summary>
        /// Row 6 quantity box. Leave also fires when focus moves on with Tab, so a handler here
        /// runs for keyboard as well as mouse navigation.
        /// </summary>
        public event EventHandler StockKeepingItemQtyTextBox6Left
        {
            add
            {
                StockItemQty6TextBox.Leave += value;
            }
            remove
            {
                StockItemQty6TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox7Left
        {
            add
            {
                StockItemQty7TextBox.Leave += value;
            }
            remove
            {
                StockItemQty7TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox8Left
        {
            add
            {
                StockItemQty8TextBox.Leave += value;
            }
            remove
            {
                StockItemQty8TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox9Left
        {
            add
            {
                StockItemQty9TextBox.Leave += value;
            }
            remove
            {
                StockItemQty9TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox10Left
        {
            add
            {
                StockItemQty10TextBox.Leave += value;
            }
            remove
            {
                StockItemQty10TextBox.Leave -= value;
            }
        }

        public event EventHandler StockKeepingItemQtyTextBox11Left
        {
            add
            {
                StockItemQty11TextBox.Leave += value;
            }
            remove
            {
                StockItemQty11TextBox.Leave -= value;
            }
        }

        /// <summary>
        /// The last quantity box. If focus leaves it for a control outside this form, Leave fires
        /// only when that control is on the same form. Switching to another window does not fire
        /// it.
        /// </summary>
        public event EventHandler StockKeepingItemQtyTextBox12Left
        {
            add
            {
                StockItemQty12TextBox.Leave += value;
            }
            remove
            {
                StockItemQty12TextBox.Leave -= value;
            }
        }

        /// <summary>
        /// Leave for the plantation start time editor. It pairs with PlantationEndTimeLeft, so a
        /// handler comparing start and end must read both editors.
        /// </summary>
        public event EventHandler PlantationStartTimeLeft
        {
            add
            {
                PlantationStartTimeEdit.Leave += value;
            }
            remove
            {
                PlantationStartTimeEdit.Leave -= value;
            }
        }

        /// <summary>
        /// Leave for the plantation end time editor, raised when focus moves out after a time may
        /// have been typed in.
        /// </summary>
        public event EventHandler PlantationEndTimeLeft
        {
            add
            {
                PlantationEndTimeEdit.Leave += value;
            }
            remove
            {
                PlantationEndTimeEdit.Leave -= value;
            }
        }

        /// <summary>
        /// Leave for the man count box, the last of the Leave events in this part of the form.
        /// </summary>
        public event EventHandler ManCountTextBoxLeft
        {
            add
            {
                ManCountTextBox.Leave += value;
            }
            remove
            {
                ManCountTextBox.Leave -= value;
            }
        }

        /// <summary>
        /// Forwards the form's own KeyDown. The form receives keys pressed while a child control
        /// has focus only when KeyPreview is true. Otherwise this fires only when no child control
        /// holds focus.
        /// </summary>
        public event KeyEventHandler ViewKeyDowned
        {
            add
            {
                this.KeyDown += value;
            }
            remove
            {
                this.KeyDown -= value;
            }
        }

        /// <summary>
        /// KeyDown on the items grid itself. While a cell is in edit mode, keys typed into it go to
        /// the hosted editing control, so this event may not see them.
        /// </summary>
        public event KeyEventHandler DataGridKeyDowned
        {
            add
            {
                HarvestProcessingItemsDataGridView.KeyDown += value;
            }
            remove
            {
                HarvestProcessingItemsDataGridView.KeyDown -= value;
            }
        }

        /// <summary>
        /// KeyDown carries KeyCode and modifier state and fires for keys such as F-keys, arrows and
        /// Escape that raise no KeyPress. Setting e.SuppressKeyPress stops the matching KeyPress.
        /// </summary>
        public event KeyEventHandler HarvestProcessingDatePickerKeyDowned
        {
            add
            {
                HarvestProcessingDateEdit.KeyDown += value;
            }
            remove
            {
                HarvestProcessingDateEdit.KeyDown -= value;
            }
        }

        /// <summary>
        /// Stock item lookups 1 to 12 each expose KeyDown wired to their own numbered lookup
        /// editor. For one key, KeyDown runs before KeyPress, so handlers on both see it in that
        /// order.
        /// </summary>
        public event KeyEventHandler StockKeepingItemLookUp1KeyDowned
        {
            add
            {
                StockKeepingItem1LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem1LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp2KeyDowned
        {
            add
            {
                StockKeepingItem2LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem2LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp3KeyDowned
        {
            add
            {
                StockKeepingItem3LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem3LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp4KeyDowned
        {
            add
            {
                StockKeepingItem4LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem4LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp5KeyDowned
        {
            add
            {
                StockKeepingItem5LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem5LookUpEdit.KeyDown -= value;
            }
        }

        /// <summary>
        /// Row 6 stock item lookup KeyDown. A handler that sets e.Handled here can keep the key
        /// from being processed further by the editor.
        /// </summary>
        public event KeyEventHandler StockKeepingItemLookUp6KeyDowned
        {
            add
            {
                StockKeepingItem6LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem6LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp7KeyDowned
        {
            add
            {
                StockKeepingItem7LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem7LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp8KeyDowned
        {
            add
            {
                StockKeepingItem8LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem8LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp9KeyDowned
        {
            add
            {
                StockKeepingItem9LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem9LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp10KeyDowned
        {
            add
            {
                StockKeepingItem10LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem10LookUpEdit.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemLookUp11KeyDowned
        {
            add
            {
                StockKeepingItem11LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem11LookUpEdit.KeyDown -= value;
            }
        }

        /// <summary>
        /// The last of the twelve stock item lookup KeyDown events.
        /// </summary>
        public event KeyEventHandler StockKeepingItemLookUp12KeyDowned
        {
            add
            {
                StockKeepingItem12LookUpEdit.KeyDown += value;
            }
            remove
            {
                StockKeepingItem12LookUpEdit.KeyDown -= value;
            }
        }

        /// <summary>
        /// KeyDown on the banana entity lookup runs before its KeyPress, which is exposed as
        /// BananaEntityLookUpEnterKeyPressed. A handler for Enter can therefore work at either
        /// level.
        /// </summary>
        public event KeyEventHandler BananaEntityLookUpKeyDowned
        {
            add
            {
                BananaEntityLookUpEdit.KeyDown += value;
            }
            remove
            {
                BananaEntityLookUpEdit.KeyDown -= value;
            }
        }

        /// <summary>
        /// KeyDown on the product lookup, raised while the editor has focus.
        /// </summary>
        public event KeyEventHandler ProductLookUpKeyDowned
        {
            add
            {
                ProductLookUpEdit.KeyDown += value;
            }
            remove
            {
                ProductLookUpEdit.KeyDown -= value;
            }
        }

        /// <summary>
        /// Forwards KeyDown from HarvestedQtyTextBox. It is a separate subscription from the
        /// KeyPress and Leave events on the same box, so removing one does not affect the others.
        /// </summary>
        public event KeyEventHandler HarvestQtyTextBoxKeyDowned
        {
            add
            {
                HarvestedQtyTextBox.KeyDown += value;
            }
            remove
            {
                HarvestedQtyTextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler RejectQtyTextBoxKeyDowned
        {
            add
            {
                RejectedQtyTextBox.KeyDown += value;
            }
            remove
            {
                RejectedQtyTextBox.KeyDown -= value;
            }
        }

        /// <summary>
        /// Quantity boxes 1 to 12 each expose KeyDown in the same numbered order as their KeyPress
        /// and Leave events.
        /// </summary>
        public event KeyEventHandler StockKeepingItemQtyTextBox1KeyDowned
        {
            add
            {
                StockItemQty1TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty1TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox2KeyDowned
        {
            add
            {
                StockItemQty2TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty2TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox3KeyDowned
        {
            add
            {
                StockItemQty3TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty3TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox4KeyDowned
        {
            add
            {
                StockItemQty4TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty4TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox5KeyDowned
        {
            add
            {
                StockItemQty5TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty5TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox6KeyDowned
        {
            add
            {
                StockItemQty6TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty6TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox7KeyDowned
        {
            add
            {
                StockItemQty7TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty7TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox8KeyDowned
        {
            add
            {
                StockItemQty8TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty8TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox9KeyDowned
        {
            add
            {
                StockItemQty9TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty9TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox10KeyDowned
        {
            add
            {
                StockItemQty10TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty10TextBox.KeyDown -= value;
            }
        }

        public event KeyEventHandler StockKeepingItemQtyTextBox11KeyDowned
        {
            add
            {
                StockItemQty11TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty11TextBox.KeyDown -= value;
            }
        }

        /// <summary>
        /// The last quantity box KeyDown. Keys not handled here still reach KeyPress and then the
        /// text box.
        /// </summary>
        public event KeyEventHandler StockKeepingItemQtyTextBox12KeyDowned
        {
            add
            {
                StockItemQty12TextBox.KeyDown += value;
            }
            remove
            {
                StockItemQty12TextBox.KeyDown -= value;
            }
        }

        /// <summary>
        /// KeyDown on the plantation start time editor. Navigation keys show up here but never in
        /// PlantationStartTimeEnterKeyPressed.
        /// </summary>
        public event KeyEventHandler PlantationStartTimeKeyDowned
        {
            add
            {
                PlantationStartTimeEdit.KeyDown += value;
            }
            remove
            {
                PlantationStartTimeEdit.KeyDown -= value;
            }
        }

        /// <summary>
        /// KeyDown on the plantation end time editor, wired in the same way as the start time
        /// editor.
        /// </summary>
        public event KeyEventHandler PlantationEndTimeKeyDowned
        {
            add
            {
                PlantationEndTimeEdit.KeyDown += value;
            }
            remove
            {
                PlantationEndTimeEdit.KeyDown -= value;
            }
        }

        /// <summary>
        /// KeyDown on the man count box, the last event on the form. Like every accessor above, it
        /// only passes the handler to the control, so the handler stays attached as long as the
        /// control exists unless it is removed.
        /// </summary>
        public event KeyEventHandler ManCountTextBoxKeyDowned
        {
            add
            {
                ManCountTextBox.KeyDown += value;
            }
            remove
            {
                ManCountTextBox.KeyDown -= value;
            }
        }

        #endregion Events
    }
}
