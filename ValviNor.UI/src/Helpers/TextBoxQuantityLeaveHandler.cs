/*
 * Runs when a quantity box loses focus. The background is reset to white and the text is parsed
 * again; on failure the message is shown and focus returns to the box. The int and decimal
 * variants return the new value, or the one passed in when parsing fails.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.UI.Helpers
{
    public static class TextBoxQuantityLeaveHandler
    {
        public static int Handle(object sender, int quantity)
        {
            // The sender must be a TextBox; the cast throws otherwise.
            var textBox = (TextBox)sender;
            textBox.BackColor = Color.White;

            try
            {
                quantity = QuantityEvaluator.Evaluate(textBox.Text.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                textBox.Select();
            }

            return quantity;
        }

        public static decimal? HandleDecimal(object sender, decimal? quantity)
        {
            var textBox = (TextBox)sender;
            textBox.BackColor = Color.White;

            try
            {
                // A blank box parses to 0, so a null quantity becomes 0 after leaving an empty
                // box.
                quantity = QuantityEvaluator.EvaluateDecimal(textBox.Text.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                textBox.Select();
            }

            return quantity;
        }

        /// <summary>
        /// Validation only; the parsed value is discarded.
        /// </summary>
        public static void Handle(object sender)
        {

            var textBox = (TextBox)sender;
            textBox.BackColor = Color.White;

            try
            {
                QuantityEvaluator.Evaluate(textBox.Text.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                textBox.Select();
            }


        }
    }
}
