/*
 * Declares what a harvest processing entry screen must offer, so that code holding only this
 * interface can fill, read, color and step through the screen without touching its controls. It
 * exposes the services the screen works with, then groups of members repeated across twelve
 * numbered stock keeping item slots: value setters and getters, color setters, enable and disable
 * calls, and left or right component calls. Weights, quantities, totals and times travel as
 * strings both ways, so parsing and formatting stay with the caller. User input flows back out
 * through Entered, Left, EnterKeyPressed and KeyDowned events, plus a loaded event and key events
 * for the whole view and a data grid.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Core.SalesDistribution.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Builders;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.SalesDistribution.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces
{
    /// <summary>
    /// Slot numbers 1 to 12 are part of member names rather than an index argument. Adding or
    /// removing a slot therefore means changing every per-slot group in this interface, and every
    /// class that implements it.
    /// </summary>
    public interface IMaintainHarvestProcessingView
    {
        //Services
        IHarvestProcessingService HarvestProcessingService { get; }
        /// <summary>
        /// Only getters are declared for the services, so code holding the view can reach them
        /// through it but cannot swap them through this interface.
        /// </summary>
        IBananaPeriodService BananaPeriodService { get; }
        IStockKeepingItemService StockKeepingItemService { get; }
        IPlantationScopeService PlantationScopeService { get; }
        /// <summary>
        /// ProductService comes from the SalesDistribution namespace, while the other services come
        /// from BananaManagement or its sub-namespaces, as the using directives show.
        /// </summary>
        IProductService ProductService { get; }
        //Other Components
        IListToolbarView ListToolbarView { get; }

        //Passing values to UI
        void SetBananaEntityValue(BananaEntityDto bananaEntity = null);
        /// <summary>
        /// As with the other Set...Value members that have a null default, a call with no argument
        /// passes null. What the control then shows is left to the implementer.
        /// </summary>
        void SetProductValue(ProductDto product = null);
        /// <summary>
        /// Each slot's setter takes a StockKeepingItemDto for that slot's item lookup. The slot
        /// number links it to the matching NetPackWeightAvg, Qty, TotalTextBox, color, enable,
        /// disable, getter and event members further down.
        /// </summary>
        void SetStockKeepingItem1Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem2Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem3Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem4Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem5Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem6Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem7Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem8Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem9Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem10Value(StockKeepingItemDto stockKeepingItem = null);
        void SetStockKeepingItem11Value(StockKeepingItemDto stockKeepingItem = null);
        /// <summary>
        /// Slot 12 is the highest slot; no member addresses a slot by a computed number, so a loop
        /// over slots has to call each numbered member explicitly.
        /// </summary>
        void SetStockKeepingItem12Value(StockKeepingItemDto stockKeepingItem = null);

        /// <summary>
        /// Net pack weight averages are set as text, not as numbers. A caller writing a computed
        /// weight formats it first, and must parse whatever the matching GetNetPackWeightAvgNValue
        /// returns.
        /// </summary>
        void SetNetPackWeightAvg1Value(string value = null);
        void SetNetPackWeightAvg2Value(string value = null);
        void SetNetPackWeightAvg3Value(string value = null);
        void SetNetPackWeightAvg4Value(string value = null);
        void SetNetPackWeightAvg5Value(string value = null);
        void SetNetPackWeightAvg6Value(string value = null);
        void SetNetPackWeightAvg7Value(string value = null);
        void SetNetPackWeightAvg8Value(string value = null);
        void SetNetPackWeightAvg9Value(string value = null);
        void SetNetPackWeightAvg10Value(string value = null);
        void SetNetPackWeightAvg11Value(string value = null);
        void SetNetPackWeightAvg12Value(string value = null);
        /// <summary>
        /// Per-slot quantities are also plain strings. An empty or non-numeric entry reaches the
        /// caller unchanged through GetStockKeepingItemQtyNValue, so parsing and validation happen
        /// on the caller's side.
        /// </summary>
        void SetStockKeepingItemQty1Value(string value = null);
        void SetStockKeepingItemQty2Value(string value = null);
        void SetStockKeepingItemQty3Value(string value = null);
        void SetStockKeepingItemQty4Value(string value = null);
        void SetStockKeepingItemQty5Value(string value = null);
        void SetStockKeepingItemQty6Value(string value = null);
        void SetStockKeepingItemQty7Value(string value = null);
        void SetStockKeepingItemQty8Value(string value = null);
        void SetStockKeepingItemQty9Value(string value = null);
        void SetStockKeepingItemQty10Value(string value = null);
        void SetStockKeepingItemQty11Value(string value = null);
        void SetStockKeepingItemQty12Value(string value = null);

        /// <summary>
        /// The harvested, rejected and processed totals are write-only through this interface: no
        /// getter below returns them.
        /// </summary>
        void SetHarvestedTotalTextBox(string value = null);
        void SetRejectedTotalTextBox(string value = null);
        void SetProcessedTotalTextBox(string value = null);
        /// <summary>
        /// One total text box per slot, written as text. Like the overall totals, these have no
        /// matching getter here.
        /// </summary>
        void SetStockKeepingItem1TotalTextBox(string value = null);
        void SetStockKeepingItem2TotalTextBox(string value = null);
        void SetStockKeepingItem3TotalTextBox(string value = null);
        void SetStockKeepingItem4TotalTextBox(string value = null);
        void SetStockKeepingItem5TotalTextBox(string value = null);
        void SetStockKeepingItem6TotalTextBox(string value = null);
        void SetStockKeepingItem7TotalTextBox(string value = null);
        void SetStockKeepingItem8TotalTextBox(string value = null);
        void SetStockKeepingItem9TotalTextBox(string value = null);
        void SetStockKeepingItem10TotalTextBox(string value = null);
        void SetStockKeepingItem11TotalTextBox(string value = null);
        void SetStockKeepingItem12TotalTextBox(string value = null);
        /// <summary>
        /// These two totals sit with the total text box setters but use the Value suffix. They are
        /// also write-only here and default to null when called without an argument.
        /// </summary>
        void SetStockItemTotalTextValue(string value = null);
        void SetBoxStemTotalTextValue(string value = null);

        /// <summary>
        /// Unlike the setters above, these two have no null default, so every call must pass a
        /// string. Their values can be read back through GetHarvestedQtyValue and
        /// GetRejectedQtyValue.
        /// </summary>
        void SetHarvestedQtyValue(string value);
        void SetRejectedQtyValue(string value);

        /// <summary>
        /// SetBuild takes a HarvestProcessingBuild from the Builders namespace, while
        /// SetHarvestProcessing takes a HarvestProcessingDto. Nothing here sets the order in which
        /// the two must be called.
        /// </summary>
        void SetBuild(HarvestProcessingBuild harvestProcessingBuild);
        void SetHarvestProcessing(HarvestProcessingDto harvestProcessing);

        /// <summary>
        /// A single stock keeping item list feeds all twelve slot lookups; there is no per-slot
        /// datasource setter.
        /// </summary>
        void SetStockKeepingItemDatasource(List<StockKeepingItemDto> stockKeepingItems);
        /// <summary>
        /// This datasource takes PlantationScopeItemDto items, but SetBananaEntityValue and
        /// GetBananaEntityValue work with BananaEntityDto. Code moving values between the list and
        /// the selection has to bridge the two types.
        /// </summary>
        void SetBananaEntityDatasource(List<PlantationScopeItemDto> bananaEntities);
        void SetProductDatasource(List<ProductDto> products);

        /// <summary>
        /// Colors use System.Drawing.Color. Every input control that has Entered and Left events
        /// below also has a color setter in these groups, so a handler for either event can recolor
        /// the same control.
        /// </summary>
        void SetHarvestProcessingDatePickerColor(Color color);

        /// <summary>
        /// One color setter per slot lookup, numbered to match StockKeepingItemLookUpNEntered and
        /// StockKeepingItemLookUpNLeft.
        /// </summary>
        void SetStockKeepingItemLookUp1Color(Color color);
        void SetStockKeepingItemLookUp2Color(Color color);
        void SetStockKeepingItemLookUp3Color(Color color);
        void SetStockKeepingItemLookUp4Color(Color color);
        void SetStockKeepingItemLookUp5Color(Color color);
        void SetStockKeepingItemLookUp6Color(Color color);
        void SetStockKeepingItemLookUp7Color(Color color);
        void SetStockKeepingItemLookUp8Color(Color color);
        void SetStockKeepingItemLookUp9Color(Color color);
        void SetStockKeepingItemLookUp10Color(Color color);
        void SetStockKeepingItemLookUp11Color(Color color);
        void SetStockKeepingItemLookUp12Color(Color color);

        /// <summary>
        /// One color setter per net pack weight box, numbered to match the NetPackWeightAvgTextBoxN
        /// events.
        /// </summary>
        void SetNetPackWeightAvgTextBox1Color(Color color);
        void SetNetPackWeightAvgTextBox2Color(Color color);
        void SetNetPackWeightAvgTextBox3Color(Color color);
        void SetNetPackWeightAvgTextBox4Color(Color color);
        void SetNetPackWeightAvgTextBox5Color(Color color);
        void SetNetPackWeightAvgTextBox6Color(Color color);
        void SetNetPackWeightAvgTextBox7Color(Color color);
        void SetNetPackWeightAvgTextBox8Color(Color color);
        void SetNetPackWeightAvgTextBox9Color(Color color);
        void SetNetPackWeightAvgTextBox10Color(Color color);
        void SetNetPackWeightAvgTextBox11Color(Color color);
        void SetNetPackWeightAvgTextBox12Color(Color color);

        void SetBananaEntityLookUpColor(Color color);

        void SetProductLookUpColor(Color color);

        void SetHarvestQtyTextBoxColor(Color color);
        void SetRejectQtyTextBoxColor(Color color);

        /// <summary>
        /// One color setter per slot quantity box, numbered to match the
        /// StockKeepingItemQtyTextBoxN events.
        /// </summary>
        void SetStockKeepingItemQtyTextBox1Color(Color color);
        void SetStockKeepingItemQtyTextBox2Color(Color color);
        void SetStockKeepingItemQtyTextBox3Color(Color color);
        void SetStockKeepingItemQtyTextBox4Color(Color color);
        void SetStockKeepingItemQtyTextBox5Color(Color color);
        void SetStockKeepingItemQtyTextBox6Color(Color color);
        void SetStockKeepingItemQtyTextBox7Color(Color color);
        void SetStockKeepingItemQtyTextBox8Color(Color color);
        void SetStockKeepingItemQtyTextBox9Color(Color color);
        void SetStockKeepingItemQtyTextBox10Color(Color color);
        void SetStockKeepingItemQtyTextBox11Color(Color color);
        void SetStockKeepingItemQtyTextBox12Color(Color color);

        /// <summary>
        /// The plantation start, plantation end and man count controls close the color groups, as
        /// they close each event group below.
        /// </summary>
        void SetPlantationStartTimeColor(Color color);
        void SetPlantationEndTimeColor(Color color);
        void SetManCountTextBoxColor(Color color);

        /// <summary>
        /// Disabling works on a whole slot by number. No member reports whether a slot is currently
        /// enabled, so code that needs that state must track it itself.
        /// </summary>
        void DisableStockKeepingItem1();
        void DisableStockKeepingItem2();
        void DisableStockKeepingItem3();
        void DisableStockKeepingItem4();
        void DisableStockKeepingItem5();
        void DisableStockKeepingItem6();
        void DisableStockKeepingItem7();
        void DisableStockKeepingItem8();
        void DisableStockKeepingItem9();
        void DisableStockKeepingItem10();
        void DisableStockKeepingItem11();
        void DisableStockKeepingItem12();

        /// <summary>
        /// Each EnableStockKeepingItemN reverses DisableStockKeepingItemN for the same slot number.
        /// </summary>
        void EnableStockKeepingItem1();
        void EnableStockKeepingItem2();
        void EnableStockKeepingItem3();
        void EnableStockKeepingItem4();
        void EnableStockKeepingItem5();
        void EnableStockKeepingItem6();
        void EnableStockKeepingItem7();
        void EnableStockKeepingItem8();
        void EnableStockKeepingItem9();
        void EnableStockKeepingItem10();
        void EnableStockKeepingItem11();
        void EnableStockKeepingItem12();

        /// <summary>
        /// These take no arguments and return nothing, so whatever they compute must come from
        /// state inside the implementer. No getter here reads back the totals they might affect.
        /// </summary>
        void CalculateProcessed();
        void CalculateStockItemQtyLineTotal();
        void CalculateBoxStem();

        /// <summary>
        /// Plantation start, end and man count come back as raw strings. Turning them into times or
        /// numbers, and handling empty input, is left to the caller.
        /// </summary>
        string GetPlantationStartValue();
        string GetPlantationEndValue();
        string GetManCountValue();
        /// <summary>
        /// Returns the same DTO type that SetBananaEntityValue accepts, not the
        /// PlantationScopeItemDto used for its datasource.
        /// </summary>
        BananaEntityDto GetBananaEntityValue();
        ProductDto GetProductValue();
        string GetHarvestedQtyValue();
        string GetRejectedQtyValue();
        /// <summary>
        /// Each slot getter returns the StockKeepingItemDto for the same slot number as
        /// SetStockKeepingItemNValue.
        /// </summary>
        StockKeepingItemDto GetStockKeepingItem1Value();
        StockKeepingItemDto GetStockKeepingItem2Value();
        StockKeepingItemDto GetStockKeepingItem3Value();
        StockKeepingItemDto GetStockKeepingItem4Value();
        StockKeepingItemDto GetStockKeepingItem5Value();
        StockKeepingItemDto GetStockKeepingItem6Value();
        StockKeepingItemDto GetStockKeepingItem7Value();
        StockKeepingItemDto GetStockKeepingItem8Value();
        StockKeepingItemDto GetStockKeepingItem9Value();
        StockKeepingItemDto GetStockKeepingItem10Value();
        StockKeepingItemDto GetStockKeepingItem11Value();
        StockKeepingItemDto GetStockKeepingItem12Value();
        /// <summary>
        /// Weights are returned as the text held by the view, so the caller decides how to parse
        /// them and what to do when parsing fails.
        /// </summary>
        string GetNetPackWeightAvg1Value();
        string GetNetPackWeightAvg2Value();
        string GetNetPackWeightAvg3Value();
        string GetNetPackWeightAvg4Value();
        string GetNetPackWeightAvg5Value();
        string GetNetPackWeightAvg6Value();
        string GetNetPackWeightAvg7Value();
        string GetNetPackWeightAvg8Value();
        string GetNetPackWeightAvg9Value();
        string GetNetPackWeightAvg10Value();
        string GetNetPackWeightAvg11Value();
        string GetNetPackWeightAvg12Value();
        /// <summary>
        /// Quantities are returned as text, like the weights.
        /// </summary>
        string GetStockKeepingItemQty1Value();
        string GetStockKeepingItemQty2Value();
        string GetStockKeepingItemQty3Value();
        string GetStockKeepingItemQty4Value();
        string GetStockKeepingItemQty5Value();
        string GetStockKeepingItemQty6Value();
        string GetStockKeepingItemQty7Value();
        string GetStockKeepingItemQty8Value();
        string GetStockKeepingItemQty9Value();
        string GetStockKeepingItemQty10Value();
        string GetStockKeepingItemQty11Value();
        string GetStockKeepingItemQty12Value();
        /// <summary>
        /// This is the only member here that returns an int. What it returns when no row applies is
        /// set by the implementer.
        /// </summary>
        int GetHarvestProcessingItemRowIndex();

        /// <summary>
        /// There is one LeftComponent call and one RightComponent call for exactly the set of
        /// controls that have color setters: the date picker, twelve lookups, twelve weight boxes,
        /// the banana entity and product lookups, the harvest and reject boxes, twelve quantity
        /// boxes, plantation start and end, and man count.
        /// </summary>
        void SetHarvestProcessingDatePickerLeftComponent();
        void SetStockKeepingItemLookUp1LeftComponent();
        void SetStockKeepingItemLookUp2LeftComponent();
        void SetStockKeepingItemLookUp3LeftComponent();
        void SetStockKeepingItemLookUp4LeftComponent();
        void SetStockKeepingItemLookUp5LeftComponent();
        void SetStockKeepingItemLookUp6LeftComponent();
        void SetStockKeepingItemLookUp7LeftComponent();
        void SetStockKeepingItemLookUp8LeftComponent();
        void SetStockKeepingItemLookUp9LeftComponent();
        void SetStockKeepingItemLookUp10LeftComponent();
        void SetStockKeepingItemLookUp11LeftComponent();
        void SetStockKeepingItemLookUp12LeftComponent();
        void SetNetPackWeightAvgTextBox1LeftComponent();
        void SetNetPackWeightAvgTextBox2LeftComponent();
        void SetNetPackWeightAvgTextBox3LeftComponent();
        void SetNetPackWeightAvgTextBox4LeftComponent();
        void SetNetPackWeightAvgTextBox5LeftComponent();
        void SetNetPackWeightAvgTextBox6LeftComponent();
        void SetNetPackWeightAvgTextBox7LeftComponent();
        void SetNetPackWeightAvgTextBox8LeftComponent();
        void SetNetPackWeightAvgTextBox9LeftComponent();
        void SetNetPackWeightAvgTextBox10LeftComponent();
        void SetNetPackWeightAvgTextBox11LeftComponent();
        void SetNetPackWeightAvgTextBox12LeftComponent();
        void SetBananaEntityLookUpLeftComponent();
        void SetProductLookUpLeftComponent();
        void SetHarvestQtyTextBoxLeftComponent();
        void SetRejectQtyTextBoxLeftComponent();
        void SetStockKeepingItemQtyTextBox1LeftComponent();
        void SetStockKeepingItemQtyTextBox2LeftComponent();
        void SetStockKeepingItemQtyTextBox3LeftComponent();
        void SetStockKeepingItemQtyTextBox4LeftComponent();
        void SetStockKeepingItemQtyTextBox5LeftComponent();
        void SetStockKeepingItemQtyTextBox6LeftComponent();
        void SetStockKeepingItemQtyTextBox7LeftComponent();
        void SetStockKeepingItemQtyTextBox8LeftComponent();
        void SetStockKeepingItemQtyTextBox9LeftComponent();
        void SetStockKeepingItemQtyTextBox10LeftComponent();
        void SetStockKeepingItemQtyTextBox11LeftComponent();
        void SetStockKeepingItemQtyTextBox12LeftComponent();
        void SetPlantationStartTimeLeftComponent();
        void SetPlantationEndTimeLeftComponent();
        void SetManCountTextBoxLeftComponent();
        /// <summary>
        /// RightComponent calls follow the same control order as the LeftComponent calls above, so
        /// the two lists can be kept in step when a control is added.
        /// </summary>
        void SetHarvestProcessingDatePickerRightComponent();
        void SetStockKeepingItemLookUp1RightComponent();
        void SetStockKeepingItemLookUp2RightComponent();
        void SetStockKeepingItemLookUp3RightComponent();
        void SetStockKeepingItemLookUp4RightComponent();
        void SetStockKeepingItemLookUp5RightComponent();
        void SetStockKeepingItemLookUp6RightComponent();
        void SetStockKeepingItemLookUp7RightComponent();
        void SetStockKeepingItemLookUp8RightComponent();
        void SetStockKeepingItemLookUp9RightComponent();
        void SetStockKeepingItemLookUp10RightComponent();
        void SetStockKeepingItemLookUp11RightComponent();
        void SetStockKeepingItemLookUp12RightComponent();
        void SetNetPackWeightAvgTextBox1RightComponent();
        void SetNetPackWeightAvgTextBox2RightComponent();
        void SetNetPackWeightAvgTextBox3RightComponent();
        void SetNetPackWeightAvgTextBox4RightComponent();
        void SetNetPackWeightAvgTextBox5RightComponent();
        void SetNetPackWeightAvgTextBox6RightComponent();
        void SetNetPackWeightAvgTextBox7RightComponent();
        void SetNetPackWeightAvgTextBox8RightComponent();
        void SetNetPackWeightAvgTextBox9RightComponent();
        void SetNetPackWeightAvgTextBox10RightComponent();
        void SetNetPackWeightAvgTextBox11RightComponent();
        void SetNetPackWeightAvgTextBox12RightComponent();
        void SetBananaEntityLookUpRightComponent();
        void SetProductLookUpRightComponent();
        void SetHarvestQtyTextBoxRightComponent();
        void SetRejectQtyTextBoxRightComponent();
        void SetStockKeepingItemQtyTextBox1RightComponent();
        void SetStockKeepingItemQtyTextBox2RightComponent();
        void SetStockKeepingItemQtyTextBox3RightComponent();
        void SetStockKeepingItemQtyTextBox4RightComponent();
        void SetStockKeepingItemQtyTextBox5RightComponent();
        void SetStockKeepingItemQtyTextBox6RightComponent();
        void SetStockKeepingItemQtyTextBox7RightComponent();
        void SetStockKeepingItemQtyTextBox8RightComponent();
        void SetStockKeepingItemQtyTextBox9RightComponent();
        void SetStockKeepingItemQtyTextBox10RightComponent();
        void SetStockKeepingItemQtyTextBox11RightComponent();
        void SetStockKeepingItemQtyTextBox12RightComponent();
        void SetPlantationStartTimeRightComponent();
        void SetPlantationEndTimeRightComponent();
        void SetManCountTextBoxRightComponent();

        /// <summary>
        /// The loader text and the footer text are set separately, so one can change without the
        /// other.
        /// </summary>
        void SetLoaderText(string text);
        void SetFooterText(string text);
        /// <summary>
        /// Showing and hiding the loader are separate calls. Nothing in this interface hides it for
        /// the caller, so each path that shows it, including failures, needs its own
        /// HideLoaderPanel call.
        /// </summary>
        void ShowLoaderPanel();
        void HideLoaderPanel();
        /// <summary>
        /// Takes no arguments and returns nothing, so code holding the view cannot learn through
        /// this interface whether closing went ahead.
        /// </summary>
        void CloseThisView();



        //View events
        event EventHandler Loaded;

        //--Entered event--//
        event EventHandler HarvestProcessingDatePickerEntered;

        /// <summary>
        /// These events use EventHandler, which carries only the sender and an EventArgs. Because
        /// each slot has its own event, a handler learns the slot from the event it subscribed to,
        /// not from the arguments.
        /// </summary>
        event EventHandler StockKeepingItemLookUp1Entered;
        event EventHandler StockKeepingItemLookUp2Entered;
        event EventHandler StockKeepingItemLookUp3Entered;
        event EventHandler StockKeepingItemLookUp4Entered;
        event EventHandler StockKeepingItemLookUp5Entered;
        event EventHandler StockKeepingItemLookUp6Entered;
        event EventHandler StockKeepingItemLookUp7Entered;
        event EventHandler StockKeepingItemLookUp8Entered;
        event EventHandler StockKeepingItemLookUp9Entered;
        event EventHandler StockKeepingItemLookUp10Entered;
        event EventHandler StockKeepingItemLookUp11Entered;
        event EventHandler StockKeepingItemLookUp12Entered;

        /// <summary>
        /// Entered events for the twelve net pack weight boxes, numbered like their setters and
        /// getters.
        /// </summary>
        event EventHandler NetPackWeightAvgTextBox1Entered;
        event EventHandler NetPackWeightAvgTextBox2Entered;
        event EventHandler NetPackWeightAvgTextBox3Entered;
        event EventHandler NetPackWeightAvgTextBox4Entered;
        event EventHandler NetPackWeightAvgTextBox5Entered;
        event EventHandler NetPackWeightAvgTextBox6Entered;
        event EventHandler NetPackWeightAvgTextBox7Entered;
        event EventHandler NetPackWeightAvgTextBox8Entered;
        event EventHandler NetPackWeightAvgTextBox9Entered;
        event EventHandler NetPackWeightAvgTextBox10Entered;
        event EventHandler NetPackWeightAvgTextBox11Entered;
        event EventHandler NetPackWeightAvgTextBox12Entered;

        /// <summary>
        /// The banana entity and product lookups each have a single Entered event, as they sit
        /// outside the numbered slots.
        /// </summary>
        event EventHandler BananaEntityLookUpEntered;

        event EventHandler ProductLookUpEntered;

        /// <summary>
        /// The harvest and reject boxes come first, then the twelve slot quantity boxes, each with
        /// its own Entered event.
        /// </summary>
        event EventHandler HarvestQtyTextBoxEntered;
        event EventHandler RejectQtyTextBoxEntered;
        event EventHandler StockKeepingItemQtyTextBox1Entered;
        event EventHandler StockKeepingItemQtyTextBox2Entered;
        event EventHandler StockKeepingItemQtyTextBox3Entered;
        event EventHandler StockKeepingItemQtyTextBox4Entered;
        event EventHandler StockKeepingItemQtyTextBox5Entered;
        event EventHandler StockKeepingItemQtyTextBox6Entered;
        event EventHandler StockKeepingItemQtyTextBox7Entered;
        event EventHandler StockKeepingItemQtyTextBox8Entered;
        event EventHandler StockKeepingItemQtyTextBox9Entered;
        event EventHandler StockKeepingItemQtyTextBox10Entered;
        event EventHandler StockKeepingItemQtyTextBox11Entered;
        event EventHandler StockKeepingItemQtyTextBox12Entered;
        /// <summary>
        /// The Entered group ends with the same three controls that end the color and component
        /// groups.
        /// </summary>
        event EventHandler PlantationStartTimeEntered;
        event EventHandler PlantationEndTimeEntered;
        event EventHandler ManCountTextBoxEntered;

        //--Left to right tab component events--//

        event EventHandler HarvestProcessingDatePickerLeft;
       
        /// <summary>
        /// Left events mirror the Entered events control for control, so each control that raises
        /// one raises both.
        /// </summary>
        event EventHandler StockKeepingItemLookUp1Left;
        event EventHandler StockKeepingItemLookUp2Left;
        event EventHandler StockKeepingItemLookUp3Left;
        event EventHandler StockKeepingItemLookUp4Left;
        event EventHandler StockKeepingItemLookUp5Left;
        event EventHandler StockKeepingItemLookUp6Left;
        event EventHandler StockKeepingItemLookUp7Left;
        event EventHandler StockKeepingItemLookUp8Left;
        event EventHandler StockKeepingItemLookUp9Left;
        event EventHandler StockKeepingItemLookUp10Left;
        event EventHandler StockKeepingItemLookUp11Left;
        event EventHandler StockKeepingItemLookUp12Left;


        /// <summary>
        /// Left events for the net pack weight boxes, numbered to match their Entered events.
        /// </summary>
        event EventHandler NetPackWeightAvgTextBox1Left;
        event EventHandler NetPackWeightAvgTextBox2Left;
        event EventHandler NetPackWeightAvgTextBox3Left;
        event EventHandler NetPackWeightAvgTextBox4Left;
        event EventHandler NetPackWeightAvgTextBox5Left;
        event EventHandler NetPackWeightAvgTextBox6Left;
        event EventHandler NetPackWeightAvgTextBox7Left;
        event EventHandler NetPackWeightAvgTextBox8Left;
        event EventHandler NetPackWeightAvgTextBox9Left;
        event EventHandler NetPackWeightAvgTextBox10Left;
        event EventHandler NetPackWeightAvgTextBox11Left;
        event EventHandler NetPackWeightAvgTextBox12Left;

        /// <summary>
        /// As with Entered, the banana entity and product lookups have single Left events.
        /// </summary>
        event EventHandler BananaEntityLookUpLeft;

        event EventHandler ProductLookUpLeft;

        /// <summary>
        /// The harvest, reject and twelve quantity boxes follow the same order as in the Entered
        /// group.
        /// </summary>
        event EventHandler HarvestQtyTextBoxLeft;
        event EventHandler RejectQtyTextBoxLeft;
        event EventHandler StockKeepingItemQtyTextBox1Left;
        event EventHandler StockKeepingItemQtyTextBox2Left;
        event EventHandler StockKeepingItemQtyTextBox3Left;
        event EventHandler StockKeepingItemQtyTextBox4Left;
        event EventHandler StockKeepingItemQtyTextBox5Left;
        event EventHandler StockKeepingItemQtyTextBox6Left;
        event EventHandler StockKeepingItemQtyTextBox7Left;
        event EventHandler StockKeepingItemQtyTextBox8Left;
        event EventHandler StockKeepingItemQtyTextBox9Left;
        event EventHandler StockKeepingItemQtyTextBox10Left;
        event EventHandler StockKeepingItemQtyTextBox11Left;
        event EventHandler StockKeepingItemQtyTextBox12Left;
        event EventHandler PlantationStartTimeLeft;
        event EventHandler PlantationEndTimeLeft;
        event EventHandler ManCountTextBoxLeft;


        //--Enter event--//
        event KeyPressEventHandler HarvestProcessingDatePickerEnterKeyPressed;

        /// <summary>
        /// KeyPressEventHandler passes KeyPressEventArgs, which expose KeyChar and a Handled flag.
        /// Setting Handled to true stops the control from processing the character further.
        /// </summary>
        event KeyPressEventHandler StockKeepingItemLookUp1EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp2EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp3EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp4EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp5EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp6EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp7EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp8EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp9EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp10EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp11EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemLookUp12EnterKeyPressed;

        /// <summary>
        /// The net pack weight boxes do raise key-press events, though they have no KeyDowned
        /// events further down.
        /// </summary>
        event KeyPressEventHandler NetPackWeightAvgTextBox1EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox2EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox3EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox4EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox5EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox6EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox7EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox8EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox9EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox10EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox11EnterKeyPressed;
        event KeyPressEventHandler NetPackWeightAvgTextBox12EnterKeyPressed;

        /// <summary>
        /// The banana entity and product lookups each expose one key-press event, like the slot
        /// controls.
        /// </summary>
        event KeyPressEventHandler BananaEntityLookUpEnterKeyPressed;

        event KeyPressEventHandler ProductLookUpEnterKeyPressed;
        event KeyPressEventHandler HarvestQtyTextBoxEnterKeyPressed;
        event KeyPressEventHandler RejectQtyTextBoxEnterKeyPressed;
        /// <summary>
        /// The key-press events for the twelve quantity boxes follow the harvest and reject boxes,
        /// as in the earlier groups.
        /// </summary>
        event KeyPressEventHandler StockKeepingItemQtyTextBox1EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox2EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox3EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox4EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox5EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox6EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox7EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox8EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox9EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox10EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox11EnterKeyPressed;
        event KeyPressEventHandler StockKeepingItemQtyTextBox12EnterKeyPressed;
        event KeyPressEventHandler PlantationStartTimeEnterKeyPressed;
        event KeyPressEventHandler PlantationEndTimeEnterKeyPressed;
        event KeyPressEventHandler ManCountTextBoxEnterKeyPressed;

        //--KeyDown event--//
        event KeyEventHandler HarvestProcessingDatePickerKeyDowned;

        /// <summary>
        /// KeyEventHandler passes KeyEventArgs, which carry KeyCode, the modifier keys, and the
        /// Handled and SuppressKeyPress flags. That makes these events suited to keys such as
        /// arrows that raise no key press.
        /// </summary>
        event KeyEventHandler StockKeepingItemLookUp1KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp2KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp3KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp4KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp5KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp6KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp7KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp8KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp9KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp10KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp11KeyDowned;
        event KeyEventHandler StockKeepingItemLookUp12KeyDowned;


        /// <summary>
        /// The KeyDowned events jump from the slot lookups to the banana entity lookup: the twelve
        /// net pack weight boxes have none. Key-down handling for those boxes is not available
        /// through this interface.
        /// </summary>
        event KeyEventHandler BananaEntityLookUpKeyDowned;

        event KeyEventHandler ProductLookUpKeyDowned;
        event KeyEventHandler HarvestQtyTextBoxKeyDowned;
        event KeyEventHandler RejectQtyTextBoxKeyDowned;
        /// <summary>
        /// Key-down events for the twelve quantity boxes, numbered to match their other events.
        /// </summary>
        event KeyEventHandler StockKeepingItemQtyTextBox1KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox2KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox3KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox4KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox5KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox6KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox7KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox8KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox9KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox10KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox11KeyDowned;
        event KeyEventHandler StockKeepingItemQtyTextBox12KeyDowned;
        /// <summary>
        /// The plantation start, plantation end and man count controls raise key-down events like
        /// the other input controls.
        /// </summary>
        event KeyEventHandler PlantationStartTimeKeyDowned;
        event KeyEventHandler PlantationEndTimeKeyDowned;
        event KeyEventHandler ManCountTextBoxKeyDowned;

        /// <summary>
        /// Two key-down events not tied to a single input control: one for the view as a whole and
        /// one for a data grid. Nothing else in this interface refers to that grid.
        /// </summary>
        event KeyEventHandler ViewKeyDowned;
        event KeyEventHandler DataGridKeyDowned;

    }
}
