using Dalsario.TargetDetectionPlugin.ObjectModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Service to lookup info about assay rules.
    /// Allows to get better information fro the given knowledge.
    /// </summary>
    public interface IAssayRuleInformationService
    {
        /// <summary>
        /// Returns only those of the given target rules that apply to the assay rule.
        /// </summary>
        ObservableCollection<TargetRule> GetApplicableTargetRules(AssayRule assayRule, IEnumerable<TargetRule> targetRules);
    }
}
