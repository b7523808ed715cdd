/*
 * Produces a smoothed second backward difference of the readings: it smooths, takes the backward
 * difference twice, then smooths again.
 */
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Utility;
using System.Collections.Generic;
using System.Linq;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Filters
{
    public static class TakeOffPointFilter
    {
        public static IList<double> Transform(IList<double> fluorescenceValues)
        {
            // The steps below work on a copy, not on the caller's list.
            var y = fluorescenceValues.ToList();
            y = FilterOperations.Smooth(y, 2);
            // The Differentiate results are not assigned, so these calls change y itself.
            FilterOperations.Differentiate(y, DifferentiationType.Backward);
            FilterOperations.Differentiate(y, DifferentiationType.Backward);

            y = FilterOperations.Smooth(y, 2);
            return y;
        }
    }
}
