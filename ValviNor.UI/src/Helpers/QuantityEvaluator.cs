/*
 * Parses quantity text into an int or decimal, treating blank input as zero instead of failing,
 * unlike IdEvaluator.
 */
using System;

namespace ValviNor.UI.Helpers
{
    public static class QuantityEvaluator
    {
        public static int Evaluate(string value)
        {
            bool parsed = false;
            var parsedValue = 0;
            if (string.IsNullOrWhiteSpace(value) || string.IsNullOrEmpty(value))
            {
                // A blank box becomes "0" and so reads as quantity 0.
                value = "0";
            }
            // No range check follows, so zero and negative quantities are returned as parsed.
            parsed = int.TryParse(value, out parsedValue);

            if (!parsed)
                throw new Exception(value + " is an invalid value of quantity!");

            return parsedValue;
        }

        public static decimal EvaluateDecimal(string value)
        {
            bool parsed = false;
            decimal parsedValue = 0.00m;


            if (string.IsNullOrWhiteSpace(value) || string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            parsed = decimal.TryParse(value, out parsedValue);

            if (!parsed)
                throw new Exception(value + " is an invalid value of quantity!");

            return parsedValue;
        }
    }
}
