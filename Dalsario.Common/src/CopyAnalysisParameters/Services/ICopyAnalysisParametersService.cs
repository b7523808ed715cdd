/*
 * Declares a synchronous copy from a source target to destination targets, with the analysis
 * object passed in explicitly.
 */
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.Common.CopyAnalysisParameters.Services
{
    public interface ICopyAnalysisParametersService
    {
        void Copy(Target sourceTarget, IEnumerable<Target> destinationTargets, BasicQuantificationAnalysisBase analysisBase);
    }
}
