/*
 * Lets the presenter drive the harvest processing form through the IMaintainHarvestProcessingView
 * members: background color setters, focus moves to a neighbouring control, and readers and
 * writers of field values. Each color and focus method touches exactly one control and keeps no
 * state of its own, so the caller decides what a color means and when focus should move. The Left
 * and Right methods walk a closed ring of 44 input controls in both directions, and each Left
 * method undoes the matching Right method. Value readers return raw text for the numeric boxes and
 * leave parsing to the caller, while lookup readers turn the selected EditValue into a DTO holding
 * an integer id and the displayed text.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.SalesDistribution.Dtos;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.UI.BananaManagement.HarvestProcessing.Presenters;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.UI.BananaManagement.HarvestProcessing.Views
{
    public partial class MaintainHarvestProcessingView : Form, IMaintainHarvestProcessingView
    {
        #region Intellisense

        /// <summary>
        /// Sets only BackColor on the date editor. The caller picks the color, for example to mark
        /// a field as invalid or focused, and must set it back itself because nothing here restores
        /// the previous color.
        /// </summary>
        public void SetHarvestProcessingDatePickerColor(Color color)
        {
            HarvestProcessingDateEdit.BackColor = color;
        }

        /// <summary>
        /// Color setters for the twelve stock keeping item lookups. Lookup number N maps to
        /// StockKeepingItemNLookUpEdit one to one, so a caller can pick the method from a row index
        /// without any shifting.
        /// </summary>
        public void SetStockKeepingItemLookUp1Color(Color color)
        {
            StockKeepingItem1LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp2Color(Color color)
        {
            StockKeepingItem2LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp3Color(Color color)
        {
            StockKeepingItem3LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp4Color(Color color)
        {
            StockKeepingItem4LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp5Color(Color color)
        {
            StockKeepingItem5LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp6Color(Color color)
        {
            StockKeepingItem6LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp7Color(Color color)
        {
            StockKeepingItem7LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp8Color(Color color)
        {
            StockKeepingItem8LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp9Color(Color color)
        {
            StockKeepingItem9LookUpEdit.BackColor = color;
        }

        /// <summary>
        /// Lookups 10 to 12 follow the same pattern as 1 to 9; each call affects only its own
        /// control, and setting one never changes another lookup's color.
        /// </summary>
        public void SetStockKeepingItemLookUp10Color(Color color)
        {
            StockKeepingItem10LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp11Color(Color color)
        {
            StockKeepingItem11LookUpEdit.BackColor = color;
        }

        public void SetStockKeepingItemLookUp12Color(Color color)
        {
            StockKeepingItem12LookUpEdit.BackColor = color;
        }

        /// <summary>
        /// Color setters for the twelve net pack weight average boxes. Box N here is the same
        /// control that GetNetPackWeightAvgNValue reads, so a caller can color the exact box whose
        /// text it found invalid.
        /// </summary>
        public void SetNetPackWeightAvgTextBox1Color(Color color)
        {
            NetPackWeightAvgTextBox1.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox2Color(Color color)
        {
            NetPackWeightAvgTextBox2.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox3Color(Color color)
        {
            NetPackWeightAvgTextBox3.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox4Color(Color color)
        {
            NetPackWeightAvgTextBox4.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox5Color(Color color)
        {
            NetPackWeightAvgTextBox5.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox6Color(Color color)
        {
            NetPackWeightAvgTextBox6.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox7Color(Color color)
        {
            NetPackWeightAvgTextBox7.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox8Color(Color color)
        {
            NetPackWeightAvgTextBox8.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox9Color(Color color)
        {
            NetPackWeightAvgTextBox9.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox10Color(Color color)
        {
            NetPackWeightAvgTextBox10.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox11Color(Color color)
        {
            NetPackWeightAvgTextBox11.BackColor = color;
        }
        public void SetNetPackWeightAvgTextBox12Color(Color color)
        {
            NetPackWeightAvgTextBox12.BackColor = color;
        }

        /// <summary>
        /// Colors the banana entity lookup, the control that GetBananaEntityValue and
        /// SetBananaEntityValue also work on.
        /// </summary>
        public void SetBananaEntityLookUpColor(Color color)
        {
            BananaEntityLookUpEdit.BackColor = color;
        }

        public void SetProductLookUpColor(Color color)
        {
            ProductLookUpEdit.BackColor = color;
        }

        /// <summary>
        /// The method name says HarvestQty while the control is HarvestedQtyTextBox; both refer to
        /// the same box that GetHarvestedQtyValue reads.
        /// </summary>
        public void SetHarvestQtyTextBoxColor(Color color)
        {
            HarvestedQtyTextBox.BackColor = color;
        }

        public void SetRejectQtyTextBoxColor(Color color)
        {
            RejectedQtyTextBox.BackColor = color;
        }

        /// <summary>
        /// Color setters for the twelve stock item quantity boxes. The method names say
        /// StockKeepingItemQtyTextBox while the controls are named StockItemQtyNTextBox; the number
        /// N is the same on both sides.
        /// </summary>
        public void SetStockKeepingItemQtyTextBox1Color(Color color)
        {
            StockItemQty1TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox2Color(Color color)
        {
            StockItemQty2TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox3Color(Color color)
        {
            StockItemQty3TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox4Color(Color color)
        {
            StockItemQty4TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox5Color(Color color)
        {
            StockItemQty5TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox6Color(Color color)
        {
            StockItemQty6TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox7Color(Color color)
        {
            StockItemQty7TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox8Color(Color color)
        {
            StockItemQty8TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox9Color(Color color)
        {
            StockItemQty9TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox10Color(Color color)
        {
            StockItemQty10TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox11Color(Color color)
        {
            StockItemQty11TextBox.BackColor = color;
        }

        public void SetStockKeepingItemQtyTextBox12Color(Color color)
        {
            StockItemQty12TextBox.BackColor = color;
        }

        /// <summary>
        /// Colors the plantation start time editor. Like every color setter here, it is a single
        /// assignment with no check on the color passed in.
        /// </summary>
        public void SetPlantationStartTimeColor(Color color)
        {
            PlantationStartTimeEdit.BackColor = color;
        }

        public void SetPlantationEndTimeColor(Color color)
        {
            PlantationEndTimeEdit.BackColor = color;
        }

        /// <summary>
        /// Colors the man count box, the last control in the focus ring and the left neighbour of
        /// the date editor.
        /// </summary>
        public void SetManCountTextBoxColor(Color color)
        {
            ManCountTextBox.BackColor = color;
        }

        /// <summary>
        /// Left methods move focus one step back around a fixed ring: date, lookups 1 to 12, weight
        /// boxes 1 to 12, banana entity, product, harvested, rejected, quantity boxes 1 to 12,
        /// plantation start, plantation end, man count. The date editor is first, so stepping left
        /// from it wraps to the last control, the man count box. Control.Focus returns false
        /// without moving focus when the target cannot take it, and that result is ignored here.
        /// </summary>
        public void SetHarvestProcessingDatePickerLeftComponent()
        {
            ManCountTextBox.Focus();
        }

        /// <summary>
        /// Lookup 1 sits right after the date editor, so its left neighbour is the date editor
        /// rather than another lookup.
        /// </summary>
        public void SetStockKeepingItemLookUp1LeftComponent()
        {
            HarvestProcessingDateEdit.Focus();
        }

        /// <summary>
        /// For lookups 2 to 12, the left neighbour of lookup N is lookup N-1, for example lookup 7
        /// goes to lookup 6.
        /// </summary>
        public void SetStockKeepingItemLookUp2LeftComponent()
        {
            StockKeepingItem1LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp3LeftComponent()
        {
            StockKeepingItem2LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp4LeftComponent()
        {
            StockKeepingItem3LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp5LeftComponent()
        {
            StockKeepingItem4LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp6LeftComponent()
        {
            StockKeepingItem5LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp7LeftComponent()
        {
            StockKeepingItem6LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp8LeftComponent()
        {
            StockKeepingItem7LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp9LeftComponent()
        {
            StockKeepingItem8LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp10LeftComponent()
        {
            StockKeepingItem9LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp11LeftComponent()
        {
            StockKeepingItem10LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp12LeftComponent()
        {
            StockKeepingItem11LookUpEdit.Focus();
        }

        /// <summary>
        /// Crosses from the weight group back into the lookup group: weight box 1 goes to lookup
        /// 12, the last control before it in the ring.
        /// </summary>
        public void SetNetPackWeightAvgTextBox1LeftComponent()
        {
            StockKeepingItem12LookUpEdit.Focus();
        }

        /// <summary>
        /// Weight boxes 2 to 12 step back to box N-1 in the same group.
        /// </summary>
        public void SetNetPackWeightAvgTextBox2LeftComponent()
        {
            NetPackWeightAvgTextBox1.Focus();
        }

        public void SetNetPackWeightAvgTextBox3LeftComponent()
        {
            NetPackWeightAvgTextBox2.Focus();
        }

        public void SetNetPackWeightAvgTextBox4LeftComponent()
        {
            NetPackWeightAvgTextBox3.Focus();
        }

        public void SetNetPackWeightAvgTextBox5LeftComponent()
        {
            NetPackWeightAvgTextBox4.Focus();
        }

        public void SetNetPackWeightAvgTextBox6LeftComponent()
        {
            NetPackWeightAvgTextBox5.Focus();
        }

        public void SetNetPackWeightAvgTextBox7LeftComponent()
        {
            NetPackWeightAvgTextBox6.Focus();
        }

        public void SetNetPackWeightAvgTextBox8LeftComponent()
        {
            NetPackWeightAvgTextBox7.Focus();
        }

        public void SetNetPackWeightAvgTextBox9LeftComponent()
        {
            NetPackWeightAvgTextBox8.Focus();
        }

        public void SetNetPackWeightAvgTextBox10LeftComponent()
        {
            NetPackWeightAvgTextBox9.Focus();
        }

        public void SetNetPackWeightAvgTextBox11LeftComponent()
        {
            NetPackWeightAvgTextBox10.Focus();
        }

        public void SetNetPackWeightAvgTextBox12LeftComponent()
        {
            NetPackWeightAvgTextBox11.Focus();
        }

        /// <summary>
        /// The banana entity lookup follows weight box 12 in the ring, so stepping left from it
        /// lands on weight box 12.
        /// </summary>
        public void SetBananaEntityLookUpLeftComponent()
        {
            NetPackWeightAvgTextBox12.Focus();
        }

        /// <summary>
        /// Product, harvested and rejected each step back one place: product to banana entity,
        /// harvested to product, rejected to harvested.
        /// </summary>
        public void SetProductLookUpLeftComponent()
        {
            BananaEntityLookUpEdit.Focus();
        }
        public void SetHarvestQtyTextBoxLeftComponent()
        {
            ProductLookUpEdit.Focus();
        }
        public void SetRejectQtyTextBoxLeftComponent()
        {
            HarvestedQtyTextBox.Focus();
        }

        /// <summary>
        /// Quantity box 1 comes right after the rejected box, so stepping left from it leaves the
        /// quantity group and focuses the rejected box.
        /// </summary>
        public void SetStockKeepingItemQtyTextBox1LeftComponent()
        {
            RejectedQtyTextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox2LeftComponent()
        {
            StockItemQty1TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox3LeftComponent()
        {
            StockItemQty2TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox4LeftComponent()
        {
            StockItemQty3TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox5LeftComponent()
        {
            StockItemQty4TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox6LeftComponent()
        {
            StockItemQty5TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox7LeftComponent()
        {
            StockItemQty6TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox8LeftComponent()
        {
            StockItemQty7TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox9LeftComponent()
        {
            StockItemQty8TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox10LeftComponent()
        {
            StockItemQty9TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox11LeftComponent()
        {
            StockItemQty10TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox12LeftComponent()
        {
            StockItemQty11TextBox.Focus();
        }

        /// <summary>
        /// Plantation start follows quantity box 12, so stepping left from it lands on box 12.
        /// </summary>
        public void SetPlantationStartTimeLeftComponent()
        {
            StockItemQty12TextBox.Focus();
        }

        public void SetPlantationEndTimeLeftComponent()
        {
            PlantationStartTimeEdit.Focus();
        }

        /// <summary>
        /// Man count is the last control in the ring; stepping left goes to plantation end, and
        /// stepping right from it wraps to the date editor.
        /// </summary>
        public void SetManCountTextBoxLeftComponent()
        {
            PlantationEndTimeEdit.Focus();
        }

        /// <summary>
        /// Right methods walk the same ring forward and undo the Left methods: for any control X,
        /// going right and then left returns to X. Moving right from the date editor focuses lookup
        /// 1.
        /// </summary>
        public void SetHarvestProcessingDatePickerRightComponent()
        {
            StockKeepingItem1LookUpEdit.Focus();
        }

        /// <summary>
        /// Lookups 1 to 11 move to lookup N+1; for example, lookup 4 goes to lookup 5.
        /// </summary>
        public void SetStockKeepingItemLookUp1RightComponent()
        {
            StockKeepingItem2LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp2RightComponent()
        {
            StockKeepingItem3LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp3RightComponent()
        {
            StockKeepingItem4LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp4RightComponent()
        {
            StockKeepingItem5LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp5RightComponent()
        {
            StockKeepingItem6LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp6RightComponent()
        {
            StockKeepingItem7LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp7RightComponent()
        {
            StockKeepingItem8LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp8RightComponent()
        {
            StockKeepingItem9LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp9RightComponent()
        {
            StockKeepingItem10LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp10RightComponent()
        {
            StockKeepingItem11LookUpEdit.Focus();
        }

        public void SetStockKeepingItemLookUp11RightComponent()
        {
            StockKeepingItem12LookUpEdit.Focus();
        }

        /// <summary>
        /// Lookup 12 is the end of its group, so moving right leaves the lookups and focuses weight
        /// box 1.
        /// </summary>
        public void SetStockKeepingItemLookUp12RightComponent()
        {
            NetPackWeightAvgTextBox1.Focus();
        }

        /// <summary>
        /// Weight boxes 1 to 11 move to box N+1 in the same group.
        /// </summary>
        public void SetNetPackWeightAvgTextBox1RightComponent()
        {
            NetPackWeightAvgTextBox2.Focus();
        }

        public void SetNetPackWeightAvgTextBox2RightComponent()
        {
            NetPackWeightAvgTextBox3.Focus();
        }

        public void SetNetPackWeightAvgTextBox3RightComponent()
        {
            NetPackWeightAvgTextBox4.Focus();
        }

        public void SetNetPackWeightAvgTextBox4RightComponent()
        {
            NetPackWeightAvgTextBox5.Focus();
        }

        public void SetNetPackWeightAvgTextBox5RightComponent()
        {
            NetPackWeightAvgTextBox6.Focus();
        }

        public void SetNetPackWeightAvgTextBox6RightComponent()
        {
            NetPackWeightAvgTextBox7.Focus();
        }

        public void SetNetPackWeightAvgTextBox7RightComponent()
        {
            NetPackWeightAvgTextBox8.Focus();
        }

        public void SetNetPackWeightAvgTextBox8RightComponent()
        {
            NetPackWeightAvgTextBox9.Focus();
        }

        public void SetNetPackWeightAvgTextBox9RightComponent()
        {
            NetPackWeightAvgTextBox10.Focus();
        }

        public void SetNetPackWeightAvgTextBox10RightComponent()
        {
            NetPackWeightAvgTextBox11.Focus();
        }

        public void SetNetPackWeightAvgTextBox11RightComponent()
        {
            NetPackWeightAvgTextBox12.Focus();
        }

        /// <summary>
        /// Weight box 12 ends its group; moving right goes on to the banana entity lookup, then
        /// product, harvested and rejected in the methods that follow.
        /// </summary>
        public void SetNetPackWeightAvgTextBox12RightComponent()
        {
            BananaEntityLookUpEdit.Focus();
        }

        public void SetBananaEntityLookUpRightComponent()
        {
            ProductLookUpEdit.Focus();
        }

        public void SetProductLookUpRightComponent()
        {
            HarvestedQtyTextBox.Focus();
        }
        public void SetHarvestQtyTextBoxRightComponent()
        {
            RejectedQtyTextBox.Focus();
        }

        /// <summary>
        /// The rejected box leads into the quantity group, so moving right from it focuses quantity
        /// box 1.
        /// </summary>
        public void SetRejectQtyTextBoxRightComponent()
        {
            StockItemQty1TextBox.Focus();
        }

        /// <summary>
        /// Quantity boxes 1 to 11 move to box N+1 in the same group.
        /// </summary>
        public void SetStockKeepingItemQtyTextBox1RightComponent()
        {
            StockItemQty2TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox2RightComponent()
        {
            StockItemQty3TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox3RightComponent()
        {
            StockItemQty4TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox4RightComponent()
        {
            StockItemQty5TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox5RightComponent()
        {
            StockItemQty6TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox6RightComponent()
        {
            StockItemQty7TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox7RightComponent()
        {
            StockItemQty8TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox8RightComponent()
        {
            StockItemQty9TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox9RightComponent()
        {
            StockItemQty10TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox10RightComponent()
        {
            StockItemQty11TextBox.Focus();
        }

        public void SetStockKeepingItemQtyTextBox11RightComponent()
        {
            StockItemQty12TextBox.Focus();
        }

        /// <summary>
        /// Quantity box 12 ends its group; moving right continues to plantation start and then
        /// plantation end.
        /// </summary>
        public void SetStockKeepingItemQtyTextBox12RightComponent()
        {
            PlantationStartTimeEdit.Focus();
        }

        public void SetPlantationStartTimeRightComponent()
        {
            PlantationEndTimeEdit.Focus();
        }

        public void SetPlantationEndTimeRightComponent()
        {
            ManCountTextBox.Focus();
        }

        /// <summary>
        /// Closes the ring: moving right from the man count box wraps to the date editor, so
        /// repeated Right calls cycle through all 44 controls and return to the start.
        /// </summary>
        public void SetManCountTextBoxRightComponent()
        {
            HarvestProcessingDateEdit.Focus();
        }

        /// <summary>
        /// Weight readers return the box text exactly as typed, which may be empty or not a number.
        /// Parsing and range checks are left to the caller, for example to decide which box to
        /// color.
        /// </summary>
        public string GetNetPackWeightAvg1Value()
        {
            return NetPackWeightAvgTextBox1.Text;
        }

        public string GetNetPackWeightAvg2Value()
        {
            return NetPackWeightAvgTextBox2.Text;
        }
        public string GetNetPackWeightAvg3Value()
        {
            return NetPackWeightAvgTextBox3.Text;
        }

        public string GetNetPackWeightAvg4Value()
        {
            return NetPackWeightAvgTextBox4.Text;
        }

        public string GetNetPackWeightAvg5Value()
        {
            return NetPackWeightAvgTextBox5.Text;
        }
        public string GetNetPackWeightAvg6Value()
        {
            return NetPackWeightAvgTextBox6.Text;
        }
        public string GetNetPackWeightAvg7Value()
        {
            return NetPackWeightAvgTextBox7.Text;
        }

        public string GetNetPackWeightAvg8Value()
        {
            return NetPackWeightAvgTextBox8.Text;
        }

        public string GetNetPackWeightAvg9Value()
        {
            return NetPackWeightAvgTextBox9.Text;
        }

        public string GetNetPackWeightAvg10Value()
        {
            return NetPackWeightAvgTextBox10.Text;
        }

        public string GetNetPackWeightAvg11Value()
        {
            return NetPackWeightAvgTextBox11.Text;
        }

        public string GetNetPackWeightAvg12Value()
        {
            return NetPackWeightAvgTextBox12.Text;
        }

        /// <summary>
        /// Weight writers replace the box text. With no argument the default is null, which clears
        /// the box, so SetNetPackWeightAvg1Value() is the way to empty weight box 1.
        /// </summary>
        public void SetNetPackWeightAvg1Value(string value = null)
        {
            NetPackWeightAvgTextBox1.Text = value;
        }

        public void SetNetPackWeightAvg2Value(string value = null)
        {
            NetPackWeightAvgTextBox2.Text = value;
        }
        public void SetNetPackWeightAvg3Value(string value = null)
        {
            NetPackWeightAvgTextBox3.Text = value;
        }

        public void SetNetPackWeightAvg4Value(string value = null)
        {
            NetPackWeightAvgTextBox4.Text = value;
        }

        public void SetNetPackWeightAvg5Value(string value = null)
        {
            NetPackWeightAvgTextBox5.Text = value;
        }
        public void SetNetPackWeightAvg6Value(string value = null)
        {
            NetPackWeightAvgTextBox6.Text = value;
        }
        public void SetNetPackWeightAvg7Value(string value = null)
        {
            NetPackWeightAvgTextBox7.Text = value;
        }

        public void SetNetPackWeightAvg8Value(string value = null)
        {
            NetPackWeightAvgTextBox8.Text = value;
        }

        public void SetNetPackWeightAvg9Value(string value = null)
        {
            NetPackWeightAvgTextBox9.Text = value;
        }

        public void SetNetPackWeightAvg10Value(string value = null)
        {
            NetPackWeightAvgTextBox10.Text = value;
        }

        public void SetNetPackWeightAvg11Value(string value = null)
        {
            NetPackWeightAvgTextBox11.Text = value;
        }

        public void SetNetPackWeightAvg12Value(string value = null)
        {
            NetPackWeightAvgTextBox12.Text = value;
        }

        /// <summary>
        /// Quantity readers, like the weight readers, return raw text with no parsing; quantity box
        /// N is StockItemQtyNTextBox.
        /// </summary>
        public string GetStockKeepingItemQty1Value()
        {
            return StockItemQty1TextBox.Text;
        }

        public string GetStockKeepingItemQty2Value()
        {
            return StockItemQty2TextBox.Text;
        }

        public string GetStockKeepingItemQty3Value()
        {
            return StockItemQty3TextBox.Text;
        }

        public string GetStockKeepingItemQty4Value()
        {
            return StockItemQty4TextBox.Text;
        }

        public string GetStockKeepingItemQty5Value()
        {
            return StockItemQty5TextBox.Text;
        }

        public string GetStockKeepingItemQty6Value()
        {
            return StockItemQty6TextBox.Text;
        }

        public string GetStockKeepingItemQty7Value()
        {
            return StockItemQty7TextBox.Text;
        }

        public string GetStockKeepingItemQty8Value()
        {
            return StockItemQty8TextBox.Text;
        }

        public string GetStockKeepingItemQty9Value()
        {
            return StockItemQty9TextBox.Text;
        }

        public string GetStockKeepingItemQty10Value()
        {
            return StockItemQty10TextBox.Text;
        }

        public string GetStockKeepingItemQty11Value()
        {
            return StockItemQty11TextBox.Text;
        }

        public string GetStockKeepingItemQty12Value()
        {
            return StockItemQty12TextBox.Text;
        }

        /// <summary>
        /// Returns null when nothing is selected. Only a null EditValue counts as no selection
        /// here, while the stock keeping item readers below also accept DBNull and return an empty
        /// DTO instead of null.
        /// </summary>
        public BananaEntityDto GetBananaEntityValue()
        {
            if (BananaEntityLookUpEdit.EditValue == null)
            {
                return null;
            }

            // Builds the id from the string form of EditValue, so a selected value of 7 becomes
            // "7" and then 7. A value whose text is not an integer makes Convert.ToInt32 throw
            // FormatException. Name comes from the text the lookup shows.
            return new BananaEntityDto()
            {
                BananaEntityId = Convert.ToInt32(BananaEntityLookUpEdit.EditValue.ToString()),
                Name = BananaEntityLookUpEdit.Text.ToString()
            };
        }

        /// <summary>
        /// Works like GetBananaEntityValue: null when EditValue is null, otherwise a ProductDto
        /// with the id converted from EditValue and the lookup's text as the name.
        /// </summary>
        public ProductDto GetProductValue()
        {
            if (ProductLookUpEdit.EditValue == null)
            {
                return null;
            }

            return new ProductDto()
            {
                ProductId = Convert.ToInt32(ProductLookUpEdit.EditValue.ToString()),
                Name = ProductLookUpEdit.Text.ToString()
            };
        }

        /// <summary>
        /// Returns the harvested box text as typed; the caller must parse it and handle an empty
        /// string.
        /// </summary>
        public string GetHarvestedQtyValue()
        {
            return HarvestedQtyTextBox.Text.ToString();
        }
        /// <summary>
        /// Returns the rejected box text as typed, with no check against the harvested quantity.
        /// </summary>
        public string GetRejectedQtyValue()
        {
            return RejectedQtyTextBox.Text.ToString();
        }

        /// <summary>
        /// Selects by id only. A null argument, which is also the default, clears the selection so
        /// GetBananaEntityValue will return null afterwards.
        /// </summary>
        public void SetBananaEntityValue(BananaEntityDto bananaEntity = null)
        {
            if (bananaEntity == null)
            {
                BananaEntityLookUpEdit.EditValue = null;
            }
            else
            {
                // Writes the integer id into EditValue; the reader turns it back into an int
                // through ToString, so id 12 set here reads back as 12.
                BananaEntityLookUpEdit.EditValue = bananaEntity.BananaEntityId;
            }
        }

        /// <summary>
        /// Same contract as SetBananaEntityValue: null or no argument clears the lookup, otherwise
        /// only ProductId is written and the product's Name is not used.
        /// </summary>
        public void SetProductValue(ProductDto product = null)
        {
            if (product == null)
            {
                ProductLookUpEdit.EditValue = null;
            }
            else
            {
                // Only the id is stored; the name the reader later returns is whatever text the
                // lookup shows for that id.
                ProductLookUpEdit.EditValue = product.ProductId;
            }
        }

        /// <summary>
        /// Replaces the harvested text; calling it with no argument clears the box.
        /// </summary>
        public void SetHarvestedQtyValue(string value = null)
        {
            HarvestedQtyTextBox.Text = value;
        }

        /// <summary>
        /// Replaces the rejected text; calling it with no argument clears the box.
        /// </summary>
        public void SetRejectedQtyValue(string value = null)
        {
            RejectedQtyTextBox.Text = value;
        }

        /// <summary>
        /// Quantity writers set StockItemQtyNTextBox text; the default null clears the box,
        /// matching the weight writers.
        /// </summary>
        public void SetStockKeepingItemQty1Value(string value = null)
        {
            StockItemQty1TextBox.Text = value;
        }

        public void SetStockKeepingItemQty2Value(string value = null)
        {
            StockItemQty2TextBox.Text = value;
        }

        public void SetStockKeepingItemQty3Value(string value = null)
        {
            StockItemQty3TextBox.Text = value;
        }

        public void SetStockKeepingItemQty4Value(string value = null)
        {
            StockItemQty4TextBox.Text = value;
        }
        public void SetStockKeepingItemQty5Value(string value = null)
        {
            StockItemQty5TextBox.Text = value;
        }
        public void SetStockKeepingItemQty6Value(string value = null)
        {
            StockItemQty6TextBox.Text = value;
        }

        public void SetStockKeepingItemQty7Value(string value = null)
        {
            StockItemQty7TextBox.Text = value;
        }

        public void SetStockKeepingItemQty8Value(string value = null)
        {
            StockItemQty8TextBox.Text = value;
        }

        public void SetStockKeepingItemQty9Value(string value = null)
        {
            StockItemQty9TextBox.Text = value;
        }
        public void SetStockKeepingItemQty10Value(string value = null)
        {
            StockItemQty10TextBox.Text = value;
        }
        public void SetStockKeepingItemQty11Value(string value = null)
        {
            StockItemQty11TextBox.Text = value;
        }

        public void SetStockKeepingItemQty12Value(string value = null)
        {
            StockItemQty12TextBox.Text = value;
        }

        /// <summary>
        /// Unlike the banana entity and product readers, this never returns null: with no selection
        /// it returns a new DTO left at its defaults, so callers must test its fields rather than
        /// the reference.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem1Value()
        {
            // EditValue may be null or DBNull.Value when nothing is selected. Both count as empty;
            // passing DBNull on to Convert.ToInt32 through ToString would give an empty string and
            // throw FormatException.
            if (StockKeepingItem1LookUpEdit.EditValue == null || StockKeepingItem1LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            // The id comes from the string form of EditValue and the name from the lookup's shown
            // text; a non-integer value throws FormatException.
            return new StockKeepingItemDto()
            {
                StockKeepingItemId = Convert.ToInt32(StockKeepingItem1LookUpEdit.EditValue.ToString()),
                Name = StockKeepingItem1LookUpEdit.Text.ToString()
            };
        }

        /// <summary>
        /// Same as lookup 1: an empty DTO for null or DBNull, otherwise the id and shown text of
        /// lookup 2.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem2Value()
        {
            if (StockKeepingItem2LookUpEdit.EditValue == null || StockKeepingItem2LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            return new StockKeepingItemDto()
            {
                StockKeepingItemId = Convert.ToInt32(StockKeepingItem2LookUpEdit.EditValue.ToString()),
                Name = StockKeepingItem2LookUpEdit.Text.ToString()
            };
        }

        /// <summary>
        /// Same as lookup 1, reading lookup 3.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem3Value()
        {
            if (StockKeepingItem3LookUpEdit.EditValue == null || StockKeepingItem3LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            return new StockKeepingItemDto()
            {
                StockKeepingItemId = Convert.ToInt32(StockKeepingItem3LookUpEdit.EditValue.ToString()),
                Name = StockKeepingItem3LookUpEdit.Text.ToString()
            };
        }

        /// <summary>
        /// Same as lookup 1, reading lookup 4.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem4Value()
        {
            if (StockKeepingItem4LookUpEdit.EditValue == null || StockKeepingItem4LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            return new StockKeepingItemDto()
            {
                StockKeepingItemId = Convert.ToInt32(StockKeepingItem4LookUpEdit.EditValue.ToString()),
                Name = StockKeepingItem4LookUpEdit.Text.ToString()
            };
        }

        /// <summary>
        /// Same as lookup 1, reading lookup 5; an empty selection again gives a default DTO, not
        /// null.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem5Value()
        {
            if (StockKeepingItem5LookUpEdit.EditValue == null || StockKeepingItem5LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            return new StockKeepingItemDto()
            {
                StockKeepingItemId = Convert.ToInt32(StockKeepingItem5LookUpEdit.EditValue.ToString()),
                Name = StockKeepingItem5LookUpEdit.Text.ToString()
            };
        }


        #endregion
    }
}
