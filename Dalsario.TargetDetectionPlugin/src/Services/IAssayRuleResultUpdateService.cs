/*
 * Declares a void refresh of assay rule results on an analysis for given tubes, and a lookup of
 * the assays usable for that analysis.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public interface IAssayRuleResultUpdateService
    {
        void UpdateAssayRuleResults(TargetDetectionAnalysis analysis, ObservableCollection<Tube> tubes);
        IList<Assay> GetAssaysAvailableForAnalysis(TargetDetectionAnalysis analysis);
    }
}
