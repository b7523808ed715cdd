/*
 * Rounds a positive value to a nice scale step of the form acceptable number × base^k.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dalsario.Controls.Resources;

namespace Dalsario.Controls.CurveControl.CurveHelper
{
    [ExcludeFromCodeCoverage]
    public static partial class ChartTools
    {
        public static double NicestScaleValue(double input, double[] acceptableNumbers, double baseValue)
        {
            // Zero or negative input has no logarithm, so it throws.
            if (input <= 0)
            {
                throw new ArgumentException(TechnicalMessages.Input_Value_Not_Valid, "input");
            }

            if (baseValue <= 0)
            {
                baseValue = 10;
            }

            if (acceptableNumbers == null || acceptableNumbers.Length == 0)
            {
                acceptableNumbers = new double[] { 1, 2, 5 };
            }

            // This is the largest power of base not above input; 37 with base 10 gives 10.
            double power = Math.Pow(baseValue, Math.Floor(Math.Log(input, baseValue)));
            // A candidate wins only if it is closer than this starting bound; otherwise
            // closestValue stays 0.
            double closestValueDelta = Math.Pow(baseValue, 2) * power;
            double closestValue = 0.0;

            foreach (double value in acceptableNumbers)
            {
                // For 37 and {1, 2, 5}, the candidates 10, 20 and 50 are 27, 17 and 13 away, so 50
                // wins.
                double newDelta = Math.Abs(input - value * power);

                if (newDelta < closestValueDelta)
                {
                    closestValue = value * power;
                    closestValueDelta = newDelta;
                }
            }

            var minAcceptableValue = acceptableNumbers.Min();

            // Also tries the smallest step of the next power: 80 first picks 50 (30 away), but 100
            // is 20 away and replaces it.
            if (Math.Abs(input - baseValue * minAcceptableValue * power) < Math.Abs(input - closestValue))
            {
                closestValue = baseValue * minAcceptableValue * power;
            }

            return closestValue;
        }
    }
}
