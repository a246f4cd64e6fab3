// Stand-in for DevExpress.XtraEditors (not served by NuGet): the editors the project calls, on
// System.Windows.Forms controls, with only the members the project uses.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text box whose EditValue is its text.
    /// </summary>
    public class TextEdit : TextBox
    {
        /// <summary>
        /// Raised whenever EditValue changes; a binding on EditValue listens to it.
        /// </summary>
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get => Text;
            set => Text = value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Whether each typed character changes EditValue at once.
        /// </summary>
        protected virtual bool EditValueFollowsTyping => true;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueFollowsTyping) OnEditValueChanged(e);
        }

        protected void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);
    }
}
