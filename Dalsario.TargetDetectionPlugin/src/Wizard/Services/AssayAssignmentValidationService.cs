using System;
using System.Collections.Generic;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Resources;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.ObjectBuilder2;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// AssayAssignmentValidationService class.
    /// Validates the Assay Assignment of Target Detection IDAS Plug-in.
    /// </summary>
    public class AssayAssignmentValidationService : ServiceBase, IAssayAssignmentValidationService
    {
        #region Public Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="eventAggregator">Instance of Event Aggregator passed by Unity</param>
        /// <param name="logger">Instance of Logger passed by Unity</param>
        public AssayAssignmentValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Validates the input TemporaryAssayAssignmentInformation collection.
        /// </summary>
        /// <param name="tempInfo">TemporaryAssayAssignmentInformation collection as an input.</param>
        /// <param name="allowSampleTypeValidation"></param>
        /// <returns>Validation Result Collection</returns>
        public HashSet<ValidationBase> Validate(IList<TemporaryAssayAssignmentInformation> tempInfo, bool allowSampleTypeValidation)
        {
            // Every entry is returned, valid or not, so callers cannot use this set to find the
            // failing entries; the per-item results hold that.
            var returnValue = new HashSet<ValidationBase>(tempInfo);
            var validationResults = new Dictionary<TemporaryAssayAssignmentInformation, ValidationResults>();
            // Dictionary.Add throws on a repeated entry, so tempInfo must not hold the same object
            // twice.
            tempInfo.ForEach(x => validationResults.Add(x, new ValidationResults()));

            // Only validate once if ALL assay information have a sample type of Undefined
            if (allowSampleTypeValidation && tempInfo.All(x => x.SampleType == SampleType.NotInUse))
            {
                // Validation should fail for all
                tempInfo.ForEach(x => validationResults[x].AddResult(new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Wizard_AssayAssignment_SampleType), x, string.Empty, null, null)));
            }

            // Check SampleType is defined before proceeding
            foreach (var x in tempInfo)
            {
                // Entries with an Undefined sample type are skipped here and keep only the results
                // of the all-undefined check, if any.
                if (x.SampleType != SampleType.NotInUse)
                {
                    // Only a null or empty assay list fails; the first defined entry that has
                    // assays ends this loop.
                    if (x.AssociatedAssays == null || x.AssociatedAssays.Count == 0)
                    {
                        // Validation should fail if Assignment is defined but there are no defined assays
                        RalsatraMessage ralsatraMessage = new RalsatraMessage(Errors.MessageKeys.Wizard_AssayAssignment_Assay);
                        TemporaryAssayAssignmentInformation assayInformation = x;
                        ValidationResult validationResult = new ValidationResult(ralsatraMessage, assayInformation, PropertyHelper.GetPropertyName<TemporaryAssayAssignmentInformation>(info => info.AssociatedAssays), null, null);
                        validationResults[x].AddResult(validationResult);
                    }
                    else
                    {
                        // No need to validate further
                        foreach (var y in tempInfo)
                        {
                            // Once one defined entry has assays, earlier missing-assay errors on
                            // defined entries are discarded, so the group passes as a whole while
                            // any entry has assays. Undefined entries keep the all-undefined
                            // error.
                            if (y.SampleType != SampleType.NotInUse)
                            {
                                validationResults[y] = new ValidationResults();
                            }
                        }

                        // Entries after this one are never checked, so a later defined entry
                        // without assays gets no error.
                        break;
                    }
                }
            }
               
            // Only validate same target in multiple assays if there are 2 or more defined associated assays
            tempInfo.ForEach(x =>
                {
                    // Assignment is checked for null but AssociatedAssays is not; a non-null
                    // Assignment with a null assay list would throw here.
                    if ((x.Assignment != null) && (x.AssociatedAssays.Count > 1))
                    {
                        // Pairs each assay with the distinct acquisition points its own targets
                        // use.
                        var distinctAcqPointIdPerAssay = x.AssociatedAssays.Select(associatedAssay => new
                        {
                            associatedAssay,
                            acqPointIds = associatedAssay.Targets.Select(y => y.AcquisitionPointId).Distinct()
                        });

                        // Validation should fail if we find an assay that contains targets that uses the same acquisition point that the assay we are validating.
                        bool anyAssayContainsSameTargetTwice = distinctAcqPointIdPerAssay.Where(a => x.AssociatedAssays.Any(z => z != a.associatedAssay && z.Targets.Any(t => !a.associatedAssay.Targets.Contains(t) && a.acqPointIds.Contains(t.AcquisitionPointId)))).Select(a => a.associatedAssay).Any();
                        
                        // True when some other assay in this entry has a target, not shared with
                        // the current assay, on an acquisition point the current assay uses. A
                        // target object present in both assays is not counted as a clash.
                        if(anyAssayContainsSameTargetTwice)
                        {
                            // Runs after the reset loop, so a channel clash is still reported even
                            // when the missing-assay error was cleared.
                            validationResults[x].AddResult(new ValidationResult(new RalsatraMessage(Errors.MessageKeys.Wizard_AssayAssignment_MultiTargets), x, string.Empty, null, null));                
                        }
                    }
                }
            );

            // Finally, extend validation for ObservableCollectionDataErrorInfo to produce and display errors.
            validationResults.ForEach(x => x.Key.SetExternalValidationResult(this, x.Value.Count > 0 ? x.Value : null));

            // An empty result set is published as null, which clears earlier errors for that
            // entry.
            return returnValue;
        }

        #endregion
    }
}
