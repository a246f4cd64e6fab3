/*
 * Lets the Delete key clear a lookup editor by closing its popup and nulling EditValue; Handled is
 * set for every key, not only Delete.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ValviNor.UI.Helpers
{
    public static class LookUpEditKeyDeleteHandler
    {
        public static void Handle(LookUpEdit lookUpEdit, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                lookUpEdit.ClosePopup();
                lookUpEdit.EditValue = null;
            }

            e.Handled = true;
        }
    }
}
