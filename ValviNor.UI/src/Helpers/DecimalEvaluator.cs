/*
 * Parses a text field into a decimal with Decimal.TryParse under the current culture; null or
 * blank text yields 0, and unparsable text such as "abc" throws "abc is an invalid value!".
 */
using System;
namespace ValviNor.UI.Helpers
{
    public static class DecimalEvaluator
    {
        public static decimal Evaluate(string value, string fieldName)
        {
            decimal decimalValue;
            decimalValue = 00.0m;

            if (String.IsNullOrWhiteSpace(value) || string.IsNullOrEmpty(value))
            {
                value = "0";
            }

            bool isCastable = Decimal.TryParse(value, out decimalValue);

            if (!isCastable) throw new Exception(value + " is an invalid value!");

            return decimalValue;
        }
    }
}
