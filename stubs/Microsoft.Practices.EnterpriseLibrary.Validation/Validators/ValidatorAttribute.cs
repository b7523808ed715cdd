// Stand-in for Enterprise Library 5 Validation (customised): the base attributes that describe validators on types and members, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    using System;
    using System.Reflection;
    using System.Resources;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Describes a validator for the decorated type, property or field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true, Inherited = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        private string ruleset = string.Empty;

        /// <summary>Gets or sets the rule set the validator belongs to; empty for the default one.</summary>
        public string Ruleset
        {
            get { return this.ruleset; }
            set { this.ruleset = value ?? string.Empty; }
        }

        /// <summary>Gets or sets the message template.</summary>
        public string MessageTemplate { get; set; }

        /// <summary>Gets or sets the name of the resource holding the message template.</summary>
        public string MessageTemplateResourceName { get; set; }

        /// <summary>Gets or sets the resource class holding the message template.</summary>
        public Type MessageTemplateResourceType { get; set; }

        /// <summary>Gets or sets the tag put on results.</summary>
        public string Tag { get; set; }

        /// <summary>
        /// Makes the validator this attribute describes, with the attribute's message and tag.
        /// </summary>
        /// <param name="targetType">Type of the values to validate.</param>
        /// <param name="ownerType">Type declaring the member, or null for a type-level attribute.</param>
        /// <param name="memberValueAccessBuilder">Reads member values, or null.</param>
        /// <returns>The validator.</returns>
        public Validator CreateValidator(Type targetType, Type ownerType, MemberValueAccessBuilder memberValueAccessBuilder)
        {
            Validator validator = this.DoCreateValidator(targetType, ownerType, memberValueAccessBuilder);
            if (validator == null)
            {
                return null;
            }

            if (this.MessageTemplateResourceType != null && !string.IsNullOrEmpty(this.MessageTemplateResourceName))
            {
                validator.MessageTemplateKey = GetMessageKey(this.MessageTemplateResourceType, this.MessageTemplateResourceName);
            }
            else if (this.MessageTemplate != null)
            {
                validator.MessageTemplate = this.MessageTemplate;
            }

            if (this.Tag != null)
            {
                validator.Tag = this.Tag;
            }

            return validator;
        }

        /// <summary>
        /// Makes the validator for values of <paramref name="targetType"/>.
        /// </summary>
        /// <param name="targetType">Type of the values to validate.</param>
        /// <returns>The validator.</returns>
        protected abstract Validator DoCreateValidator(Type targetType);

        /// <summary>
        /// Makes the validator for values of <paramref name="targetType"/> of a member of <paramref name="ownerType"/>.
        /// </summary>
        /// <param name="targetType">Type of the values to validate.</param>
        /// <param name="ownerType">Type declaring the member, or null.</param>
        /// <param name="memberValueAccessBuilder">Reads member values, or null.</param>
        /// <returns>The validator.</returns>
        protected virtual Validator DoCreateValidator(Type targetType, Type ownerType, MemberValueAccessBuilder memberValueAccessBuilder)
        {
            return this.DoCreateValidator(targetType);
        }

        /// <summary>
        /// Finds the message key of resource <paramref name="name"/> of the resource class
        /// <paramref name="resourceType"/>: its nested MessageKeys property of that name when there is
        /// one, otherwise a key on the class's ResourceManager.
        /// </summary>
        private static MessageKey GetMessageKey(Type resourceType, string name)
        {
            const BindingFlags StaticMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

            Type keysType = resourceType.GetNestedType("MessageKeys", BindingFlags.Public | BindingFlags.NonPublic);
            PropertyInfo keyProperty = keysType == null ? null : keysType.GetProperty(name, StaticMember);
            if (keyProperty != null && keyProperty.PropertyType == typeof(MessageKey))
            {
                var key = (MessageKey)keyProperty.GetValue(null, null);
                if (key != null)
                {
                    return key;
                }
            }

            PropertyInfo managerProperty = resourceType.GetProperty("ResourceManager", StaticMember);
            var resourceManager = managerProperty == null ? null : managerProperty.GetValue(null, null) as ResourceManager;
            if (resourceManager == null)
            {
                throw new InvalidOperationException(resourceType.FullName + " has no static ResourceManager property for the message template " + name + ".");
            }

            return new MessageKey(resourceManager, name, 0);
        }
    }

    /// <summary>
    /// Describes a validator of single values, which can be negated.
    /// </summary>
    public abstract class ValueValidatorAttribute : ValidatorAttribute
    {
        /// <summary>Gets or sets whether the validator's check is reversed.</summary>
        public bool Negated { get; set; }
    }

    /// <summary>
    /// Makes validation run the type's <see cref="SelfValidationAttribute"/> methods.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class HasSelfValidationAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a method <c>void M(ValidationResults)</c> that validates its object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public sealed class SelfValidationAttribute : Attribute
    {
        private string ruleset = string.Empty;

        /// <summary>Gets or sets the rule set the method belongs to; empty for the default one.</summary>
        public string Ruleset
        {
            get { return this.ruleset; }
            set { this.ruleset = value ?? string.Empty; }
        }
    }

    /// <summary>
    /// Requires the decorated member not to be null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true, Inherited = true)]
    public sealed class NotNullValidatorAttribute : ValueValidatorAttribute
    {
        /// <inheritdoc />
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new NotNullValidator(this.Negated);
        }
    }
}
