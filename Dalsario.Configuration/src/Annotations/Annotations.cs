using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

// ReSharper disable InheritdocConsiderUsage

namespace Dalsario.Configuration.Annotations
{
  /// <summary>
  ///   Specify what is considered to be used implicitly
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Combines Access, Assign and InstantiatedWithFixedConstructorSignature, so its value is 7;
    /// InstantiatedNoFixedConstructorSignature (8) is left out and must be added explicitly.
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

    /// <summary>
    ///   Only entity marked with attribute considered used
    /// </summary>
    Access = 1,

    /// <summary>
    ///   Indicates implicit assignment to a member
    /// </summary>
    Assign = 2,

    /// <summary>
    ///   Indicates implicit instantiation of a type with fixed constructor signature.
    ///   That means any unused constructor parameters won't be reported as such.
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,

    /// <summary>
    ///   Indicates implicit instantiation of a type
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8
  }

  /// <summary>
  ///   Specify what is considered to be used implicitly
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Equal to Itself (1), so by default only the marked entity counts as used, not its members.
    /// </summary>
    Default = Itself,

    /// <summary>
    ///   Entity marked with attribute is considered used
    /// </summary>
    Itself = 1,

    /// <summary>
    ///   Members of entity marked with attribute are considered used
    /// </summary>
    Members = 2,

    /// <summary>
    ///   Entity marked with attribute and all its members considered used
    /// </summary>
    WithMembers = Itself | Members
  }

}
