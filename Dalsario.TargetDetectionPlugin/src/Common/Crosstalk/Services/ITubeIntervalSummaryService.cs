/*
 * Declares two overloads that turn a tube selection, given as positions or as tubes, into one
 * summary string.
 */
using System.Collections.Generic;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    public interface ITubeIntervalSummaryService
    {
        string GenerateTubeSelectionSummary(IList<int> tubesPositions);

        string GenerateTubeSelectionSummary(IList<Tube> tubes);
    }
}
