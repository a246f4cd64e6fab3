/*
 * Part of a WinForms form that works with a harvest-processing grid and its stock-keeping-item
 * lookup editors numbered 1 to 12. Getters turn a lookup editor's selected key and display text
 * into a StockKeepingItemDto, and setters push a DTO's id back in or clear the selection. The
 * Calculate methods walk every row of HarvestProcessingItemsDataGridView, write a derived value
 * into a cell of that row, and add it into a form field (processedTotal, boxTotal or
 * boxStemTotal). Each Calculate method resets its field first, so repeated calls recompute rather
 * than accumulate. The remaining members set total text boxes and read plantation times, man count
 * and the selected grid value.
 */
using DevExpress.XtraEditors;
using ValviNor.Core.SalesDistribution.Dtos;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using System;
using System.Windows.Forms;

namespace ValviNor.UI.BananaManagement.HarvestProcessing.Views
{
    public partial class MaintainHarvestProcessingView : Form, IMaintainHarvestProcessingView
    {
        /// <summary>
        /// Returns a DTO left at StockKeepingItemDto's defaults when slot 6 has no selection, so
        /// callers must treat a default id as "nothing chosen". Otherwise it fills the id from the
        /// editor's key and the name from its displayed text.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem6Value()
        {
            StockKeepingItemDto dto = new StockKeepingItemDto();
            // Both checks are needed because a cleared editor can hold either null or
            // DBNull.Value, and Convert.ToInt32 on DBNull would throw InvalidCastException.
            if (StockKeepingItem6LookUpEdit.EditValue == null || StockKeepingItem6LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            // The key goes through ToString first, so a boxed int, long or numeric string all
            // convert; for example "42" becomes 42. A non-numeric key throws FormatException, and
            // one beyond Int32 range throws OverflowException.
            dto.StockKeepingItemId = Convert.ToInt32(StockKeepingItem6LookUpEdit.EditValue.ToString());
            // The name is the text the editor currently shows for the selection, not a value
            // fetched from any store.
            dto.Name = StockKeepingItem6LookUpEdit.Text.ToString();

            return dto;
        }

        /// <summary>
        /// Slot 7 version of the getter above, with the same empty-selection result and conversion
        /// exceptions.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem7Value()
        {
            StockKeepingItemDto dto = new StockKeepingItemDto();
            if (StockKeepingItem7LookUpEdit.EditValue == null || StockKeepingItem7LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            dto.StockKeepingItemId = Convert.ToInt32(StockKeepingItem7LookUpEdit.EditValue.ToString());
            dto.Name = StockKeepingItem7LookUpEdit.Text.ToString();

            return dto;
        }

        /// <summary>
        /// Slot 8 version; same rules as the slot 6 getter.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem8Value()
        {
            StockKeepingItemDto dto = new StockKeepingItemDto();
            if (StockKeepingItem8LookUpEdit.EditValue == null || StockKeepingItem8LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            dto.StockKeepingItemId = Convert.ToInt32(StockKeepingItem8LookUpEdit.EditValue.ToString());
            dto.Name = StockKeepingItem8LookUpEdit.Text.ToString();

            return dto;
        }

        /// <summary>
        /// Slot 9 version; same rules as the slot 6 getter.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem9Value()
        {
            StockKeepingItemDto dto = new StockKeepingItemDto();
            if (StockKeepingItem9LookUpEdit.EditValue == null || StockKeepingItem9LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            dto.StockKeepingItemId = Convert.ToInt32(StockKeepingItem9LookUpEdit.EditValue.ToString());
            dto.Name = StockKeepingItem9LookUpEdit.Text.ToString();

            return dto;
        }

        /// <summary>
        /// Slot 10 version; same rules as the slot 6 getter.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem10Value()
        {
            StockKeepingItemDto dto = new StockKeepingItemDto();
            if (StockKeepingItem10LookUpEdit.EditValue == null || StockKeepingItem10LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            dto.StockKeepingItemId = Convert.ToInt32(StockKeepingItem10LookUpEdit.EditValue.ToString());
            dto.Name = StockKeepingItem10LookUpEdit.Text.ToString();

            return dto;
        }

        /// <summary>
        /// Slot 11 version; same rules as the slot 6 getter.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem11Value()
        {
            StockKeepingItemDto dto = new StockKeepingItemDto();
            if (StockKeepingItem11LookUpEdit.EditValue == null || StockKeepingItem11LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            dto.StockKeepingItemId = Convert.ToInt32(StockKeepingItem11LookUpEdit.EditValue.ToString());
            dto.Name = StockKeepingItem11LookUpEdit.Text.ToString();

            return dto;
        }

        /// <summary>
        /// Slot 12 version; same rules as the slot 6 getter.
        /// </summary>
        public StockKeepingItemDto GetStockKeepingItem12Value()
        {
            StockKeepingItemDto dto = new StockKeepingItemDto();
            if (StockKeepingItem12LookUpEdit.EditValue == null || StockKeepingItem12LookUpEdit.EditValue == DBNull.Value)
            {
                return new StockKeepingItemDto();
            }

            dto.StockKeepingItemId = Convert.ToInt32(StockKeepingItem12LookUpEdit.EditValue.ToString());
            dto.Name = StockKeepingItem12LookUpEdit.Text.ToString();

            return dto;
        }

        /// <summary>
        /// Calling with no argument or null clears slot 1's selection. Otherwise only
        /// StockKeepingItemId is used and the DTO's Name is ignored, so the shown text comes from
        /// whatever the editor's data source pairs with that key.
        /// </summary>
        public void SetStockKeepingItem1Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem1LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem1LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        /// <summary>
        /// Slot 2 setter; same null-clears and id-only rules as slot 1.
        /// </summary>
        public void SetStockKeepingItem2Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem2LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem2LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem3Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem3LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem3LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem4Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem4LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem4LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem5Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem5LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem5LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        /// <summary>
        /// Slot 6 setter; a value set here is what GetStockKeepingItem6Value later reads back as
        /// the id.
        /// </summary>
        public void SetStockKeepingItem6Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem6LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem6LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem7Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem7LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem7LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem8Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem8LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem8LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem9Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem9LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem9LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem10Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem10LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem10LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem11Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem11LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem11LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        public void SetStockKeepingItem12Value(StockKeepingItemDto stockKeepingItem = null)
        {
            if (stockKeepingItem == null)
            {
                StockKeepingItem12LookUpEdit.EditValue = null;
            }
            else
            {
                StockKeepingItem12LookUpEdit.EditValue = stockKeepingItem.StockKeepingItemId;
            }

        }

        /// <summary>
        /// The Disable methods only set Enabled to false, so the selected value stays in place and
        /// the getters still return it.
        /// </summary>
        public void DisableStockKeepingItem1()
        {
            StockKeepingItem1LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem2()
        {
            StockKeepingItem2LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem3()
        {
            StockKeepingItem3LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem4()
        {
            StockKeepingItem4LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem5()
        {
            StockKeepingItem5LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem6()
        {
            StockKeepingItem6LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem7()
        {
            StockKeepingItem7LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem8()
        {
            StockKeepingItem8LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem9()
        {
            StockKeepingItem9LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem10()
        {
            StockKeepingItem10LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem11()
        {
            StockKeepingItem11LookUpEdit.Enabled = false;
        }

        public void DisableStockKeepingItem12()
        {
            StockKeepingItem12LookUpEdit.Enabled = false;
        }

        /// <summary>
        /// The Enable methods reverse the matching Disable method and leave the current selection
        /// unchanged.
        /// </summary>
        public void EnableStockKeepingItem1()
        {
            StockKeepingItem1LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem2()
        {
            StockKeepingItem2LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem3()
        {
            StockKeepingItem3LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem4()
        {
            StockKeepingItem4LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem5()
        {
            StockKeepingItem5LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem6()
        {
            StockKeepingItem6LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem7()
        {
            StockKeepingItem7LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem8()
        {
            StockKeepingItem8LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem9()
        {
            StockKeepingItem9LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem10()
        {
            StockKeepingItem10LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem11()
        {
            StockKeepingItem11LookUpEdit.Enabled = true;
        }

        public void EnableStockKeepingItem12()
        {
            StockKeepingItem12LookUpEdit.Enabled = true;
        }

        /// <summary>
        /// Computes each row's processed quantity as HarvestedQty minus RejectedQty, writes it to
        /// that row's ProcessedQty cell, and sums it for the footer. For example, harvested 120 and
        /// rejected 15 gives 105.
        /// </summary>
        public void CalculateProcessed()
        {
            // Without this reset, a second call would add the same rows onto the previous total.
            processedTotal = 0;
            foreach (DataGridViewRow row in HarvestProcessingItemsDataGridView.Rows)
            {
                // Convert.ToInt32 turns a null cell into 0, so blank cells count as zero. A DBNull
                // cell throws InvalidCastException, and text that is not a whole number throws
                // FormatException.
                var lineTotal = Convert.ToInt32(row.Cells["HarvestedQty"].Value) -
                    Convert.ToInt32(row.Cells["RejectedQty"].Value);
                row.Cells["ProcessedQty"].Value = lineTotal.ToString();
                processedTotal += lineTotal;
            }
            // The "0.##" pattern shows up to two decimals with no trailing zeros, so a whole total
            // such as 105 appears as "105".
            ProcessedTotalTextBox.Text = string.Format("{0:0.##}", processedTotal);
        }

        /// <summary>
        /// Adds the twelve StockKeepingItemQty columns of each row into that row's LineTotal cell
        /// and sums all line totals into boxTotal. For example, a row with 10 in column 1, 5 in
        /// column 2 and the rest blank gets 15.
        /// </summary>
        public void CalculateStockItemQtyLineTotal()
        {
            boxTotal = 0;
            foreach (DataGridViewRow row in HarvestProcessingItemsDataGridView.Rows)
            {
                // Blank cells convert to 0 here, and a cell holding a decimal is rounded to the
                // nearest integer, with ties going to the even number, before it is added.
                var lineTotal = Convert.ToInt32(row.Cells["StockKeepingItemQty1"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty2"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty3"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty4"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty5"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty6"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty7"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty8"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty9"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty10"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty11"].Value) +
                    Convert.ToInt32(row.Cells["StockKeepingItemQty12"].Value);

                row.Cells["LineTotal"].Value = lineTotal.ToString();
                boxTotal += lineTotal;
            }
            StockItemTotalTextBox.Text = string.Format("{0:0.##}", boxTotal);
        }

        /// <summary>
        /// For each row, divides HarvestedQty by that row's summed stock quantities to get a
        /// box-stem ratio, for example 150 harvested over 40 gives 3.75. The footer total is the
        /// sum of these per-row ratios, not total harvested over total quantity, so rows of 3.75
        /// and 2 show 5.75.
        /// </summary>
        public void CalculateBoxStem()
        {
            boxStemTotal = 0;
            foreach (DataGridViewRow row in HarvestProcessingItemsDataGridView.Rows)
            {
                // Decimal conversion is used here, unlike the integer sum above, so fractional
                // quantities keep their fractions in the divisor.
                var lineTotal = Convert.ToDecimal(row.Cells["StockKeepingItemQty1"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty2"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty3"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty4"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty5"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty6"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty7"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty8"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty9"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty10"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty11"].Value) +
                    Convert.ToDecimal(row.Cells["StockKeepingItemQty12"].Value);

                // A row with no stock quantities gets 0 instead of dividing, since decimal
                // division by zero throws DivideByZeroException.
                var lineCheck = lineTotal == 0 ? 0 : Convert.ToDecimal(row.Cells["HarvestedQty"].Value) / lineTotal;

                // The cell gets the ratio rounded to two decimals as text, while the unrounded
                // value goes into the total. Three rows of 1/3 therefore each show "0.33", but the
                // total shows "1".
                row.Cells["BoxStem"].Value = string.Format("{0:0.##}", lineCheck);
                boxStemTotal += lineCheck;
            }
            BoxStemTotalTextBox.Text = string.Format("{0:0.##}", boxStemTotal);
        }

        /// <summary>
        /// The total-box setters assign text directly; calling with no argument clears the box,
        /// because a WinForms TextBox treats null Text as empty.
        /// </summary>
        public void SetStockKeepingItem1TotalTextBox(string value = null)
        {
            StockItem1TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem2TotalTextBox(string value = null)
        {
            StockItem2TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem3TotalTextBox(string value = null)
        {
            StockItem3TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem4TotalTextBox(string value = null)
        {
            StockItem4TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem5TotalTextBox(string value = null)
        {
            StockItem5TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem6TotalTextBox(string value = null)
        {
            StockItem6TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem7TotalTextBox(string value = null)
        {
            StockItem7TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem8TotalTextBox(string value = null)
        {
            StockItem8TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem9TotalTextBox(string value = null)
        {
            StockItem9TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem10TotalTextBox(string value = null)
        {
            StockItem10TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem11TotalTextBox(string value = null)
        {
            StockItem11TotalTextBox.Text = value;
        }

        public void SetStockKeepingItem12TotalTextBox(string value = null)
        {
            StockItem12TotalTextBox.Text = value;
        }

        /// <summary>
        /// Sets the harvested footer; CalculateProcessed does not compute this total, so it holds
        /// whatever the caller supplies.
        /// </summary>
        public void SetHarvestedTotalTextBox(string value = null)
        {
            HarvestedTotalTextBox.Text = value;
        }

        /// <summary>
        /// Sets the rejected footer; like the harvested total, no method here computes it.
        /// </summary>
        public void SetRejectedTotalTextBox(string value = null)
        {
            RejectedTotalTextBox.Text = value;
        }

        /// <summary>
        /// Writes the same box that CalculateProcessed fills, so whichever of the two runs last
        /// decides the text shown.
        /// </summary>
        public void SetProcessedTotalTextBox(string value = null)
        {
            ProcessedTotalTextBox.Text = value;
        }

        /// <summary>
        /// Returns null when no start time is set; otherwise the value's own ToString text, which
        /// for a DateTime follows the current culture. A DBNull value is not caught by this check
        /// and comes back as an empty string.
        /// </summary>
        public string GetPlantationStartValue()
        {
            if (PlantationStartTimeEdit.EditValue == null)
            {
                return null;
            }
            return PlantationStartTimeEdit.EditValue.ToString();
        }

        /// <summary>
        /// Same rules as the start-time getter, applied to the end-time editor.
        /// </summary>
        public string GetPlantationEndValue()
        {
            if (PlantationEndTimeEdit.EditValue == null)
            {
                return null;
            }
            return PlantationEndTimeEdit.EditValue.ToString();
        }

        /// <summary>
        /// Returns the raw, unvalidated text, which is an empty string when the box is blank; any
        /// numeric parsing is left to the caller.
        /// </summary>
        public string GetManCountValue()
        {
            return ManCountTextBox.Text.ToString();
        }

        /// <summary>
        /// Writes the same box that CalculateStockItemQtyLineTotal fills; the later of the two
        /// calls wins.
        /// </summary>
        public void SetStockItemTotalTextValue(string value = null)
        {
            StockItemTotalTextBox.Text = value;
        }

        /// <summary>
        /// Writes the same box that CalculateBoxStem fills; the later of the two calls wins.
        /// </summary>
        public void SetBoxStemTotalTextValue(string value = null)
        {
            BoxStemTotalTextBox.Text = value;
        }

        /// <summary>
        /// Returns the contents of the first entry in SelectedCells converted to an int, not that
        /// cell's RowIndex. With no cell selected the indexer throws ArgumentOutOfRangeException,
        /// and a non-numeric value throws FormatException.
        /// </summary>
        public int GetHarvestProcessingItemRowIndex()
        {
            return Convert.ToInt32(HarvestProcessingItemsDataGridView.SelectedCells[0].Value);
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose call (disposing is true),
        /// not from finalization, and then always lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
