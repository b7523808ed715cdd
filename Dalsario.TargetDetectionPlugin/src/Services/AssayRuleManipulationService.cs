using System.Collections.ObjectModel;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Microsoft.Practices.Composite.Events;
using System;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Class providing the business logic to manipulate assay rules
    /// </summary>
    public class AssayRuleManipulationService : ServiceBase, IAssayRuleManipulationService
    {
        public AssayRuleManipulationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Checks wheter the specified assay rule has an assay rule operation with the specified
        /// conjunction type
        /// </summary>
        /// <param name="assayRule">an assay rule</param>
        /// <param name="conjunction">a conjunction type</param>
        /// <returns>whether the assay rule has an assay rule operation with the specified conjunction type</returns>
        public bool HasRuleConjunction(AssayRule assayRule, ConjunctionType conjunction)
        {
            return assayRule.AssayRuleOperations.Any(operation => operation.ConjunctionType == conjunction);
        }

        /// <summary>
        /// Splits the specified assay rule into parts at each occurrence of the specified conjunction
        /// type. All resulting parts contain the same assay, result and color values as the original assay
        /// rule.
        /// </summary>
        /// <param name="assayRule">an assay rule</param>
        /// <param name="conjunctionType">a conjunction type</param>
        /// <returns>the result of splitting the specified assay rule into parts</returns>
        public ObservableCollection<AssayRule> SplitAssayRuleByFirstConjunction(AssayRule assayRule, ConjunctionType conjunctionType)
        {
            // Splitting at NONE would separate every operation that has no conjunction, so it is
            // refused.
            if (conjunctionType == ConjunctionType.NONE)
            {
                throw new NotSupportedException();
            }

            // With no matching conjunction, the input rule itself is returned as the only element,
            // not a copy.
            if (!HasRuleConjunction(assayRule, conjunctionType))
            {
                ObservableCollection<AssayRule> result = new ObservableCollection<AssayRule>();
                result.Add(assayRule);
                return result;
            }

            ObservableCollection<AssayRule> returnValue = new ObservableCollection<AssayRule>();
            // Parts share the Assay, Result and Color of the original; only the operations list is
            // new per part.
            AssayRule currentRule = GetNewAssayRuleBasedOn(assayRule);
            // Example: operations A AND B OR C split at OR give two parts, [A AND, B NONE] and
            // [C].
            foreach (AssayRuleOperation operation in assayRule.AssayRuleOperations)
            {
                // the conjunction we are splitting at is replaced by none, all others are copied unchanged
                // into the new result part
                currentRule.AssayRuleOperations.Add(new AssayRuleOperation()
                {
                    TargetRule = operation.TargetRule,
                    ConjunctionType = operation.ConjunctionType == conjunctionType ? ConjunctionType.NONE : operation.ConjunctionType
                });

                // Last() is evaluated on every iteration and compared with Equals, so an earlier
                // operation equal to the last one also closes a part.
                if (operation.ConjunctionType == conjunctionType || assayRule.AssayRuleOperations.Last().Equals(operation))
                {
                    returnValue.Add(currentRule);
                    // A fresh part is started after each split; when the final operation closes a
                    // part, this trailing empty rule is discarded.
                    currentRule = GetNewAssayRuleBasedOn(assayRule);
                }
            }

            //return result with more rules
            return returnValue;
        }

        /// <summary>
        /// Gets a fresh copy of the specified assay rule containing no assay rule operations
        /// </summary>
        /// <param name="assayRule">an assay rule</param>
        /// <returns>a fresh copy of the specified assay rule containing no assay rule operations</returns>
        private AssayRule GetNewAssayRuleBasedOn(AssayRule assayRule)
        {
            AssayRule result = new AssayRule();
            result.Assay = assayRule.Assay;
            result.Result = assayRule.Result;
            result.Color = assayRule.Color;
            return result;
        }
    }
}
