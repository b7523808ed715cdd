using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Microsoft.Practices.Composite.Events;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Class providing the business logic to query information about rules for assays
    /// </summary>
    public class AssayRuleInformationService : ServiceBase, IAssayRuleInformationService
    {
        private readonly IList<SampleType> sampleTypes;
        private readonly IList<SampleType> positiveControls;

        public AssayRuleInformationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
            // Rules of type UNKNOWN accept target rules for every sample type, including None.
            sampleTypes = new List<SampleType>() { SampleType.TestSample, SampleType.NegativeControl,
                                                   SampleType.PositiveControl, SampleType.QuantificationStandard,
                                                   SampleType.NonTemplateControl, SampleType.NotInUse };
            // Control and standard rules accept every type except UNKNOWN, so target rules for
            // unknown samples never apply to them.
            positiveControls = new List<SampleType>() { SampleType.NegativeControl, SampleType.PositiveControl,
                                                        SampleType.QuantificationStandard, SampleType.NonTemplateControl,
                                                        SampleType.NotInUse };
        }

        /// <summary>
        /// Returns all applicable target rules with their assigned sample types for the current assay
        /// </summary>
        /// <param name="assayRule">the current assay rule</param>
        /// <param name="targetRules">all present target rules</param>
        /// <returns>a list of applicable target rules</returns>
        public ObservableCollection<TargetRule> GetApplicableTargetRules(AssayRule assayRule, IEnumerable<TargetRule> targetRules)
        {
            ObservableCollection<TargetRule> result = new ObservableCollection<TargetRule>();
            // Resolved before the null check, so an assay rule without an assay still yields an
            // empty collection, not an exception.
            IList<SampleType> sampleTypesForAssayRuleType = GetSampleTypesForAssayRuleType(assayRule.SampleType);
            if (assayRule.Assay != null)
            {
                foreach (TargetRule rule in targetRules)
                {
                    // A target rule with no sample type is treated as the enum default value by
                    // GetValueOrDefault, so it matches only if that default is in the list.
                    if (sampleTypesForAssayRuleType.Contains(rule.SampleType.GetValueOrDefault()) &&
                        assayRule.Assay.Targets.Contains(rule.Target))
                    {
                        result.Add(rule);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the applicable sample types for the specified type of assay rule
        /// </summary>
        /// <param name="type">type of assay rule</param>
        /// <returns>list of sample types wich can be assigned to an assay rule of the specified type</returns>
        private IList<SampleType> GetSampleTypesForAssayRuleType(SampleType? type)
        {
            // A null type or any unlisted value falls to default and yields an empty list, so no
            // target rule applies.
            switch (type)
            {
                case SampleType.TestSample:
                    return sampleTypes;
                case SampleType.NegativeControl:
                case SampleType.PositiveControl:
                case SampleType.QuantificationStandard:
                case SampleType.NonTemplateControl:
                    return positiveControls;
                default:
                    // A new empty list each time, never the shared fields, so callers cannot alter
                    // the cached lists through it.
                    return new List<SampleType>();
            }
        }
    }
}
