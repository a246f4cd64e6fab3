/*
 * Makes the left and right arrow keys move focus to the previous or next tab-stop control in the
 * same parent, without wrapping past the ends.
 */
using System.Windows.Forms;

namespace ValviNor.UI.Helpers
{
    public static class TextBoxKeyHandler
    {
        public static void Handle(TextBox textBox, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                textBox.Parent.SelectNextControl(textBox, false, true, true, false);
            }
            else if (e.KeyCode == Keys.Right)
            {
                textBox.Parent.SelectNextControl(textBox, true, true, true, false);
            }
        }
    }
}
