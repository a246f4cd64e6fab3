/*
 * Selects all text of an enabled TextBox so typing replaces the old value; a disabled box keeps
 * its selection.
 */
using System.Windows.Forms;

namespace ValviNor.UI.Helpers
{
    public static class TextBoxHighlighter
    {
        public static void Handle(TextBox textBox)
        {
            if (textBox.Enabled)
            {
                textBox.SelectionStart = 0;
                // select all text from beginning
                textBox.SelectionLength = textBox.Text.Length;
            }
        }
    }
}
