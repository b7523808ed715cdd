/*
 * Copies parameters from a source target to destination targets within the passed analysis; the
 * call is synchronous and returns nothing.
 */
using System.Collections.Generic;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Services
{
    public interface ICopyAnalysisParametersService
    {
        void Copy(Target sourceTarget, IEnumerable<Target> destinationTargets, BasicQuantificationAnalysisBase analysisBase);
    }
}
