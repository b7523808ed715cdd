using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Services
{
    /// <summary>
    /// Copies the analysis parameters of one target to others.
    /// </summary>
    public interface ICopyAnalysisParametersService
    {
        /// <summary>
        /// Copies the analysis parameters of <paramref name="sourceTarget"/> to <paramref name="destinationTargets"/>.
        /// </summary>
        void Copy(Target sourceTarget, IEnumerable<Target> destinationTargets, BasicQuantificationAnalysisBase analysisBase);
    }
}
