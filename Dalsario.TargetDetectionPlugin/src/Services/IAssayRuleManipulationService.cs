/*
 * Declares a check for whether an assay rule uses a given conjunction type, and a split of a rule
 * at its first such conjunction into several rules.
 */
using System.Collections.ObjectModel;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public interface IAssayRuleManipulationService
    {
        bool HasRuleConjunction(AssayRule assayRule, ConjunctionType conjunction);

        ObservableCollection<AssayRule> SplitAssayRuleByFirstConjunction(AssayRule assayRule, ConjunctionType conjunctionType);
    }
}
