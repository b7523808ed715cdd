/*
 * Defines a sealed, memberless marker attribute, usable once per element, on any target.
 */
namespace Dalsario.ObjectModel.Datatypes
{
    using System;

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NotSupportedAttribute : Attribute
    {
    }
}
