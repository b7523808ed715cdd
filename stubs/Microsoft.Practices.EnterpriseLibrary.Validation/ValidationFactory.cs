// Stand-in for Enterprise Library 5 Validation: building validators for types and properties from their attributes, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    /// <summary>
    /// Where validation rules are read from. Only attributes exist in this program.
    /// </summary>
    [Flags]
    public enum ValidationSpecificationSource
    {
        /// <summary>Validator attributes.</summary>
        Attributes = 1,

        /// <summary>Configuration (none in this program).</summary>
        Configuration = 2,

        /// <summary>Data annotation attributes (not read here).</summary>
        DataAnnotations = 4,

        /// <summary>Attributes and configuration.</summary>
        Both = Attributes | Configuration,

        /// <summary>Every source.</summary>
        All = Attributes | Configuration | DataAnnotations,
    }

    /// <summary>
    /// Builds the validator of a type: a validator for each public property or field carrying
    /// validator attributes, those of type-level validator attributes, and, for a type marked
    /// <see cref="HasSelfValidationAttribute"/>, one for each <see cref="SelfValidationAttribute"/> method.
    /// </summary>
    public static class ValidationFactory
    {
        private static readonly ConcurrentDictionary<Tuple<Type, string>, Validator> Cache = new ConcurrentDictionary<Tuple<Type, string>, Validator>();

        /// <summary>Creates the default rule set's validator of <typeparamref name="T"/>.</summary>
        public static Validator<T> CreateValidator<T>()
        {
            return CreateValidator<T>(string.Empty);
        }

        /// <summary>Creates the validator of <typeparamref name="T"/> for a rule set.</summary>
        public static Validator<T> CreateValidator<T>(string ruleset)
        {
            return new GenericValidatorWrapper<T>(CreateValidator(typeof(T), ruleset));
        }

        /// <summary>Creates the default rule set's validator of <typeparamref name="T"/> from attributes.</summary>
        public static Validator<T> CreateValidatorFromAttributes<T>()
        {
            return CreateValidator<T>(string.Empty);
        }

        /// <summary>Creates the validator of <typeparamref name="T"/> for a rule set from attributes.</summary>
        public static Validator<T> CreateValidatorFromAttributes<T>(string ruleset)
        {
            return CreateValidator<T>(ruleset);
        }

        /// <summary>Creates the default rule set's validator of <paramref name="targetType"/>.</summary>
        public static Validator CreateValidator(Type targetType)
        {
            return CreateValidator(targetType, string.Empty);
        }

        /// <summary>Creates the validator of <paramref name="targetType"/> for a rule set.</summary>
        public static Validator CreateValidator(Type targetType, string ruleset)
        {
            return CreateValidatorFromAttributes(targetType, ruleset);
        }

        /// <summary>Creates the validator of <paramref name="targetType"/> for a rule set from attributes.</summary>
        public static Validator CreateValidatorFromAttributes(Type targetType, string ruleset)
        {
            if (targetType == null)
            {
                throw new ArgumentNullException("targetType");
            }

            return Cache.GetOrAdd(Tuple.Create(targetType, ruleset ?? string.Empty), key => BuildTypeValidator(key.Item1, key.Item2));
        }

        /// <summary>Forgets the validators built so far.</summary>
        public static void ResetCaches()
        {
            Cache.Clear();
        }

        private static Validator BuildTypeValidator(Type targetType, string ruleset)
        {
            var validators = new List<Validator>();
            var memberValueAccessBuilder = new ReflectionMemberValueAccessBuilder();

            // Type-level attributes validate the object itself.
            foreach (ValidatorAttribute attribute in Attribute.GetCustomAttributes(targetType, typeof(ValidatorAttribute), true).Cast<ValidatorAttribute>().Where(a => a.Ruleset == ruleset))
            {
                validators.Add(attribute.CreateValidator(targetType, null, memberValueAccessBuilder));
            }

            foreach (PropertyInfo property in targetType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    Validator memberValidator = PropertyValidationFactory.BuildMemberValidator(property, property.PropertyType, targetType, ruleset, memberValueAccessBuilder.GetPropertyValueAccess(property), memberValueAccessBuilder);
                    if (memberValidator != null)
                    {
                        validators.Add(memberValidator);
                    }
                }
            }

            foreach (FieldInfo field in targetType.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Validator memberValidator = PropertyValidationFactory.BuildMemberValidator(field, field.FieldType, targetType, ruleset, memberValueAccessBuilder.GetFieldValueAccess(field), memberValueAccessBuilder);
                if (memberValidator != null)
                {
                    validators.Add(memberValidator);
                }
            }

            validators.AddRange(GetSelfValidationMethods(targetType, ruleset).Select(method => (Validator)new SelfValidationValidator(method)));

            return new AndCompositeValidator(validators.ToArray());
        }

        private static IEnumerable<MethodInfo> GetSelfValidationMethods(Type targetType, string ruleset)
        {
            if (!targetType.IsDefined(typeof(HasSelfValidationAttribute), true))
            {
                yield break;
            }

            // Every type up the hierarchy is searched for its own declarations, so private methods
            // of base classes count too; an overridden method is called once, through its override.
            var seen = new HashSet<MethodInfo>();
            for (Type type = targetType; type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    if (method.ReturnType != typeof(void) || parameters.Length != 1 || parameters[0].ParameterType != typeof(ValidationResults))
                    {
                        continue;
                    }

                    if (!Attribute.GetCustomAttributes(method, typeof(SelfValidationAttribute), true).Cast<SelfValidationAttribute>().Any(a => a.Ruleset == ruleset))
                    {
                        continue;
                    }

                    if (seen.Add(method.GetBaseDefinition()))
                    {
                        yield return method;
                    }
                }
            }
        }

        /// <summary>
        /// Hands a typed validator's work to the untyped validator of the type.
        /// </summary>
        private sealed class GenericValidatorWrapper<T> : Validator<T>
        {
            private readonly Validator wrappedValidator;

            public GenericValidatorWrapper(Validator wrappedValidator)
                : base(null, null)
            {
                this.wrappedValidator = wrappedValidator;
            }

            protected override string DefaultMessageTemplate
            {
                get { return null; }
            }

            protected override void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults)
            {
                this.wrappedValidator.DoValidate(objectToValidate, currentTarget, key, validationResults);
            }
        }
    }

    /// <summary>
    /// Builds the validator of a single property from its validator attributes.
    /// </summary>
    public static class PropertyValidationFactory
    {
        /// <summary>
        /// Gets the validator for <paramref name="propertyInfo"/> of <paramref name="type"/>: it reads the
        /// value through <paramref name="memberValueAccessBuilder"/> and checks it with the property's
        /// validator attributes of <paramref name="ruleset"/>. A property without them gives a validator that always passes.
        /// </summary>
        /// <param name="type">The type the property is validated for.</param>
        /// <param name="propertyInfo">The property.</param>
        /// <param name="ruleset">The rule set; null or empty for the default one.</param>
        /// <param name="validationSpecificationSource">Where rules are read from; only attributes exist.</param>
        /// <param name="memberValueAccessBuilder">Reads the property's value.</param>
        /// <returns>The validator.</returns>
        public static Validator GetPropertyValidator(Type type, PropertyInfo propertyInfo, string ruleset, ValidationSpecificationSource validationSpecificationSource, MemberValueAccessBuilder memberValueAccessBuilder)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (propertyInfo == null)
            {
                throw new ArgumentNullException("propertyInfo");
            }

            if (memberValueAccessBuilder == null)
            {
                throw new ArgumentNullException("memberValueAccessBuilder");
            }

            Validator validator = null;
            if ((validationSpecificationSource & ValidationSpecificationSource.Attributes) != 0)
            {
                validator = BuildMemberValidator(propertyInfo, propertyInfo.PropertyType, type, ruleset ?? string.Empty, memberValueAccessBuilder.GetPropertyValueAccess(propertyInfo), memberValueAccessBuilder);
            }

            return validator ?? new AndCompositeValidator();
        }

        /// <summary>
        /// Builds the validator of one member from its attributes, or returns null when it has none.
        /// </summary>
        internal static Validator BuildMemberValidator(MemberInfo member, Type memberType, Type ownerType, string ruleset, ValueAccess valueAccess, MemberValueAccessBuilder memberValueAccessBuilder)
        {
            Validator[] valueValidators = Attribute.GetCustomAttributes(member, typeof(ValidatorAttribute), true)
                .Cast<ValidatorAttribute>()
                .Where(attribute => attribute.Ruleset == ruleset)
                .Select(attribute => attribute.CreateValidator(memberType, ownerType, memberValueAccessBuilder))
                .Where(validator => validator != null)
                .ToArray();

            if (valueValidators.Length == 0)
            {
                return null;
            }

            Validator valueValidator = valueValidators.Length == 1 ? valueValidators[0] : new AndCompositeValidator(valueValidators);
            return new ValueAccessValidator(valueAccess, valueValidator);
        }
    }
}
