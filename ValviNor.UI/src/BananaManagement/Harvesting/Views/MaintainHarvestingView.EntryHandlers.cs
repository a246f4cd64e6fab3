/*
 * Handles keyboard, focus and leave events for the harvesting maintenance form, plus deleting the
 * record, removing a grid line and saving on Ctrl+S. Most quantity and id boxes hand their events
 * to shared helpers. For KeyPress and Leave, a quantity box passes the matching _ageNQty,
 * _noTagQty or _rejectedQty field to the helper and stores the value it returns back in that
 * field. Enter in the rejected box closes a line: it re-reads all twelve quantity boxes, totals
 * them and calls EvaluateLineEntry. Delete runs the service delete and then loads a blank record
 * in a continuation before the form rebinds. The time edits form a fixed Enter-key chain, and each
 * one's background goes light blue on focus and white on leave.
 */
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.UI.Helpers;
using ValviNor.UI.Shared;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValviNor.UI.BananaManagement.Harvesting.Views
{
	public partial class MaintainHarvestingView : Form
	{
		/// <summary>
		/// A box's KeyDown and Enter handlers pass only the box to their helper. Its KeyPress and
		/// Leave handlers also pass the field's current value and assign the helper's result back,
		/// so the field is rewritten on every key press and every time focus leaves the box.
		/// </summary>
		private void Age9TextBox_Leave (object sender, EventArgs e) => _age9Qty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _age9Qty);

		private void Age9TextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void Age10TextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		/// <summary>
		/// The assignment runs for every key press, not only Enter, so the helper's return value
		/// must be the field's value whenever the key does not change it.
		/// </summary>
		private void Age10TextBox_KeyPress (object sender, KeyPressEventArgs e) => _age10Qty = TextBoxQuantityKeyPressHandler.Handle ((TextBox)sender, e, _age10Qty);

		private void Age10TextBox_Leave (object sender, EventArgs e) => _age10Qty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _age10Qty);

		private void Age10TextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void Age11TextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void Age11TextBox_KeyPress (object sender, KeyPressEventArgs e) => _age11Qty = TextBoxQuantityKeyPressHandler.Handle ((TextBox)sender, e, _age11Qty);

		private void Age11TextBox_Leave (object sender, EventArgs e) => _age11Qty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _age11Qty);

		private void Age11TextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void Age12TextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void Age12TextBox_KeyPress (object sender, KeyPressEventArgs e) => _age12Qty = TextBoxQuantityKeyPressHandler.Handle ((TextBox)sender, e, _age12Qty);

		private void Age12TextBox_Leave (object sender, EventArgs e) => _age12Qty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _age12Qty);

		private void Age12TextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void Age13TextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void Age13TextBox_KeyPress (object sender, KeyPressEventArgs e) => _age13Qty = TextBoxQuantityKeyPressHandler.Handle ((TextBox)sender, e, _age13Qty);

		private void Age13TextBox_Leave (object sender, EventArgs e) => _age13Qty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _age13Qty);

		private void Age13TextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void Age14TextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void Age14TextBox_KeyPress (object sender, KeyPressEventArgs e) => _age14Qty = TextBoxQuantityKeyPressHandler.Handle ((TextBox)sender, e, _age14Qty);

		private void Age14TextBox_Leave (object sender, EventArgs e) => _age14Qty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _age14Qty);

		private void Age14TextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void Age15TextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void Age15TextBox_KeyPress (object sender, KeyPressEventArgs e) => _age15Qty = TextBoxQuantityKeyPressHandler.Handle ((TextBox)sender, e, _age15Qty);

		private void Age15TextBox_Leave (object sender, EventArgs e) => _age15Qty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _age15Qty);

		private void Age15TextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void Age16TextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void Age16TextBox_KeyPress (object sender, KeyPressEventArgs e) => _age16Qty = TextBoxQuantityKeyPressHandler.Handle ((TextBox)sender, e, _age16Qty);

		private void Age16TextBox_Leave (object sender, EventArgs e) => _age16Qty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _age16Qty);

		private void Age16TextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		/// <summary>
		/// The no-tag box follows the same four-handler pattern as the age boxes.
		/// </summary>
		private void NoTagTextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void NoTagTextBox_KeyPress (object sender, KeyPressEventArgs e) => _noTagQty = TextBoxQuantityKeyPressHandler.Handle ((TextBox)sender, e, _noTagQty);

		private void NoTagTextBox_Leave (object sender, EventArgs e) => _noTagQty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _noTagQty);

		private void NoTagTextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		/// <summary>
		/// The rejected box shares the KeyDown, Leave and Enter helpers but has its own KeyPress
		/// handler.
		/// </summary>
		private void RejectedTextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		/// <summary>
		/// Enter ends the line entry. The handler does not rely on fields kept by each box's own
		/// handlers: it re-reads every quantity box, including ages 7 and 8, so a box whose Leave
		/// never fired still counts. Other keys are left to the default handling.
		/// </summary>
		private void RejectedTextBox_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				try
				{
					// If any Evaluate throws, the later fields keep their old values,
					// EvaluateLineEntry is skipped and the catch shows the message. Fields read
					// before the failure stay updated.
					_age7Qty = QuantityEvaluator.Evaluate (Age7TextBox.Text.ToString ());
					_age8Qty = QuantityEvaluator.Evaluate (Age8TextBox.Text.ToString ());
					_age9Qty = QuantityEvaluator.Evaluate (Age9TextBox.Text.ToString ());
					_age10Qty = QuantityEvaluator.Evaluate (Age10TextBox.Text.ToString ());
					_age11Qty = QuantityEvaluator.Evaluate (Age11TextBox.Text.ToString ());
					_age12Qty = QuantityEvaluator.Evaluate (Age12TextBox.Text.ToString ());
					_age13Qty = QuantityEvaluator.Evaluate (Age13TextBox.Text.ToString ());
					_age14Qty = QuantityEvaluator.Evaluate (Age14TextBox.Text.ToString ());
					_age15Qty = QuantityEvaluator.Evaluate (Age15TextBox.Text.ToString ());
					_age16Qty = QuantityEvaluator.Evaluate (Age16TextBox.Text.ToString ());
					_noTagQty = QuantityEvaluator.Evaluate (NoTagTextBox.Text.ToString ());
					_rejectedQty = QuantityEvaluator.Evaluate (RejectedTextBox.Text.ToString ());

					// Example: 3 in age 9 and every other box 0 gives a total of 3. The focus jump
					// below is skipped, and EvaluateLineEntry still runs.
					int _totalQty = _age7Qty + _age8Qty + _age9Qty + _age10Qty + _age11Qty + _age12Qty + _age13Qty + _age14Qty + _age15Qty + _age16Qty + _noTagQty + _rejectedQty;
					// Only an all-zero line with no banana entity chosen moves focus back to the
					// team lookup. A zero line that has an entity, or a non-zero line without one,
					// keeps focus where it is.
					if (_totalQty == 0 && BananaEntityLookUpEdit.EditValue == null)
						TeamLookUpEdit.Select ();

					// Runs after any focus move above, whether or not the jump happened.
					EvaluateLineEntry ();
				}
				catch (Exception ex)
				{
					// Only the message is shown. The boxes keep their text, so the clerk can
					// correct a value and press Enter again.
					MessageBox.Show (ex.Message);
				}
			}
		}

		private void RejectedTextBox_Leave (object sender, EventArgs e) => _rejectedQty = TextBoxQuantityLeaveHandler.Handle ((TextBox)sender, _rejectedQty);

		private void RejectedTextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		/// <summary>
		/// Deletes the harvesting on screen and, as after a save, shows a blank template of the
		/// same plantation. Nothing is sent unless the clerk confirms.
		/// </summary>
		private async void DeleteToolStripButton_Click (object sender, EventArgs e)
		{
			// Any answer other than Yes returns before the loader is shown or any call is made.
			DialogResult _dialogResult = MessageBox.Show ($"You are about to delete harvesting no. {_harvesting.HarvestingId}.\nDo you want to proceed?", "Attention", MessageBoxButtons.YesNo);
			if (_dialogResult != DialogResult.Yes)
				return;

			try
			{
				// The loader is shown before the delete task starts, and every exit path below
				// hides it again.
				LoaderPanel.Visible = true;
				LoaderLabel.Text = "Deleting data ...";

				// The delete receives the record id, its plantation id and the token. The task
				// starts here, and the continuation below is attached to it.
				var taskDeleteHarvesting = _harvestingService.DeleteHarvestingAsync (_harvesting.HarvestingId, _harvesting.PlantationId, _authToken);
				// Runs only after a successful delete: the value the delete returns is kept in the
				// build's record id for the message below, and a blank template replaces the record.
				var taskGetNewHarvesting = taskDeleteHarvesting.ContinueWith (
					deletedHarvesting =>
					{
						_harvestingBuild.Harvesting.HarvestingId = deletedHarvesting.Result;
						// Id 0 asks for a new record of the same plantation. The .Result wait
						// means the continuation finishes only once that record has replaced
						// _harvesting.
						_harvesting = _harvestingService.GetHarvestingAsync (0, _harvesting.PlantationId, _authToken).Result;
						_isEditing = false;
						// SetPinned runs once _isEditing is cleared and the blank record is in
						// place, before the form rebinds at the end of the handler.
						SetPinned ();
					},
					TaskContinuationOptions.OnlyOnRanToCompletion);

				// A failed delete cancels the continuation, and WaitAll reports it as an
				// AggregateException whose InnerException holds the cause.
				await Task.Run (() => Task.WaitAll (taskDeleteHarvesting, taskGetNewHarvesting));
				// The one-second pause keeps the loader visible after both tasks finish and before
				// the confirmation appears.
				await Task.Delay (1000);
				LoaderPanel.Visible = false;
				// The id comes from the build, not from _harvesting, because _harvesting now holds
				// the blank template.
				MessageBox.Show ($"Harvesting no. {_harvestingBuild.Harvesting.HarvestingId} was deleted.");
			}
			catch (Exception ex)
			{
				// When there is no inner exception, the Details line is left empty.
				LoaderPanel.Visible = false;
				MessageBox.Show (
					$"Unable to delete harvesting no. {_harvesting.HarvestingId}!" +
					$"\n\nCause : {ex.Message}" +
					$"\nDetails : {ex.InnerException?.Message}" +
					"\n\nPlease contact IT department for assistance.", "Attention", MessageBoxButtons.OK);
				// Returning here skips the rebinding below, so the grid and fields show whatever
				// the form was bound to before.
				return;
			}

			// ResetBindings(false) tells bound controls to re-read values only, since the bound
			// type's properties are unchanged. The new _harvesting instance is assigned first so
			// the controls show the blank record.
			_isEditing = false;
			HarvestingBindingSource.DataSource = _harvesting;
			HarvestingBindingSource.ResetBindings (false);
		}

		/// <summary>
		/// `sequenceId` is the line's `SequenceId`, not a list position. Removal at `sequenceId - 1` depends on
		/// sequence ids being 1-based and matching list order, which the renumbering below restores
		/// after every removal.
		/// </summary>
		private void RemoveRow (int sequenceId)
		{
			var _removed = false;

			// The loop only checks that some item carries this sequence id. The item actually
			// removed is chosen by position, not by the match.
			foreach (var harvestingItemDto in _harvesting.HarvestingItems)
			{
				if (harvestingItemDto.SequenceId == sequenceId)
				{
					// Example: ids 1, 2 and 3 with sequenceId 2 remove index 1. The break leaves
					// the foreach before its enumerator advances past the removal.
					_harvesting.HarvestingItems.RemoveAt (sequenceId - 1);
					_removed = true;
					break;
				}
			}

			// An id that matches no item removes nothing and skips renumbering. After a removal,
			// ids 1 and 3 left from 1, 2 and 3 become 1 and 2, which keeps the next removal's
			// index right.
			if (_removed)
			{
				for (int i = 0; i < _harvesting.HarvestingItems.Count; i++)
				{
					_harvesting.HarvestingItems[i].SequenceId = i + 1;
				}
			}
		}

		private void ClosetoolStripButton_Click (object sender, EventArgs e) => Close ();

		private void HarvestingItemsDataGridView_KeyDown (object sender, KeyEventArgs e)
		{
			// Keys.Control must be the only modifier, so Ctrl+Shift+D does nothing.
			if (e.Modifiers == Keys.Control)
			{
				if(e.KeyCode == Keys.D)
				{
					// With no lines there is no prompt and nothing is removed.
					if (_harvesting.HarvestingItems.Count > 0) 
					{
						DialogResult _dialogResult = MessageBox.Show ("You are about to remove a placed entity.\nDo you want to proceed?", "Attention", MessageBoxButtons.YesNo);
						if (_dialogResult == DialogResult.Yes)
						{
							// The first selected cell's value is taken as the sequence id. An
							// empty (null) cell converts to 0, which matches no line, so nothing
							// is removed.
							RemoveRow (Convert.ToInt32 (HarvestingItemsDataGridView.SelectedCells[0].Value));

							// The same instance is assigned again; ResetBindings then makes the
							// grid re-read the shortened, renumbered list.
							HarvestingBindingSource.DataSource = _harvesting;
							HarvestingBindingSource.ResetBindings (false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Ctrl+S checks the main entry first. If EvaluateMainEntry throws, the save never starts.
		/// Because SaveHarvesting is awaited, its exceptions reach the same catch and are shown as
		/// a message.
		/// </summary>
		private async void MaintainHarvestingForm_KeyDown (object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.Control)
			{
				if (e.KeyCode == Keys.S)
				{
					try
					{
						EvaluateMainEntry ();
						await SaveHarvesting ();
					}
					catch (Exception ex)
					{
						MessageBox.Show (ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// The id helpers take a label that names the field in their messages.
		/// </summary>
		private void tripIdTextBox_KeyPress (object sender, KeyPressEventArgs e) => TextBoxIdKeyPressHandler.Handle ((TextBox)sender, e, "Trip");

		private void tripNoTextBox_KeyPress (object sender, KeyPressEventArgs e) => TextBoxIdKeyPressHandler.Handle ((TextBox)sender, e, "Trip no");

		private void manCountTextBox_KeyPress (object sender, KeyPressEventArgs e) => TextBoxIdKeyPressHandler.Handle ((TextBox)sender, e, "Man power count");

		/// <summary>
		/// A pinned variety keeps its background; only an unpinned one is highlighted on focus and
		/// reset on leave.
		/// </summary>
		private void VarietyLookUpEdit_Enter (object sender, EventArgs e)
		{
			if (!_varietyIsPinned)
			{
				DevExpress.XtraEditors.LookUpEdit _control = (DevExpress.XtraEditors.LookUpEdit)sender;
				_control.BackColor = Color.LightBlue;
			}
		}

		/// <summary>
		/// Enter goes straight to the trip id box, whatever the tab order is.
		/// </summary>
		private void VarietyLookUpEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				tripIdTextBox.Select ();
			}
		}

		private void VarietyLookUpEdit_Leave (object sender, EventArgs e)
		{
			if (!_varietyIsPinned)
			{
				DevExpress.XtraEditors.LookUpEdit _control = (DevExpress.XtraEditors.LookUpEdit)sender;
				_control.BackColor = Color.White;
			}
		}

		private void tripIdTextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void tripIdTextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		/// <summary>
		/// The Leave form of the id helper takes the raw sender and a label, with no event args.
		/// </summary>
		private void tripIdTextBox_Leave (object sender, EventArgs e) => TextBoxIdKeyPressHandler.Handle (sender, "Trip id");

		/// <summary>
		/// Unlike the variety lookup, the banana entity lookup is highlighted whether or not
		/// anything is pinned.
		/// </summary>
		private void BananaEntityLookUpEdit_Enter (object sender, EventArgs e)
		{
			BananaEntityLookUpEdit.BackColor = Color.LightBlue;
		}

		private void BananaEntityLookUpEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			// SelectNextControl arguments: forward, tab stops only, no nested controls, no wrap.
			// At the last tab stop, focus stays put.
			if (e.KeyChar == (char)Keys.Enter)
				this.SelectNextControl ((DevExpress.XtraEditors.LookUpEdit)sender, true, true, false, false);
		}

		/// <summary>
		/// Key-up, not key-down, goes to the delete helper for the lookup.
		/// </summary>
		private void BananaEntityLookUpEdit_KeyUp (object sender, KeyEventArgs e) => LookUpEditKeyDeleteHandler.Handle ((DevExpress.XtraEditors.LookUpEdit)sender, e);

		private void BananaEntityLookUpEdit_Leave (object sender, EventArgs e) => BananaEntityLookUpEdit.BackColor = Color.White;

		private void BananaEntityLookUpEdit_KeyDown (object sender, KeyEventArgs e)
		{
			// Left arrow moves back to the previous tab stop. Nested controls are included here,
			// unlike the Enter move.
			if (e.KeyCode == Keys.Left)
				this.SelectNextControl ((DevExpress.XtraEditors.LookUpEdit)sender, false, true, true, false);
		}

		private void TeamLookUpEdit_Enter (object sender, EventArgs e)
		{
			DevExpress.XtraEditors.LookUpEdit _control = (DevExpress.XtraEditors.LookUpEdit)sender;
			_control.BackColor = Color.LightBlue;
		}

		private void TeamLookUpEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				this.SelectNextControl ((DevExpress.XtraEditors.LookUpEdit)sender, true, true, false, false);
		}

		private void TeamLookUpEdit_Leave (object sender, EventArgs e)
		{
			DevExpress.XtraEditors.LookUpEdit _control = (DevExpress.XtraEditors.LookUpEdit)sender;
			_control.BackColor = Color.White;
		}

		private void tripNoTextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void tripNoTextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void tripNoTextBox_Leave (object sender, EventArgs e) => TextBoxIdKeyPressHandler.Handle (sender, "Trip no");

		private void EquipmentLookUpEdit_Enter (object sender, EventArgs e)
		{
			DevExpress.XtraEditors.LookUpEdit _control = (DevExpress.XtraEditors.LookUpEdit)sender;
			_control.BackColor = Color.LightBlue;
		}

		/// <summary>
		/// Enter jumps straight to the trailer lookup instead of the next tab stop.
		/// </summary>
		private void EquipmentLookUpEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				TrailerLookUpEdit.Select ();
		}

		private void EquipmentLookUpEdit_Leave (object sender, EventArgs e)
		{
			DevExpress.XtraEditors.LookUpEdit _control = (DevExpress.XtraEditors.LookUpEdit)sender;
			_control.BackColor = Color.White;
		}

		private void TrailerLookUpEdit_Enter (object sender, EventArgs e)
		{
			DevExpress.XtraEditors.LookUpEdit _control = (DevExpress.XtraEditors.LookUpEdit)sender;
			_control.BackColor = Color.LightBlue;
		}

		private void TrailerLookUpEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				this.SelectNextControl ((DevExpress.XtraEditors.LookUpEdit)sender, true, true, false, false);
		}

		/// <summary>
		/// Only the trailer background is reset; focus moves as the tab order decides.
		/// </summary>
		private void TrailerLookUpEdit_Leave (object sender, EventArgs e)
		{
			((DevExpress.XtraEditors.LookUpEdit)sender).BackColor = Color.White;
		}

		private void manCountTextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void manCountTextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		private void manCountTextBox_Leave (object sender, EventArgs e) => TextBoxIdKeyPressHandler.Handle (sender, "Man power count");

		private void formalinQtyTextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void formalinQtyTextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		/// <summary>
		/// The formalin value is only checked here; the parsed result is not stored by this
		/// handler. A bad value is shown, as on Enter.
		/// </summary>
		private void formalinQtyTextBox_Leave (object sender, EventArgs e)
		{
			// The box is taken from sender, so the same code works for any box this handler is
			// attached to.
			var _textBox = (TextBox)sender;
			try
			{
				DecimalEvaluator.Evaluate (_textBox.Text, "Formalin");
			}
			catch (Exception ex)
			{
				MessageBox.Show (ex.Message);
			}
			// The background goes back to white even when the value failed the check.
			_textBox.BackColor = Color.White;
		}

		private void dowecideQtyTextBox_Enter (object sender, EventArgs e) => TextBoxColorHandler.Handle ((TextBox)sender);

		private void dowecideQtyTextBox_KeyDown (object sender, KeyEventArgs e) => TextBoxKeyHandler.Handle ((TextBox)sender, e);

		/// <summary>
		/// Works like the formalin Leave handler: the value is checked, not stored, and the
		/// background is reset either way.
		/// </summary>
		private void dowecideQtyTextBox_Leave (object sender, EventArgs e)
		{
			var _textBox = (TextBox)sender;
			try
			{
				DecimalEvaluator.Evaluate (_textBox.Text, "Dowecide");
			}
			catch (Exception ex)
			{
				MessageBox.Show (ex.Message);
			}
			((TextBox)sender).BackColor = Color.White;
		}

		/// <summary>
		/// Other keys pass through untouched; only Enter triggers the check.
		/// </summary>
		private void formalinQtyTextBox_KeyPress (object sender, KeyPressEventArgs e)
		{
			TextBox _textBox = (TextBox)sender;
			if (e.KeyChar == (char)Keys.Enter)
			{
				try
				{
					DecimalEvaluator.Evaluate (_textBox.Text, "Formalin");
					// Reached only when the value passes the check, so a bad formalin value keeps
					// focus in the box. Nested controls are included in this move.
					this.SelectNextControl ((TextBox)sender, true, true, true, false);
				}
				catch (Exception ex)
				{
					MessageBox.Show (ex.Message);
				}
			}
		}

		private void dowecideQtyTextBox_KeyPress (object sender, KeyPressEventArgs e)
		{
			TextBox _textBox = (TextBox)sender;
			if (e.KeyChar == (char)Keys.Enter)
			{
				try
				{
					DecimalEvaluator.Evaluate (_textBox.Text, "Dowecide");
					// As with formalin, a bad dowecide value leaves focus in the box after the
					// message.
					this.SelectNextControl ((TextBox)sender, true, true, true, false);
				}
				catch (Exception ex)
				{
					MessageBox.Show (ex.Message);
				}
			}
		}

		/// <summary>
		/// Focus highlighting for the time edits is set directly on the sender rather than through
		/// a helper.
		/// </summary>
		private void plantationOutTimeEdit_Enter (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.LightBlue;

		/// <summary>
		/// The Enter chain uses explicit Select calls, independent of tab order: plantation out,
		/// farm in, first and last pad load, farm out, plantation in, first and last pad unload,
		/// break start and end, breakdown start and end, other adjustment start and end, then time
		/// in.
		/// </summary>
		private void plantationOutTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				farmInTimeEdit.Select ();
		}

		private void farmInTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				firstPadLoadTimeEdit.Select ();
		}

		private void firstPadLoadTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				lastPadLoadTimeEdit.Select ();
		}

		private void lastPadLoadTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				farmOutTimeEdit.Select ();
		}

		private void farmOutTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				plantationInTimeEdit.Select ();
		}

		private void plantationInTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				firstPadUnloadTimeEdit.Select ();
		}

		private void firstPadUnloadTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				lastPadUnloadTimeEdit.Select ();
		}

		private void lastPadUnloadTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				breakTimeStartTimeEdit.Select ();
		}

		private void breakTimeStartTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				breakTimeEndTimeEdit.Select ();
		}

		private void breakTimeEndTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				breakDownStartTimeEdit.Select ();
		}

		private void breakDownStartTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				breakDownEndTimeEdit.Select ();
		}

		private void breakDownEndTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				otherAdjustmentStartTimeEdit.Select ();
		}

		private void otherAdjustmentStartTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				otherAdjustmentEndTimeEdit.Select ();
		}

		/// <summary>
		/// The chain ends at TimeInTimeEdit, and no handler here moves on from it.
		/// </summary>
		private void otherAdjustmentEndTimeEdit_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				TimeInTimeEdit.Select ();
		}

		/// <summary>
		/// Each time edit's background goes back to white when focus leaves.
		/// </summary>
		private void plantationOutTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void farmInTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void firstPadLoadTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void lastPadLoadTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void farmOutTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void plantationInTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void firstPadUnloadTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void lastPadUnloadTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void breakTimeStartTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void breakTimeEndTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void breakDownStartTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void breakDownEndTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void otherAdjustmentStartTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		private void otherAdjustmentEndTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		/// <summary>
		/// TimeInTimeEdit resets its colour on leave like the rest of the chain.
		/// </summary>
		private void TimeInTimeEdit_Leave (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.White;

		/// <summary>
		/// Farm-in and first-pad-load highlight on focus in the same way as plantation out.
		/// </summary>
		private void farmInTimeEdit_Enter (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.LightBlue;

		private void firstPadLoadTimeEdit_Enter (object sender, EventArgs e) => ((DevExpress.XtraEditors.TimeEdit)sender).BackColor = Color.LightBlue;
	}
}
