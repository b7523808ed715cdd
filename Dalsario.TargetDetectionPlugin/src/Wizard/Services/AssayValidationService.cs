using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using DalsarioTargetDetectionResources = Dalsario.TargetDetectionPlugin.Resources.Errors;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// AssayValidationService class.
    /// Validates the data that is going into Assay Assignment Object Model. 
    /// </summary>
    public class AssayValidationService : ServiceBase, IAssayValidationService
    {
        #region Public Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="eventAggregator">Instance of EventAggregator passed by unity</param>
        /// <param name="logger">Instance of Logger passed by Unity</param> 
        public AssayValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validates the input Assay collection.
        /// </summary>
        /// <param name="assays">Assay collection as an input.</param>
        /// <returns>Validation Result Collection</returns>
        public HashSet<ValidationBase> Validate(ObservableCollection<Assay> assays)
        {
            // Holds only assays that fail at least one check; an empty set means every assay
            // passed.
            var returnValue = new HashSet<ValidationBase>();
            foreach (var assay in assays)
            {
                // A fresh result set per assay, so errors from earlier calls do not carry over.
                var validationResultsAssay = new ValidationResults();

                // At least one target should be assigned to an assay
                if (!assay.Targets.Any())
                {
                    // The HashSet keeps each failing assay once even when several checks add it.
                    returnValue.Add(assay);

                    // An assay with no targets gets two messages, one from each resource key.
                    var validationResult = new ValidationResult(StringFormatter.Format(CultureInfo.CurrentUICulture, DalsarioTargetDetectionResources.Wizard_AssayGrouping_NoTargetsForAnAssay), assay, string.Empty, null, null);
                    validationResultsAssay.AddResult(validationResult);

                    var validation2Result = new ValidationResult(StringFormatter.Format(CultureInfo.CurrentUICulture, DalsarioTargetDetectionResources.Wizard_AssayGrouping_NoTargetAssigned), assay, string.Empty, null, null);
                    validationResultsAssay.AddResult(validation2Result);
                }

                // Name of the assay should not be empty
                if (string.IsNullOrEmpty(assay.Name))
                {
                    // Null and empty names fail; a name of only spaces passes this check.
                    returnValue.Add(assay);

                    var validationResult = new ValidationResult(StringFormatter.Format(CultureInfo.CurrentUICulture, DalsarioTargetDetectionResources.Wizard_AssayGrouping_NoNameDeclared), assay, string.Empty, null, null);
                    validationResultsAssay.AddResult(validationResult);
                }
                else
                {
                    // No duplicate names
                    foreach (var otherAssay in assays)
                    {
                        // Names are compared with ordinal, case-sensitive equality, so "A1" and
                        // "a1" are distinct. Two empty names are not compared because that branch
                        // is skipped.
                        if (!ReferenceEquals(assay, otherAssay) && assay.Name == otherAssay.Name)
                        {
                            returnValue.Add(assay);

                            // One message is added per other assay with the same name, so a name
                            // used three times gives each of those assays two messages.
                            var validationResult = new ValidationResult(StringFormatter.Format(CultureInfo.CurrentUICulture, DalsarioTargetDetectionResources.Wizard_AssayGrouping_NameAlreadyExists), assay, string.Empty, null, null);
                            validationResultsAssay.AddResult(validationResult);
                        }
                    }
                }

                // Null is passed when the assay is valid, so errors set by an earlier call are
                // cleared.
                assay.SetExternalValidationResult(this, validationResultsAssay.Any() ? validationResultsAssay : null);
            }

            // Return a collection of assays that are invalid
            return returnValue;
        }
        #endregion
    }
}
