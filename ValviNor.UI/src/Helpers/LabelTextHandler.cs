/*
 * Builds a sentence stating how many items a list holds, pluralizing the item name with
 * Pluralize.NET. One overload writes the sentence to a Label, and the other returns it.
 */
using Pluralize.NET;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValviNor.UI.Helpers
{
    public static class LabelTextHandler
    {
        /// <summary>
        /// For three items named "period" the label reads "There are 3 periods."; for one item it
        /// reads "There is one period" with no full stop, and for none it reads "There are no
        /// periods.".
        /// </summary>
        public static void Handle<T>(Label label, List<T> items, string itemName)
        {
            IPluralize pluralizer = new Pluralizer();
            var count = items.Count;

            if (count == 0)
            {
                label.Text = "There are no " + pluralizer.Pluralize(itemName) + ".";
            }
            else if (count == 1)
            {
                label.Text = "There is one " + itemName;
            }
            else
            {
                label.Text = "There are " + count + " " + pluralizer.Pluralize(itemName) + ".";
            }
        }

        /// <summary>
        /// Same three cases as the Label overload, returned as a string.
        /// </summary>
        public static string Handle<T>(List<T> items, string itemName)
        {
            IPluralize pluralizer = new Pluralizer();
            var count = items.Count;

            if (count == 0)
            {
                return "There are no " + pluralizer.Pluralize(itemName) + ".";
            }
            else if (count == 1)
            {
                return "There is one " + itemName;
            }
            else
            {
                return "There are " + count + " " + pluralizer.Pluralize(itemName) + ".";
            }
        }
    }
}
