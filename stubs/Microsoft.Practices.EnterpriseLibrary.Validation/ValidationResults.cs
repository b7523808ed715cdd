// Stand-in for Enterprise Library 5 Validation: the collected results of a validation, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// The failures found by a validation; valid when empty.
    /// </summary>
    [Serializable]
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> results = new List<ValidationResult>();

        /// <summary>Gets the number of failures.</summary>
        public int Count
        {
            get { return this.results.Count; }
        }

        /// <summary>Gets whether there is no failure.</summary>
        public bool IsValid
        {
            get { return this.results.Count == 0; }
        }

        /// <summary>
        /// Adds one failure.
        /// </summary>
        /// <param name="validationResult">The failure.</param>
        public void AddResult(ValidationResult validationResult)
        {
            if (validationResult == null)
            {
                throw new ArgumentNullException("validationResult");
            }

            this.results.Add(validationResult);
        }

        /// <summary>
        /// Adds several failures.
        /// </summary>
        /// <param name="sourceValidationResults">The failures.</param>
        public void AddAllResults(IEnumerable<ValidationResult> sourceValidationResults)
        {
            if (sourceValidationResults == null)
            {
                throw new ArgumentNullException("sourceValidationResults");
            }

            // A copy first, so a collection can be added to itself.
            this.results.AddRange(new List<ValidationResult>(sourceValidationResults));
        }

        /// <inheritdoc />
        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return this.results.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
