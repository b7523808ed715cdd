/*
 * Smooths the readings, then replaces each point with the ratio of the next rise to the current
 * rise, so that [1,2,4,8] becomes [2,2,2,2]. The last two points repeat the final computed ratio.
 */
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Utility;
using System.Collections.Generic;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Filters
{
    public static class PercentRiseFilter
    {
        public static IList<double> Transform(IList<double> fluorescenceValues)
        {
            IList<double> y = FilterOperations.SmoothDeprecated(fluorescenceValues, 1);
            int i;
            for (i = 0; i < y.Count - 2; i++)
            {
                double deltaX = y[i + 1] - y[i];
                // Steps of 0.01 or less give 0 instead of dividing by a near-zero rise. Writing
                // y[i] in place is fine because each pass reads only y[i+1] and y[i+2], which are
                // not yet overwritten.
                if (deltaX > 0.01)
                {
                    y[i] = (y[i + 2] - y[i + 1]) / deltaX;
                }
                else
                {
                    y[i] = 0;
                }
            }

            // With two or fewer points the loop never runs, so the smoothed list is returned
            // unchanged.
            if (i > 0)
            {
                double last = y[i - 1];
                for (; i < y.Count; i++)
                {
                    y[i] = last;
                }
            }

            return y;
        }
    }
}
