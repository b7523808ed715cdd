// Stand-in for Enterprise Library 5 Validation Integration with WPF: the binding validation rule that checks a value against a property's validator attributes, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Integration.WPF
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Controls;

    /// <summary>
    /// A WPF <see cref="ValidationRule"/> that checks the value of a binding with the validator
    /// attributes of <see cref="SourcePropertyName"/> of <see cref="SourceType"/>.
    /// </summary>
    public class ValidatorRule : ValidationRule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorRule"/> class.
        /// </summary>
        public ValidatorRule()
        {
            this.RulesetName = string.Empty;
            this.ValidationSpecificationSource = ValidationSpecificationSource.All;
        }

        /// <summary>Gets or sets the type declaring the bound property.</summary>
        public Type SourceType { get; set; }

        /// <summary>Gets or sets the bound property's name.</summary>
        public string SourcePropertyName { get; set; }

        /// <summary>Gets or sets the rule set; empty for the default one.</summary>
        public string RulesetName { get; set; }

        /// <summary>Gets or sets where rules are read from.</summary>
        public ValidationSpecificationSource ValidationSpecificationSource { get; set; }

        /// <summary>
        /// Validates <paramref name="value"/>; the error content is the failures' messages, one a line.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="cultureInfo">The binding's culture.</param>
        /// <returns>The outcome.</returns>
        public override System.Windows.Controls.ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (this.SourceType == null || string.IsNullOrEmpty(this.SourcePropertyName))
            {
                throw new InvalidOperationException("ValidatorRule needs SourceType and SourcePropertyName.");
            }

            ValidationResults results = ValidationIntegrationHelper.ValidatePropertyValue(this.SourceType, this.SourcePropertyName, this.RulesetName, this.ValidationSpecificationSource, value);
            if (results.IsValid)
            {
                return System.Windows.Controls.ValidationResult.ValidResult;
            }

            return new System.Windows.Controls.ValidationResult(false, string.Join(Environment.NewLine, results.Select(r => r.LazyResolvedMessage.ToStringUI())));
        }
    }
}
