/*
 * Fits a least-squares line to the curve values and returns its slope, using each value's 1-based
 * position as x.
 */
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using System;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm
{
    public class SlopeCalculatorService : ServiceBase, ISlopeCalculatorService
    {
        public SlopeCalculatorService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {

        }

        public double CalculateSlope(IEnumerable<double> tubeCurveData)
        {
            double sumx = 0, sumy = 0, sumxy = 0, sumx2 = 0, n = 0;

            foreach (var item in tubeCurveData)
            {
                var itemDouble = (double)item;
                n++;
                sumx += n;
                sumy += itemDouble;
                var xy = n * itemDouble;
                sumxy += xy;
                var pow = Math.Pow(n, 2);
                sumx2 += pow;
            }

            // For example, [2, 4, 6] gives n=3, sumx=6, sumy=12, sumxy=28 and sumx2=14, so the
            // slope is (84-72)/(42-36)=2. An empty or single-value input makes both the numerator
            // and the denominator zero, which gives NaN.
            var slope = (n * sumxy - sumx * sumy) / (n * sumx2 - Math.Pow(sumx, 2));
            return slope;
        }
    }
}
