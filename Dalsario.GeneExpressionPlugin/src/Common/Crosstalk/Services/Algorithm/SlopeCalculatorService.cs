/*
 * Computes the ordinary least-squares slope of a series of values plotted against their 1-based
 * positions.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.Common.Crosstalk.Services.Algorithm;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    public class SlopeCalculatorService : ServiceBase, ISlopeCalculatorService
    {
        public SlopeCalculatorService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            :base(eventAggregator, logger)
        {
            
        }
        public double CalculateSlope(IEnumerable<double> tubeCurveData)
        {
            double n = 0; 
            double sx = 0;
            double sy = 0;
            double sxy = 0;
            double sx2 = 0;

            // n serves both as the running count and as each point's x value. For example, 2, 4
            // and 6 give n=3, sx=6, sy=12, sxy=28 and sx2=14, so the slope is (84-72)/(42-36)=2.
            foreach (double value in tubeCurveData)
            {
                double y = value;
                n++;
                sx += n;
                sy += y;
                var dot = n*y;
                sxy += dot;
                var x2 = Math.Pow(n, 2);
                sx2 = sx2 + x2;
            }

            // Calculate slope.
            double slope = (n * sxy - sx * sy) / (n * sx2 - Math.Pow(sx, 2));
            // With zero points or one point, both the numerator and the denominator are 0, so the
            // result is NaN rather than an exception.
            return slope;
        }
    }
}
