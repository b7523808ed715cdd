// Stand-in for Enterprise Library 5 Validation: validators that combine others, read member values, or call self-validation methods, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Valid when every one of its validators is valid; reports all their failures.
    /// </summary>
    public class AndCompositeValidator : Validator
    {
        private readonly Validator[] validators;

        /// <summary>
        /// Initializes a new instance of the <see cref="AndCompositeValidator"/> class.
        /// </summary>
        /// <param name="validators">The validators; null entries are skipped.</param>
        public AndCompositeValidator(params Validator[] validators)
            : base(null, null)
        {
            this.validators = (validators ?? new Validator[0]).Where(v => v != null).ToArray();
        }

        /// <summary>Gets the validators.</summary>
        public IEnumerable<Validator> Validators
        {
            get { return this.validators; }
        }

        /// <inheritdoc />
        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        /// <inheritdoc />
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            foreach (Validator validator in this.validators)
            {
                validator.DoValidate(objectToValidate, currentTarget, key, validationResults);
            }
        }
    }

    /// <summary>
    /// Valid when at least one of its validators is valid; otherwise reports one failure holding
    /// all their failures as nested results.
    /// </summary>
    public class OrCompositeValidator : Validator
    {
        private readonly Validator[] validators;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrCompositeValidator"/> class.
        /// </summary>
        /// <param name="validators">The validators; null entries are skipped.</param>
        public OrCompositeValidator(params Validator[] validators)
            : this(null, validators)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OrCompositeValidator"/> class.
        /// </summary>
        /// <param name="messageTemplate">The message template, or null for the default one.</param>
        /// <param name="validators">The validators; null entries are skipped.</param>
        public OrCompositeValidator(string messageTemplate, params Validator[] validators)
            : base(messageTemplate, null)
        {
            this.validators = (validators ?? new Validator[0]).Where(v => v != null).ToArray();
        }

        /// <summary>Gets the validators.</summary>
        public IEnumerable<Validator> Validators
        {
            get { return this.validators; }
        }

        /// <inheritdoc />
        protected override string DefaultMessageTemplate
        {
            get { return "None of the rules for the value was met."; }
        }

        /// <inheritdoc />
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (this.validators.Length == 0)
            {
                return;
            }

            var failures = new List<ValidationResult>();
            foreach (Validator validator in this.validators)
            {
                var childResults = new ValidationResults();
                validator.DoValidate(objectToValidate, currentTarget, key, childResults);
                if (childResults.IsValid)
                {
                    return;
                }

                failures.AddRange(childResults);
            }

            validationResults.AddResult(new ValidationResult(this.GetMessage(objectToValidate, key), currentTarget, key, this.Tag, this, failures));
        }
    }

    /// <summary>
    /// Reads a member value and hands it to another validator, keyed by the member.
    /// </summary>
    public class ValueAccessValidator : Validator
    {
        private readonly ValueAccess valueAccess;
        private readonly Validator valueValidator;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueAccessValidator"/> class.
        /// </summary>
        /// <param name="valueAccess">Reads the member value.</param>
        /// <param name="valueValidator">Validates the value.</param>
        public ValueAccessValidator(ValueAccess valueAccess, Validator valueValidator)
            : base(null, null)
        {
            if (valueAccess == null)
            {
                throw new ArgumentNullException("valueAccess");
            }

            if (valueValidator == null)
            {
                throw new ArgumentNullException("valueValidator");
            }

            this.valueAccess = valueAccess;
            this.valueValidator = valueValidator;
        }

        /// <inheritdoc />
        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        /// <inheritdoc />
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            object value;
            string failureMessage;
            if (this.valueAccess.GetValue(objectToValidate, out value, out failureMessage))
            {
                this.valueValidator.DoValidate(value, objectToValidate, this.valueAccess.Key, validationResults);
            }
            else
            {
                this.LogValidationResult(validationResults, failureMessage, currentTarget, this.valueAccess.Key);
            }
        }
    }

    /// <summary>
    /// Calls one self-validation method <c>void M(ValidationResults)</c> of the object validated.
    /// </summary>
    public class SelfValidationValidator : Validator
    {
        private readonly MethodInfo methodInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelfValidationValidator"/> class.
        /// </summary>
        /// <param name="methodInfo">The method.</param>
        public SelfValidationValidator(MethodInfo methodInfo)
            : base(null, null)
        {
            if (methodInfo == null)
            {
                throw new ArgumentNullException("methodInfo");
            }

            if (methodInfo.ReturnType != typeof(void) || methodInfo.GetParameters().Length != 1 || methodInfo.GetParameters()[0].ParameterType != typeof(ValidationResults))
            {
                throw new ArgumentException(methodInfo.Name + " is not a method void M(ValidationResults).", "methodInfo");
            }

            this.methodInfo = methodInfo;
        }

        /// <inheritdoc />
        protected override string DefaultMessageTemplate
        {
            get { return "The self validation method {0} failed: {1}"; }
        }

        /// <inheritdoc />
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null)
            {
                return;
            }

            if (!this.methodInfo.DeclaringType.IsInstanceOfType(objectToValidate))
            {
                this.LogValidationResult(validationResults, this.CreateMessage(this.methodInfo.Name, "the object is a " + objectToValidate.GetType().FullName), currentTarget, key);
                return;
            }

            try
            {
                this.methodInfo.Invoke(objectToValidate, new object[] { validationResults });
            }
            catch (TargetInvocationException ex)
            {
                this.LogValidationResult(validationResults, this.CreateMessage(this.methodInfo.Name, (ex.InnerException ?? ex).Message), currentTarget, key);
            }
        }
    }
}
