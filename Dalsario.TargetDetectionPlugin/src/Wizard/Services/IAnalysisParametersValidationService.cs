using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// Both Validate overloads return a HashSet, so the same validation result reported twice
    /// appears only once.
    /// </summary>
    public interface IAnalysisParametersValidationService
    {
        /// <summary>
        /// Validates the analysis parameters.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <param name="countCyclesDictionary">Contains the corresponding CountCycles of startcycle parameters of the targets</param>
        /// <returns></returns>
        HashSet<ValidationBase> Validate(BasicQuantificationAnalysisBase analysis,
                                                Dictionary<Target, int> countCyclesDictionary);

        /// <summary>
        /// Validates the specified analysis.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <param name="target">The target.</param>
        /// <param name="countCycle">The count cycle.</param>
        /// <returns></returns>
        HashSet<ValidationBase> Validate(BasicQuantificationAnalysisBase analysis, Target target, int countCycle);
        
        /// <summary>
        /// Clears the external validation results.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        void ClearExternalValidationResults(BasicQuantificationAnalysisBase analysis);       
    }
}
