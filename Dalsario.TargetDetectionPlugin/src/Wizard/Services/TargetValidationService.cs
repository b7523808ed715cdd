/*
 * Flags experiment targets whose names are missing or clash with another target's name, attaching
 * a localized error to each offending target and clearing this service's result on the rest. Every
 * target is compared against the whole sequence, so the input is enumerated once per target as
 * well as in the outer loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Experiment;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using static Dalsario.TargetDetectionPlugin.Resources.Errors;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// This service can validate experiment targets.
    /// </summary>
    public class TargetValidationService : ServiceBase, ITargetValidationService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetValidationService" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="logger">The logger</param>
        public TargetValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Validates the targets.
        /// </summary>
        /// <param name="targets">The targets to be validated.</param>
        /// <returns>A hashset of all validated targets.</returns>
        public HashSet<ValidationBase> Validate(IEnumerable<Target> targets)
        {
            var validatedElements = new HashSet<ValidationBase>();

            foreach (var target in targets)
            {
                // Only null or "" count as empty here; trimming is applied only in the duplicate
                // check below.
                if (string.IsNullOrEmpty(target.Name))
                {
                    var results = new ValidationResults();
                    // The current method's signature string is passed as the result's key, with
                    // tag and validator left null.
                    results.AddResult(new ValidationResult(
                        new RalsatraMessage(
                            MessageKeys.Wizard_TargetDefinition_TargetNameEmpty),
                        target,
                        MethodInfo.GetCurrentMethod().ToString(),
                        null,
                        null));
                    target.SetExternalValidationResult(this, results);
                }
                else if (targets.Any(anotherTarget => !anotherTarget.Equals(target) &&
                    anotherTarget.Name != null &&
                    anotherTarget.Name.Trim().Equals(target.Name.Trim())))
                {
                    var results = new ValidationResults();
                    results.AddResult(new ValidationResult(
                        new RalsatraMessage(
                            MessageKeys.Wizard_TargetDefinition_TargetNameDuplicate),
                        target,
                        MethodInfo.GetCurrentMethod().ToString(),
                        null,
                        null));

                    target.SetExternalValidationResult(this, results);
                }
                else
                {
                    // A target with a unique, non-empty name gets a null result from this service
                    // rather than an empty results object.
                    target.SetExternalValidationResult(this, null);
                }

                // Valid and invalid targets alike are added, so the set holds every distinct
                // target, with duplicates by Equals/GetHashCode collapsed.
                validatedElements.Add(target);
            }

            return validatedElements;
        }
    }
}
