/*
 * Marks the control being edited with a light blue background; the leave handlers in this
 * namespace set it back to white.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.UI.Helpers
{
    public static class TextBoxColorHandler
    {
        public static void Handle(TextBox sender)
        {
            sender.BackColor = Color.LightBlue;
        }

        public static void Handle(Control sender)
        {
            sender.BackColor = Color.LightBlue;
        }
    }
}
