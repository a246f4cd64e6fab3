/*
 * Turns text typed into an ID or amount field into an int or decimal. It throws an Exception whose
 * message is meant for display when the text is blank, cannot be parsed, or is zero where zero is
 * not allowed. Callers such as TextBoxIdKeyPressHandler catch it and show the message.
 */
using System;
using System.Linq;

namespace ValviNor.UI.Helpers
{
    public static class IdEvaluator
    {
        public static int Evaluate(string value, string fieldName, bool allowZero = false)
        {
            int rValue = 0;
            if (string.IsNullOrWhiteSpace(value) || string.IsNullOrEmpty(value))
            {
                if (!allowZero)
                    throw new Exception(fieldName.First().ToString().ToUpper() + fieldName.Substring(1) + " unspecified!");
                // With allowZero a blank entry reads as zero.
                return rValue;
            }
            // TryParse follows the current culture and accepts a sign, so negative values get
            // through; only zero is rejected below.
            var parsed = int.TryParse(value, out rValue);
            if (!parsed)
                throw new Exception(value + " is an invalid value!");
            if (!allowZero)
            {
                if (rValue == 0)
                {
                    throw new Exception("Zero value is not valid!");
                }
            }

            return rValue;
        }

        public static decimal EvaluateDecimal(string value, string fieldName, bool allowZero = false)
        {
            decimal rValue = 0.00m;
            if (string.IsNullOrWhiteSpace(value) || string.IsNullOrEmpty(value))
            {
                if (!allowZero)
                    throw new Exception(fieldName.First().ToString().ToUpper() + fieldName.Substring(1) + " unspecified!");
                // With allowZero a blank entry reads as zero.
                return rValue;
            }
            // Decimal parsing follows the current culture, so group and decimal separators depend
            // on it.
            var parsed = decimal.TryParse(value, out rValue);
            if (!parsed)
                throw new Exception(value + " is an invalid value!");
            if (!allowZero)
            {
                if (rValue == 0.0m)
                {
                    throw new Exception("Zero value is not valid!");
                }
            }

            return rValue;
        }
    }
}
