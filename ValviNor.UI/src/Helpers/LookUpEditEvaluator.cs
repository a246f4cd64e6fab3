/*
 * Requires a DevExpress LookUpEdit to hold a selection.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;

namespace ValviNor.UI.Helpers
{
    public static class LookUpEditEvaluator
    {
        public static void Evaluate(LookUpEdit lookUpEdit, string fieldName)
        {
            // Fails when EditValue is null or the text is empty or whitespace; focus moves to the
            // editor before the throw, so the user lands on it.
            if (!(lookUpEdit.EditValue != null && !string.IsNullOrEmpty(lookUpEdit.Text)) || string.IsNullOrWhiteSpace(lookUpEdit.Text))
            {
                lookUpEdit.Select();
                throw new Exception(fieldName.First().ToString().ToUpper() + fieldName.Substring(1) + " unspecified!");
            }
        }
    }
}
