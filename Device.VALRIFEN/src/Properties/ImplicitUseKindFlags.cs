namespace Device.VALRIFEN.Properties
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Should be used on attributes and causes ReSharper
    /// to not mark symbols marked with such attributes
    /// as unused (as well as by other usage inspections) 
    /// </summary>
    [SuppressMessage(
            "Microsoft.Performance",
            "CA1027:MarkEnumsWithFlags",
            Justification = "Reviewed - Refactoring is not feasible.")]
    [SuppressMessage(
            "Microsoft.Naming",
            "CA1714:FlagsEnumsShouldHavePluralNames",
            Justification = "Reviewed - Refactoring is not feasible.")]
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines 1, 2 and 4 for a value of 7. InstantiatedNoFixedConstructorSignature
        /// (8) is not part of it.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary>
        /// Only entity marked with attribute considered used
        /// </summary>
        Access = 1,
        /// <summary>
        /// Indicates implicit assignment to a member
        /// </summary>
        Assign = 2,
        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,
        /// <summary>
        /// Indicates implicit instantiation of a type
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8
    }

    /// <summary>
    /// Should be used on attributes and causes ReSharper
    /// to not mark symbols marked with such attributes
    /// as unused (as well as by other usage inspections)
    /// </summary>
    [SuppressMessage(
            "Microsoft.Performance",
            "CA1027:MarkEnumsWithFlags",
            Justification = "Reviewed - Refactoring is not feasible.")]
    [SuppressMessage(
            "Microsoft.Naming",
            "CA1714:FlagsEnumsShouldHavePluralNames",
            Justification = "Reviewed - Refactoring is not feasible.")]
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default equals Itself, which is 1, so members of the marked entity are not included
        /// unless WithMembers is used.
        /// </summary>
        Default = Itself,
        /// <summary>
        /// Values are bit flags. WithMembers = 1 | 2 = 3.
        /// </summary>
        Itself = 1,
        /// <summary>
        /// Members of entity marked with attribute are considered used
        /// </summary>
        Members = 2,
        /// <summary>
        /// Entity marked with attribute and all its members considered used
        /// </summary>
        WithMembers = Itself | Members
    }
}
