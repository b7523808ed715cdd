namespace Device.VALRIFEN.Properties
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    // This code is added for code analysis purposes

    #region StringFormatMethod

    /// <summary>
    /// Indicates the name of the format parameter
    /// of the marked method.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Constructor | AttributeTargets.Method,
        AllowMultiple = false, Inherited = true)]
    [ExcludeFromCodeCoverage]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        #region Fields

        /// <summary>
        /// Marks a method or constructor and names which of its parameters is the format string. At
        /// most one is allowed per member, and it is inherited by overrides. The stored name cannot
        /// change after construction because the setter is private.
        /// </summary>
        private string formatParameterName;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes new instance of StringFormatMethodAttribute
        /// </summary>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            this.FormatParameterName = formatParameterName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the format parameter
        /// </summary>
        /// <value>The name of the format parameter.</value>
        public string FormatParameterName
        {
            get
            {
                return this.formatParameterName;
            }
            private set
            {
                this.formatParameterName = value;
            }
        }

        #endregion
    }

    #region ContractAnnotation

    /// <summary>
    /// Describes a dependency between method input and 
    /// output.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    [ExcludeFromCodeCoverage]
    public sealed class ContractAnnotationAttribute : Attribute
    {
        #region Fields
        /// <summary>
        /// Several contracts may be placed on one method, since AllowMultiple is true. The contract
        /// text is stored as given; nothing here parses or checks it.
        /// </summary>
        private string contract;
        private bool forceFullStates;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ContractAnnotationAttribute"/> class.
        /// </summary>
        /// <param name="contract">The contract to annotate.</param>
        public ContractAnnotationAttribute([NotNull] string contract)
            : this(contract, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContractAnnotationAttribute"/> class.
        /// </summary>
        /// <param name="contract">The contract to annotate.</param>
        /// <param name="forceFullStates">if true force full states.</param>
        public ContractAnnotationAttribute([NotNull] string contract, bool forceFullStates)
        {
            // ForceFullStates is false whenever the one-argument constructor is used.
            this.Contract = contract;
            this.ForceFullStates = forceFullStates;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the contract.
        /// </summary>
        /// <value>The contract.</value>
        public string Contract
        {
            get { return this.contract; }
            private set { this.contract = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has forced full states.
        /// </summary>
        /// <value><c>true</c> if forced full states; otherwise, <c>false</c>.</value>
        public bool ForceFullStates
        {
            get { return this.forceFullStates; }
            private set { this.forceFullStates = value; }
        }
        #endregion
    }
    #endregion ContractAnnotation

    #region LocalizationRequired

    /// <summary>
    /// Indicates whether the marked element requires localization.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    [ExcludeFromCodeCoverage]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        #region Fields
        /// <summary>
        /// The parameterless constructor means localization is required. Pass false to mark an
        /// element as not needing it.
        /// </summary>
        private bool required;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class.
        /// </summary>
        public LocalizationRequiredAttribute()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class.
        /// </summary>
        /// <param name="required">if true required.</param>
        public LocalizationRequiredAttribute(bool required)
        {
            this.Required = required;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value indicating whether this <see cref="LocalizationRequiredAttribute"/> is required.
        /// </summary>
        /// <value><c>true</c> if required; otherwise, <c>false</c>.</value>
        public bool Required
        {
            get { return this.required; }
            private set { this.required = value; }
        }
        #endregion
    }
    #endregion LocalizationRequired

    #region BaseTypeRequired

    /// <summary>
    /// Indicates that the marked attribute should 
    /// have a certain base type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    [BaseTypeRequired(typeof(Attribute))]
    [ExcludeFromCodeCoverage]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        #region Fields

        /// <summary>
        /// This attribute marks itself with typeof(Attribute), so the classes it marks are expected
        /// to derive from Attribute. Several may be stacked on one class. The type is fixed after
        /// construction.
        /// </summary>
        private Type baseType;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseTypeRequiredAttribute"/> class.
        /// </summary>
        /// <param name="baseType">Type of the base.</param>
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            this.BaseType = baseType;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets the type of the base.
        /// </summary>
        /// <value>The type of the base.</value>
        [NotNull]
        public Type BaseType
        {
            get { return this.baseType; }
            private set { this.baseType = value; }
        }
        #endregion
    }
    #endregion BaseTypeRequired

    #region UsedImplicitly

    /// <summary>
    /// Indicates that the marked symbol is used implicitly.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    [ExcludeFromCodeCoverage]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        #region Fields
        /// <summary>
        /// Constructors that omit one flag set use that enum's Default member. Both values are
        /// fixed after construction because the setters are private.
        /// </summary>
        private ImplicitUseKindFlags useKindFlags;
        private ImplicitUseTargetFlags targetFlags;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UsedImplicitlyAttribute"/> class.
        /// </summary>
        public UsedImplicitlyAttribute()
            : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UsedImplicitlyAttribute"/> class.
        /// </summary>
        /// <param name="useKindFlags">The use kind flags.</param>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UsedImplicitlyAttribute"/> class.
        /// </summary>
        /// <param name="targetFlags">The target flags.</param>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UsedImplicitlyAttribute"/> class.
        /// </summary>
        /// <param name="useKindFlags">The use kind flags.</param>
        /// <param name="useTargetFlags">The use target flags.</param>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags useTargetFlags)
        {
            this.UseKindFlags = useKindFlags;
            this.TargetFlags = useTargetFlags;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the use kind flags.
        /// </summary>
        /// <value>The use kind flags.</value>
        public ImplicitUseKindFlags UseKindFlags
        {
            get { return this.useKindFlags; }
            private set { this.useKindFlags = value; }
        }

        /// <summary>
        /// Gets the target flags.
        /// </summary>
        /// <value>The target flags.</value>
        public ImplicitUseTargetFlags TargetFlags
        {
            get { return this.targetFlags; }
            private set { this.targetFlags = value; }
        }
        #endregion
    }
    #endregion UsedImplicitly

    #endregion
}
