/*
 * Declares two overloads that build a text summary of a tube selection, one from tube positions
 * and one from tubes.
 */
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.Common.Crosstalk.Services
{
    public interface ITubeIntervalSummaryService
    {
        string GenerateTubeSelectionSummary(IList<int> tubesPositions);
        string GenerateTubeSelectionSummary(IList<Tube> tubes);
    }
}
