/*
 * Handles keyboard flow and focus colouring, opening a harvesting list, bunch totals and the
 * pinned date and variety of the harvesting maintenance form. Enter-key handlers pass focus along
 * a fixed chain of editors, and Enter/Leave handlers switch their background between LightBlue and
 * White. The list button builds plantation data on a worker thread, then opens a modal selection
 * dialog. Two methods compute totals: one from the `_harvesting` item collection into the per-age
 * total boxes, one from the grid cells into each row's LineTotal and the bunch total. Pin menu
 * items set flags that later date and variety edits read to keep the pinned values current.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.Activity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Builders;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Teams.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Operator.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.TransportationEquipment.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Trailer.Interfaces;
using ValviNor.UI.Helpers;

namespace ValviNor.UI.BananaManagement.Harvesting.Views
{
    public partial class MaintainHarvestingView : Form
    {
        /// <summary>
        /// Each Enter handler of this shape casts sender to TimeEdit, so it must be wired only to
        /// TimeEdit controls; any other control type throws InvalidCastException.
        /// </summary>
        private void lastPadLoadTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void farmOutTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void plantationInTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void firstPadUnloadTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void lastPadUnloadTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void breakTimeStartTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void breakTimeEndTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void breakDownStartTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void breakDownEndTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void otherAdjustmentStartTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void otherAdjustmentEndTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void TimeInTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void TimeInTimeEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') moves focus along the chain TimeIn, Activity, GuardIn, GuardOut, Memo,
            // Operator, HarvestingDate; other keys are left to the control's normal handling.
            if (e.KeyChar == '\r') ActivityLookUpEdit.Select();
        }

        private void ActivityLookUpEdit_Enter(object sender, EventArgs e)
        {
            ((LookUpEdit) sender).BackColor = Color.LightBlue;
        }

        private void ActivityLookUpEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') GuardInTimeEdit.Select();
        }

        /// <summary>
        /// Restores the default background that the matching Enter handler replaced with LightBlue.
        /// </summary>
        private void ActivityLookUpEdit_Leave(object sender, EventArgs e)
        {
            ((LookUpEdit) sender).BackColor = Color.White;
        }

        private void memoTextBox_Enter(object sender, EventArgs e)
        {
            // Entry colouring is delegated to TextBoxColorHandler, while the matching Leave
            // handler resets the colour directly to White.
            TextBoxColorHandler.Handle((TextBox) sender);
        }

        private void memoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') OperatorLookUpEdit.Select();
        }

        private void memoTextBox_Leave(object sender, EventArgs e)
        {
            ((TextBox) sender).BackColor = Color.White;
        }

        private void OperatorLookUpEdit_Enter(object sender, EventArgs e)
        {
            ((LookUpEdit) sender).BackColor = Color.LightBlue;
        }

        private void OperatorLookUpEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The last step of the Enter-key chain leads back to the harvesting date editor.
            if (e.KeyChar == '\r') HarvestingDateEdit.Select();
        }

        private void OperatorLookUpEdit_Leave(object sender, EventArgs e)
        {
            ((LookUpEdit) sender).BackColor = Color.White;
        }

        private async void ListToolStripButton_Click(object sender, EventArgs e)
        {
            // Starts as an empty build. If loading throws, the message is shown and the selection
            // dialog, which needs the build's record and working period, is not opened.
            HarvestingBuild harvestingBuild = new HarvestingBuild();
            try
            {
                // The builder's service calls run on a worker thread so the form stays responsive;
                // after the await, execution resumes on the UI thread before any dialog is shown.
                await Task.Run(() =>
                {
                    HarvestingBuilder harvestingBuilder = new HarvestingBuilder(_harvestingService,
                        _varietyService, _bananaEntityService, _bananaPeriodService, _plantationScopeService,
                        _activityService, _operatorService, _equipmentService, _trailerService, _teamService,
                        _authToken);
                    // Reads `_harvesting.PlantationId`, so `_harvesting` must already be set when
                    // the button is clicked; the result is assigned to the captured local declared
                    // above.
                    harvestingBuild = harvestingBuilder.Harvesting.AtPlantation(_harvesting.PlantationId)
                        .WithBananaWorkingPeriod();
                });
            }
            catch (HttpRequestException exception)
            {
                // With an inner exception, the message becomes "Error : <message>", a blank line,
                // then "Details : " plus the inner exception's ToString(), which includes its type
                // and stack trace.
                string error = exception.InnerException != null
                    ? "Error : " + exception.Message + "\n\nDetails : " + exception.InnerException
                    : exception.Message;
                ((ToolStripItem) sender).Enabled = true;
                // The sender is re-enabled before the message box, and the return skips opening
                // the selection dialog.
                MessageBox.Show(error, "Attention!");
                return;
            }
            catch (Exception exception)
            {
                string error = exception.InnerException != null
                    ? "Error : " + exception.Message + "\n\nDetails : " + exception.InnerException
                    : exception.Message;
                ((ToolStripItem) sender).Enabled = true;
                // Same message building and early return as the HTTP case, for any other failure
                // raised by the builder.
                MessageBox.Show(error, "Attention!");
                return;
            }

            // GetHarvestingAsync is handed to the dialog as its HarvestingCallback, along with the
            // same service and token used here.
            HarvestingSelectView harvestingSelectionForm = new HarvestingSelectView(harvestingBuild, _harvestingService,
                _authToken) {HarvestingCallback = GetHarvestingAsync};
            // ShowDialog blocks until the dialog closes; a form shown modally is not disposed on
            // close, hence the explicit Dispose after it.
            harvestingSelectionForm.ShowDialog();
            harvestingSelectionForm.Dispose();
        }

        /// <summary>
        /// Sums each age column, NoTag and Rejected over `_harvesting.HarvestingItems`, the model
        /// rather than the grid. An empty collection gives 0 everywhere; two items with Age7Qty 3
        /// and 5 give `_age7Total` = 8, shown as "8".
        /// </summary>
        private void CalculateTotal()
        {
            _age7Total = _harvesting.HarvestingItems.Sum(h => h.Age7Qty);
            _age8Total = _harvesting.HarvestingItems.Sum(h => h.Age8Qty);
            _age9Total = _harvesting.HarvestingItems.Sum(h => h.Age9Qty);
            _age10Total = _harvesting.HarvestingItems.Sum(h => h.Age10Qty);
            _age11Total = _harvesting.HarvestingItems.Sum(h => h.Age11Qty);
            _age12Total = _harvesting.HarvestingItems.Sum(h => h.Age12Qty);
            _age13Total = _harvesting.HarvestingItems.Sum(h => h.Age13Qty);
            _age14Total = _harvesting.HarvestingItems.Sum(h => h.Age14Qty);
            _age15Total = _harvesting.HarvestingItems.Sum(h => h.Age15Qty);
            _age16Total = _harvesting.HarvestingItems.Sum(h => h.Age16Qty);
            _noTagTotal = _harvesting.HarvestingItems.Sum(h => h.NoTagQty);
            _rejectedTotal = _harvesting.HarvestingItems.Sum(h => h.RejectedQty);

            // Each total box shows the matching field's value, so the boxes and fields agree right
            // after this call.
            Age7TotalTextBox.Text = _age7Total.ToString();
            Age8TotalTextBox.Text = _age8Total.ToString();
            Age9TotalTextBox.Text = _age9Total.ToString();
            Age10TotalTextBox.Text = _age10Total.ToString();
            Age11TotalTextBox.Text = _age11Total.ToString();
            Age12TotalTextBox.Text = _age12Total.ToString();
            Age13TotalTextBox.Text = _age13Total.ToString();
            Age14TotalTextBox.Text = _age14Total.ToString();
            Age15TotalTextBox.Text = _age15Total.ToString();
            Age16TotalTextBox.Text = _age16Total.ToString();
            NoTagTotalTextBox.Text = _noTagTotal.ToString();
            RejectedTotalTextBox.Text = _rejectedTotal.ToString();
        }

        /// <summary>
        /// Recomputes every grid row's LineTotal from its cells and accumulates them into
        /// `_bunchTotal`, which is shown in TotalBunchTextBox.
        /// </summary>
        private void CalculateLineTotal()
        {
            // The reset is required because the loop only adds; without it, each call would add
            // onto the previous total.
            _bunchTotal = 0;
            foreach (DataGridViewRow dataGridViewRow in HarvestingItemsDataGridView.Rows)
            {
                // Adds Age7 through Age16 plus NoTag; RejectedQty is not part of a line total.
                // Convert.ToInt32 turns a null cell into 0 and parses numeric strings. For
                // example, Age7 = 2, Age8 = 3, NoTag = 1 and the rest empty gives 6; non-numeric
                // text throws FormatException.
                int lineTotal = Convert.ToInt32(dataGridViewRow.Cells["Age7Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age8Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age9Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age10Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age11Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age12Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age13Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age14Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age15Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["Age16Qty"].Value) +
                                Convert.ToInt32(dataGridViewRow.Cells["NoTagQty"].Value);
                // Stored as a string, and then added to the running bunch total.
                dataGridViewRow.Cells["LineTotal"].Value = lineTotal.ToString();
                _bunchTotal += lineTotal;
            }

            TotalBunchTextBox.Text = _bunchTotal.ToString();
        }

        private void DateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Branches on the item's Checked state at the time of the click. Pinned shows dark
            // blue with white text and removes the editor from the tab order; unpinned restores
            // the defaults and clears the stored date.
            if (((ToolStripMenuItem) sender).Checked)
            {
                HarvestingDateEdit.BackColor = Color.DarkBlue;
                HarvestingDateEdit.ForeColor = Color.White;
                HarvestingDateEdit.TabStop = false;
                _dateIsPinned = true;
            }
            else
            {
                HarvestingDateEdit.BackColor = Color.White;
                HarvestingDateEdit.ForeColor = Color.Black;
                HarvestingDateEdit.TabStop = true;
                _dateIsPinned = false;
                _pinnedDate = null;
            }

            if (_dateIsPinned)
            {
                // On pinning, the date is taken from the current harvesting record rather than
                // from the editor's displayed value.
                _pinnedDate = _harvesting.HarvestingDate;
            }
        }

        private void VarietyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirrors the date pin: it recolours the editor and toggles TabStop, and on unpin it
            // resets the pinned id to 0.
            if (((ToolStripMenuItem) sender).Checked)
            {
                VarietyLookUpEdit.BackColor = Color.DarkBlue;
                VarietyLookUpEdit.ForeColor = Color.White;
                VarietyLookUpEdit.TabStop = false;
                _varietyIsPinned = true;
            }
            else
            {
                VarietyLookUpEdit.BackColor = Color.White;
                VarietyLookUpEdit.ForeColor = Color.Black;
                VarietyLookUpEdit.TabStop = true;
                _varietyIsPinned = false;
                _pinnedVarietyId = 0;
            }

            if (_varietyIsPinned)
            {
                // A VarietyId of 0 counts as no variety, so the pinned id keeps its previous
                // value, which is 0 after an unpin.
                if (_harvesting.VarietyId != 0) _pinnedVarietyId = _harvesting.VarietyId;
            }
        }

        private void HarvestingDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            object v = ((DateEdit) sender).EditValue;
            // A null or DBNull value (a cleared editor) falls back to the current time, so the
            // title still shows a week number.
            v = v != DBNull.Value && v != null ? v : DateTime.Now;
            // The value is parsed from its string form, so parsing depends on the current culture
            // round-tripping the editor's value.
            bool isDate = DateTime.TryParse(v.ToString(), out DateTime date);
            if (!isDate) MessageBox.Show($"{v} is an invalid date!");

            if (isDate)
            {
                if (_dateIsPinned)
                {
                    // While pinned, every valid edit replaces the pinned date, so the pin follows
                    // the most recent date entered.
                    _pinnedDate = date;
                }

                // The title is rebuilt from its base text each time so the week suffix is replaced
                // rather than appended again; the week comes from the form's `_harvestingBuild`
                // banana periods.
                Text = "Maintain Harvesting";
                Text += " - Banana Week " +
                        WeekNoHandler.GetWeekNo(date, _harvestingBuild.BananaPeriods.ToList());
            }
        }

        private void HarvestingDateEdit_Enter(object sender, EventArgs e)
        {
            // While the date is pinned, focus colouring is skipped so the dark-blue pinned look
            // stays.
            if (!_dateIsPinned)
            {
                ((DateEdit) sender).BackColor = Color.LightBlue;
            }
        }

        private void HarvestingDateEdit_Leave(object sender, EventArgs e)
        {
            if (!_dateIsPinned)
            {
                ((DateEdit) sender).BackColor = Color.White;
            }
        }

        private void VarietyLookUpEdit_TextChanged(object sender, EventArgs e)
        {
            if (_varietyIsPinned)
            {
                // Runs on every text change while the variety is pinned; Convert.ToInt32 gives 0
                // for a null EditValue.
                _pinnedVarietyId = Convert.ToInt32(((LookUpEdit) sender).EditValue);
            }
        }

        private void HarvestingItemsDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Any validated cell triggers a full recompute over all rows, not just the edited one.
            CalculateLineTotal();
        }

        private void GuardInTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void GuardInTimeEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key continues the chain from guard-in time to guard-out time.
            if (e.KeyChar == '\r') GuardOutTimeEdit.Select();
        }

        private void GuardInTimeEdit_Leave(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.White;
        }

        private void GuardOutTimeEdit_Enter(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.LightBlue;
        }

        private void GuardOutTimeEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key continues the chain from guard-out time to the memo box.
            if (e.KeyChar == '\r') MemoTextBox.Select();
        }

        private void GuardOutTimeEdit_Leave(object sender, EventArgs e)
        {
            ((TimeEdit) sender).BackColor = Color.White;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components first, then lets the base Form dispose its
            // handle and child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
