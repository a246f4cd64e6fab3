/*
 * On Enter, parses a quantity box and moves focus to the next control. The caller passes in its
 * current quantity and stores what comes back. Overloads cover a WinForms TextBox, a DevExpress
 * TextEdit and decimal quantities.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ValviNor.UI.Helpers
{
    public static class TextBoxQuantityKeyPressHandler
    {
        public static int Handle(TextBox textBox, KeyPressEventArgs e, int quantity)
        {
            // Any key other than Enter returns the quantity unchanged; after Enter a parse failure
            // shows the message and also returns the old value, so quantity 5 with text "abc"
            // gives 5 back.
            if (e.KeyChar == '\r')
            {
                try
                {
                    quantity = QuantityEvaluator.Evaluate(textBox.Text.ToString());
                    // The tabStopOnly argument is false here, so focus can also land on controls
                    // outside the tab order, unlike the ID handler.
                    textBox.Parent.SelectNextControl(textBox, true, true, false, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            return quantity;
        }

        public static int Handle(TextEdit textBox, KeyPressEventArgs e, int quantity)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    // Blank text parses to 0, so Enter on an emptied box resets the quantity to
                    // zero.
                    quantity = QuantityEvaluator.Evaluate(textBox.Text.ToString());
                    textBox.Parent.SelectNextControl(textBox, true, true, false, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            return quantity;
        }

        public static decimal HandleDecimal(TextBox textBox, KeyPressEventArgs e, decimal quantity)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    quantity = QuantityEvaluator.EvaluateDecimal(textBox.Text.ToString());
                    textBox.Parent.SelectNextControl(textBox, true, true, false, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            return quantity;
        }
    }
}
