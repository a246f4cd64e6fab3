/*
 * Validates an ID text box as a nonzero integer, either on the Enter key or through a handler that
 * takes the event sender, and shows the evaluator's message on failure. The parsed value is only
 * checked, never returned.
 */
using System.Windows.Forms;
using System.Drawing;
using System;


namespace ValviNor.UI.Helpers
{
    public static class TextBoxIdKeyPressHandler
    {
        public static void Handle(TextBox textBox, KeyPressEventArgs e, string fieldName)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    var id = IdEvaluator.Evaluate(textBox.Text.ToString(), fieldName, false);
                    // Reached only when validation passed, so Enter on a bad value leaves focus in
                    // the box; the move goes forward among tab stops, including nested controls,
                    // without wrapping.
                    textBox.Parent.SelectNextControl(textBox, true, true, true, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        public static void Handle(object sender, string fieldName)
        {

            // The sender must be a TextBox or the cast throws; the background goes back to white,
            // and on failure focus returns to the box.
            var textBox = (TextBox)sender;
            textBox.BackColor = Color.White;

            try
            {
                var id = IdEvaluator.Evaluate(textBox.Text.ToString(), fieldName, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                textBox.Select();
            }


        }
    }
}
