#define CODE_ANALYSIS
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System;

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    /// <summary>
    /// Derived from the MVVM moddell. This class implements the possibillity for validation of
    /// inherited classes using the EntLibV5 validation block.
    /// !Note: Validation Events will be raised on updating the field through its property and not directly
    /// using the variable. 
    /// Instead of: currentState = State.NotState; use CurrentState = State.NotState; 
    /// </summary>
    [Serializable]
    public abstract class ValidationBase : PropertyChangedBase, IDataErrorInfo
    {
        /// <summary>
        /// Not serialized, so this is null after deserialization; the property below recreates it
        /// on first use.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, ValidationResults> externalValidationResults;
        private Dictionary<string, ValidationResults> ExternalValidationResults
        {
            get
            {
                if (externalValidationResults == null)
                {
                    externalValidationResults = new Dictionary<string, ValidationResults>();
                }
                return externalValidationResults;
            }
        }

        [NonSerialized]
        private List<string> previousPropertiesInErrorState;
        private List<string> PreviousPropertiesInErrorState
        {
            get
            {
                if (previousPropertiesInErrorState == null)
                {
                    previousPropertiesInErrorState = new List<string>();
                }
                return previousPropertiesInErrorState;
            }
        }

        [NonSerialized]
        private bool isResettingValidation;

        [NonSerialized]
        private bool isCrossValidating;


        /// <summary>
        /// Execute a simple and complex validation and return the results of both.
        /// </summary>
        public ValidationResults Validate()
        {
            // When validation is inactive, this returns null instead of an empty result set.
            if (IsValidationActive())
            {
                ValidationResults results = SimpleValidation();
                // Complex validation receives the same collection and may add to it before it is
                // returned.
                ComplexValidation(results);
                return results;
            }
            return null;
        }

        /// <summary>
        /// Checks if no validation results are present.
        /// </summary>
        public bool IsValid()
        {
            // Short-circuits, so Validate is only called while validation is active.
            return !IsValidationActive() || Validate().Count == 0;
        }

        /// <summary>
        /// Sets external validation results with reference to its originating source.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="results"></param>
        public void SetExternalValidationResult(object source, ValidationResults results)
        {
            if (source != null)
            {
                // Results are filed under the source's full type name. Two sources of the same
                // type share one slot, and the later call replaces the earlier results.
                string key = source.GetType().FullName;

                // Null or empty results are treated as a clear request for this source and handled
                // in the else branch.
                if (results != null && results.Count > 0)
                {
                    bool isResultChanged = false;
                    // first a deep check for changes
                    if (ExternalValidationResults.ContainsKey(key))
                    {
                        // This check ignores order. With equal counts, a change is only seen when
                        // some old result has no match in the new set on Key, Tag, Message and the
                        // same Target reference.
                        if (ExternalValidationResults[key].Count == results.Count)
                        {
                            foreach (ValidationResult oldResult in ExternalValidationResults[key])
                            {
                                bool containsResult = false;
                                foreach (ValidationResult newResult in results)
                                {
                                    if (String.Equals(oldResult.Key, newResult.Key)
                                        && String.Equals(oldResult.Tag, newResult.Tag)
                                        && String.Equals(oldResult.Message, newResult.Message)
                                        && oldResult.Target == newResult.Target)
                                    {
                                        containsResult = true;
                                        break;
                                    }
                                }
                                if (!containsResult)
                                {
                                    isResultChanged = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            isResultChanged = true;
                        }
                    }
                    else
                    {
                        isResultChanged = true;
                    }
                    
                    if (isResultChanged)
                    {
                        // first clear all old results
                        ValidationResults oldExternalResults = null;
                        if (ExternalValidationResults.ContainsKey(key))
                        {
                            oldExternalResults = ExternalValidationResults[key];
                        }

                        // The new results are stored before any notification. Handlers that
                        // re-read the indexer during OnPropertyChanged then already see them.
                        ExternalValidationResults[key] = results;

                        // and update all target props of it but they are not present in the new results
                        if (oldExternalResults != null)
                        {
                            // Keys that had an old result but have none in the new set are
                            // notified so bound views can drop their error display. Results
                            // without a key are skipped because there is no property to notify.
                            foreach (ValidationResult r in oldExternalResults.Where(oldResult => !results.Any(newResult => String.Equals(newResult.Key, oldResult.Key))))
                            {
                                if (!string.IsNullOrEmpty(r.Key))
                                {
                                    OnPropertyChanged(r.Key);
                                }
                            }
                        }

                        // udate all target properties which correspond with validation results
                        foreach (ValidationResult r in results)
                        {
                            if (!string.IsNullOrEmpty(r.Key))
                            {
                                OnPropertyChanged(r.Key);
                            }
                        }
                    }
                }
                else if (ExternalValidationResults.ContainsKey(key))
                {
                    // remove all old results if there are any and update whole object
                    ValidationResults oldResults = ExternalValidationResults[key];
                    // The entry is removed before the notifications below, so re-validation
                    // triggered by them no longer includes these results.
                    ExternalValidationResults.Remove(key);

                    foreach (ValidationResult r in oldResults)
                    {
                        if (!string.IsNullOrEmpty(r.Key))
                        {
                            OnPropertyChanged(r.Key);
                        }
                    }

                    if (oldResults.Count > 0)
                    {
                        // An empty property name signals that all properties changed, which also
                        // makes views re-read Error.
                        OnPropertyChanged("");
                    }
                }
            }
        }

        /// <summary>
        /// Should be overridden when validation shall be set inactive.
        /// </summary>
        protected virtual bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// This method is called after simple validation and can be used for cross validation.
        /// <para/>
        /// You can pass additional validation methods that receive the validation results from SimpleValidation.
        /// </summary>
        /// <param name="results">The validation result gathered by simple validation.</param>
        protected virtual void ComplexValidation(ValidationResults results)
        {
            // noop per default
        }

        /// <summary>
        /// Compares the keys that failed last time with the current results, and notifies each
        /// property that is now valid so its error display clears.
        /// </summary>
        private void ResetPropertiesThatAreNoLongerInvalid(ValidationResults results)
        {
            foreach (string propertyName in PreviousPropertiesInErrorState)
            {
                if (!results.Any(r => r.Key == propertyName))
                {
                    // While the flag is set, the indexer returns null without validating. This
                    // stops the notification from starting a nested validation pass.
                    isResettingValidation = true;
                    OnPropertyChanged(propertyName);
                    isResettingValidation = false;
                }
            }

            // The snapshot is replaced with every key of the current results, including results
            // that have no key.
            previousPropertiesInErrorState = results.Select(result => result.Key).ToList();
        }

        private void UpdateValidationsOnOtherProperties(ValidationResults results, String propertyName)
        {
            IEnumerable<ValidationResult> otherValidationResults = results.Where(result => result.Key != propertyName);
            // While the flag is set, re-entrant indexer calls skip both the reset and the cross
            // update. This keeps the notifications below from recursing.
            isCrossValidating = true;
            foreach (ValidationResult validationResult in otherValidationResults)
            {
                // Only keys accepted by IsDefinedPropertyName are notified.
                if (IsDefinedPropertyName(validationResult.Key))
                {
                    OnPropertyChanged(validationResult.Key);
                }
            }
            isCrossValidating = false;
            
        }

        /// <summary>
        /// Joins every message whose key equals the property name, one message per line. Returns
        /// null when there is none, so the binding shows no error.
        /// </summary>
        private static string BuildValidationMessage(ValidationResults results, string propertyName)
        {
            string message = null;
            IEnumerable<String> resultTexts =
                results.Where(result => result.Key == propertyName).Select(result => result.LazyResolvedMessage.ToStringUI());

            // Count() runs the query once, and String.Join below runs it again.
            if (resultTexts.Count() > 0)
            {
                message = String.Join(Environment.NewLine, resultTexts);
            }
            return message;
        }

        /// <summary>
        /// Execute simple validation and pass the results to complex validation, which can modify the results before they are returned.
        /// </summary>
        /// <returns>
        /// The results of the validation, which includes additions by complex validation e.g. implemented within the derived model.
        /// </returns>
        private ValidationResults SimpleValidation()
        {
            // External results are appended after the validator's own results. ComplexValidation
            // is not applied on this path.
            ValidationResults results = GetValidator().Validate(this);
            foreach (ValidationResults extValidationResults in ExternalValidationResults.Values)
            {
                results.AddAllResults(extValidationResults);
            }
            
            return results;
        }

        /// <summary>
        /// Get a new validator for this specific type. Override to set one that is generated or adapted by your own means.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024", Justification = "KM: An explicit getter is meant here.")]
        protected virtual Validator GetValidator()
        {
            // A new validator is created for the runtime type on every call, so rules declared on
            // derived classes take effect.
            return ValidationFactory.CreateValidator(GetType());
        }

        /// <summary>
        /// Validates the whole object and returns the validation results.
        /// </summary>
        /// <returns>
        /// A string containing all validation results. Null if object is valid.
        /// </returns>
        private string BuildValidationMessageText()
        {
            if (IsValidationActive())
            {
                var results = SimpleValidation();
                return BuildValidationMessageText(results);
            }
            return null;
        }

        private string BuildValidationMessageText(ValidationResults results)
        {
            string message = null;
            // Returns null for a valid result set, which IDataErrorInfo treats as no error.
            if (!results.IsValid)
            {
                // All messages are included regardless of key, so object-level results appear here
                // too.
                IEnumerable<String> resultTexts = results.Select(result => result.LazyResolvedMessage.ToStringUI());
                message = String.Join(Environment.NewLine, resultTexts);
            }
            return message;
        }

        /// <summary>
        /// performCrossValidation controls whether other properties are reset and re-notified. With
        /// false, only this property's message is built.
        /// </summary>
        private string BuildValidationMessageForProperty(string propertyName, bool performCrossValidation)
        {
            if (IsValidationActive())
            {
                // When we're currently in an update on another property that triggers
                // revalidation *during* changing another property the revalidation must
                // not be performed because the other property isn't updated completely.

                if (isResettingValidation)
                {
                    return null;
                }

                // The whole object is validated even though only one property's message is
                // returned.
                ValidationResults results = SimpleValidation();

                string message = null;

                // The reset runs before the validity check, so properties that became valid are
                // cleared even when the object is now fully valid.
                if (!isCrossValidating && performCrossValidation)
                {
                    ResetPropertiesThatAreNoLongerInvalid(results);
                }

                if (!results.IsValid)
                {
                    // Other invalid properties are notified only when the object is still invalid.
                    if (!isCrossValidating && performCrossValidation)
                    {
                        UpdateValidationsOnOtherProperties(results, propertyName);
                    }
                    message = BuildValidationMessage(results, propertyName);
                }
                
                if (!isCrossValidating)
                {
                    BuildValidationMessageText(results);
                }
                return message;
            }
            return null;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Error
        {
            get
            {
                // Validates the whole object on every read. Returns null when validation is
                // inactive or nothing fails.
                return BuildValidationMessageText();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string this[string columnName]
        {
            get
            {
                // The indexer always passes false, so reading a column never triggers the reset or
                // the cross-property notifications.
                return BuildValidationMessageForProperty(columnName, false);
            }
        }
    }
}
